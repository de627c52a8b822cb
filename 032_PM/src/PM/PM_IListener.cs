namespace PM;

/// <summary>
/// What the patient model tells the Patient Manager (024's PMUI_Manager implements it): a patient
/// added at nIndex, a study of a patient starting to load, a study added to a patient already
/// shown, the current patient changed, and study data changed.
/// </summary>
public interface PM_IListener
{
    void OnAddNewPatient(int nIndex);
    void OnLoadingStarted(int nPTIndex, int nIndex);
    void OnAddStudyToExistingPatient(int nIndex);
    void OnPatientChanged(int nIndex);
    void OnStudyDataChanged();
}
