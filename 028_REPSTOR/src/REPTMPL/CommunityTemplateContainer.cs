using System.Collections.Generic;
using REPINFRA;

namespace REPTMPL
{
    /// <summary>
    /// Templates shared by the community, of the kind of the target container (the user's
    /// templates or auto-texts) into which they are copied.
    /// </summary>
    public class CommunityTemplateContainer : TemplateContainerBase, ICommunityTemplateContainer
    {
        public ITemplateContainer TargetContainer { get; set; }

        public List<string> ClipboardTemplateNamesContainer { get; set; } = new List<string>();

        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return ((TemplateContainerBase)TargetContainer).create_object(serializeFormat);
        }

        public override string get_cfg_path()
        {
            return "community_" + ((TemplateContainerBase)TargetContainer).get_cfg_path();
        }
    }
}
