using System;
using Infra;
using REPINFRA;

namespace REPCORE
{
    /// <summary>
    /// A writeable representation of the formatter settings
    /// </summary>
    public class FormatterConfigurationImp : FormatterConfiguration
    {
        /// <summary>
        /// Source of the CFG manager and of the path translation that all writes in this class use.
        /// </summary>
        private EditorConfigurationBuilderHelper m_helper;

        /// <summary>
        /// c'tor of the class.
        /// </summary>
        public FormatterConfigurationImp(FormatterConfigurationBase formatterConfigurationBase, EditorConfigurationBuilderHelper helper)
            : base(formatterConfigurationBase)
        {
            this.m_helper = helper;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="iZoomValue">the value to be written.</param>
        public override void WriteDefaultZoom(int iZoomValue)
        {
            // The zoom value is stored as given, with no range check.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\default_zoom"), iZoomValue);
            DefaultZoom = iZoomValue;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="bShow">the value to be written.</param>
        public override void WriteShowWhiteSpaceCharacters(bool bShow)
        {
            int iValueToWriteInCfg = System.Convert.ToInt32(bShow);
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\show_whitespace_chars"), iValueToWriteInCfg);
            ShowWhiteSpaceCharacters = bShow;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="HighlightColor">the value to be written.</param>
        public override void WriteHighlightColor(System.Drawing.Color HighlightColor)
        {
            // Colours are stored by Color.Name: a known name such as "Yellow", or hex ARGB for
            // other colours.
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\highlight_color"), HighlightColor.Name);
            HighLightColor = HighlightColor;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="penColor">the value to be written.</param>
        public override void WritePenColor(System.Drawing.Color penColor)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\pen_color"), penColor.Name);
            PenColor = penColor;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="backColor">the value to be written.</param>
        public override void WriteBackColor(System.Drawing.Color backColor)
        {
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\back_color"), backColor.Name);
            BackColor = backColor;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteDefaultFont(string val)
        {
            // A null or empty font name is passed straight through to cfg.
            this.m_helper.CFGManager.SetValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\default_font"), val);
            DefaultFont = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="val">the value to be written.</param>
        public override void WriteDefaultFontSize(int val)
        {
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\default_font_size"), val);
            DefaultFontSize = val;
        }

        /// <summary>
        /// updates private member and writes to configuration.
        /// </summary>
        /// <param name="isLeftToRight">the value to be written.</param>
        public override void WriteDefaultWritingDirection(bool isLeftToRight)
        {
            // Stored as 1 for left-to-right and 0 for right-to-left.
            this.m_helper.CFGManager.SetIntegerValue(this.m_helper.TranslateCFGReportsPath("editor\\formatting\\writing_direction_left_to_right"), isLeftToRight ? 1 : 0);
            WritingDirectionLeftToRight = isLeftToRight;
        }

    }
}
