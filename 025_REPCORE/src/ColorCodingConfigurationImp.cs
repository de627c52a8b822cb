/*
 * Saves color-coding settings to the configuration store and copies each value into the base
 * configuration. Each Write method builds a key under editor\color_coding with the helper's
 * TranslateCFGReportsPath and passes the value to the helper's CFGManager. Only after the store
 * call returns does it assign the matching base property. Booleans are stored as integers 1 or 0,
 * colors by Color.Name, the selection mode by its enum member name, and the whole container as one
 * serialized subtree.
 */
using System;
using System.Drawing;
using REPINFRA;

namespace REPCORE
{
  public class ColorCodingConfigurationImp : ColorCodingConfiguration  
  {
    /// <summary>
    /// Set once by the constructor; it supplies both the store (CFGManager) and the path
    /// translation that every Write method uses.
    /// </summary>
    private EditorConfigurationBuilderHelper m_helper;
    public ColorCodingConfigurationImp(ColorCodingConfigurationBase colorCodingConfigurationBase, EditorConfigurationBuilderHelper helper) : base(colorCodingConfigurationBase) { m_helper = helper; }

    public override void WriteColorCodingContainer(ColorCodingContainer colorCodingContainer)
    {
      ColorCodingSerializer serializer = new ColorCodingSerializer();
      // The whole container is serialized into one subtree, which replaces whatever is at the
      // color_coding key in a single call instead of being written setting by setting.
      var subTreeWrapper = serializer.Write(colorCodingContainer);
      m_helper.CFGManager.AddOrReplaceSubTree(m_helper.TranslateCFGReportsPath("editor\\color_coding"), subTreeWrapper);
      base.ColorCodingContainer = colorCodingContainer;
    }

    public override void WriteApplyColorCoding(Boolean value)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\color_coding\\apply"), Convert.ToInt32(value));
      base.ApplyColorCoding = value;
    }
    public override void WriteChangeBackgroundDuringRecord(Boolean isChangeBackgroundDuringRecord)
    {
      m_helper.CFGManager.SetIntegerValue(m_helper.TranslateCFGReportsPath("editor\\color_coding\\change_background_color_during_record"), Convert.ToInt32(isChangeBackgroundDuringRecord));
      base.ChangeBackgroundDuringRecord = isChangeBackgroundDuringRecord;
    }
    public override void WriteRecordingBackgroundColor(Color recordingBackgroundColor) 
    {
      // Color.Name gives the name of a known color, or hex ARGB text for a color built from
      // components, so that text is what the store holds.
      m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\color_coding\\recording_background_color"), recordingBackgroundColor.Name);
      base.RecordingBackgroundColor = recordingBackgroundColor;
    }

    public override void WriteInverseSelectionBackgroundColor(enSelectionBackgroundColor selectionColorMode)
    {
      // Any exception from the name lookup or the store call is logged and not rethrown; because
      // the base assignment comes last, the in-memory mode then keeps its earlier value.
      try
      {
        String strSelectionBackground = Enum.GetName(typeof(enSelectionBackgroundColor), selectionColorMode);
        m_helper.CFGManager.SetValue(m_helper.TranslateCFGReportsPath("editor\\color_coding\\inverse_selection_background_color"), strSelectionBackground);
        base.InverseSelectionBackgroundColor = selectionColorMode;
      }
      catch (Exception ex)
      {
        Qualerex.Infra.Log.Logger.CreateMessage(Qualerex.Infra.Log.PkgID.REP, "V:\\mp\\mp\\src\\REPCORE\\EditorConfiguration\\EditorConfiguration.cs", 891, "WriteInverseSelectionBackgroundColor").Error("WriteInverseSelectionBackgroundColor, error while writing selectionColor mode", ex);
      }
    }
  }
}
