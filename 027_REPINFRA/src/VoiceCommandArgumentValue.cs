/*
 * Holds one named argument value with its description, enabled flag and dynamic-object flag. Only
 * the constructor sets these fields, and no public member changes them afterwards.
 */
namespace REPINFRA
{
    public class VoiceCommandArgumentValue
    {
		#region Private members

		private string m_sName;
		private string m_sValue;
		private string m_sDescription;
		private bool m_bEnabled;
		/// <summary>
		/// The constructor always overwrites this initial value with its isDynamicObject argument.
		/// </summary>
		private bool m_bIsDynamicObject = true;

		#endregion Private members

		#region Public Properties

		public string Name
		{
			get { return m_sName; }
		}

		public string Value
		{
			get { return m_sValue; }
		}
		
		public string Description
		{
			get { return m_sDescription; }
		}

		public bool Enabled
		{
			get { return m_bEnabled; }
		}

		public bool IsDynamicObject
		{
			get { return m_bIsDynamicObject; }
		}

		#endregion Public Properties

		public VoiceCommandArgumentValue(string name, string value, string description, bool enabled, bool isDynamicObject)
		{
            m_sName = name;
			m_sValue = value;
			m_sDescription = description;
			m_bEnabled = enabled;
			m_bIsDynamicObject = isDynamicObject;
		}
	}
}
