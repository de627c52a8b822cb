using Qualerex.Infra.Log;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;

namespace Qualerex.Model.Events
{
	public partial class QualerexEvent
	{
		public static QualerexEvent StudyArrived(string studyInstanceUid, string patientId, string patientIssuer)
		{
			return new QualerexEvent(EventName.StudyArrived)
				.Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
				.Add(IdentifierType.PatientId, patientId)
				.Add(IdentifierType.PatientIssuer, patientIssuer);
		}

		public static QualerexEvent StudyDeleted(string studyInstanceUid, string patientId, string patientIssuer, string userName,
			string actionExecuter)
		{
			return new QualerexEvent(EventName.StudyDeleted)
				.Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
				.Add(IdentifierType.PatientId, patientId)
				.Add(IdentifierType.PatientIssuer, patientIssuer)
				.Add(FieldType.UserName, userName)
				.Add(FieldType.ActionExecuter, actionExecuter);
		}

		public static QualerexEvent StudyWasHotlined(long? study_db_uid)
		{
			return new QualerexEvent(EventName.StudyWasHotlined)
				.Add(IdentifierType.StudyDbUid, study_db_uid)
				.SetEntityType(EntityType.Study)
				.SetEventCategory(EventCategory.WorkflowEvent)
				.SetEventTrigger(EventTrigger.UserAction);
		}
		public static QualerexEvent StudyMove(bool is_source)
		{
			return new QualerexEvent(EventName.StudyMove)
				.Add(FieldType.IsSourceIndication, is_source);
		}

		public static QualerexEvent SeriesMove(bool is_source)
		{
			return new QualerexEvent(EventName.SeriesMove)
				.Add(FieldType.IsSourceIndication, is_source);
		}

		public static QualerexEvent ImageMove(bool is_source)
		{
			return new QualerexEvent(EventName.ImageMove)
				.Add(FieldType.IsSourceIndication, is_source);
		}

		public static QualerexEvent StudyDuplicate(bool is_source)
		{
			return new QualerexEvent(EventName.StudyDuplicate)
				.Add(FieldType.IsSourceIndication, is_source);
		}

		public static QualerexEvent SeriesDuplicate(bool is_source)
		{
			return new QualerexEvent(EventName.SeriesDuplicate)
				.Add(FieldType.IsSourceIndication, is_source);
		}

		public static QualerexEvent ImageDuplicate(bool is_source)
		{
			return new QualerexEvent(EventName.ImageDuplicate)
				.Add(FieldType.IsSourceIndication, is_source);
		}

		public static QualerexEvent StudyCopy(string target_ae, bool is_deidentified)
		{
			return new QualerexEvent(EventName.StudyCopy)
				.Add(FieldType.TargetAe, target_ae)
				.Add(FieldType.IsDeIdentified, is_deidentified);
		}

		public static QualerexEvent SeriesCopy(string target_ae, bool is_deidentified)
		{
			return new QualerexEvent(EventName.SeriesCopy)
				.Add(FieldType.TargetAe, target_ae)
				.Add(FieldType.IsDeIdentified, is_deidentified);
		}

		public static QualerexEvent ImageCopy(string target_ae, bool is_deidentified)
		{
			return new QualerexEvent(EventName.ImageCopy)
				.Add(FieldType.TargetAe, target_ae)
				.Add(FieldType.IsDeIdentified, is_deidentified);
		}

		public static QualerexEvent StudyBurn(string target_ae, bool is_deidentified)
		{
			return new QualerexEvent(EventName.StudyBurn)
				.Add(FieldType.TargetAe, target_ae)
				.Add(FieldType.IsDeIdentified, is_deidentified);
		}

		public static QualerexEvent SeriesBurn(string target_ae, bool is_deidentified)
		{
			return new QualerexEvent(EventName.SeriesBurn)
				.Add(FieldType.TargetAe, target_ae)
				.Add(FieldType.IsDeIdentified, is_deidentified);
		}

		public static QualerexEvent ImageBurn(string target_ae, bool is_deidentified)
		{
			return new QualerexEvent(EventName.ImageBurn)
				.Add(FieldType.TargetAe, target_ae)
				.Add(FieldType.IsDeIdentified, is_deidentified);
		}

		public static QualerexEvent SeriesDeletion()
		{
			return new QualerexEvent(EventName.SeriesDeletion);
		}

		public static QualerexEvent ImageDeletion()
		{
			return new QualerexEvent(EventName.ImageDeletion);
		}

		public static QualerexEvent StudyGenerateNewInstance(bool is_source)
		{
			return new QualerexEvent(EventName.StudyGenerateNewInstance)
				.Add(FieldType.IsSourceIndication, is_source);
		}
        public static QualerexEvent StudyUpdate(List<string> tags)
        {
            return new QualerexEvent(EventName.StudyUpdate)
                .Add(FieldType.ItemTagsList, tags);
        }

		public static QualerexEvent StudySigned(long? study_db_uid, string rep_signed_by, DateTime rep_signed_timestamp)
		{
			return new QualerexEvent(EventName.StudySigned)
				.Add(IdentifierType.StudyDbUid, study_db_uid)
				.SetEntityType(EntityType.Study)
				.SetEventCategory(EventCategory.WorkflowEvent)
				.SetEventTrigger(EventTrigger.UserAction)
				.Add(FieldType.ReportSignedBy, rep_signed_by)
				.Add(FieldType.ReportSignedTimestamp, rep_signed_timestamp);
		}

        public static QualerexEvent SeriesUpdate(List<string> tags)
        {
            return new QualerexEvent(EventName.SeriesUpdate)
                .Add(FieldType.ItemTagsList, tags);
        }

        public static QualerexEvent QualityItemRead(string quality_instance_uid)
        {
            return new QualerexEvent(EventName.QualityItemRead)
                .Add(IdentifierType.QualityItemInstanceUid, quality_instance_uid);
        }

        public static QualerexEvent QualityItemDeleted(string quality_instance_uid)
        {
            return new QualerexEvent(EventName.QualityItemDeleted)
                .Add(IdentifierType.QualityItemInstanceUid, quality_instance_uid);
        }

        public static QualerexEvent QualityItemUpdated(string quality_instance_uid)
        {
            return new QualerexEvent(EventName.QualityItemUpdated)
                .Add(IdentifierType.QualityItemInstanceUid, quality_instance_uid);
        }

        public static QualerexEvent RvuUpdate(string rvu_beneficiary, string study_rvu)
        {
            return new QualerexEvent(EventName.RvuUpdate)
                .Add(FieldType.RvuBeneficiary, rvu_beneficiary)
                .Add(FieldType.StudyRvu, study_rvu);
        }

        public static QualerexEvent UserWasAssignedToStudy(string study_db_uid, string assign_to_doctor, string assignment_rule_id, string assignment_rule_persistency, 
            string assignment_rule_priority, string study_instance_uid, string accession_number, long mdl_order_dbid)
        {
            return new QualerexEvent(EventName.UserWasAssignedToStudy)
                .Add(IdentifierType.StudyDbUid, study_db_uid)
                .Add(IdentifierType.StudyInstanceUid, study_instance_uid)
                .Add(IdentifierType.AccessionNumber, accession_number)
                .Add(IdentifierType.OrderDbid, mdl_order_dbid)
                .Add(FieldType.StudyAssignToDoctor, assign_to_doctor)
                .Add(FieldType.StudyAssignmentRuleId, assignment_rule_id)
                .Add(FieldType.StudyAssignmentRulePersistency, assignment_rule_persistency)
                .Add(FieldType.StudyAssignmentRulePriority, assignment_rule_priority);
        }

        public static QualerexEvent StudyWasAssigned(string study_db_uid, string study_instance_uid, string accession_number, long mdl_order_dbid, IEnumerable<string> worklist_items_effected)
        {
            return new QualerexEvent(EventName.StudyWasAssigned)
                .Add(IdentifierType.StudyDbUid, study_db_uid)
                .Add(IdentifierType.StudyInstanceUid, study_instance_uid)
                .Add(IdentifierType.AccessionNumber, accession_number)
                .Add(IdentifierType.OrderDbid, mdl_order_dbid)
                .Add(FieldType.WorkListItemInstanceUidList, worklist_items_effected);
        }

        public static QualerexEvent StudyWasUnassigned(string study_db_uid, string study_instance_uid, string accession_number, long mdl_order_dbid, IEnumerable<string> worklist_items_effected)
        {
            return new QualerexEvent(EventName.StudyWasUnassigned)
                .Add(IdentifierType.StudyDbUid, study_db_uid)
                .Add(IdentifierType.StudyInstanceUid, study_instance_uid)
                .Add(IdentifierType.AccessionNumber, accession_number)
                .Add(IdentifierType.OrderDbid, mdl_order_dbid)
                .Add(FieldType.WorkListItemInstanceUidList, worklist_items_effected);
        }

        public static QualerexEvent StudyProtectionChanged(string study_instance_uid, string secm_session_id, string action, 
            bool previous_study_keep_online, bool updated_study_keep_online, bool success, string error_message)
        {
            return new QualerexEvent(EventName.StudyProtectionChanged)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.StudyInstanceUid, study_instance_uid)
                .Add(IdentifierType.SecmSessionId, secm_session_id)
                .Add(FieldType.ActionName, action)
                .Add(FieldType.PreviousStudyKeepOnline, previous_study_keep_online)
                .Add(FieldType.StudyKeepOnline, updated_study_keep_online)
                .Add(FieldType.ActionSucceeded, success)
                .Add(FieldType.ErrorMessage, error_message);
        }

