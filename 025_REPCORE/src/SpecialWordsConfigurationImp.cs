/*
 * Saves special-words settings, including the whole word container and its check modes, and copies
 * them into the base configuration. Scalar switches go to editor\special_words as integers 1 or 0.
 * The check mode is stored by enum name inside a try block that logs failures, and the container
 * goes through SpecialWordSerializer. The default color is stored by name but set on the in-memory
 * container rather than on a base property.
 */
using System;
using REPINFRA;

namespace REPCORE
{
  public class SpecialWordsConfigurationImp : SpecialWordsConfiguration
  {
    private EditorConfigurationBuilderHelper m_helper;
    public SpecialWordsConfigurationImp(SpecialWordsConfigurationBase specialWordsConfigurationBase, EditorConfigurationBuilderHelper helper) : base(specialWordsConfigurationBase) { m_helper = helper; }

    public override void WriteSpecialWordsContainer(SpecialWordContainer specialWordContainer)
    {
      SpecialWordSerializer serializer = new SpecialWordSerializer();
      // The serializer gets the special_words path, the user and group names,
      // ConfigurationLevel.undefined and the store itself. Its result replaces the subtree at the
      // parent editor key, not at special_words.
      var subTreeWrapper = serializer.Write(specialWordContainer, m_helper.TranslateCFGReportsPath("editor\\special_words"), m_helper.UserName, m_helper.GroupName, ConfigurationLevel.undefined, m_helper.CFGManager);
      m_helper.CFGManager.AddOrReplaceSubTree(m_helper.TranslateCFGReportsPath("editor"), subTreeWrapper);
      base.SpecialWordContainer = specialWordContainer;
    }

    public override void WriteCheckAsYouTypeMode(SpecialWordsConfigurationBase.AsYouTypeMode checkAsYouTypeMode)
    {
      // Exceptions from the name lookup or the store are logged and swallowed; the base mode is
      // updated only when both succeed.
      try
      {
        String strCheckAsYouTypeMode = Enum.GetName(typeof(SpecialWordsConfigurationBase.AsYouTypeMode), checkAsYouTypeMode);
        m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\check_as_you_type_mode"), strCheckAsYouTypeMode);
        base.CheckAsYouTypeMode = checkAsYouTypeMode;
      }
      catch (Exception ex)
      {
        Qualerex.Infra.Log.Logger.CreateMessage(Qualerex.Infra.Log.PkgID.REP, "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\EditorConfiguration.cs", 939, "WriteCheckAsYouTypeMode").Error("WriteCheckAsYouTypeMode, error while writing AsYouType mode", ex);
      }
    }
    public override void WriteCheckAsYouType(Boolean bCheckAsYouType)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\check_as_you_type"), Convert.ToInt32(bCheckAsYouType));
      base.CheckAsYouType = bCheckAsYouType;
    }
    public override void WriteCheckBeforeSigning(Boolean bCheckBeforeSigning)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\check_before_signing"), Convert.ToInt32(bCheckBeforeSigning));
      base.CheckBeforeSigning = bCheckBeforeSigning;
    }
    public override void WriteSignButtonHoveringEnabled(Boolean bSignButtonHoveringEnabled)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\sign_button_hovering_enabled"), Convert.ToInt32(bSignButtonHoveringEnabled));
      base.SignButtonHoveringEnabled = bSignButtonHoveringEnabled;
    }
    public override void WriteRemoveDocumentColorCoding(Boolean bRemoveDocumentColorCoding)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\remove_document_color_coding"), Convert.ToInt32(bRemoveDocumentColorCoding));
      base.RemoveDocumentColorCoding = bRemoveDocumentColorCoding;
    }
    public override void WriteEnable(Boolean bEnabled)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\enable"), Convert.ToInt32(bEnabled));
      base.Enabled = bEnabled;
    }
    public override void WriteDefaultColor(System.Drawing.Color defaultColor)
    {
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\special_words\\default_color"), defaultColor.Name);
      // The color is set on the current container object, which must be non-null here. A later
      // WriteSpecialWordsContainer with a different container replaces this object, and the
      // in-memory color with it.
      base.SpecialWordContainer.DefaultColor = defaultColor;
    }
  }
}
