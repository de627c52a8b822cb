/*
 * Carries the context pane settings: a template byte array, a mode, a view mode name, a zoom
 * factor and two colours. Values enter once through the base constructor and cannot be set from
 * outside the class hierarchy. The abstract subclass copies all six values from an existing base
 * instance, so a concrete implementation can be built over settings that are already loaded.
 */
namespace REPINFRA
{
    using CFGLib.CFGTags;
    using System.Drawing;

    /// <summary>
    /// Holds all Context pane related configuration
    /// </summary>
    public class ContextPaneConfigurationBase : ConfigurationBase
    {
        #region Public properties
        [NonCFGPrintable]
        public byte[] Template { get; protected set; }
        public ContextPaneMode Mode { get; protected set; }
        public string ViewMode { get; protected set; }
        public int ZoomFactor { get; protected set; }
        public Color ForeColor { get; protected set; }
        public Color BackColor { get; protected set; }
        #endregion Public properties

        /// <summary>
        /// Assigns without validation, so ZoomFactor may be zero or negative and ViewMode may be
        /// null or empty.
        /// </summary>
        public ContextPaneConfigurationBase(byte[] aTemplate, ContextPaneMode eMode, string sViewMode, int iZoomFactor, Color cForeColor, Color cBackColor)
        {
            Template = aTemplate;
            Mode = eMode;
            ViewMode = sViewMode;
            ZoomFactor = iZoomFactor;
            ForeColor = cForeColor;
            BackColor = cBackColor;
        }
    }

    public abstract class ContextPaneConfiguration : ContextPaneConfigurationBase
    {
        /// <summary>
        /// The two Color values are structs and are copied, while the Template array is shared with
        /// the source object.
        /// </summary>
        public ContextPaneConfiguration(ContextPaneConfigurationBase contextPaneConfigurationBase) : base(contextPaneConfigurationBase.Template,
                                                                                                          contextPaneConfigurationBase.Mode,
                                                                                                          contextPaneConfigurationBase.ViewMode,
                                                                                                          contextPaneConfigurationBase.ZoomFactor,
                                                                                                          contextPaneConfigurationBase.ForeColor,
                                                                                                          contextPaneConfigurationBase.BackColor)
        { }
    }
}
