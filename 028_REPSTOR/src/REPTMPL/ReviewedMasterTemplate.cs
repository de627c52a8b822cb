using REPINFRA;
using UPLib;

namespace REPTMPL
{
    /// <summary>
    /// A master template for reviewed reports.
    /// </summary>
    public class ReviewedMasterTemplate : REPTMPL.MasterTemplateBase, IReviewedMasterTemplate
    {
        public ReviewedMasterTemplate(string sUserId)
            : base(sUserId)
        {
        }

        protected override string get_cfg_path()
        {
            return "reviewed_master_templates";
        }

        public override object Clone()
        {
            // base.Clone creates the copy, and LoadNow then loads the copy's content
            // before the copy is returned.
            ReviewedMasterTemplate return_obj = (ReviewedMasterTemplate)base.Clone();
            return_obj.LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
