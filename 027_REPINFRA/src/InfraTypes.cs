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
	/// The rights of the signed-in session. Every right is off until the session grants it.
	/// </summary>
	public class SecurityInterface
	{
		public static readonly SecurityInterface Instance = new SecurityInterface();

		public bool IsSpeechRecognitionSession { get; set; }
		public bool IsDictationOnlySession { get; set; }
		public bool IsTranscriptionSession { get; set; }
		public bool IsTypingOnlySession { get; set; }
		public bool AllowAddendum { get; set; }
		public bool AllowAddendumCreationForExternalReports { get; set; }
		public bool AllowBatchSign { get; set; }
		public bool AllowBatchSignForOtherUsers { get; set; }
		public bool AllowCreateCRN { get; set; }
		public bool AllowDigitalSignatureForOtherUsers { get; set; }
		public bool AllowEditForExternalReports { get; set; }
		public bool AllowLoadLocal { get; set; }
		public bool AllowLoadingImages { get; set; }
		public bool AllowProxySign { get; set; }
		public bool AllowReportCreationWithoutLoadingImages { get; set; }
		public bool AllowReviewReports { get; set; }
		public bool AllowSaveSystemAddendum { get; set; }
		public bool AllowSaveSystemDefault { get; set; }
		public bool AllowSaveSystemHF { get; set; }
		public bool AllowServerGracePeriod { get; set; }
		public bool AllowSigningWithoutPasssword { get; set; }
		public bool IsAttendingRole { get; set; }
		public bool IsResidentRole { get; set; }
		public bool IsTranscriptionistRole { get; set; }

		/// <summary>The template scopes the session may use (TemplateScope flags); none until granted.</summary>
		public int AllowedTemplateScope { get; set; }

		/// <summary>
		/// The signature picture of a user; none is on file until the session provides one.
		/// </summary>
		public byte[] GetSignatureBLOB(string user)
		{
			return null;
		}
	}
}
