/*
 * Tracks whether a recognizer of a given type is enabled, and remembers the state it was created
 * with.
 */
using System;

namespace REPINFRA
{
    public class VoiceCommandRecognizer
    {
		#region Private Memebrs

		RecognizerType m_eRecognizerType;
		bool m_bEnabled;
		/// <summary>
		/// Saved once by the constructor. Activate returns to this state instead of forcing the
		/// recognizer on.
		/// </summary>
		bool m_bEnabledOnCreation;

		#endregion Private Memebrs

		#region Public Properties
		
		public RecognizerType Type
		{
			get { return m_eRecognizerType; }
		}

		public bool Enabled
		{
			get { return m_bEnabled; }
		}


		#endregion Public Properties

		#region Constructors

		public VoiceCommandRecognizer(RecognizerType type, bool enabled)
		{
			m_eRecognizerType = type;
			m_bEnabled = enabled;
			m_bEnabledOnCreation = m_bEnabled;
		}

		#endregion Constructors

		public void Activate()
		{
			// A recognizer that was created disabled stays disabled after Activate.
			m_bEnabled = m_bEnabledOnCreation;
		}

		public void Deactivate()
		{
			m_bEnabled = false;
		}
	}
}
