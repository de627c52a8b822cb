/*
 * Defines the master-template kind for approved reports on top of the shared master template base,
 * adding its configuration path and cloning. ApprovedMasterTemplateContainer returns the same path
 * string and creates these objects for its current user.
 */
using REPINFRA;
using UPLib;


namespace REPTMPL
{
    /// <summary>
    /// A master template for approved reports.
    /// </summary>
    public class ApprovedMasterTemplate : REPTMPL.MasterTemplateBase, IApprovedMasterTemplate
    {
        public ApprovedMasterTemplate(string sUserId)
            : base(sUserId)
        {
        }

        protected override string get_cfg_path()
        {
            return "approved_master_templates";
        }

        public override object Clone()
        {
            ApprovedMasterTemplate return_obj = (ApprovedMasterTemplate)base.Clone();
            LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
