using REPINFRA;

namespace REPTMPL
{
    /// <summary>Template of type addendum master, read from the "addendum_master_templates" configuration location.</summary>
    public class AddendumMasterTemplate : MasterTemplateBase, IAddendumMasterTemplate
    {
        protected override string get_cfg_path()
        {
            return "addendum_master_templates";
        }
    }
}
