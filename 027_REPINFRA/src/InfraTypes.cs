using System;

// Types that the reporting side names as Infra.X but that 007_Infra does not define; they belong to
// this assembly's contracts (command origin of an event, raster layout handed to the editor, the
// session's security rights).
namespace Infra
{
	/// <summary>
	/// Where a command came from.
	/// </summary>
	public enum CommandOrigin
	{
		COMMAND_ORIGIN_USER = 0
	}

	/// <summary>
	/// A layout of key images that the editor inserts into a report.
	/// </summary>
	public class RasterLayout
	{
	}

	/// <summary>
	/// The rights of the signed-in session: each is a permission of the user signed in on the
	/// viewer's session, named as the right (AllowBatchSign, ...), answered through the security bridge.
	/// </summary>
	public class SecurityInterface
	{
		public static readonly SecurityInterface Instance = new SecurityInterface();

		/// <summary>The viewer's own session (user token 0), whose user signs in before the modules load.</summary>
		private static readonly SECM_Bridge.SECMB_Bridge s_session = new SECM_Bridge.SECMB_Bridge("0", false);

		private static bool Granted([System.Runtime.CompilerServices.CallerMemberName] string right = "")
		{
			return s_session.IsAllow(right, 0);
		}

		public bool IsSpeechRecognitionSession { get { return Granted(); } }
		public bool IsDictationOnlySession { get { return Granted(); } }
		public bool IsTranscriptionSession { get { return Granted(); } }
		public bool IsTypingOnlySession { get { return Granted(); } }
		public bool AllowAddendum { get { return Granted(); } }
		public bool AllowAddendumCreationForExternalReports { get { return Granted(); } }
		public bool AllowBatchSign { get { return Granted(); } }
		public bool AllowBatchSignForOtherUsers { get { return Granted(); } }
		public bool AllowCreateCRN { get { return Granted(); } }
		public bool AllowDigitalSignatureForOtherUsers { get { return Granted(); } }
		public bool AllowEditForExternalReports { get { return Granted(); } }
		public bool AllowLoadLocal { get { return Granted(); } }
		public bool AllowLoadingImages { get { return Granted(); } }
		public bool AllowProxySign { get { return Granted(); } }
		public bool AllowReportCreationWithoutLoadingImages { get { return Granted(); } }
		public bool AllowReviewReports { get { return Granted(); } }
		public bool AllowSaveSystemAddendum { get { return Granted(); } }
		public bool AllowSaveSystemDefault { get { return Granted(); } }
		public bool AllowSaveSystemHF { get { return Granted(); } }
		public bool AllowServerGracePeriod { get { return Granted(); } }
		public bool AllowSigningWithoutPasssword { get { return Granted(); } }
		public bool IsAttendingRole { get { return Granted(); } }
		public bool IsResidentRole { get { return Granted(); } }
		public bool IsTranscriptionistRole { get { return Granted(); } }

		/// <summary>The template scopes the session may use (TemplateScope flags): those the user's permissions name (AllowedTemplateScope.User, ...).</summary>
		public int AllowedTemplateScope
		{
			get
			{
				int scope = 0;
				foreach (REPINFRA.TemplateScope s in new[] { REPINFRA.TemplateScope.Default, REPINFRA.TemplateScope.User, REPINFRA.TemplateScope.Group, REPINFRA.TemplateScope.System })
					if (s_session.IsAllow("AllowedTemplateScope." + s, 0)) scope |= (int)s;
				return scope;
			}
		}

		/// <summary>
		/// The signature picture of a user; none is on file until the session provides one.
		/// </summary>
		public byte[] GetSignatureBLOB(string user)
		{
			return null;
		}
	}
}
