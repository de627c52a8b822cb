/*
 * Adapts the REPINFRA message-box interface to the viewer UI passed to the constructor.
 * InvokeMessageBox builds the lookup keys by prefixing "IDS_" to the title and message tags, gets
 * the translated strings, fills the message's placeholders, maps the severity and shows the box,
 * then returns the button that was pressed.
 */
using System;

using Infra;
using REPINFRA;
using LNGM;
using UILib;
using UPLib;

namespace REPEDIT
{
	public class EditorUserInterface : REPINFRA.IUserInterface
	{
        private UI_IUI m_UI;

		public EditorUserInterface( UI_IUI UI )
		{
			m_UI = UI;
		}

		#region IUserInterface Members

		public ButtonOptions InvokeMessageBox(UserInterfaceTitleTag Title,
			int iMsgid,
			UserInterfaceMessageTag MessageTag,
			string[] sUntranslatedMessages,
			ButtonOptions ButtonOptions,
			SeverityLevelType SeverityLevel )
		{
            // Starts as the options passed in, so if any lookup or the UI call throws, the
            // exception is swallowed and the caller gets its own ButtonOptions value back.
            ButtonOptions ret = ButtonOptions;
			try
			{
				int button = 0;
				string titleTranslation = String.Empty;

				// An EMPTY tag skips the lookup and shows an empty title.
				if (Title != UserInterfaceTitleTag.EMPTY)
					titleTranslation = LanguageSupport.Instance.GetGeneralString("IDS_" + Title);

				string messageTranslation = LanguageSupport.Instance.GetMsgString("IDS_" + MessageTag);

				// Format placeholders such as {0} are filled only when extra strings are supplied;
				// otherwise the translation is shown as is.
				if (sUntranslatedMessages != null)
					messageTranslation = string.Format(messageTranslation, sUntranslatedMessages);
				
				m_UI.MessageBox(titleTranslation, iMsgid, messageTranslation, (int)ButtonOptions, ToUISeverity(SeverityLevel), ref button);
                // The UI writes the pressed button through the ref argument, and that number is
                // cast straight back to ButtonOptions.
                ret = (ButtonOptions)button;
				
			}
			catch
			{
			}
            return ret;
		}

        #endregion

        /// <summary>The viewer's severity for a REPINFRA severity (the two enums number them differently).</summary>
        private static SEVERITY_LEVEL_TYPE ToUISeverity(SeverityLevelType severity)
        {
            switch (severity)
            {
                case SeverityLevelType.QUESTION: return SEVERITY_LEVEL_TYPE.SEVERITY_QUESTION;
                case SeverityLevelType.WARNING: return SEVERITY_LEVEL_TYPE.SEVERITY_WARNING;
                case SeverityLevelType.ERROR: return SEVERITY_LEVEL_TYPE.SEVERITY_ERROR;
                // Any other value, including an informational one, is shown as informational.
                default: return SEVERITY_LEVEL_TYPE.SEVERITY_INFORMATIONAL;
            }
        }
    }
}
