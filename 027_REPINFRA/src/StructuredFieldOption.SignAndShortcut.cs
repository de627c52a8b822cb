using System.Windows.Forms;

namespace REPINFRA
{
	#region Structured Field Option

	/// <summary>
	/// Option of a structured field: the displayed text, the inserted text, a sign character and a
	/// shortcut number.
	/// </summary>
	public class StructuredFieldOption
	{
		// Properties and fields
		private string m_sOption;
		/// <summary>
		/// Sign and shortcut are set only in the constructor and are read-only afterwards.
		/// </summary>
		private int m_nShortcut;
		private char m_cSign;
		/// <summary>
		/// Public field for the option text, while the displayed text sits behind AppearsAs.
		/// </summary>
		public string optionText;
		
		/// <summary>
		/// Constructs the field option.
		/// </summary>
		/// <param name="the_Options_Text">The text of the option.</param>
		public StructuredFieldOption(string appearsAs, string the_Options_Text, char the_Associated_Sign, int the_shortcut)
		{
			// The first argument becomes the display text, not the option text.
			m_sOption = appearsAs;
			optionText = the_Options_Text;
			m_cSign = the_Associated_Sign;
			m_nShortcut = the_shortcut;
		}

		/// <summary>
		/// The text that is displayed in the dictation application at interface level.
		/// </summary>
		public string AppearsAs
		{
			set	{ m_sOption = value; }
			get	{ return m_sOption; }
		}
		/// <summary>
		/// Sign to be used with the option.
		/// </summary>
		public char Sign { get { return m_cSign; } }
		/// <summary>
		/// Shortcut to be used with the option.
		/// </summary>
		public int Shortcut { get { return m_nShortcut; } }
	}

	#endregion

}
