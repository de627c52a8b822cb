/*
 * Saves the smart-selection switches as integers under editor\smart_selection, writing the store
 * first and then the base property. Each bool is stored by System.Convert.ToInt32, which gives 1
 * for true and 0 for false. No check or exception handling surrounds the store calls.
 */
using REPINFRA;

namespace REPCORE
{
  public class SmartSelectionConfigurationImp : SmartSelectionConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public SmartSelectionConfigurationImp(SmartSelectionConfigurationBase smartSelectionConfigurationBase, EditorConfigurationBuilderHelper helper) : base(smartSelectionConfigurationBase) { m_helper = helper; }

    public override void WriteKeepEndLine(bool bKeepEndLine)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\smart_selection\\keep_end_line"), System.Convert.ToInt32(bKeepEndLine));
      base.KeepEndLine = bKeepEndLine;
    }
    public override void WriteOmitHalfField(bool bOmitHalfField)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\smart_selection\\omit_half_field"), System.Convert.ToInt32(bOmitHalfField));
      base.OmitHalfField = bOmitHalfField;
    }
    public override void WriteSelectWordEdges(bool bSelectWordEdges)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\smart_selection\\select_word_edges"), System.Convert.ToInt32(bSelectWordEdges));
      base.SelectWordEdges = bSelectWordEdges;
    }
    public override void WriteSelectWholeWordWhenDictationStarting(bool bSelectWholeWordWhenDictationStarting)
    {
      // The key select_word_when_dictation_starting does not match the method or property name, so
      // trace this setting by its key.
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\smart_selection\\select_word_when_dictation_starting"), System.Convert.ToInt32(bSelectWholeWordWhenDictationStarting));
      base.SelectWholeWordWhenDictationStarting = bSelectWholeWordWhenDictationStarting;
    }
  }
}
