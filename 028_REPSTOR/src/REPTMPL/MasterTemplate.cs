using REPINFRA;

namespace REPTMPL
{
    /// <summary>Template of type master, read from the "master_templates" configuration location,
    /// with the placement of the addendum, preliminary and other status texts.</summary>
    public class MasterTemplate : MasterTemplateBase, IMasterTemplate
    {
        public TextLocationOption AddendumLocation { get; set; }
        public TextLocationOption PreliminaryLocation { get; set; }
        public TextLocationOption WetreadLocation { get; set; }
        public TextLocationOption ReviewedLocation { get; set; }
        public TextLocationOption ApprovedLocation { get; set; }
        public TextLocationOption FinalLocation { get; set; }

        protected override string get_cfg_path()
        {
            return "master_templates";
        }
    }
}
