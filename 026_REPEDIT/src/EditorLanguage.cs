using LNGM;
using REPINFRA;

namespace REPEDIT
{
    /// <summary>
    /// The editor's texts for the editor component: each message tag is the language table's
    /// IDS_ string of the same name.
    /// </summary>
    public class EditorLanguage : ILanguage
    {
        public string GetText(MessageTag MessageTag)
        {
            return LanguageSupport.Instance.GetGeneralString("IDS_" + MessageTag.ToString());
        }
    }
}
