using System;
using System.Collections.Generic;
using Infra;

namespace REPINFRA
{
	/// <summary>
	/// The base class for the Workflow module's Configuration. 
	/// </summary>
	public class WorkflowConfigurationBase : ConfigurationBase
	{
		/// <summary>
		/// Send a confirmation message in the case that the new template would delete old content(weather it's empty or not)
		/// </summary>
		public bool AlertReplaceTemplate { get; protected set; }
		/// <summary>
		/// In the SignReport function, the search callback on all "place holders" is checked.
		/// If there is a place holder with  no entry and this parameter is true the notification is issued.
		/// </summary>
		public bool AlertSignTemplate { get; protected set; }
		/// <summary>
		/// When disposing and the report has been changed, a confirmation message must be given
		/// </summary>
		public bool PromptOnDismiss { get; protected set; }
		/// <summary>
		/// In case a context menu is used in a report where there fields that the user did not
		/// typed in yet, the first field should be selected by default
		/// </summary>
		public bool SelectFirstField { get; protected set; }
		/// <summary>
		/// In case a context menu is used in a report where there fields that the user did not
		/// typed in yet, the first of them should be selected by default
		/// </summary>
		public bool SelectFirstEmptyField { get; protected set; }

		/// <summary>
		/// A flag on each enReportingApplicationType signals whether to
		/// perform template matching in that application.
		///
		/// Example usages:
		///		Not performing template matching in the review application
		///		Not performing template matching if a result is being created with drag-drop
		///
		/// Order of flags is as in the enum, so true == index as int
		/// </summary>
		public Boolean[] PerformTemplateMatching { get; protected set; }

		/// <summary>
		/// Mechanism for the crash recovery
		/// </summary>
		public enRecoveryMechanismType RecoveryMechanismType { get; protected set; }

		/// <summary>
		/// In case of the snapshot mechanism a snapshot is taken(when the user stop typing)
		/// but not more often then RecoverySnapshotInterval.
		/// </summary>
		public int RecoverySnapshotInterval { get; protected set; }
		/// <summary>
		/// Determines whether the recovery mechanism is activated.
		/// It's expected that this flag will be a dynamic one, so if it perceived as
		/// dynamic according to the product it must be read from the local database
		/// and get the default value from the configuration file.
		/// </summary>
		public bool ActivateRecovery { get; protected set; }
		/// <summary>
		/// False if previous recovery saved failed
		/// </summary>
		public bool EnableTimerRecovery { get; protected set; }
		/// <summary>
		/// In case of timer recovery, saving will happen in UI thread in every <see cref="RecoveryTimerInterval"/> sec.
		/// So this waiting time could influence the performance. When set to true 
		/// the saving will happen in another thread
		/// </summary>
		public int RecoveryTimerInterval { get; protected set; }
		/// <summary>
		/// Picks the thread the recovery save runs on; the summary above it, on
		/// RecoveryTimerInterval, describes this flag rather than the interval.
		/// </summary>
		public bool RecoveryOnUiThread { get; protected set; }
		/// <summary>
		/// True in case of recovery in internal format, Flase in case of recovery in FRM format
		/// </summary>
		public bool RecoveryInInternalFormat { get; protected set; }
		/// <summary>
		/// The size of the num of card laout engine objects that the pool size unit should keep in memory
		/// </summary>
		public int MaxControlPoolSize { get; protected set; }
		/// <summary>
		/// Whether to use the pooling units
		/// </summary>
		public bool UseControlPooling { get; protected set; }
		/// <summary>
		/// The time for grace time after signing
		/// </summary>
		public int GracePeriod { get; protected set; }
		/// <summary>
		/// Whether to wait for the grace period when shutting down the reporting launcher
		/// </summary>
		public bool IgnoreGracePeriodInShutdown { get; protected set; }
		/// <summary>
		/// Whether the system should allow updates when sign times out.
		/// </summary>
		public bool DisableGracePeriodSystemWide { get; protected set; }

