using REPINFRA;

namespace REPTMPL
{
    /// <summary>Template of type master, read from the "master_templates" configuration location.</summary>
    public class MasterTemplate : MasterTemplateBase
    {
        protected override string get_cfg_path()
        {
            return "master_templates";
        }
    }
}
