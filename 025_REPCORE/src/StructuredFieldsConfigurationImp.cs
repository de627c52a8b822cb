/*
 * Saves structured-field settings under editor\structured_fields and copies them into the base
 * configuration. Booleans are stored as 1 or 0 and colors by Color.Name. The three color writers
 * also refresh base.ReadOnlyFieldColors, which maps a field color to the lighter shade returned by
 * EditorConfigurationBuilderBase.MakeLighterColor. That entry is added only after the base color
 * property has been updated.
 */
using System.Drawing;
using REPINFRA;

namespace REPCORE
{
  public class StructuredFieldsConfigurationImp : StructuredFieldsConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public StructuredFieldsConfigurationImp(StructuredFieldsConfigurationBase structuredFieldsConfigurationBase, EditorConfigurationBuilderHelper helper) : base(structuredFieldsConfigurationBase) { m_helper = helper; }

    public override void WriteEnableStructuredFields(bool bEnableStructuredFields)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\enable"), System.Convert.ToInt32(bEnableStructuredFields));
      base.EnableStructuredFields = bEnableStructuredFields;
    }
    public override void WriteMandatoryFieldColor(Color cMandatoryFieldColor)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\mandatory_field_color"), cMandatoryFieldColor.Name);
      base.MandatoryFieldColor = cMandatoryFieldColor;
      // The entry is keyed by the new color; nothing here removes the entry for the color it
      // replaces, so an earlier color's entry can stay in the map.
      base.ReadOnlyFieldColors[base.MandatoryFieldColor] = EditorConfigurationBuilderBase.MakeLighterColor(base.MandatoryFieldColor);
    }
    public override void WriteNonMandatoryFieldColor(Color cNonMandatoryFieldColor)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\non_mandatory_field_color"), cNonMandatoryFieldColor.Name);
      base.NonMandatoryFieldColor = cNonMandatoryFieldColor;
      // Follows the same order as the mandatory color: store the name, set the base color, then
      // set its lighter read-only entry keyed by that color.
      base.ReadOnlyFieldColors[base.NonMandatoryFieldColor] = EditorConfigurationBuilderBase.MakeLighterColor(base.NonMandatoryFieldColor);
    }
    public override void WriteSatisfiedMandatoryFieldColor(Color cSatisfiedMandatoryFieldColor)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\satisfied_mandatory_field_color"), cSatisfiedMandatoryFieldColor.Name);
      base.SatisfiedMandatoryFieldColor = cSatisfiedMandatoryFieldColor;
      base.ReadOnlyFieldColors[base.SatisfiedMandatoryFieldColor] = EditorConfigurationBuilderBase.MakeLighterColor(base.SatisfiedMandatoryFieldColor);
    }
    public override void WriteDoubleInputPosition(bool doubleInputPosition)
    {
      // Written as doubleInputPosition ? 1 : 0, which stores the same 1 or 0 that Convert.ToInt32
      // gives in the other writers of this class.
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\double_input_position"), doubleInputPosition ? 1 : 0);
      base.DoubleInputPosition = doubleInputPosition;
    }

    public override void WriteShowActivatedBackground(bool showActivatedBackground)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\show_activated_background"), showActivatedBackground ? 1 : 0);
      base.ShowActivatedBackground = showActivatedBackground;
    }
    public override void WriteIsTalkingFieldsEnabled(bool isTalkingFieldsEnabled)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\structured_fields\\enable_talking_fields"), System.Convert.ToInt32(isTalkingFieldsEnabled));
      base.IsTalkingFieldsEnabled = isTalkingFieldsEnabled;
    }
  }
}
