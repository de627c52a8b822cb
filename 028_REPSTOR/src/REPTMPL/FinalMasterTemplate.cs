/*
 * Defines the master-template kind for final reports on top of the shared master template base,
 * adding its configuration path and cloning. FinalMasterTemplateContainer returns the same path
 * string and creates these objects.
 */
using REPINFRA;

namespace REPTMPL
{
    /// <summary>
    /// A <c>IFinalMasterTemplate</c> entity.
    /// </summary>
    public class FinalMasterTemplate : REPTMPL.MasterTemplateBase, IFinalMasterTemplate
    {
        public FinalMasterTemplate(string sUserId)
            : base(sUserId)
        {
        }

        protected override string get_cfg_path()
        {
            return "final_master_templates";
        }

        public override object Clone()
        {
            FinalMasterTemplate return_obj = (FinalMasterTemplate)base.Clone();
            LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
