/*
 * Carries two encryption switches, one general and one for audio, fixed at construction and
 * read-only afterwards; as a struct, a default instance has both switched off.
 */
namespace REPINFRA
{
	/// <summary>
	/// Summary description for EncryptionConfiguration.
	/// </summary>
	public struct EncryptionConfiguration
	{
		private bool m_bEnableEncryption;
		private bool m_bEnableAudioEncryption;

		public EncryptionConfiguration(bool bEnableEncryption, bool bEnableAudioEncryption)
		{
			m_bEnableEncryption = bEnableEncryption;
			m_bEnableAudioEncryption = bEnableAudioEncryption;
		}

		public bool EnableEncryption
		{
			get{	return m_bEnableEncryption ;}
		}

		public bool EnableAudioEncryption
		{
			get{	return m_bEnableAudioEncryption ;		}
		}
	}
}
