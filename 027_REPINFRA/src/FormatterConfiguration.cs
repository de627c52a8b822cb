using System.Windows.Forms;
using System.Drawing;

namespace REPINFRA
{
	/// <summary>
	/// FormatterConfiguration
	/// </summary>
	public abstract class FormatterConfiguration : FormatterConfigurationBase
	{
		public FormatterConfiguration(FormatterConfigurationBase b)
		    : base(b.MinFontSize, b.MaxFontSize, b.DefaultFontSize, b.TemplateAutotextFontSize,
		           b.MinZoom, b.MaxZoom, b.DefaultZoom, b.ShowWhiteSpaceCharacters,
		           b.HighLightColor, b.PenColor, b.ForeColor, b.BackColor,
		           b.HyperlinkColor, b.DefaultFont, b.TextPrecursorInList, b.WritingDirectionLeftToRight,
		           b.GoToEndOfParagraphBeforeNextListItem, b.NextBulletAppliesNumberList)
		{
		}


		/// <summary>
		/// When updating the settings, this function is called before updating the BackColor value
		/// </summary>
		/// <param name="color">The value the FormatterConfiguration control will get as a backcolor</param>
		public abstract void WriteBackColor( Color color );

		/// <summary>
		/// When updating the settings, this function is called before updating the Formatter Default Zoom
		/// </summary>
		/// <param name="iZoomValue">The new zoom value</param>
		public abstract void WriteDefaultZoom( int iZoomValue );

		/// <summary>
		/// When updating the settings, this function is called before updating the ShowWhiteSpaceCharacters value
		/// </summary>
		/// <param name="bShow">Indicates if whiteSpace characters should be shown or not</param>
		public abstract void WriteShowWhiteSpaceCharacters( bool bShow );

		/// <summary>
		/// When updating the settings, this function is called before updating the HighLightColor value
		/// </summary>
		/// <param name="sHighlightColor">The value the speller will get as a highlight color</param>
		public abstract void WriteHighlightColor( Color sHighlightColor );

        /// <summary>
        /// When updating the settings, this function is called before updating the PenColor value
        /// </summary>
        /// <param name="sPenColor">The value the Formatter will get as a pen color</param>
        public abstract void WritePenColor(Color sPenColor);

		/// <summary>
		/// When updating the settings, this function is called before updating the DefaultFont value
		/// </summary>
		/// <param name="val">The new default font name</param>
		public abstract void WriteDefaultFont( string val );

		/// <summary>
		/// When updating the settings, this function is called before updating the DefaultFontSize value
		/// </summary>
		/// <param name="val">The new font size</param>
		public abstract void WriteDefaultFontSize( int val );

        /// <summary>
        /// Overrides the normal implementation to dump the configuration
        /// in a CFG readable format
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Output depends on the public property set, so renames alter the dumped CFG keys.
            return ComponentInfra.PropertiesToString(this);
        }
		public abstract void WriteDefaultWritingDirection(bool isLeftToRight);
	}
}