		/// <summary>
		/// Stored as given; nothing in this class reads it.
		/// </summary>
		public bool EnableReportingCRN { get; protected set; }

		/// <summary>
		/// Together with TransactionsAlertsMode, this decides whether transaction alerts are raised
		/// and in what form; the addendum confirmation flag is separate.
		/// </summary>
		public bool ShowTransactionsAlerts { get; protected set; }
		public bool ShowAddendumConfirmationAlerts { get; protected set; }
		public enTransactionsAlertsMode TransactionsAlertsMode { get; protected set; }

		/// <summary>
		/// AbbreviationExecutionChars is kept by reference, so a change to the caller's list
		/// afterwards shows up here; it may be null if the caller passes null.
		/// </summary>
		public bool UseAbbreviations { get; protected set; }
		public List<char> AbbreviationExecutionChars { get; protected set; }
		public bool IgnoreErrorsInWAVSerialization { get; protected set; }
		public bool SupportsCorrectionSyncPlayback { get; protected set; }

		public bool SupportPerformTransitionsConcurrently { get; protected set; }

		public bool IsUsingSEM { get; protected set; }

		public bool EnablePrintOnSign { get; protected set; }
		public bool PrintLinkedStudies { get; protected set; }
		public enPrintOnSignMode PrintOnSignMode { get; protected set; }

		// Signing mode:
		/// <summary>
		/// The current signing mode according to IsFast
		/// </summary>
		public enSigningMode SigningMode => IsFast ? FastSigningMode : SlowSigningMode;

		/// <summary>
		/// The signing mode in fast schema
		/// </summary>
		public enSigningMode FastSigningMode { get; protected set; }

		/// <summary>
		/// The signing mode in slow schema
		/// </summary>
		public enSigningMode SlowSigningMode { get; protected set; }

		/// <summary>
		/// The schema used in signing, either fast or slow
		/// </summary>
		public Boolean IsFast { get; protected set; }

		/// <summary>
		/// Applies only when a grace period is in effect after signing.
		/// </summary>
		public Boolean SaveToServerBeforeGracePeriod { get; protected set; }

		/// <summary>
		/// Toggles the show transition dialog of assignto control.
		/// When its enabled, there is a popup with the default choices for
		/// the transitions of the assign control.
		/// </summary>
		public Boolean ForceAssignTo { get; protected set; }

		/// <summary>
		/// toggles the show transition dialog of AssignTo control upon sign.
		/// </summary>
		public Boolean ForceAssignToOnSign { get; protected set; }

		/// <summary>
		/// Toggle the requirement for password upon performing certain transitions
		/// along with the set of transitions which require the password
		/// </summary>
		public Boolean EnablePasswordForSpecificTransitions { get; protected set; }
		/// <summary>
		/// The set is held by reference. It only matters when EnablePasswordForSpecificTransitions
		/// is true, and it can be null when that flag is off.
		/// </summary>
		public ISet<Infra.TransitionID> PasswordRequiredTransitions { get; protected set; }

		/// <summary>
		/// Toggle the need to check the mandatory fields upon performing transitions
		/// and the set of transitions required the mandatory field control
		/// </summary>
		public Boolean CheckMandatoryFieldsForSpecificTransitions { get; protected set; }
		/// <summary>
		/// The set is held by reference. It only matters when
		/// CheckMandatoryFieldsForSpecificTransitions is true.
		/// </summary>
		public ISet<Infra.TransitionID> MandatoryFieldsCheckRequiredTransitions { get; protected set; }

		/// <summary>
		/// Toggle the server grace period
		/// </summary>
		public Boolean EnableServerGracePeriod { get; protected set; }

		/// <summary>
		/// Toggle system to operate in template system only mode.
		/// </summary>
		public Boolean IsTemplateSystemOnlyModeEnabled { get; protected set; }

