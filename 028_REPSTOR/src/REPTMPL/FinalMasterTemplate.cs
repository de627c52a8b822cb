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
            // base.Clone creates the copy, and LoadNow then loads the copy's content
            // before the copy is returned.
            FinalMasterTemplate return_obj = (FinalMasterTemplate)base.Clone();
            return_obj.LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
