/*
 * Saves editor keyboard shortcuts and keeps their converted form in the base configuration. Most
 * writers store the raw string at editor\keyboard_shortcuts\<name>\shortcut. They then set the
 * base property to ShortcutKeysUtil.ConvertStringToShortcutKeys of that same string, so the store
 * holds text while memory holds the converted keys. Modifier writers use the same conversion as
 * full shortcuts. The two shortcut-type writers instead parse the text as a
 * FieldOptionShortcutType and write nothing, to either store or memory, when parsing fails.
 */
using System;
using REPINFRA;

namespace REPCORE
{
  public class KeyboardShortcutsConfigurationImp : KeyboardShortcutsConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public KeyboardShortcutsConfigurationImp(KeyboardShortcutsConfigurationBase keyboardShortcutsConfigurationBase, EditorConfigurationBuilderHelper helper) : base(keyboardShortcutsConfigurationBase) { m_helper = helper; }

    public override void WriteNextFieldShortcut(String val)
    {
      // The store call comes before the conversion, so if ConvertStringToShortcutKeys throws, the
      // new text is already saved while the base property still holds the old keys; the other
      // shortcut writers follow the same order.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\next_field\\shortcut"), val);
      base.NextFieldShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }
    public override void WritePreviousFieldShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\previous_field\\shortcut"), val);
      base.PreviousFieldShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }
    public override void WriteSelectNextWordShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\select_next_word\\shortcut"), val);
      base.SelectNextWordShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }
    public override void WriteSelectPreviousWordShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\select_previous_word\\shortcut"), val);
      base.SelectPreviousWordShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }
    public override void WriteRecordShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\record\\shortcut"), val);
      base.RecordShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteScratchThatShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\scratch_that\\shortcut"), val);
      base.ScratchThatShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }
    public override void WriteStructuredFieldOptionShortcutModifier(String val)
    {
      // Stores only a modifier, yet converts it with the same routine used for full shortcuts, so
      // the base property holds it as shortcut keys.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\structured_field_option_modifier\\shortcut"), val);
      base.StructuredFieldOptionShortcutModifier = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }
    public override void WriteStructuredFieldOptionShortcutType(String val)
    {
      FieldOptionShortcutType type;
      // TryParse with ignoreCase true matches a member name in any casing. The caller's text, not
      // the canonical name, is what gets stored. Numeric text such as "1" also parses, even for a
      // value with no named member. A string that parses to nothing, including null, leaves both
      // store and memory unchanged.
      if (Enum.TryParse(val, true, out type))
      {
        m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\structured_field_option_shortcut_type\\shortcut"), val);
        base.StructuredFieldOptionShortcutType = type;
      }
    }
    public override void WriteInsertPriorsShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\insert_priors\\shortcut"), val);
      base.InsertPriorsShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteNewLineShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\new_line\\shortcut"), val);
      base.NewLineShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteToggleEditorShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\toggle_editor\\shortcut"), val);
      base.ToggleEditorShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteHyperlinkToLastBookmarkShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\hyperlink_to_last_bookmark\\shortcut"), val);
      base.HyperlinkToLastBookmarkShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteHyperlinkToLastPriorShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\hyperlink_to_last_prior\\shortcut"), val);
      base.HyperlinkToLastPriorShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteAppendFieldOptionShortcutType(String val)
    {
      FieldOptionShortcutType type;
      // Follows the same parse-then-write rule as WriteStructuredFieldOptionShortcutType, but
      // under the structured_field_append_option_shortcut_type key.
      if (Enum.TryParse(val, true, out type))
      {
        m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\structured_field_append_option_shortcut_type\\shortcut"), val);
        base.AppendFieldOptionShortcutType = type;
      }
    }
    public override void WriteAppendFieldOptionShortcutModifier(String val)
    {
      // The append type and its modifier live under separate keys and are written by separate
      // calls, so changing both needs both methods.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\structured_field_append_option_modifier\\shortcut"), val);
      base.AppendFieldOptionShortcutModifier = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

    public override void WriteInsertProceduresShortcut(String val)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\keyboard_shortcuts\\insert_procedures\\shortcut"), val);
      base.InsertProceduresShortcut = ShortcutKeysUtil.ConvertStringToShortcutKeys(val);
    }

  }
}