        public static QualerexEvent StudyReportReset(string study_instance_uid, string secm_session_id, bool is_global_delete, bool is_linked_study, bool success, string error_message)
        {
            return new QualerexEvent(EventName.StudyReportReset)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.StudyInstanceUid, study_instance_uid)
                .Add(IdentifierType.SecmSessionId, secm_session_id)
                .Add(FieldType.StudyGlobalDelete, is_global_delete)
                .Add(FieldType.StudyIsLinked, is_linked_study)
                .Add(FieldType.ActionSucceeded, success)
                .Add(FieldType.ErrorMessage, error_message);
        }

        #region folder

        public static QualerexEvent FolderCreated(EventTrigger eventTrigger, string folderCreatorId, string secmSessionId, 
            string parentFolderDbUid, string parentFolderInstanceUid,
            string folderDescription, bool isPublicVisible, bool isEditable, string folderOwnerId,
            DateTime folderCreationTime, DateTime? folderLogicDate, bool isAnonymous)
        {
            return new QualerexEvent(EventName.FolderCreated)
                .SetEntityType(EntityType.Folder)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(eventTrigger)
                .Add(IdentifierType.UserId, folderCreatorId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(IdentifierType.ParentFolderDbUid, parentFolderDbUid)
                .Add(IdentifierType.ParentFolderInstanceUid, parentFolderInstanceUid)
                .Add(FieldType.FolderDescription, folderDescription)
                .Add(FieldType.IsPublicVisible, isPublicVisible)
                .Add(FieldType.IsEditable, isEditable)
                .Add(FieldType.FolderOwner, folderOwnerId)
                .Add(FieldType.FolderCreationTime, folderCreationTime)
                .Add(FieldType.FolderLogicDate, folderLogicDate)
                .Add(FieldType.IsAnonymous, isAnonymous);
        }

        public static QualerexEvent FolderUpdated(EventTrigger eventTrigger, string updetorUserId, string secmSessionId,
            string parentFolderDbUid, string parentFolderInstanceUid,
            string folderDescription, bool isPublicVisible, bool isEditable, string folderOwnerId,
            DateTime? folderCreationTime, DateTime? folderLastModifiedTime, DateTime? folderLogicDate, bool isAnonymous,
            Dictionary<string, Tuple<string, string>> changes, long? numberOfEffectedFolders, double? updateDurationInSeconds)
        {
            var retVal = new QualerexEvent(EventName.FolderUpdated)
                .SetEntityType(EntityType.Folder)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(eventTrigger)
                .Add(IdentifierType.UserId, updetorUserId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(IdentifierType.ParentFolderDbUid, parentFolderDbUid)
                .Add(IdentifierType.ParentFolderInstanceUid, parentFolderInstanceUid)
                .Add(FieldType.FolderDescription, folderDescription)
                .Add(FieldType.IsPublicVisible, isPublicVisible)
                .Add(FieldType.IsEditable, isEditable)
                .Add(FieldType.FolderOwner, folderOwnerId)
                .Add(FieldType.FolderCreationTime, folderCreationTime)
                .Add(FieldType.FolderLastModifiedTime, folderLastModifiedTime)
                .Add(FieldType.FolderLogicDate, folderLogicDate)
                .Add(FieldType.IsAnonymous, isAnonymous)
                .Add(FieldType.ActionText, StringifyChanges(changes))
                .Add(FieldType.ActionDurationInSeconds, updateDurationInSeconds)
                .Add(FieldType.NumberOfEffectedFolders, numberOfEffectedFolders);

            // Average per folder, for example 12.0 s / 4 folders = 3.0. The guard rules out
            // dividing by zero or by null.
            if (numberOfEffectedFolders != null && numberOfEffectedFolders > 0 && updateDurationInSeconds != null)
            {
                retVal.Add(FieldType.AverageDurationInSecondsPerFolder,
                    updateDurationInSeconds / numberOfEffectedFolders);
            }

            return retVal;
        }

        public static QualerexEvent FolderDeleted(EventTrigger eventTrigger, string deletorUserId, string secmSessionId, 
            string folderOwnerId,
            long? numberOfEffectedFolderItems, long? numberOfEffectedFolders, double? deleteDurationInSeconds)
        {
            var retVal = new QualerexEvent(EventName.FolderDeleted)
                .SetEntityType(EntityType.Folder)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(eventTrigger)
                .Add(IdentifierType.UserId, deletorUserId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.FolderOwner, folderOwnerId)
                .Add(FieldType.NumberOfEffectedFolderItems, numberOfEffectedFolderItems)
                .Add(FieldType.ActionDurationInSeconds, deleteDurationInSeconds)
                .Add(FieldType.NumberOfEffectedFolders, numberOfEffectedFolders);

            // With numberOfEffectedFolders null, the comparison below is false, so this fallback
            // to the item count is never used as a divisor in that case.
            var effectedFolders = numberOfEffectedFolders ?? numberOfEffectedFolderItems ?? 0;
            if (numberOfEffectedFolders > 0 && deleteDurationInSeconds != null)
            {
                retVal.Add(FieldType.AverageDurationInSecondsPerFolder,
                    deleteDurationInSeconds / effectedFolders);
            }

            return retVal;
        }

        public static QualerexEvent FolderCopied(string copyType, string userId, string secmSessionId,
            string newFolderInstanceUid, string newFolderDbUid, string newFolderName,
            Dictionary<string, string> copeidSubFoldersDbUid, Dictionary<string, string> copeidFolderItemsDbUid, double copyDurationInSeconds)
        {
            // Either dictionary being null throws here. Each pair becomes a line such as "12 =>
            // 34".
            return new QualerexEvent(EventName.FolderCopied)
                .SetEntityType(EntityType.Folder)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.FolderCopyType, copyType)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.NewFolderInstanceUid, newFolderInstanceUid)
                .Add(FieldType.NewFolderDbUid, newFolderDbUid)
                .Add(FieldType.NewFolderName, newFolderName)
                .Add(FieldType.SubFoldersDbUidCopyInformation, copeidSubFoldersDbUid.Select(x => $"{x.Key} => {x.Value}").ToArray())
                .Add(FieldType.FolderItemsDbUidCopyInformation, copeidFolderItemsDbUid.Select(x => $"{x.Key} => {x.Value}").ToArray())
                .Add(FieldType.ActionDurationInSeconds, copyDurationInSeconds);
        }

        public static QualerexEvent FolderItemCreated(EventTrigger eventTrigger, string secmSessionId,
            long positionInFolder, string folderItemInsertTime, string addedBy, string remark,
            string studyPresentationStateId, string folderItemStatus)
        {
            return new QualerexEvent(EventName.FolderItemCreated)
                .SetEntityType(EntityType.FolderItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(eventTrigger)
                .Add(IdentifierType.UserId, addedBy)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.FolderItemPositionInFolder, positionInFolder)
                .Add(FieldType.FolderItemInsertTime, folderItemInsertTime)
                .Add(FieldType.ActionReason, remark)
                .Add(FieldType.StudyPresentationStateId, studyPresentationStateId)
                .Add(FieldType.FolderItemStatus, folderItemStatus);
        }

        public static QualerexEvent FolderItemUpdated(EventTrigger eventTrigger, string secmSessionId,
            long positionInFolder, string folderItemInsertTime, string updatededBy, string remark,
            string studyPresentationStateId, string folderItemStatus, Dictionary<string, Tuple<string, string>> changes)
        {
            return new QualerexEvent(EventName.FolderItemUpdated)
                .SetEntityType(EntityType.FolderItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(eventTrigger)
                .Add(IdentifierType.UserId, updatededBy)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.FolderItemPositionInFolder, positionInFolder)
                .Add(FieldType.FolderItemInsertTime, folderItemInsertTime)
                .Add(FieldType.ActionReason, remark)
                .Add(FieldType.StudyPresentationStateId, studyPresentationStateId)
                .Add(FieldType.FolderItemStatus, folderItemStatus)
                .Add(FieldType.ActionText, StringifyChanges(changes));
        }

        public static QualerexEvent FolderItemDeleted(EventTrigger eventTrigger, string secmSessionId,string deletedBy)
        {
            return new QualerexEvent(EventName.FolderItemDeleted)
                .SetEntityType(EntityType.FolderItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(eventTrigger)
                .Add(IdentifierType.UserId, deletedBy)
                .Add(IdentifierType.SecmSessionId, secmSessionId);
        }
        #endregion
        #region work_list_item

        public static QualerexEvent WorkListItemCreated(string wiInstanceUid, EventTrigger event_trigger = EventTrigger.AutomaticProcess)
        {
            return new QualerexEvent(EventName.WorkListItemCreated)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(event_trigger);
        }

        public static QualerexEvent WorkListItemDeleted(string wiInstanceUid, EventTrigger event_trigger = EventTrigger.AutomaticProcess)
        {
            return new QualerexEvent(EventName.WorkListItemDeleted)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(event_trigger);
        }

        public static QualerexEvent WorkListItemTimeEscalated(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasTimeEscalated)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess);
        }

        public static QualerexEvent WorkListItemExposureEscalated(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasExposureEscalated)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess);
        }

        public static QualerexEvent WorkListItemMovedBucket(string wiInstanceUid)
        {
            return new QualerexEvent(EventName.WorkListItemMovedBucket)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess);
        }

        public static QualerexEvent WorkListItemUnlocked(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasUnlocked)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        public static QualerexEvent WorkListItemLocked(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasLocked)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        public static QualerexEvent AttemptToLockLockedWorkListItem(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.AttemptToLockLockedWorkListItem)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        public static QualerexEvent WorkListItemManuallyUnLocked(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasManuallyUnlocked)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        public static QualerexEvent WorkListItemWasReportedToAdmin(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasReportedToAdmin)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        public static QualerexEvent WorkListItemWasSetAsHandled(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasSetAsHandled)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        public static QualerexEvent WorkListItemWasAssigned(string wiInstanceUid)
        {
            return new QualerexEvent(EventName.WorkListItemWasAssigned)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent WorkListItemWasUnassigned(string wiInstanceUid)
        {
            return new QualerexEvent(EventName.WorkListItemWasUnassigned)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent WorkListItemWasRevealed(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasRevealed)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess);
        }

        public static QualerexEvent WorkListItemWasHidden(long? wi_db_uid)
        {
            return new QualerexEvent(EventName.WorkListItemWasHidden)
                .Add(IdentifierType.WorkListItemDbUid, wi_db_uid)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess);
        }

        #endregion
        #region sequential_read

        public static QualerexEvent SequentialReadSuggested(string studyInstanceUid, string WiInstanceUid, string sessionId, string userId, string[] suidsOfSuggestedStudies)
        {
            return new QualerexEvent(EventName.SequentialReadSuggested)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.WorkListItemInstanceUid, WiInstanceUid)
                .Add(IdentifierType.SecmSessionId, sessionId)
                .Add(IdentifierType.UserId, userId)
                .Add(FieldType.SuggestedSequentialReadStudies, suidsOfSuggestedStudies);
        }

        public static QualerexEvent SequentialReadStarted(string studyInstanceUid, string WiInstanceUid, string sessionId, string userId, string[] suidsOfChosenStudies)
        {
            return new QualerexEvent(EventName.SequentialReadStarted)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.WorkListItemInstanceUid, WiInstanceUid)
                .Add(IdentifierType.SecmSessionId, sessionId)
                .Add(IdentifierType.UserId, userId)
                .Add(FieldType.ChosenSequentialReadStudies, suidsOfChosenStudies);
        }

        public static QualerexEvent SequentialReadDismissed(string studyInstanceUid, string WiInstanceUid, string sessionId, string userId, string[] suidsOfRemainingStudies)
        {
            return new QualerexEvent(EventName.SequentialReadDismissed)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.WorkListItemInstanceUid, WiInstanceUid)
                .Add(IdentifierType.SecmSessionId, sessionId)
                .Add(IdentifierType.UserId, userId)
                .Add(FieldType.RemainigStudiesWhenSequentialReadDismissed, suidsOfRemainingStudies);
        }
        #endregion
        #region orchestrator_configuration

        public static QualerexEvent OrchestratorShiftConfigCreated(string shiftKey, int shiftNumber, string shiftType,
            string displayName, string shortDisplayName, string credentialingRepository,
            string parentShift, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorShiftConfigCreated)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(FieldType.OrchestratorShiftNumber, shiftNumber)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorShiftDisplayName, displayName)
                .Add(FieldType.OrchestratorShiftShortDisplayName, shortDisplayName)
                .Add(FieldType.CredentialingRepository, credentialingRepository)
                .Add(FieldType.OrchestratorParentShift, parentShift)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorShiftConfigChanged(string shiftKey, int shiftNumber, string shiftType,
            string displayName, string shortDisplayName, string credentialingRepository, string parentShift, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorShiftConfigChanged)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(FieldType.OrchestratorShiftNumber, shiftNumber)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorShiftDisplayName, displayName)
                .Add(FieldType.OrchestratorShiftShortDisplayName, shortDisplayName)
                .Add(FieldType.CredentialingRepository, credentialingRepository)
                .Add(FieldType.OrchestratorParentShift, parentShift)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorShiftConfigDeleted(string shifttKey, int shiftNumber, string shiftType,
            string displayName, string shortDisplayName, string credentialingRepository, string parentShift, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorShiftConfigDeleted)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shifttKey)
                .Add(FieldType.OrchestratorShiftNumber, shiftNumber)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorShiftDisplayName, displayName)
                .Add(FieldType.OrchestratorShiftShortDisplayName, shortDisplayName)
                .Add(FieldType.CredentialingRepository, credentialingRepository)
                .Add(FieldType.OrchestratorParentShift, parentShift)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorShiftGroupConfigCreated(string shiftKey, int shiftNumber, string shiftType,
            string displayName, string shortDisplayName, string credentialingRepository, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorShiftGroupConfigCreated)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(FieldType.OrchestratorShiftNumber, shiftNumber)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorShiftDisplayName, displayName)
                .Add(FieldType.OrchestratorShiftShortDisplayName, shortDisplayName)
                .Add(FieldType.CredentialingRepository, credentialingRepository)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorShiftGroupConfigChanged(string shiftKey, int shiftNumber, string shiftType,
            string displayName, string shortDisplayName, string credentialingRepository, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorShiftGroupConfigChanged)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(FieldType.OrchestratorShiftNumber, shiftNumber)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorShiftDisplayName, displayName)
                .Add(FieldType.OrchestratorShiftShortDisplayName, shortDisplayName)
                .Add(FieldType.CredentialingRepository, credentialingRepository)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorShiftGroupConfigDeleted(string shiftKey, int shiftNumber, string shiftType,
            string displayName, string shortDisplayName, string credentialingRepository, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorShiftGroupConfigDeleted)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(FieldType.OrchestratorShiftNumber, shiftNumber)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorShiftDisplayName, displayName)
                .Add(FieldType.OrchestratorShiftShortDisplayName, shortDisplayName)
                .Add(FieldType.CredentialingRepository, credentialingRepository)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorBucketConfigCreated(string bucketKey, int bucketId, string displayName, string shortDisplayName,
            string assignmentMode, string indicator, int wiAllowedForReport, int defaultQueryLimit, bool aviodManualBucketAssign, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorBucketConfigCreated)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorBucketKey, bucketKey)
                .Add(FieldType.OrchestratorBucketId, bucketId)
                .Add(FieldType.OrchestratorBucketDisplayName, displayName)
                .Add(FieldType.OrchestratorBucketShortDisplayName, shortDisplayName)
                .Add(FieldType.OrchestratorBucketAssignmentMode, assignmentMode)
                .Add(FieldType.OrchestratorBucketIndicator, indicator)
                .Add(FieldType.OrchestratorBucketNumWIAllowedForReport, wiAllowedForReport)
                .Add(FieldType.OrchestratorBucketDefaultQueryLimit, defaultQueryLimit)
                .Add(FieldType.OrchestratorBucketAvoidManualAssignment, aviodManualBucketAssign)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorBucketConfigChanged(string bucketKey, int bucketId, string displayName, string shortDisplayName,
             string assignmentMode, string indicator, int wiAllowedForReport, int defaultQueryLimit, bool aviodManualBucketAssign, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorBucketConfigChanged)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorBucketKey, bucketKey)
                .Add(FieldType.OrchestratorBucketId, bucketId)
                .Add(FieldType.OrchestratorBucketDisplayName, displayName)
                .Add(FieldType.OrchestratorBucketShortDisplayName, shortDisplayName)
                .Add(FieldType.OrchestratorBucketAssignmentMode, assignmentMode)
                .Add(FieldType.OrchestratorBucketIndicator, indicator)
                .Add(FieldType.OrchestratorBucketNumWIAllowedForReport, wiAllowedForReport)
                .Add(FieldType.OrchestratorBucketDefaultQueryLimit, defaultQueryLimit)
                .Add(FieldType.OrchestratorBucketAvoidManualAssignment, aviodManualBucketAssign)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorBucketConfigDeleted(string bucketKey, int bucketId, string displayName, string shortDisplayName,
            string assignmentMode, string indicator, int wiAllowedForReport, int defaultQueryLimit, bool aviodManualBucketAssign, List<String> wfmScheduledQueryRules)
        {
            return new QualerexEvent(EventName.OrchestratorBucketConfigDeleted)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorBucketKey, bucketKey)
                .Add(FieldType.OrchestratorBucketId, bucketId)
                .Add(FieldType.OrchestratorBucketDisplayName, displayName)
                .Add(FieldType.OrchestratorBucketShortDisplayName, shortDisplayName)
                .Add(FieldType.OrchestratorBucketAssignmentMode, assignmentMode)
                .Add(FieldType.OrchestratorBucketIndicator, indicator)
                .Add(FieldType.OrchestratorBucketNumWIAllowedForReport, wiAllowedForReport)
                .Add(FieldType.OrchestratorBucketDefaultQueryLimit, defaultQueryLimit)
                .Add(FieldType.OrchestratorBucketAvoidManualAssignment, aviodManualBucketAssign)
                .Add(FieldType.WfmScheduledQueryRules, wfmScheduledQueryRules);
        }

        public static QualerexEvent OrchestratorBucketConfigWasSetToShift(string shiftKey, string bucketKey, int bucketInsideShiftOrder, List<string> statusesList)
        {
            return new QualerexEvent(EventName.OrchestratorBucketConfigWasSetToShift)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(IdentifierType.OrchestratorBucketKey, bucketKey)
                .Add(FieldType.OrchestratorBucketInsideShiftOrder, bucketInsideShiftOrder)
                .Add(FieldType.OrchestratorBucketStatuses, statusesList);
        }

        public static QualerexEvent OrchestratorBucketConfigWasRemovedFromShift(string shiftKey, string bucketKey)
        {
            return new QualerexEvent(EventName.OrchestratorBucketConfigWasRemovedFromShift)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.OrchestratorShiftKey, shiftKey)
                .Add(IdentifierType.OrchestratorBucketKey, bucketKey);
        }

        public static QualerexEvent OrchestratorEnteringRuleConfigUpdated(string creationCondition, string conditionMode, string ruleCategory, string shiftType, string oldRuleCreationCondition, string additionalRuleDetails)
        {
            return new QualerexEvent(EventName.OrchestratorEnteringRuleConfigUpdated)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.OrchestratorEnteringRuleCreationCondition, creationCondition)
                .Add(FieldType.OrchestratorEnteringRuleConditionMode, conditionMode)
                .Add(FieldType.OrchestratorEnteringRuleCategory, ruleCategory)
                .Add(FieldType.OrchestratorShiftType, shiftType)
                .Add(FieldType.OrchestratorOldEnteringRuleCreationCondition, oldRuleCreationCondition)
                .Add(FieldType.AdditionalRuleDetailes, additionalRuleDetails);
        }

        public static QualerexEvent OrchestratorExitingRuleConfigUpdated(string creationCondition, string conditionMode,
            string ruleCategory, string shiftType)
        {
            return new QualerexEvent(EventName.OrchestratorExitingRuleConfigUpdated)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.OrchestratorExitingRuleCreationCondition, creationCondition)
                .Add(FieldType.OrchestratorExitingRuleConditionMode, conditionMode)
                .Add(FieldType.OrchestratorExitingRuleCategory, ruleCategory)
                .Add(FieldType.OrchestratorShiftType, shiftType);
        }

        public static QualerexEvent OrchestratorOldEnteringRuleConfigDeleted()
        {
            return new QualerexEvent(EventName.OrchestratorOldEnteringRuleConfigDeleted)
                .SetEntityType(EntityType.Configuration)
                .SetEventCategory(EventCategory.ConfigurationModification)
                .SetEventTrigger(EventTrigger.UserAction);
        }

        #endregion
        #region orchestrator_live_monitoring

        public static QualerexEvent WorkListBacklogStatus(string shiftName, long shiftId, IEnumerable<BacklogStatusSection> backlogStatuses)
        {
            var retVal = new QualerexEvent(EventName.WorkListBacklogStatus)
                .SetEventCategory(EventCategory.PeriodicPerformanceInfo)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(FieldType.OrchestratorShiftDisplayName, shiftName)
                .Add(FieldType.OrchestratorShiftNumber, shiftId)
                .Add(FieldType.WorkListBacklogStatusSection, backlogStatuses);
            // Backlog snapshots carry no entity identifier, so Validate must not reject them.
            retVal.RequireIdentifiers = false;
            return retVal;
        }
        #endregion
        #region patient

        public static QualerexEvent PatientCreated(string patientId, string patientIssuer, string lastName, string firstName,
            DateTime? birthDate = null, string sex = null)
        {
            return new QualerexEvent(EventName.PatientCreated)
                .PatientDetails(patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent PatientUpdated(string patientId, string patientIssuer, string lastName, string firstName,
            DateTime? birthDate = null, string sex = null)
        {
            return new QualerexEvent(EventName.PatientUpdated)
                .PatientDetails(patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent PatientLinked(string patientId, string patientIssuer, string lastName, string firstName,
            DateTime? birthDate = null, string sex = null)
        {
            return PatientLinked(null, patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent PatientLinked(uint? linkId, string patientId, string patientIssuer, string lastName,
            string firstName, DateTime? birthDate = null, string sex = null)
        {
            return new QualerexEvent(EventName.PatientLinked)
                .Add(IdentifierType.PatientLinkId, linkId)
                .PatientDetails(patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent PatientUnlinked(string patientId, string patientIssuer, string lastName,
            string firstName, DateTime? birthDate = null, string sex = null)
        {
            return PatientUnlinked(null, patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent PatientUnlinked(uint? linkId, string patientId, string patientIssuer, string lastName,
            string firstName, DateTime? birthDate = null, string sex = null)
        {
            return new QualerexEvent(EventName.PatientUnlinked)
                .PatientDetails(patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent PatientMergedFrom(string patientId, string patientIssuer)
        {
            return new QualerexEvent(EventName.PatientMergedFrom)
                .PatientDetails(patientId, patientIssuer, null, null);
        }

        public static QualerexEvent PatientMergedTo(string patientId, string patientIssuer, string lastName,
            string firstName,
            DateTime? birthDate = null, string sex = null)
        {
            return new QualerexEvent(EventName.PatientMergedTo)
                .PatientDetails(patientId, patientIssuer, lastName, firstName, birthDate, sex);
        }
        #endregion

        public static QualerexEvent OrderCreated(string accession, string patientId, string patientIssuer,
            DateTime? scheduledDate = null)
        {
            return new QualerexEvent(EventName.OrderCreated)
                .SetEntityType(EntityType.Order)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .OrderDetails(accession, patientId, patientIssuer, scheduledDate);
        }

        public static QualerexEvent OrderUpdated(string accession, string patientId, string patientIssuer,
            DateTime? scheduledDate = null)
        {
            return new QualerexEvent(EventName.OrderUpdated)
                .SetEntityType(EntityType.Order)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .OrderDetails(accession, patientId, patientIssuer, scheduledDate);
        }


        public static QualerexEvent VisitCreated(string visitNumber, string patientId, string patientIssuer)
        {
            return new QualerexEvent(EventName.VisitCreated)
                .VisitDetails(visitNumber, patientId, patientIssuer);
        }

        public static QualerexEvent VisitUpdated(string visitNumber, string patientId, string patientIssuer)
        {
            return new QualerexEvent(EventName.VisitUpdated)
                .VisitDetails(visitNumber, patientId, patientIssuer);
        }

        public static QualerexEvent ReportCreated(string reportStatus, string reportText, 
            string accession, string patientId, string patientIssuer, 
            string lastName, string firstName, DateTime? birthDate = null, string sex = null,
            DateTime? scheduledDate = null)
        {
            return new QualerexEvent(EventName.ReportCreated)
                .SetEntityType(EntityType.Report)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.ReportStatus, reportStatus)
                .Add(FieldType.ReportText, reportText)
                .OrderDetails(accession, patientId, patientIssuer, scheduledDate)
                .PatientDetails(null, null, lastName, firstName, birthDate, sex);
        }

        public static QualerexEvent EmpiCandidatesDeleted()
        {
            return new QualerexEvent(EventName.EmpiCandidatesDeleted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }
        public static QualerexEvent EmpiCandidatesAutoLinked()
        {
            return new QualerexEvent(EventName.EmpiCandidatesAutoLinked)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent EmpiCandidatesAutoRejected()
        {
            return new QualerexEvent(EventName.EmpiCandidatesAutoRejected)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent EmpiCandidatesFound()
        {
            return new QualerexEvent(EventName.EmpiCandidatesFound)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent EmpiCandidatesExternallyFound()
        {
            return new QualerexEvent(EventName.EmpiCandidatesExternallyFound)
                .SetEventTrigger(EventTrigger.ExternalSystem)
                .SetEventCategory(EventCategory.DataModification);
        }
        public static QualerexEvent EmpiCandidatesUpdated()
        {
            return new QualerexEvent(EventName.EmpiCandidatesUpdated)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEventCategory(EventCategory.DataModification);
        }

        public static QualerexEvent EmpiCandidatesExternallyUpdated()
        {
            return new QualerexEvent(EventName.EmpiCandidatesExternallyUpdated)
                .SetEventTrigger(EventTrigger.ExternalSystem)
                .SetEventCategory(EventCategory.DataModification);
        }

        public static QualerexEvent EmpiCandidatesConfirmed()
        {
            return new QualerexEvent(EventName.EmpiCandidatesConfirmed)
                .SetEventTrigger(EventTrigger.UserAction)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent EmpiCandidatesReverted()
        {
            return new QualerexEvent(EventName.EmpiCandidatesReverted)
                .SetEventTrigger(EventTrigger.UserAction)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent EmpiCandidatesRejected()
        {
            return new QualerexEvent(EventName.EmpiCandidatesRejected)
                .SetEventTrigger(EventTrigger.UserAction)
                .SetEventCategory(EventCategory.WorkflowEvent);
        }

        public static QualerexEvent EmpiRequestHandled()
        {
            return new QualerexEvent(EventName.EmpiRequestHandled)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEventCategory(EventCategory.PerformanceInfo);
        }

        /// <summary>
        /// Integer division truncates the seconds, for example 2999 ms gives 2.
        /// </summary>
        public static QualerexEvent RetroactiveNormalizationCountsCalculated(string recalculationLogicRule, string userId,
            string secmSessionId, int studiesToNormalizeCount, int queryDurationInMilliseconds, int actionDurationInMilliseconds)
        {
            return new QualerexEvent(EventName.RetroactiveNormalizationCountsCalculated)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.DataModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.RecalculationLogicRule, recalculationLogicRule)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.StudiesToNormalizeCount, studiesToNormalizeCount)
                .Add(FieldType.QueryDurationMilliseconds, queryDurationInMilliseconds)
                .Add(FieldType.QueryDurationInSeconds, queryDurationInMilliseconds / 1000)
                .Add(FieldType.ActionDurationMilliseconds, actionDurationInMilliseconds)
                .Add(FieldType.ActionDurationInSeconds, actionDurationInMilliseconds / 1000);
        }

        public static QualerexEvent RetroactiveNormalizationRequestCreated(string recalculationLogicRule, string userId,
            string secmSessionId, int dbBulkSize, string taskGuid, int requestDbid, int actionDurationInMilliseconds)
        {
            return new QualerexEvent(EventName.RetroactiveNormalizationRequestCreated)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.DataModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.RecalculationLogicRule, recalculationLogicRule)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.DbBulkSize, dbBulkSize)
                .Add(IdentifierType.TaskGuid, taskGuid)
                .Add(IdentifierType.RetroactiveRequestDbid, requestDbid)
                .Add(FieldType.ActionDurationMilliseconds, actionDurationInMilliseconds)
                .Add(FieldType.ActionDurationInSeconds, actionDurationInMilliseconds / 1000);
        }

        public static QualerexEvent RetroactiveNormalizationRequestExecuted(string userId,
            string secmSessionId, int studiesToNormalizeCount, int batchSize, int dbBulkSize, string taskGuid,
            int requestDbid, int actionDurationInMilliseconds, int studiesNormalizedCount, int studiesFailedToNormalizeCount)
        {
            return new QualerexEvent(EventName.RetroactiveNormalizationRequestExecuted)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.DataModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.StudiesToNormalizeCount, studiesToNormalizeCount)
                .Add(FieldType.StudiesNormalizedCount, studiesNormalizedCount)
                .Add(FieldType.StudiesFailedToNormalizeCount, studiesFailedToNormalizeCount)
                .Add(FieldType.NormalizationBatchSize, batchSize)
                .Add(FieldType.DbBulkSize, dbBulkSize)
                .Add(IdentifierType.TaskGuid, taskGuid)
                .Add(IdentifierType.RetroactiveRequestDbid, requestDbid)
                .Add(FieldType.ActionDurationMilliseconds, actionDurationInMilliseconds)
                .Add(FieldType.ActionDurationInSeconds, actionDurationInMilliseconds / 1000);
        }

        public static QualerexEvent RetroactiveOrchestratorEnteringRuleCountsCalculated(string recalculationLogicRule,
            string userId, string secmSessionId, int worklistItemsToBeAddedCount, 
            int worklistItemsToBeRemovedCount, int queryDurationInMilliseconds, int actionDurationInMilliseconds)
        {
            return new QualerexEvent(EventName.RetroactiveOrchestratorEnteringRuleCountsCalculated)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.DataModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.RecalculationLogicRule, recalculationLogicRule)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.WorklistItemsToCreateCount, worklistItemsToBeAddedCount)
                .Add(FieldType.WorklistItemsToDeleteCount, worklistItemsToBeRemovedCount)
                .Add(FieldType.QueryDurationMilliseconds, queryDurationInMilliseconds)
                .Add(FieldType.QueryDurationInSeconds, queryDurationInMilliseconds / 1000)
                .Add(FieldType.ActionDurationMilliseconds, actionDurationInMilliseconds)
                .Add(FieldType.ActionDurationInSeconds, actionDurationInMilliseconds / 1000);
        }

        public static QualerexEvent RetroactiveOrchestratorEnteringRuleRequestCreated(string recalculationLogicRule, string oldEnteringRule, string newEnteringRule,
            string userId, string secmSessionId, int dbBulkSize, string taskGuid, int requestDbid, int actionDurationInMilliseconds)
        {
            return new QualerexEvent(EventName.RetroactiveOrchestratorEnteringRuleRequestCreated)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.DataModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.RecalculationLogicRule, recalculationLogicRule)
                .Add(FieldType.OrchestratorEnteringRuleCreationCondition, newEnteringRule)
                .Add(FieldType.OrchestratorOldEnteringRuleCreationCondition, oldEnteringRule)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.DbBulkSize, dbBulkSize)
                .Add(IdentifierType.TaskGuid, taskGuid)
                .Add(IdentifierType.RetroactiveRequestDbid, requestDbid)
                .Add(FieldType.ActionDurationMilliseconds, actionDurationInMilliseconds)
                .Add(FieldType.ActionDurationInSeconds, actionDurationInMilliseconds / 1000);
        }

        public static QualerexEvent RetroactiveOrchestratorEnteringRuleRequestExecuted(string userId,
            string secmSessionId, int worklistItemsToDeleteCount, int batchSize, int dbBulkSize, string taskGuid, int requestDbid,
            int actionDurationInMilliseconds, int worklistItemsDeletedCount, int WorklistItemsFailedToDeleteCount)
        {
            return new QualerexEvent(EventName.RetroactiveOrchestratorEnteringRuleRequestExecuted)
                .SetEntityType(EntityType.WorkListItem)
                .SetEventCategory(EventCategory.DataModification)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.WorklistItemsToDeleteCount, worklistItemsToDeleteCount)
                .Add(FieldType.WorklistItemsDeletedCount, worklistItemsDeletedCount)
                .Add(FieldType.WorklistItemsFailedToDeleteCount, WorklistItemsFailedToDeleteCount)
                .Add(FieldType.WorklistItemDeletionBatchSize, batchSize)
                .Add(FieldType.DbBulkSize, dbBulkSize)
                .Add(IdentifierType.TaskGuid, taskGuid)
                .Add(IdentifierType.RetroactiveRequestDbid, requestDbid)
                .Add(FieldType.ActionDurationMilliseconds, actionDurationInMilliseconds)
                .Add(FieldType.ActionDurationInSeconds, actionDurationInMilliseconds / 1000);
        }

        public static QualerexEvent ClientLoginStarted(bool isOrcSession, string networkType, string prefferedNode)
        {
            return new QualerexEvent(EventName.ClientLoginStarted)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.IsOrchestratorSession, isOrcSession)
                .Add(FieldType.NetworkType, networkType)
                .Add(FieldType.PrefferedNode, prefferedNode);
        }

        public static QualerexEvent ClientLoginEnded(bool actionSucceeded)
        {
            return new QualerexEvent(EventName.ClientLoginEnded)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(FieldType.ActionSucceeded, actionSucceeded);
        }

        public static QualerexEvent ClientLoggedIn(bool isOrcSession)
        {
            return new QualerexEvent(EventName.ClientLoggedIn)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(FieldType.IsOrchestratorSession, isOrcSession);
        }

        /// <summary>
        /// StudyDetails below also adds StudyDbUid, StudyStatus and StudyHasDicomData as null
        /// entries.
        /// </summary>
        public static QualerexEvent WorklistBreakGlass(string studyInstanceUid, List<string> modalities, string studySubspecialty,
            int? studySiteId, string accession, string reason, List<string> userSubspecialties, List<string> userAffiliateSites,
            string patientId, string patientIssuer, int? phase, DateTime? targetTime, string bucket, string comment = null)
        {
            return new QualerexEvent(EventName.WorklistBreakGlass)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.ActionReason, reason)
                .Add(FieldType.UserSubspecialties, userSubspecialties)
                .Add(FieldType.UserAffiliateSites, userAffiliateSites)
                .PatientDetails(patientId, patientIssuer, null, null)
                .StudyDetails(studyInstanceUid, null)
                .Add(IdentifierType.AccessionNumber, accession)
                .Add(FieldType.Modalities, modalities)
                .Add(FieldType.StudySubspecialty, studySubspecialty)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(FieldType.WorkListItemPhase, phase)
                .Add(FieldType.WorkListItemTargetTime, targetTime)
                .Add(FieldType.WorkListItemBucket, bucket)
                .Add(FieldType.UserComment, comment);
        }

        /// <summary>
        /// availavleStudies must not be null. Distinct on Modalities and Subspecialties compares
        /// the values as a whole, so lists are deduplicated only when they are the same reference.
        /// </summary>
        public static QualerexEvent WorklistBreakGlass(string studyInstanceUid, List<string> modalities, string studySubspecialty,
            int? studySiteId, string accession, string reason, List<string> userSubspecialties, List<string> userAffiliateSites,
            string patientId, string patientIssuer, int? phase, DateTime? targetTime, string bucket, string comment, string folderPath, bool isOrcFolder, List<AvailableStudyDetails> availavleStudies)
        {
            return WorklistBreakGlass(studyInstanceUid, modalities, studySubspecialty, studySiteId, accession, reason,
                   userSubspecialties, userAffiliateSites, patientId, patientIssuer, phase, targetTime, bucket, comment)
                .Add(FieldType.FolderPath, folderPath)
                .Add(FieldType.IsOrchestratorFolder, isOrcFolder)
                .Add(FieldType.AvailableStudyDetails, availavleStudies)
                .Add(FieldType.AvailableStudies, availavleStudies.Select(x => x.StudyInstanceUid).ToArray())
                .Add(FieldType.AvailableStudyBodyParts, availavleStudies.Select(x => x.BodyPart).Distinct().ToArray())
                .Add(FieldType.AvailableStudyModalities, availavleStudies.Select(x => x.Modalities).Distinct().ToArray())
                .Add(FieldType.AvailableStudySubspecialties, availavleStudies.Select(x => x.Subspecialties).Distinct().ToArray());
        }

        public static QualerexEvent SiteBreakGlass(string reason, List<string> sessionSites, List<string> sessionPreviousSites, string comment = null)
        {
            return new QualerexEvent(EventName.SiteBreakGlass)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.ActionReason, reason)
                .Add(FieldType.SessionSites, sessionSites)
                .Add(FieldType.SessionPreviousSites, sessionPreviousSites)
                .Add(FieldType.UserComment, comment);
        }

        public static QualerexEvent SubspecialtyBreakGlass(string reason, List<string> sessionSubspecialties, List<string> sessionPreviousSubspecialties, string comment = null)
        {
            return new QualerexEvent(EventName.SubspecialtyBreakGlass)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.ActionReason, reason)
                .Add(FieldType.SessionSubspecialties, sessionSubspecialties)
                .Add(FieldType.SessionPreviousSubspecialties, sessionPreviousSubspecialties)
                .Add(FieldType.UserComment, comment);
        }

        public static QualerexEvent ReportRated(double reportRating, double reportIndex, List<string> reportIssues, string reportOtherIssueDetails,
            string studyInstanceUid, string accession, string patientId, string patientIssuer, int? studySiteId, List<string> modalities,
            string bodyPart, string referringPhysician, string siginingPhysicianName, string userName,
            string groupName, string secmSessionId, string clientHost)
        {
            return new QualerexEvent(EventName.ReportRated)
                .SetEntityType(EntityType.Report)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.ReportRating, reportRating)
                .Add(FieldType.ReportIndex, reportIndex)
                .Add(FieldType.ReportIssues, reportIssues)
                .Add(FieldType.ReportOtherIssueDetails, reportOtherIssueDetails)
                .StudyDetails(studyInstanceUid, null)
                .Add(IdentifierType.AccessionNumber, accession)
                .PatientDetails(patientId, patientIssuer, null, null)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(FieldType.Modalities, modalities)
                .Add(FieldType.BodyPart, bodyPart)
                .Add(FieldType.ReferringPhysicianName, referringPhysician)
                .Add(FieldType.ReportFinalSignedBy, siginingPhysicianName)
                .Add(FieldType.UserName, userName)
                .Add(FieldType.UserGroup, groupName)
                .SecmSessionIdAndMaybeIssuer(secmSessionId)
                .Add(FieldType.ClientHost, clientHost);
        }

        public static QualerexEvent StudyLoaded(string studyInstanceUid, bool isLoadedAsPrior,
            bool isAdditionalStudy)
        {
            return new QualerexEvent(EventName.StudyLoaded)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.IsLoadedAsPrior, isLoadedAsPrior)
                .Add(FieldType.IsAdditionalStudy, isAdditionalStudy);
        }

        public static QualerexEvent ReportHyperlinkClicked(string studyInstanceUid, string hyperlinkType,
            string hyperlinkSource, string bookmarkId)
        {
            return new QualerexEvent(EventName.ReportHyperlinkClicked)
                .SetEntityType(EntityType.Report)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.HyperlinkType, hyperlinkType)
                .Add(FieldType.HyperlinkSource, hyperlinkSource)
                .Add(IdentifierType.BookmarkId, bookmarkId);
        }

        public static QualerexEvent UrlActivated(string appName)
        {
            return new QualerexEvent(EventName.UrlActivated)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.ApplicationName, appName);
        }

        public static QualerexEvent ReadingSessionStarted(string readingSessionId, string entityInstanceUid, EntityType entityType, string folderPath,
            bool isOrcFolder, string actionReason, bool isSequentialRead, bool isAutoNext, string[] suidOfAvailableStudies)
        {
            return new QualerexEvent(EventName.ReadingSessionStarted)
                .SetEntityDetails(entityType, entityInstanceUid)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.ReadingSessionId, readingSessionId)
                .Add(FieldType.FolderPath, folderPath)
                .Add(FieldType.IsOrchestratorFolder, isOrcFolder)
                .Add(FieldType.ActionReason, actionReason)
                .Add(FieldType.IsReadUsingSequentialRead, isSequentialRead)
                .Add(FieldType.IsReadUsingAutoNext, isAutoNext)
                .Add(FieldType.AvailableStudies, suidOfAvailableStudies);
        }

        public static QualerexEvent ReadingSessionEnded(string readingSessionId, string entityInstanceUid, EntityType entityType, string actionReason)
        {
            return new QualerexEvent(EventName.ReadingSessionEnded)
                .SetEntityDetails(entityType, entityInstanceUid)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.ReadingSessionId, readingSessionId)
                .Add(FieldType.ActionReason, actionReason);
        }

        public static QualerexEvent EmpiDialogShown(string studyInstanceUid, string wiInstanceUid, string[] empiLinkedPids, string[] empiRejectedPids, string[] empisuggestedPids)
        {
            return new QualerexEvent(EventName.EmpiDialogShown)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .Add(FieldType.EmpiLinkedPids, empiLinkedPids)
                .Add(FieldType.EmpiRejectedPids, empiRejectedPids)
                .Add(FieldType.EmpiSuggestedPids, empisuggestedPids);
        }

        public static QualerexEvent SequentialReadDialogShown(string studyInstanceUid, string wiInstanceUid = null)
        {
            return new QualerexEvent(EventName.SequentialReadDialogShown)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid);
        }
        public static QualerexEvent StudyLoadInViewerRequested(string studyInstanceUid, string wiInstanceUid = null)
        {
            return new QualerexEvent(EventName.StudyLoadInViewerRequested)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid);
        }

        public static QualerexEvent SessionFirstWorklistQuerySent(string folderPath, string folderLevel, bool isOrcFolder, EntityType queryEntityType)
        {
            return new QualerexEvent(EventName.SessionFirstWorklistQuerySent)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(FieldType.QueryEntityType, queryEntityType.ToString())
                .Add(FieldType.FolderPath, folderPath)
                .Add(FieldType.FolderLevel, folderLevel)
                .Add(FieldType.IsOrchestratorFolder, isOrcFolder);
        }

        public static QualerexEvent SessionFirstPageLoaded(string folderPath, string folderLevel, bool isOrcFolder)
        {
            return new QualerexEvent(EventName.SessionFirstPageLoaded)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .Add(FieldType.FolderPath, folderPath)
                .Add(FieldType.FolderLevel, folderLevel)
                .Add(FieldType.IsOrchestratorFolder, isOrcFolder);
        }

        public static QualerexEvent WorklistFilterChanged(string folderPath, string folderLevel, EntityType folderItemsType)
        {
            return new QualerexEvent(EventName.WorklistFilterChanged)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.FolderPath, folderPath)
                .Add(FieldType.FolderLevel, folderLevel)
                .Add(FieldType.IsOrchestratorFolder, true)
                .Add(FieldType.FolderItemsType, folderItemsType.ToString());
        }

        public static QualerexEvent ArchiveFolderSelected(string folderPath, string folderLevel, bool isOrcFolder, EntityType folderItemsType)
        {
            return new QualerexEvent(EventName.ArchiveFolderSelected)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(FieldType.FolderPath, folderPath)
                .Add(FieldType.FolderLevel, folderLevel)
                .Add(FieldType.IsOrchestratorFolder, isOrcFolder)
                .Add(FieldType.FolderItemsType, folderItemsType.ToString());
        }

        public static QualerexEvent InvitationCreated(string invitationId, string originatingUser, string sharedWithEmail,
            string accessionNumber, string studyInstanceUid, string studySiteId, DateTime invitationCreationDate,
            DateTime invitationExpirationDate, bool isFurtherShareAllowed, bool isAnonymous, SendDetails[] sendDetails)
        {
            return new QualerexEvent(EventName.InvitationCreated)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.InvitationId, invitationId)
                .Add(IdentifierType.UserId, originatingUser)
                .Add(FieldType.SharedWithEmail, sharedWithEmail)
                .Add(IdentifierType.AccessionNumber, accessionNumber)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(FieldType.InvitationCreationTime, invitationCreationDate)
                .Add(FieldType.InvitationExpirationTime, invitationExpirationDate)
                .Add(FieldType.IsFurtherShareAllowed, isFurtherShareAllowed)
                .Add(FieldType.IsAnonymous, isAnonymous)
                .Add(FieldType.SendDetails, sendDetails)
                .Add(FieldType.HasSendingErrors, HasSendingErrors(sendDetails));
        }

        public static QualerexEvent UserRegistered(string invitationId, string userLoginId, string userGroup,
            string studyInstanceUid, string studySiteId, string userSiteId, string currentSiteId, SendDetails[] activationLinkSendDetails)
        {
            return new QualerexEvent(EventName.UserRegistered)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.InvitationId, invitationId)
                .Add(IdentifierType.UserId, userLoginId)
                .Add(FieldType.UserGroup, userGroup)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(FieldType.UserSiteId, userSiteId)
                .Add(FieldType.CurrentSiteId, currentSiteId)
                .Add(FieldType.SendDetails, activationLinkSendDetails)
                .Add(FieldType.HasSendingErrors, HasSendingErrors(activationLinkSendDetails));
        }

        public static QualerexEvent UserActivated(string userLoginId, string userGroup,
            string userEmail, string studyInstanceUid, string studySiteId,
            string userSiteId, string currentSiteId)
        {
            return new QualerexEvent(EventName.UserActivated)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.UserId, userLoginId)
                .Add(FieldType.UserGroup, userGroup)
                .Add(FieldType.UserEmail, userEmail)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(FieldType.UserSiteId, userSiteId)
                .Add(FieldType.CurrentSiteId, currentSiteId);
        }

        public static QualerexEvent PatientUserCreated(EventTrigger trigger, string originatingUser, string patientUserLoginId, string patientUserGroupName,
            string patientEmail, string studyInstanceUid, string accessionNumber, string studySiteId, string userSiteId,
            string patientUserStatus, DateTime patientUserCreationDate, DateTime? studyAccessExpirationDate, SendDetails[] activationLinkSendDetails)
        {
            return new QualerexEvent(EventName.PatientUserCreated)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(trigger)
                .Add(IdentifierType.UserId, originatingUser)
                .Add(IdentifierType.PatientUserId, patientUserLoginId)
                .Add(FieldType.PatientUserGroupName, patientUserGroupName)
                .Add(FieldType.PatientEmail, patientEmail)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(IdentifierType.AccessionNumber, accessionNumber)
                .Add(FieldType.UserSiteId, userSiteId)
                .Add(FieldType.PatientUserStatus, patientUserStatus)
                .Add(FieldType.PatientUserCreationTime, patientUserCreationDate)
                .Add(FieldType.StudyAccessExpirationTime, studyAccessExpirationDate)
                .Add(FieldType.SendDetails, activationLinkSendDetails)
                .Add(FieldType.HasSendingErrors, HasSendingErrors(activationLinkSendDetails));
        }

        public static QualerexEvent PatientQuickRegistrationPerformed(string patientUserLoginId, string patientUserGroupName, 
            string userSiteId, string currentSiteId, string email, string userDepartmentId)
        {
            return new QualerexEvent(EventName.PatientQuickRegistrationPerformed)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.UserId, patientUserLoginId)
                .Add(IdentifierType.PatientUserId, patientUserLoginId)
                .Add(FieldType.PatientUserGroupName, patientUserGroupName)
                .Add(FieldType.UserSiteId, userSiteId)
                .Add(FieldType.CurrentSiteId, currentSiteId)
                .Add(FieldType.UserEmail, email)
                .Add(FieldType.UserDepartmentId, userDepartmentId);
        }

        public static QualerexEvent ShareCreated(string originatingUser, string sharedWithEmail, string SharedWithUser, ShareType shareType,
            string studyInstanceUid, string accessionNumber, string studySiteId,
            DateTime creationDate, DateTime expirationDate, bool isFurtherShareAllowed, bool isAnonymous, SendDetails[] sendDetails,
            string SharingCode, long? numberOfUsesLimit, Dictionary<string, string> additionalData)
        {
            string[] AdditionalDataAsStrings = null;
            if (additionalData != null)
            {
                // A null dictionary leaves AdditionalData null. Each entry is written as "key:
                // value".
                AdditionalDataAsStrings = additionalData.Select(x => x.Key + ": " + x.Value).ToArray();
            }
            return new QualerexEvent(EventName.ShareCreated)
                .SetEventTrigger(EventTrigger.UserAction)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .Add(IdentifierType.UserId, originatingUser)
                .Add(FieldType.SharedWithEmail, sharedWithEmail)
                .Add(FieldType.SharedWithUser, SharedWithUser)
                .Add(FieldType.ShareType, shareType.ToString())
                .Add(IdentifierType.AccessionNumber, accessionNumber)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(FieldType.StudySiteId, studySiteId)
                .Add(FieldType.ShareCreationTime, creationDate)
                .Add(FieldType.ShareExpirationTime, expirationDate)
                .Add(FieldType.IsFurtherShareAllowed, isFurtherShareAllowed)
                .Add(FieldType.IsAnonymous, isAnonymous)
                .Add(FieldType.SendDetails, sendDetails)
                .Add(FieldType.HasSendingErrors, HasSendingErrors(sendDetails))
                .Add(FieldType.SharingCode, SharingCode)
                .Add(FieldType.NumberOfUsesLimit, numberOfUsesLimit)
                .Add(FieldType.AdditionalData, AdditionalDataAsStrings);
        }

        public static QualerexEvent ChatMessageSent(uint? messageId, string userId, string destination, string destinationType, 
            string messageType, string secmSesionId, string studyInstanceUid)
        {
            return new QualerexEvent(EventName.ChatMessageSent)
                .SetEntityType(EntityType.ChatMessage)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.ChatMessageId, messageId)
                .Add(IdentifierType.UserId, userId)
                .Add(FieldType.ChatMessageDestination, destination)
                .Add(FieldType.ChatMessageDestinationType, destinationType)
                .Add(FieldType.ChatMessageType, messageType)
                .SecmSessionIdAndMaybeIssuer(secmSesionId)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid);
        }

        public static QualerexEvent ChatGroupCreated(uint? groupId, string groupName, string secmSesionId)
        {
            return new QualerexEvent(EventName.ChatGroupCreated)
                .SetEntityType(EntityType.ChatGroup)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .SetEventTrigger(EventTrigger.UserAction)
                .Add(IdentifierType.ChatGroupId, groupId)
                .Add(FieldType.ChatGroupName, groupName)
                .SecmSessionIdAndMaybeIssuer(secmSesionId);
        }

        /// <summary>
        /// The inactivity limit is stored as a double number of seconds, for example 15 minutes
        /// gives 900.0.
        /// </summary>
        public static QualerexEvent SessionTimeout(string sessionId, DateTime lastActivity, TimeSpan maxInactivityTime)
        {
            return new QualerexEvent(EventName.SessionTimeout)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.SecurityEvent)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SecmSessionIdAndMaybeIssuer(sessionId)
                .Add(FieldType.SessionLastActivity, lastActivity)
                .Add(FieldType.SessionMaxInactivityTime, maxInactivityTime.TotalSeconds);
        }

        public static QualerexEvent SemRoomConnectionRequested(string sourceApplication, string secmSessionId, string loginName, string semConnectionEndpointUrl)
        {
            return new QualerexEvent(EventName.SemRoomConnectionRequested)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication)
                .Add(IdentifierType.UserId, loginName)
                .Add(FieldType.SemConnectionEndpointUrl, semConnectionEndpointUrl);
        }

        public static QualerexEvent SemRoomConnected(string sourceApplication, string secmSessionId, string loginName, string semConnectionEndpointUrl)
        {
            return new QualerexEvent(EventName.SemRoomConnected)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication)
                .Add(IdentifierType.UserId, loginName)
                .Add(FieldType.SemConnectionEndpointUrl, semConnectionEndpointUrl);
        }

        public static QualerexEvent SemRoomDisconnected(string sourceApplication, string secmSessionId, string loginName, string semConnectionEndpointUrl, long durationInMinutes, string disconnectionReason)
        {
            return new QualerexEvent(EventName.SemRoomDisconnected)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.WorkflowEvent)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication)
                .Add(IdentifierType.UserId, loginName)
                .Add(FieldType.SemConnectionEndpointUrl, semConnectionEndpointUrl)
                .Add(FieldType.SemConnectionDurationInMinutes, durationInMinutes)
                .Add(FieldType.ActionReason, disconnectionReason);
        }

        public static QualerexEvent StudyPriorsQueryStarted(string studyInstanceUid, string secmSessionId, string sourceApplication)
        {
            return new QualerexEvent(EventName.StudyPriorsQueryStarted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication);
        }

        public static QualerexEvent StudyPriorsQueryEnded(string studyInstanceUid, string secmSessionId, string sourceApplication, long numberOfPriors,
            string[] priorsStudies, bool querySucceeded, long queryDurationInMiliseconds)
        {
            return new QualerexEvent(EventName.StudyPriorsQueryEnded)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication)
                .Add(FieldType.NumberOfPriors, numberOfPriors)
                .Add(FieldType.PriorStudies, priorsStudies)
                .Add(FieldType.ActionSucceeded, querySucceeded)
                .Add(FieldType.ActionDurationMilliseconds, queryDurationInMiliseconds);
        }

        public static QualerexEvent StudySopsQueryStarted(string studyInstanceUid, string secmSessionId, string sourceApplication)
        {
            return new QualerexEvent(EventName.StudySopsQueryStarted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication);
        }

        public static QualerexEvent StudySopsQueryEnded(string studyInstanceUid, string secmSessionId, string sourceApplication, long numberOfImages,
            bool querySucceeded, long queryDurationInMiliseconds)
        {
            return new QualerexEvent(EventName.StudySopsQueryEnded)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, sourceApplication)
                .Add(FieldType.NumberOfImages, numberOfImages)
                .Add(FieldType.ActionSucceeded, querySucceeded)
                .Add(FieldType.ActionDurationMilliseconds, queryDurationInMiliseconds);
        }

        public static QualerexEvent ConnectionToLoaderStarted(string secmSessionId, string applicationName)
        {
            return new QualerexEvent(EventName.ConnectionToLoaderStarted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName);
        }

        public static QualerexEvent ConnectionToLoaderEnded(string secmSessionId, string applicationName, long connectionDurationInMiliseconds)
        {
            return new QualerexEvent(EventName.ConnectionToLoaderEnded)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Session)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ActionDurationMilliseconds, connectionDurationInMiliseconds)
                .Add(FieldType.ApplicationName, applicationName);
        }

        public static QualerexEvent StudyLoadStarted(string studyInstanceUid, string secmSessionId, string applicationName, bool isLoadedAsPrior,
            long? numberOfPriors, string[] priorStudiesList, string[] modalities, string[] subspecialties, long numberOfImages, long numberOfSeries)
        {
            return new QualerexEvent(EventName.StudyLoadStarted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName)
                .Add(FieldType.IsLoadedAsPrior, isLoadedAsPrior)
                .Add(FieldType.NumberOfPriors, numberOfPriors)
                .Add(FieldType.PriorStudies, priorStudiesList)
                .Add(FieldType.Modalities, modalities)
                .Add(FieldType.StudySubspecialty, subspecialties)
                .Add(FieldType.NumberOfImages, numberOfImages)
                .Add(FieldType.NumberOfSeries, numberOfSeries);
        }

        public static QualerexEvent StudyLoadEnded(string studyInstanceUid, string secmSessionId, string applicationName, long durationInMiliseconds, bool success, string errorCode)
        {
            return new QualerexEvent(EventName.StudyLoadEnded)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Study)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName)
                .Add(FieldType.ActionDurationMilliseconds, durationInMiliseconds)
                .Add(FieldType.ActionSucceeded, success)
                .Add(FieldType.ErrorMessage, errorCode);
        }

        public static QualerexEvent ImageLoadStarted(string studyInstanceUid, string secmSessionId, string applicationName, 
            string SopInstanceUid, string seriesInstanceUid, string[] modalities, string[] subspecialties)
        {
            return new QualerexEvent(EventName.ImageLoadStarted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Image)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName)
                .Add(IdentifierType.SopInstanceUid, SopInstanceUid)
                .Add(IdentifierType.SeriesInstanceUid, seriesInstanceUid)
                .Add(FieldType.Modalities, modalities)
                .Add(FieldType.StudySubspecialty, subspecialties);
        }

        public static QualerexEvent ImageLoadEnded(string studyInstanceUid, string secmSessionId, string applicationName, string SopInstanceUid, string seriesInstanceUid,
            long durationInMiliseconds, bool success, string errorCode)
        {
            return new QualerexEvent(EventName.ImageLoadEnded)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Image)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName)
                .Add(IdentifierType.SopInstanceUid, SopInstanceUid)
                .Add(IdentifierType.SeriesInstanceUid, seriesInstanceUid)
                .Add(FieldType.ActionDurationMilliseconds, durationInMiliseconds)
                .Add(FieldType.ActionSucceeded, success)
                .Add(FieldType.ErrorMessage, errorCode);
        }

        public static QualerexEvent ReportStoreStarted(string studyInstanceUid, string secmSessionId, string applicationName)
        {
            return new QualerexEvent(EventName.ReportStoreStarted)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Report)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName);
        }

        public static QualerexEvent ReportStoreEnded(string studyInstanceUid, string secmSessionId, string applicationName, long durationInMiliseconds,
            bool success, string errorCode)
        {
            return new QualerexEvent(EventName.ReportStoreEnded)
                .SetEventTrigger(EventTrigger.AutomaticProcess)
                .SetEntityType(EntityType.Report)
                .SetEventCategory(EventCategory.PerformanceInfo)
                .Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.SecmSessionId, secmSessionId)
                .Add(FieldType.ApplicationName, applicationName)
                .Add(FieldType.ActionDurationMilliseconds, durationInMiliseconds)
                .Add(FieldType.ActionSucceeded, success)
                .Add(FieldType.ErrorMessage, errorCode);
        }

        #region basic fields reuse methods

        public QualerexEvent StudyDetails(string studyInstanceUid, string studyDbUid, string study_status = null, bool? study_has_dicom_data = null)
        {
            return Add(IdentifierType.StudyInstanceUid, studyInstanceUid)
                .Add(IdentifierType.StudyDbUid, studyDbUid)
                .Add(FieldType.StudyStatus, study_status)
                .Add(FieldType.StudyHasDicomData, study_has_dicom_data);
        }

        public QualerexEvent StudyTimeDetails(DateTime study_date, DateTime study_insert_time)
        {
            return Add(FieldType.StudyDate, study_date)
                .Add(FieldType.StudyInsertTime, study_insert_time);
        }

        public QualerexEvent ReportDraftDetails(string rep_draft_by, DateTime rep_draft_timestamp)
        {
            return Add(FieldType.ReportDraftBy, rep_draft_by)
                .Add(FieldType.ReportDraftTimestamp, rep_draft_timestamp);
        }

        public QualerexEvent ReportDictateDetails(string rep_dictated_by, DateTime rep_dictated_timestamp)
        {
            return Add(FieldType.ReportDictatedBy, rep_dictated_by)
                .Add(FieldType.ReportDictatedTimestamp, rep_dictated_timestamp);
        }

        public QualerexEvent ReportTranscribeDetails(string rep_transcribed_by, DateTime rep_transcribed_timestamp)
        {
            return Add(FieldType.ReportTranscribedBy, rep_transcribed_by)
                .Add(FieldType.ReportTranscribedTimestamp, rep_transcribed_timestamp);
        }

        public QualerexEvent ReportSentToCorrectDetails(string rep_sent_to_correct_by, DateTime rep_sent_to_correct_timestamp)
        {
            return Add(FieldType.ReportSentToCorrectBy, rep_sent_to_correct_by)
                .Add(FieldType.ReportSentToCorrectTimestamp, rep_sent_to_correct_timestamp);
        }

        public QualerexEvent ReportCorrectionDetails(string rep_corrected_by, DateTime rep_corrected_timestamp)
        {
            return Add(FieldType.ReportCorrectedBy, rep_corrected_by)
                .Add(FieldType.ReportCorrectedTimestamp, rep_corrected_timestamp);
        }

        public QualerexEvent ReportPrelimDetails(string rep_prelim_signed_by, DateTime rep_prelim_timestamp)
        {
            return Add(FieldType.ReportPrelimSignedBy, rep_prelim_signed_by)
                .Add(FieldType.ReportPrelimTimestamp, rep_prelim_timestamp);
        }


        public QualerexEvent ReportWetReadSignDetails(string rep_wet_read_signed_by, DateTime rep_wet_read_signed_timestamp)
        {
            return Add(FieldType.ReportWetReadSignedBy, rep_wet_read_signed_by)
                .Add(FieldType.ReportWetReadSignedTimestamp, rep_wet_read_signed_timestamp);
        }

        public QualerexEvent ReportFinalDetails(string rep_final_signed_by, DateTime rep_final_timestamp)
        {
            return Add(FieldType.ReportFinalSignedBy, rep_final_signed_by)
                .Add(FieldType.ReportFinalTimestamp, rep_final_timestamp);
        }

        public QualerexEvent ReportApproveDetails(string rep_approved_by, DateTime rep_approved_timestamp)
        {
            return Add(FieldType.ReportApprovedBy, rep_approved_by)
                .Add(FieldType.ReportApprovedTimestamp, rep_approved_timestamp);
        }

        public QualerexEvent ReportReviewDetails(string rep_reviewed_by, DateTime rep_reviewed_timestamp)
        {
            return Add(FieldType.ReportReviewedBy, rep_reviewed_by)
                .Add(FieldType.ReportReviewedTimestamp, rep_reviewed_timestamp);
        }

        public QualerexEvent ReportReturnDetails(string rep_returned_by, DateTime rep_returned_timestamp)
        {
            return Add(FieldType.ReportReturnedBy, rep_returned_by)
                .Add(FieldType.ReportReturnedTimestamp, rep_returned_timestamp);
        }

        public QualerexEvent ReportAddendumDetails(string rep_addendum_by, DateTime rep_addendum_timestamp)
        {
            return Add(FieldType.ReportAddendumBy, rep_addendum_by)
                .Add(FieldType.ReportAddendumTimestamp, rep_addendum_timestamp);
        }

        public QualerexEvent ReportRegenerateDetails(string rep_regenerated_by, DateTime rep_regenerated_timestamp)
        {
            return Add(FieldType.ReportRegeneratedBy, rep_regenerated_by)
                .Add(FieldType.ReportRegeneratedTimestamp, rep_regenerated_timestamp);
        }

        public QualerexEvent ReportDigitalySignDetails(string rep_digitally_signed_by, DateTime rep_digitally_signed_timestamp)
        {
            return Add(FieldType.ReportDigitallySignedBy, rep_digitally_signed_by)
                .Add(FieldType.ReportDigitallySignedTimestamp, rep_digitally_signed_timestamp);
        }

        public QualerexEvent ReportDetails(bool rep_has_draft,
            string rep_draft_by = null,
            DateTime? rep_draft_timestamp = null,
            string rep_dictated_by = null,
            DateTime? rep_dictated_timestamp = null,
            string rep_transcribed_by = null,
            DateTime? rep_transcribed_timestamp = null,
            string rep_sent_to_correct_by = null,
            DateTime? rep_sent_to_correct_timestamp = null,
            string rep_corrected_by = null,
            DateTime? rep_corrected_timestamp = null,
            string rep_prelim_signed_by = null,
            DateTime? rep_prelim_timestamp = null,
            string rep_wet_read_signed_by = null,
            DateTime? rep_wet_read_signed_timestamp = null,
            string rep_final_signed_by = null,
            DateTime? rep_final_timestamp = null,
            string rep_approved_by = null,
            DateTime? rep_approved_timestamp = null,
            string rep_reviewed_by = null,
            DateTime? rep_reviewed_timestamp = null,
            string rep_returned_by = null,
            DateTime? rep_returned_timestamp = null,
            string rep_addendum_by = null,
            DateTime? rep_addendum_timestamp = null,
            string rep_regenerated_by = null,
            DateTime? rep_regenerated_timestamp = null,
            string rep_digitally_signed_by = null,
            DateTime? rep_digitally_signed_timestamp = null,
            DateTime? rep_pending_sign_timestamp = null)
        {
            // A role's name and timestamp are added only when both are present; when just one of
            // them is given, it is logged and skipped.
            return Add(FieldType.ReportHasDraft, rep_has_draft)
                .AddSignDetailsIfExist(rep_draft_by, rep_draft_timestamp, ReportDraftDetails)
                .AddSignDetailsIfExist(rep_dictated_by, rep_dictated_timestamp, ReportDictateDetails)
                .AddSignDetailsIfExist(rep_transcribed_by, rep_transcribed_timestamp, ReportTranscribeDetails)
                .AddSignDetailsIfExist(rep_sent_to_correct_by, rep_sent_to_correct_timestamp, ReportSentToCorrectDetails)
                .AddSignDetailsIfExist(rep_corrected_by, rep_corrected_timestamp, ReportCorrectionDetails)
                .AddSignDetailsIfExist(rep_prelim_signed_by, rep_prelim_timestamp, ReportPrelimDetails)
                .AddSignDetailsIfExist(rep_wet_read_signed_by, rep_wet_read_signed_timestamp, ReportWetReadSignDetails)
                .AddSignDetailsIfExist(rep_final_signed_by, rep_final_timestamp, ReportFinalDetails)
                .AddSignDetailsIfExist(rep_approved_by, rep_approved_timestamp, ReportApproveDetails)
                .AddSignDetailsIfExist(rep_reviewed_by, rep_reviewed_timestamp, ReportReviewDetails)
                .AddSignDetailsIfExist(rep_returned_by, rep_returned_timestamp, ReportReturnDetails)
                .AddSignDetailsIfExist(rep_addendum_by, rep_addendum_timestamp, ReportAddendumDetails)
                .AddSignDetailsIfExist(rep_regenerated_by, rep_regenerated_timestamp, ReportRegenerateDetails)
                .AddSignDetailsIfExist(rep_digitally_signed_by, rep_digitally_signed_timestamp, ReportDigitalySignDetails)
                .Add(FieldType.ReportPendingSignTimestamp, rep_pending_sign_timestamp);
        }

        /// <summary>
        /// Nothing is logged when both values are absent. An empty name counts as absent, but the
        /// log's "null" flag is false for it.
        /// </summary>
        private QualerexEvent AddSignDetailsIfExist(string signed_by, DateTime? sign_timestamp, Func<string, DateTime,
            QualerexEvent> func)
        {
            if (!string.IsNullOrEmpty(signed_by) && sign_timestamp != null)
            {
                return func(signed_by, sign_timestamp.Value);
            }
            else if (string.IsNullOrEmpty(signed_by) != (sign_timestamp == null))
            {
                Logger.CreateMessage(PkgID.ANALYTICS)
                    .Warning(
                        "fields {0}, {1} were not added to the event as one of the values is null (method: {2}, signed_by null: {3}, sign_timestamp null: {4})",
                        nameof(signed_by), nameof(sign_timestamp), func.Method.Name, signed_by == null, sign_timestamp == null);
            }
            return this;
        }

        public QualerexEvent WorkListItemBasicDetails(string worklist_item_type, string shift, string bucket,
            DateTime work_list_target_time, bool is_hidden, string shiftGroup = null)
        {
            return Add(FieldType.WorkListItemType, worklist_item_type)
                .Add(FieldType.WorkListItemShift, shift)
                .Add(FieldType.WorkListItemShiftGroup, shiftGroup)
                .Add(FieldType.WorkListItemBucket, bucket)
                .Add(FieldType.WorkListItemTargetTime, work_list_target_time)
                .Add(FieldType.WorkListItemIsHidden, is_hidden);
        }

        /// <summary>
        /// Only Study objects are accepted; any other entity type throws before any field is
        /// written.
        /// </summary>
        public QualerexEvent WorkListItemsObjectBasicDetails(long? object_db_uid, EntityType object_type, DateTime object_insert_time, string object_instance_uid)
        {
            if (object_type == EntityType.Study)
            {
                Add(IdentifierType.StudyInstanceUid, object_instance_uid);
                Add(IdentifierType.StudyDbUid, object_db_uid);
                Add(FieldType.StudyInsertTime, object_insert_time);
            }
            else
            {
                throw new Exception($"Received unsupported entity type: {object_type}");
            }

            return Add(FieldType.WorkListItemObjectDbUid, object_db_uid)
                .Add(FieldType.WorkListItemObjectType, object_type)
                .Add(FieldType.WorkListItemObjectInsertTime, object_insert_time)
                .Add(FieldType.WorkListItemObjectInstanceUid, object_instance_uid);
        }

        public QualerexEvent WorkListItemsCalculatedPhaseLevel(int? exposure_calculated_level)
        {
            return Add(FieldType.WorkListItemExposureCalculatedLevel, exposure_calculated_level);
        }

        public QualerexEvent WorkListItemsForcedPhaseLevel(int? exposure_forced_level, string exposure_forced_reason)
        {
            return Add(FieldType.WorkListItemExposureForcedLevel, exposure_forced_level)
                .Add(FieldType.WorkListItemExposureForcedReason, exposure_forced_reason);
        }

        public QualerexEvent WorkListItemsLockDetails(string wi_locked, string wi_locking_id, DateTime wi_lock_timeout)
        {
            return Add(FieldType.WorkListItemLocked, wi_locked)
                .Add(FieldType.WorkListItemLockingId, wi_locking_id)
                .Add(FieldType.WorkListItemLockTimeOut, wi_lock_timeout);
        }

        public QualerexEvent WorkListItemsStudyComplementaryDetails(decimal? study_sla, decimal? study_rvu, string study_subspecialty,
            string study_patient_class, string study_clinical_indications, string study_assign_to_doctor, uint? study_priority)
        {
            return Add(FieldType.StudySla, study_sla)
                .Add(FieldType.StudyRvu, study_rvu)
                .Add(FieldType.StudySubspecialty, study_subspecialty)
                .Add(FieldType.PatientClass, study_patient_class)
                .Add(FieldType.StudyClinicalIndications, study_clinical_indications)
                .Add(FieldType.StudyAssignToDoctor, study_assign_to_doctor)
                .Add(FieldType.StudyPriority, study_priority);
        }

        /// <summary>
        /// Entity types other than Study or WorkListItem throw, and nothing is added before the
        /// throw.
        /// </summary>
        public QualerexEvent AssignmentDetails(EntityType entity_type, string assigned_to, string assigned_by,
            int assignment_rule_persistancy, int assignment_rule_priority, string assignment_rule_id,
            string assignment_reason, string unassign_mode, bool action_succeeded)
        {
            if (entity_type == EntityType.Study)
            {
                Add(FieldType.StudyAssignmentRulePersistency, assignment_rule_persistancy)
                    .Add(FieldType.StudyAssignmentRulePriority, assignment_rule_priority)
                    .Add(FieldType.StudyAssignmentRuleId, assignment_rule_id)
                    .Add(FieldType.StudyAssignmentReason, assignment_reason)
                    .Add(FieldType.StudyAssignmentUnassignMode, unassign_mode)
                    .Add(FieldType.StudyAssignedBy, assigned_by)
                    .Add(FieldType.StudyAssignToDoctor, assigned_to)
                    .Add(FieldType.ActionSucceeded, action_succeeded);
            }
            else if (entity_type == EntityType.WorkListItem)
            {
                Add(FieldType.WorkListItemAssignmentPersistency, assignment_rule_persistancy)
                    .Add(FieldType.WorkListItemAssignmentRulePriority, assignment_rule_priority)
                    .Add(FieldType.WorkListItemAssignmentRuleId, assignment_rule_id)
                    .Add(FieldType.WorkListItemAssignmentReason, assignment_reason)
                    .Add(FieldType.WorkListItemAssignmentUnassignMode, unassign_mode)
                    .Add(FieldType.WorkListItemAssignedBy, assigned_by)
                    .Add(FieldType.WorkListItemAssignedTo, assigned_to)
                    .Add(FieldType.ActionSucceeded, action_succeeded);
            }
            else
            {
                throw new Exception($"Received unsupported entity type: {entity_type}");
            }

            return this;
        }

        public QualerexEvent OrchestratorShiftConditionDetails(string conditionKey, EntityType objectType,
            string conditionMode, string condition)
        {
            if (objectType != EntityType.Study)
            {
                throw new Exception($"Received unsupported entity type: {objectType}");
            }

            return Add(FieldType.OrchestratorShiftConditionKey, conditionKey)
                .Add(FieldType.OrchestratorShiftConditionMode, conditionMode)
                .Add(FieldType.OrchestratorShiftCondition, condition);
        }

        public QualerexEvent OrchestratorBucketConditionDetails(string conditionKey, EntityType objectType,
            string conditionMode, string condition)
        {
            if (objectType != EntityType.Study)
            {
                throw new Exception($"Received unsupported entity type: {objectType}");
            }

            return Add(FieldType.OrchestratorBucketConditionKey, conditionKey)
                .Add(FieldType.OrchestratorBucketConditionMode, conditionMode)
                .Add(FieldType.OrchestratorBucketCondition, condition);
        }

        private QualerexEvent OrchestratorPhaseConfigDetails(int phaseLevel, double phasePercentage, bool overrideWhenAssignedToDoctor, out string phaseLevelName)
        {
            // Only phases 1 to 3 are accepted; the level becomes part of the field prefix, for
            // example "OrchestratorPhase1Config".
            if (phaseLevel < 1 || phaseLevel > 3)
            {
                throw new Exception($"Received unsupported phase: {phaseLevel}");
            }

            phaseLevelName = $"OrchestratorPhase{phaseLevel.ToString()}Config";
            return Add(phaseLevelName, FieldType.SlaPercentageUsageToEnterPhase, phasePercentage)
                .Add(phaseLevelName, FieldType.OverrideWhenAssignedToDoctor, overrideWhenAssignedToDoctor);
        }

        public QualerexEvent OrchestratorPhaseConfigDetails(int phaseLevel, double phasePercentage, bool overrideWhenAssignedToDoctor, bool siteId, bool subspecialty)
        {
            return OrchestratorPhaseConfigDetails(phaseLevel, phasePercentage, overrideWhenAssignedToDoctor,
                    out string phaseLevelName)
                .Add(phaseLevelName, FieldType.ShowStudiesFromMySitesOnly, siteId)
                .Add(phaseLevelName, FieldType.ShowStudiesFromMySubspecialtyOnly, subspecialty);
        }

        public QualerexEvent OrchestratorPhaseConfigDetails(int phaseLevel, double phasePercentage, bool overrideWhenAssignedToDoctor, List<string> siteIds, bool subspecialty)
        {
            return OrchestratorPhaseConfigDetails(phaseLevel, phasePercentage, overrideWhenAssignedToDoctor,
                    out string phaseLevelName)
                .Add(phaseLevelName, FieldType.ShowStudiesOnlyFromSites, siteIds)
                .Add(phaseLevelName, FieldType.ShowStudiesFromMySubspecialtyOnly, subspecialty);
        }

        public QualerexEvent OrchestratorPhaseConfigDetails(int phaseLevel, double phasePercentage, bool overrideWhenAssignedToDoctor, bool siteId, List<string> subspecialties)
        {
            return OrchestratorPhaseConfigDetails(phaseLevel, phasePercentage, overrideWhenAssignedToDoctor,
                    out string phaseLevelName)
                .Add(phaseLevelName, FieldType.ShowStudiesFromMySitesOnly, siteId)
                .Add(phaseLevelName, FieldType.ShowStudiesOnlyFromSubspecialties, subspecialties);
        }

        public QualerexEvent OrchestratorPhaseConfigDetails(int phaseLevel, double phasePercentage, bool overrideWhenAssignedToDoctor, List<string> siteIds, List<string> subspecialties)
        {
            return OrchestratorPhaseConfigDetails(phaseLevel, phasePercentage, overrideWhenAssignedToDoctor,
                    out string phaseLevelName)
                .Add(phaseLevelName, FieldType.ShowStudiesOnlyFromSites, siteIds)
                .Add(phaseLevelName, FieldType.ShowStudiesOnlyFromSubspecialties, subspecialties);
        }

        public QualerexEvent LoggedInUserDetails(List<string> loggedin_users_details)
        {
            return Add(FieldType.LoggedInUsersInfo, loggedin_users_details);
        }

        public QualerexEvent FolderBasicDetails(EntityType folderType, string folderDbUid, string folderInstanceUid, string folderName, string folderCreatorId)
        {
            return Add(FieldType.FolderType, folderType)
                .Add(IdentifierType.FolderDbUid, folderDbUid)
                .Add(IdentifierType.FolderInstanceUid, folderInstanceUid)
                .Add(FieldType.FolderName, folderName)
                .Add(IdentifierType.FolderCreatorId, folderCreatorId);
        }

        public QualerexEvent FolderItemBasicDetails(EntityType folderItemObjectType, string folderItemObjectDbUid, string folderItemObjectInstanceUid,
            string folderItemDbUid, string folderItemInstanceUid, string folderDbUid, string folderInstanceUid, string addedBy)
        {
            if (folderItemObjectType != EntityType.Study && folderItemObjectType != EntityType.TeachingFile)
            {
                throw new Exception($"Received unsupported entity type: {folderItemObjectType}");
            }

            return Add(FieldType.FolderItemObjectType, folderItemObjectType.ToString())
            .Add(IdentifierType.StudyDbUid, folderItemObjectDbUid)
            .Add(IdentifierType.StudyInstanceUid, folderItemObjectInstanceUid)
            .Add(IdentifierType.FolderItemDbUid, folderItemDbUid)
            .Add(IdentifierType.FolderItemInstanceUid, folderItemInstanceUid)
            .Add(IdentifierType.FolderDbUid, folderDbUid)
            .Add(IdentifierType.FolderInstanceUid, folderInstanceUid)
            .Add(IdentifierType.FolderItemAddedBy, addedBy);
        }

        public QualerexEvent PatientDetails(string patientId, string patientIssuer, string lastName, string firstName,
            DateTime? birthDate = null, string sex = null)
        {
            // The PID list is kept as a set, so adding the same patient ID and issuer twice gives
            // one entry.
            return PatientAdditionalPIDDetails(patientId, patientIssuer)
                .Add(IdentifierType.PatientId, patientId)
                .Add(IdentifierType.PatientIssuer, patientIssuer)
                .Add(FieldType.PatientLastName, lastName)
                .Add(FieldType.PatientFirstName, firstName)
                .Add(FieldType.PatientBirthDate, birthDate)
                .Add(FieldType.PatientSex, sex);
        }

        public QualerexEvent PatientAdditionalPIDDetails(string patientId, string patientIssuer)
        {
            if (Get(IdentifierType.PatientPIDsList) == null)
            {
                Add(IdentifierType.PatientPIDsList, new HashSet<string>());
            }
            ((HashSet<string>)Get(IdentifierType.PatientPIDsList)).Add($"{patientId}{(String.IsNullOrEmpty(patientIssuer) ? "" : "^^^")}{patientIssuer}");
            return this;
        }

        public QualerexEvent Candidate1PIDDetails(string patientId, string patientIssuer)
        {
            if (Get(IdentifierType.CandidatePIDsList1) == null)
            {
                Add(IdentifierType.CandidatePIDsList1, new HashSet<string>());
            }
            ((HashSet<string>)Get(IdentifierType.CandidatePIDsList1)).Add($"{patientId}{(String.IsNullOrEmpty(patientIssuer) ? "" : "^^^")}{patientIssuer}");
            return this;
        }

        public QualerexEvent Candidate2PIDDetails(string patientId, string patientIssuer)
        {
            if (Get(IdentifierType.CandidatePIDsList2) == null)
            {
                Add(IdentifierType.CandidatePIDsList2, new HashSet<string>());
            }
            ((HashSet<string>)Get(IdentifierType.CandidatePIDsList2)).Add($"{patientId}{(String.IsNullOrEmpty(patientIssuer) ? "" : "^^^")}{patientIssuer}");
            return this;
        }

        public QualerexEvent OrderDetails(string accession, string patientId, string patientIssuer, DateTime? scheduledDate = null)
        {
            return Add(IdentifierType.AccessionNumber, accession)
                .Add(IdentifierType.PatientId, patientId)
                .Add(IdentifierType.PatientIssuer, patientIssuer)
                .Add(FieldType.OrderScheduledTime, scheduledDate);
        }

        public QualerexEvent VisitDetails(string visitNumber, string patientId, string patientIssuer)
        {
            return Add(IdentifierType.VisitNumber, visitNumber)
                .Add(IdentifierType.PatientId, patientId)
                .Add(IdentifierType.PatientIssuer, patientIssuer);
        }

        /// <summary>
        /// Accepts "issuer|session". Only the first two parts are kept, so "a|b|c" gives issuer "a"
        /// and session "b". An explicit issuer argument that is not blank overrides the embedded
        /// one. Blank values are skipped rather than stored.
        /// </summary>
        public QualerexEvent SecmSessionIdAndMaybeIssuer(string secmSessionIdMaybeWithIssuer, string SecmSessionIssuerMaybeNull = null)
        {
            string secmSessionId = null;
            string issuer = null;
            if (!String.IsNullOrWhiteSpace(secmSessionIdMaybeWithIssuer))
            {
                if (secmSessionIdMaybeWithIssuer.Contains("|"))
                {
                    var arr = secmSessionIdMaybeWithIssuer.Split('|');
                    issuer = arr[0];
                    secmSessionId = arr[1];
                }
                else
                {
                    secmSessionId = secmSessionIdMaybeWithIssuer;
                }
            }

            if (!String.IsNullOrWhiteSpace(SecmSessionIssuerMaybeNull))
            {
                issuer = SecmSessionIssuerMaybeNull;
            }

            if (!string.IsNullOrWhiteSpace(secmSessionId))
            {
                Add(IdentifierType.SecmSessionId, secmSessionId);
            }

            if (!string.IsNullOrWhiteSpace(issuer))
            {
                Add(IdentifierType.SecmSessionIssuer, issuer);
            }

            return this;
        }

        public QualerexEvent SecmSessionDetails(string secmSessionIdMaybeWithIssuer, string SecmSessionIssuerMaybeNull, string userId,
            string userDomain, string userGroup, string userProfile)
        {
            SecmSessionIdAndMaybeIssuer(secmSessionIdMaybeWithIssuer, SecmSessionIssuerMaybeNull)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.UserDomain, userDomain)
                .Add(FieldType.UserGroup, userGroup)
                .Add(FieldType.UserProfile, userProfile);

            return this;
        }

        public QualerexEvent SecmUserContext(string secmSessionIdMaybeWithIssuer, string SecmSessionIssuerMaybeNull, string userId,
            string userDomain, string siteId, string webAuthToken)
        {
            return SecmSessionIdAndMaybeIssuer(secmSessionIdMaybeWithIssuer, SecmSessionIssuerMaybeNull)
                .Add(IdentifierType.UserId, userId)
                .Add(IdentifierType.UserDomain, userDomain)
                .Add(FieldType.UserSiteId, siteId)
                .Add(FieldType.WebAuthenticationToken, webAuthToken);
        }

        public QualerexEvent BrowserDetails(string fullUrl, DateTime? browserDateTime, string serverIP, string browserIp, string userAgent, string uiTheme, int? browserTimeZone = null)
        {
            Add(FieldType.BrowserFullUrl, fullUrl)
                .Add(FieldType.BrowserDateTime, GetDateTimeOffsetFromHoursOffset(browserDateTime, browserTimeZone))
                .Add(FieldType.ServerIp, serverIP)
                .Add(FieldType.UserIpAddress, browserIp)
                .Add(FieldType.BrowserUserAgent, userAgent)
                .Add(FieldType.BrowserTheme, uiTheme);
            return this;
        }

        public QualerexEvent WorkListFilters(string wiInstanceUid, string[] filterKeys, string[] filterValues, string bucket, long studiesInfFilterCount, string shift)
        {
            return Add(IdentifierType.WorkListItemInstanceUid, wiInstanceUid)
                .Add(FieldType.WorklistFiltersAppliedKeys, filterKeys)
                .Add(FieldType.WorklistFiltersAppliedValues, filterValues)
                .Add(FieldType.WorkListItemBucket, bucket)
                .Add(FieldType.WorkListItemShift, shift)
                .Add(FieldType.StudiesInFilterCount, studiesInfFilterCount);
        }

        public QualerexEvent ApplicationDetails(string applicationName, string applicationMode, DateTime localDateTimeWithTimeZone)
        {
            return Add(FieldType.UserApplication, applicationName)
                .Add(FieldType.ApplicationMode, applicationMode)
                .Add(FieldType.BrowserDateTime, localDateTimeWithTimeZone);
        }

        public QualerexEvent UserDetails(string email, string firstName, string lastName, string title)
        {
            return Add(FieldType.UserEmail, email)
                .Add(FieldType.UserFirstName, firstName)
                .Add(FieldType.UserLastName, lastName)
                .Add(FieldType.UserTitle, title);
        }

        /// <summary>
        /// Only Study is supported; any other entity type throws.
        /// </summary>
        private QualerexEvent SetEntityDetails(EntityType entityType, string entityInstanceUid)
        {
            if (entityType == EntityType.Study)
            {
                Add(IdentifierType.StudyInstanceUid, entityInstanceUid);
            }
            else
            {
                throw new Exception($"Received unsupported entity type: {entityType}");
            }

            // We also set the entity type for convenience of filtering by this field as well
            return SetEntityType(entityType);
        }
        #endregion

        public QualerexEvent AddMainModality()
        {
            // This runs only when a Modalities field is present and non-empty. A value that is not
            // a string sequence, for example a string array, is handled, but other types read as
            // null and nothing is added.
            if (Fields.Entries.ContainsKey(FieldType.Modalities.ToString()))
            {
                string mainModality = "Unknown";
                IEnumerable<string> modalities = Fields.Get(FieldType.Modalities) as IEnumerable<string>;
                if (modalities == null || modalities.Count() == 0)
                {
                    return this;
                }

                // Filtering out the irrelevant codes, for example [SR, CT] leaves [CT] and gives
                // "CT".
                modalities = modalities.Except(irrelevantModalities).ToList();

                if (modalities.Count() == 0)
                {
                    mainModality = "Unknown";
                }
                else if (modalities.Count() == 1)
                {
                    // A single code that is not listed, for example IO on its own, stays
                    // "Unknown".
                    switch (modalities.First())
                    {
                        case "CR":
                        case "DR":
                        case "DX":
                        case "XR":
                        case "DEXA":
                        case "ECG":
                            mainModality = "X-Ray";
                            break;
                        case "MG":
                        case "US":
                        case "CT":
                        case "NM":
                        case "MR":
                            mainModality = modalities.First();
                            break;
                        case "PT":
                            mainModality = "PT-CT";
                            break;
                        case "XA":
                        case "RF":
                        case "XACR":
                        case "XAXACR":
                            mainModality = "XA\\RF";
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Checks run in priority order. For example [CT, PT] gives "PT-CT", and [DX,
                    // CR] reaches the all-X-Ray test at the end and gives "X-Ray".
                    if (modalities.Contains("XA") || modalities.Contains("RF"))
                    {
                        mainModality = "XA\\RF";
                    }
                    else if (modalities.Contains("PT"))
                    {
                        mainModality = "PT-CT";
                    }
                    else if (modalities.Contains("MR"))
                    {
                        mainModality = "MR";
                    }
                    else if (modalities.Contains("MG"))
                    {
                        mainModality = "MG";
                    }
                    else if (modalities.Contains("US"))
                    {
                        mainModality = "Unknown";
                    }
                    else if (modalities.Contains("ECG"))
                    {
                        mainModality = "X-Ray";
                    }
                    else if (modalities.Contains("CT"))
                    {
                        mainModality = "CT";
                    }
                    else if (!modalities.Except(xRayModalities).Any())
                    {
                        mainModality = "X-Ray";
                    }
                }
                Logger.CreateMessage(PkgID.ANALYTICS)
                    .Debug("Main Modality for event with Id '{0}' and Modalities '{1}' is '{2}'", 
                    Fields.Get(FieldType.EventId), String.Join(", ", modalities), mainModality);
                Add(FieldType.MainModality, mainModality);
            }
            return this;
        }

        /// <summary>
        /// With an hour offset, the wall-clock time is kept and that offset is attached. For
        /// example 10:00 with offset 2 gives 10:00+02:00, with milliseconds dropped. Without an
        /// offset, DateTimeOffset applies the local offset for the time's kind.
        /// </summary>
        private static DateTimeOffset? GetDateTimeOffsetFromHoursOffset(DateTime? time, int? hoursOffset)
        {
            DateTimeOffset? dateTimeOffset = null;

            if (time != null)
            {
                if (hoursOffset != null)
                {
                    var year = time.Value.Year;
                    var month = time.Value.Month;
                    var day = time.Value.Day;
                    var hour = time.Value.Hour;
                    var minutes = time.Value.Minute;
                    var seconds = time.Value.Second;
                    var dt = new DateTime(year, month, day, hour, minutes, seconds, DateTimeKind.Unspecified);
                    dateTimeOffset = new DateTimeOffset(dt, new TimeSpan(hoursOffset.Value, 0, 0));
                    Logger.CreateMessage(PkgID.ANALYTICS)
                    .Debug("time '{0}' with time zone '{1}' was converted to '{2}'", time.Value, hoursOffset.Value, dateTimeOffset.Value);
                }
                else
                {
                    dateTimeOffset = new DateTimeOffset(time.Value);
                }

            }

            return dateTimeOffset;
        }

        private static string StringifyChanges(Dictionary<string, Tuple<string, string>> changesDict)
        {
            if (changesDict == null)
            {
                return null;
            }
            // One line per change, joined with "\n". The order follows the dictionary's
            // enumeration order.
            return string.Join("\n", changesDict.Select(kvp => $"Field '{kvp.Key}' was changed from '{kvp.Value.Item1}' to '{kvp.Value.Item2}'"));
        }

        private static bool HasSendingErrors(SendDetails[] sendDetails)
        {
            if (sendDetails == null)
            {
                return false;
            }

            foreach (var sendDetail in sendDetails)
            {
                // Counts only entries that were meant to be sent but were not. A null array counts
                // as no errors.
                if (sendDetail.WasSupposedToBeSent == true && sendDetail.WasSent == false)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
