/*
 * Holds the shared names of the reporting side as compile-time constants. These are the log
 * package id, message tag names, the object kind names, a command name, and user-profile keys for
 * the multiple-accessions options. Every profile key is built from one folder prefix, so all of
 * these settings sit under a single profile path.
 */
namespace REPSTOR
{
    /// <summary>
    /// Names the reporting side shares: its log package, the study tags of linked studies, the
    /// multiple accessions settings (user profile keys) and command.
    /// </summary>
    public static class REPConstants
    {
        public const Infra.PackageID REP_PACKAGE_ID = Infra.PackageID.REPSTOR;

        /// <summary>
        /// These are tag names read and written through GetTag and SetTag on study messages;
        /// MODALITIES_IN_STUDY holds backslash-separated values, which is how Report.HasModalitySR
        /// splits it.
        /// </summary>
        public const string REP_STUDY_INSTANCE_UID = "STUDY_INSTANCE_UID";
        public const string REP_ACCESSION_NUMBER = "ACCESSION_NUMBER";
        public const string REP_MODALITIES_IN_STUDY = "MODALITIES_IN_STUDY";
        public const string REP_TAMAR_WORKITEM_ID = "TAMAR_WORKITEM_ID";
        public const string REP_TAMAR_IS_LINKED_STUDY = "TAMAR_IS_LINKED_STUDY";
        public const string REP_TAMAR_LINKED_STUDY_TYPE = "TAMAR_LINKED_STUDY_TYPE";
        public const string REP_REPORT_TYPE_UNREAD = "UNREAD";

        public const string REP_ORDER = "Order";
        public const string REP_STUDY = "Study";
        public const string REP_PROCEDURE = "Procedure";

        public const string REP_MULTIPLE_ACCESSIONS_COMMAND = "reporting.multiple.accessions";

        /// <summary>
        /// Each key below is this prefix plus a name, so REP_FILTER_BY_TIME is
        /// reports\editor\multiple_accessions\filter_by_time. The verbatim string keeps the
        /// backslashes literal, and the trailing backslash lets the names be appended directly.
        /// </summary>
        private const string MultipleAccessions = @"reports\editor\multiple_accessions\";
        public const string REP_ALLOW_MULTIPLE_ACCESSIONS = MultipleAccessions + "allow";
        public const string REP_FILTER_ONLY_ORDERS = MultipleAccessions + "filter_only_orders";
        public const string REP_FILTER_BY_STATUS = MultipleAccessions + "filter_by_status";
        /// <summary>
        /// An option and the value it uses are separate keys, as filter_by_status and
        /// filter_by_status_vals are here, and filter_by_time and filter_by_time_difference_hours
        /// below.
        /// </summary>
        public const string REP_FILTER_BY_STATUS_VALS = MultipleAccessions + "filter_by_status_vals";
        public const string REP_FILTER_BY_TIME = MultipleAccessions + "filter_by_time";
        public const string REP_FILTER_BY_TIME_DIFFERENCE_HOURS = MultipleAccessions + "filter_by_time_difference_hours";
        public const string REP_ALWAYS_LOAD_LINKED_STUDIES = MultipleAccessions + "always_load_linked_studies";
        public const string REP_LAUNCH_DIALOG_DURING_LOADING = MultipleAccessions + "launch_dialog_during_loading";
        public const string REP_SELECT_STUDIES_WITH_SAME_ACCESSION_IN_DIALOG = MultipleAccessions + "select_studies_with_same_accession_in_dialog";
        public const string REP_LINK_STUDIES_WITH_SAME_ACCESSION = MultipleAccessions + "link_studies_with_same_accession";
        public const string REP_SHOW_LINKED_STUDIES_LOAD_DIALOG = MultipleAccessions + "show_linked_studies_load_dialog";
        public const string REP_FILTER_STUDIES_WITH_REPORT = MultipleAccessions + "filter_studies_with_report";
        public const string REP_FILTER_STUDIES_ALREADY_LINKED = MultipleAccessions + "filter_studies_already_linked";
        public const string REP_ALLOW_EDITING_LINKED_STUDIES_GROUP = MultipleAccessions + "allow_editing_linked_studies_group";
        public const string REP_NOTIFY_ON_LINKED_STUDIES_GROUP_CHANGES = MultipleAccessions + "notify_on_linked_studies_group_changes";
        public const string REP_PREVENT_REMOVAL_FROM_LINKED_STUDIES_GROUP_WITH_DRAFT = MultipleAccessions + "prevent_removal_from_linked_studies_group_with_draft";
    }
}
