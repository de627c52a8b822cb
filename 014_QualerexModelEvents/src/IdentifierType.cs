namespace Qualerex.Model.Events
{
    /// <summary>
    /// Keys that identify what an event is about (Validate needs at least one). The names are the keys written to
    /// the event's JSON; the client's processors (008) read and write them too.
    /// </summary>
    public enum IdentifierType
    {
        AccessionNumber,
        AdtPatientId,
        BookmarkId,
        CandidatePIDsList1,
        CandidatePIDsList2,
        ChatGroupId,
        ChatMessageId,
        EventContextId,
        FolderCreatorId,
        FolderDbUid,
        FolderInstanceUid,
        FolderItemAddedBy,
        FolderItemDbUid,
        FolderItemInstanceUid,
        GroupId,
        InvitationId,
        Iuid,
        OrchestratorBucketKey,
        OrchestratorShiftKey,
        OrderDbid,
        Orderer,
        ParentFolderDbUid,
        ParentFolderInstanceUid,
        PatientId,
        PatientIssuer,
        PatientLinkId,
        PatientPIDsList,
        PatientUserId,
        QualityItemInstanceUid,
        ReadingSessionId,
        RetroactiveRequestDbid,
        SecmSessionId,
        SecmSessionIssuer,
        SeriesInstanceUid,
        SopInstanceUid,
        StudyDbUid,
        StudyInstanceUid,
        TaskGuid,
        UserDomain,
        UserId,
        VisitNumber,
        WorkListItemDbUid,
        WorkListItemInstanceUid
    }
}
