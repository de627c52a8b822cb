/*
 * Defines the master-template kind for wet read reports on top of the shared master template base,
 * adding its configuration path and cloning. WetreadMasterTemplateContainer returns the same path
 * string and creates these objects for its user.
 */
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
            WetreadMasterTemplate return_obj = (WetreadMasterTemplate)base.Clone();
            LoadNow();
            return return_obj;
        }

        public override void Copy(TemplateBase other)
        {
            base.Copy(other);
        }
    }
}
