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
            // base.Clone creates the copy, and LoadNow then loads the copy's content
            // before the copy is returned.
            ApprovedMasterTemplate return_obj = (ApprovedMasterTemplate)base.Clone();
            return_obj.LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