		/// <summary>
		/// Default tag/status for the interim and prelim transitions respectively.
		/// 
		/// When a tag is set after either interim or prelim, then this tag will be automatically set
		/// after final sign. Same is for report status.
		/// </summary>
		public String FirstSignedBylTag { get; protected set; }
		/// <summary>
		/// Pairs with FirstSignedBylTag: one holds the tag and the other holds the report status,
		/// both carried over to the final sign.
		/// </summary>
		public String FirstSignedByStatus { get; protected set; }

		/// <summary>
		/// Toggle to disable template system association deletion.
		/// System-wide template association deletion will be disabled when this is true and hence
		/// previously delivered templates cannot be disconnected from the system
		/// </summary>
		public bool DisableSystemTemplateAssociationDeletion { get; protected set; }
		/// <summary>
		/// Caps the internal undo stack; it only matters when EnableInternalUndo is true.
		/// </summary>
		public Int32 MaxInternalUndoActions { get; protected set; }
		public bool EnableInternalUndo { get; protected set; }

		// Constructor

		/// <summary>
		/// Initialize a new instance from a list of parameters
		/// Documented in the ConfigurationBase class.
		/// </summary>
		public WorkflowConfigurationBase(
		Boolean bAlertReplaceTemplate,
		Boolean bAlertSignTemplate,
		Boolean bPromptOnDismiss,
		Boolean bSelectFirstField,
		Boolean bSelectFirstEmptyField,
		Boolean[] bPerformTemplateMatching,
		enRecoveryMechanismType eRecoveryMechanismType,
		int iRecoverySnapshotInterval,
		int iRecoveryTimerInterval,
		Boolean bActivateRecovery,
		Boolean bEnableTimerRecovery,
		Boolean bRecoveryOnUiThread,
		Boolean bRecoveryInInternalFormat,
		int iMaxControlPoolSize,
		Boolean bUseControlPooling,
		int iGracePeriod,
		Boolean bIgnoreGracePeriodInShutdown,
		bool bDisableGracePeriodSystemWide,
		bool bEnableReportingCRN,
		bool bShowTransactionsAlerts,
		bool bShowAddendumConfirmationAlerts,
		enTransactionsAlertsMode eTransactionsAlertsMode,
		bool bUseAbbreviations,
		List<Char> lAbbreviationExecutionChars,
		bool bIgnoreErrorsInWAVSerialization,
		Boolean bSupportsCorrectionSyncPlayback,
		enSigningMode eFastSigningMode,
		enSigningMode eSlowSigningMode,
		bool bIsFast,
		bool bSaveToServerBeforeGracePeriod,
		bool bForceAssignTo,
		bool bForceAssignToOnSign,
		bool bEnablePasswordForSpecificTransitions,
		ISet<Infra.TransitionID> iPasswordRequiredTransitions,
		bool bCheckMandatoryFieldsForSpecificTransitions,
		ISet<Infra.TransitionID> iMandatoryFieldsCheckRequiredTransitions,
		bool bEnableServerGracePeriod,
		bool isTemplateSystemOnlyModeEnabled,
		String sFirstSignedBylTag,
		String sFirstSignedByStatus,
		bool bDisableSystemTemplateAssociationDeletion,
		bool bSupportPerformTransitionsConcurrently,
		bool bIsUsingSEM,
		int iMaxInternalUndoSize,
		bool bEnableInternalUndo,
		bool bEnablePrintOnSign,
		bool bPrintLinkedStudies,
		enPrintOnSignMode ePrintOnSignMode
		)
		{
			// Every value is stored exactly as passed, with no validation. Arrays, lists and sets
			// are shared with the caller instead of being copied.
			AlertReplaceTemplate = bAlertReplaceTemplate;
			AlertSignTemplate = bAlertSignTemplate; ;
			PromptOnDismiss = bPromptOnDismiss;
			SelectFirstField = bSelectFirstField;
			SelectFirstEmptyField = bSelectFirstEmptyField;
			// The array needs one slot for each enReportingApplicationType value, in enum order,
			// or the lookups below throw IndexOutOfRangeException.
			PerformTemplateMatching = bPerformTemplateMatching;
			RecoveryMechanismType = eRecoveryMechanismType;
			RecoverySnapshotInterval = iRecoverySnapshotInterval;
			RecoveryTimerInterval = iRecoveryTimerInterval;
			ActivateRecovery = bActivateRecovery;
			EnableTimerRecovery = bEnableTimerRecovery;
			RecoveryOnUiThread = bRecoveryOnUiThread;
			RecoveryInInternalFormat = bRecoveryInInternalFormat;
			MaxControlPoolSize = iMaxControlPoolSize;
			UseControlPooling = bUseControlPooling;
			GracePeriod = iGracePeriod;
			IgnoreGracePeriodInShutdown = bIgnoreGracePeriodInShutdown;
			DisableGracePeriodSystemWide = bDisableGracePeriodSystemWide;
			EnableReportingCRN = bEnableReportingCRN;

			ShowTransactionsAlerts = bShowTransactionsAlerts;
			ShowAddendumConfirmationAlerts = bShowAddendumConfirmationAlerts; ;
			TransactionsAlertsMode = eTransactionsAlertsMode;

			UseAbbreviations = bUseAbbreviations;
			AbbreviationExecutionChars = lAbbreviationExecutionChars;
			IgnoreErrorsInWAVSerialization = bIgnoreErrorsInWAVSerialization;
			SupportsCorrectionSyncPlayback = bSupportsCorrectionSyncPlayback;

			FastSigningMode = eFastSigningMode;
			SlowSigningMode = eSlowSigningMode;
			IsFast = bIsFast;
			SaveToServerBeforeGracePeriod = bSaveToServerBeforeGracePeriod;
			ForceAssignTo = bForceAssignTo;
			ForceAssignToOnSign = bForceAssignToOnSign;
			EnablePasswordForSpecificTransitions = bEnablePasswordForSpecificTransitions;
			PasswordRequiredTransitions = iPasswordRequiredTransitions;

			CheckMandatoryFieldsForSpecificTransitions = bCheckMandatoryFieldsForSpecificTransitions;
			MandatoryFieldsCheckRequiredTransitions = iMandatoryFieldsCheckRequiredTransitions;

			EnableServerGracePeriod = bEnableServerGracePeriod;

			IsTemplateSystemOnlyModeEnabled = isTemplateSystemOnlyModeEnabled;

			FirstSignedBylTag = sFirstSignedBylTag;
			FirstSignedByStatus = sFirstSignedByStatus;

			DisableSystemTemplateAssociationDeletion = bDisableSystemTemplateAssociationDeletion;

			SupportPerformTransitionsConcurrently = bSupportPerformTransitionsConcurrently;

			IsUsingSEM = bIsUsingSEM;

			MaxInternalUndoActions = iMaxInternalUndoSize;
			EnableInternalUndo = bEnableInternalUndo;

			EnablePrintOnSign = bEnablePrintOnSign;
			PrintLinkedStudies = bPrintLinkedStudies;
			PrintOnSignMode = ePrintOnSignMode;
		}

		/// <summary>
		/// Should TM be performed in this type of eReportingType
		/// i.e is it enabled in the config, and maybe also in DB
		/// </summary>
		public Boolean ShouldPerformTemplateMatching(enReportingApplicationType application_type)
		{
			// The enum value cast to int is used directly as the index. For example, an
			// application type whose value is 2 reads PerformTemplateMatching[2].
			return PerformTemplateMatching[(int)application_type];
		}

		/// <summary>
		/// Changes the shared array in place, so anyone holding a reference to the array sees the
		/// new value, even though the property setter is protected.
		/// </summary>
		public void SetPerformTemplateMatching(enReportingApplicationType application_type, Boolean val)
		{
			PerformTemplateMatching[(int)application_type] = val;
		}
	}
}
