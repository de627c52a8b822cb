using System;
using UPLib;
using CFGLib;
using REPINFRA;
using Infra;
using System.Drawing;

namespace REPEDIT
{
  /// <summary>
  /// Class derives from <see cref="ColorCodingConfiguration"/> class
  /// </summary>
  public class ColorCodingConfigurationImp : ColorCodingConfiguration
  {
    #region Construction

    /// <summary>
    /// contains path translation functions for CFG database access
    /// </summary>
    private EditorConfigurationHelper m_helper;

    /// <summary>
    /// CFG object to access CFG database
    /// </summary>
    private CFG_ITree m_cfg;

    /// <summary>
    /// Intialize a new instance of ColorCodingConfigurationImp
    /// </summary>
    /// <param name="colorCodingContainer">current ColorCodingContainer</param>
    /// <param name="bApplyColorCoding">true - if ColorCoding applied, otherwise false</param>
    /// <param name="neutralBackgroundColor">Backgroucf color of neutral color codings</param>
    /// <param name="neutralTextColor">Text color of neutral color codings</param>
    /// <param name="bAlwaysApplyNeutralColors">true - if neutral color codings are always applied</param>
    /// <param name="helper">Contains path translation functions for CFG database access</param>
    public ColorCodingConfigurationImp(ColorCodingContainer colorCodingContainer, bool bApplyColorCoding, Color neutralBackgroundColor, Color neutralTextColor, bool bAlwaysApplyNeutralColors, EditorConfigurationHelper helper)
      :base(REPCORE.EditorConfigurationBuilder.BuildColorCodingConfiguration(EditorConfigurationBuilder.CoreHelper(helper)))
    {
      // The values this builder read replace those of the section REPCORE built.
      ColorCodingContainer = colorCodingContainer;
      ApplyColorCoding = bApplyColorCoding;
      NeutralBackgroundColor = neutralBackgroundColor;
      NeutralTextColor = neutralTextColor;
      AlwaysApplyNeutralColors = bAlwaysApplyNeutralColors;
      // Paths are translated with the helper's role and names, so settings are written for the
      // same user, group or machine the helper was built for.
      m_helper = helper;
      m_cfg = new CFG_CFGClass();
    }

    #endregion

    #region ColorCodingConfiguration

    /// <summary>
    /// <see cref="REPINFRA.ColorCodingConfiguration.WriteColorCodingContainer"/>
    /// </summary>        
    public override void WriteColorCodingContainer(ColorCodingContainer colorCodingContainer)
    {
      ColorCodingSerializer serializer = new ColorCodingSerializer();
      serializer.Write(m_helper.TranslatePath("editor\\color_coding"), colorCodingContainer);

      // The cached container is replaced only after the serializer call returns, so a write that
      // throws leaves the previous container in place.
      base.ColorCodingContainer = colorCodingContainer;
    }

    /// <summary>
    /// <see cref="REPINFRA.ColorCodingConfiguration.WriteApplyColorCoding"/>
    /// </summary>        
    public override void WriteApplyColorCoding(bool value)
    {
      // The flag is stored as an integer, 1 for true and 0 for false, under the apply key inside
      // the color coding subtree.
      m_cfg.set_IntValue(m_helper.TranslatePath("editor\\color_coding\\apply"), Convert.ToInt32(value));
      // The base value is updated after the store write, so a failed write leaves the previous
      // setting in place.
      base.ApplyColorCoding = value;
    }

    public override void WriteChangeBackgroundDuringRecord(bool isChangeBackgroundDuringRecord)
    {
      m_cfg.set_IntValue(m_helper.TranslatePath("editor\\color_coding\\change_background_color_during_record"), Convert.ToInt32(isChangeBackgroundDuringRecord));
      base.ChangeBackgroundDuringRecord = isChangeBackgroundDuringRecord;
    }

    public override void WriteRecordingBackgroundColor(Color recordingBackgroundColor)
    {
      m_cfg.set_Value(m_helper.TranslatePath("editor\\color_coding\\recording_background_color"), recordingBackgroundColor.Name);
      base.RecordingBackgroundColor = recordingBackgroundColor;
    }

    public override void WriteInverseSelectionBackgroundColor(enSelectionBackgroundColor selectionColorMode)
    {
      m_cfg.set_Value(m_helper.TranslatePath("editor\\color_coding\\inverse_selection_background_color"), selectionColorMode.ToString());
      base.InverseSelectionBackgroundColor = selectionColorMode;
    }

    #endregion
  }
}
