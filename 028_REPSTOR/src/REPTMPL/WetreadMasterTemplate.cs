using REPINFRA;
using UPLib;

namespace REPTMPL
{
    /// <summary>
    /// A master template for wet read reports.
    /// </summary>
    public class WetreadMasterTemplate : REPTMPL.MasterTemplateBase, IWetreadMasterTemplate
    {
        public WetreadMasterTemplate(string sUserId)
            : base(sUserId)
        {
        }

        protected override string get_cfg_path()
        {
            return "wetread_master_templates";
        }

        public override object Clone()
        {
            // base.Clone creates the copy, and LoadNow then loads the copy's content
            // before the copy is returned.
            WetreadMasterTemplate return_obj = (WetreadMasterTemplate)base.Clone();
            return_obj.LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
