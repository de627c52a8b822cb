using REPINFRA;

namespace REPTMPL
{
    /// <summary>The user's auto-texts (internal auto-texts held as raw bytes).</summary>
    public class AutoTextTemplateContainer : TemplateContainerBase, IAutoTextTemplateContainer
    {
        public override TemplateBase create_object(enSerializeFormat serializeFormat)
        {
            return new AutoTextTemplate(m_sCurrUser);
        }

        public override string get_cfg_path()
        {
            return "auto_texts";
        }
    }
}
