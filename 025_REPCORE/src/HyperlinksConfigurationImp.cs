/*
 * Wraps the hyperlinks base object from EditorConfigurationBuilder and adds a writer that saves
 * the hyperlink-to-priors choice through the helper before updating the property.
 */
using REPINFRA;

namespace REPCORE
{
    public class HyperlinksConfigurationImp : HyperlinksConfiguration
    {
        //PRIVATE DECLERATIONS
        private EditorConfigurationBuilderHelper m_helper;

        //CTOR
        public HyperlinksConfigurationImp(HyperlinksConfigurationBase hyperlinksConfigurationBase, EditorConfigurationBuilderHelper helper
            ): base(hyperlinksConfigurationBase)
        {
            m_helper = helper;
        }

        //PUBLIC FUNCTIONS
        public override void WriteHyperlinkToPriors(HyperlinkToPriorType eHyperlinkToPriors)
        {
            // Saved with SetValue as the enum member's name, not its number, so renaming a
            // HyperlinkToPriorType member changes the stored text.
            m_helper.CFGManager.SetValue(
                m_helper.TranslateCFGReportsPath(@"editor\hyperlinks_in_editor\hyperlink_to_priors"),
                eHyperlinkToPriors.ToString());
            HyperlinkToPriors = eHyperlinkToPriors;
        }
    }
}
