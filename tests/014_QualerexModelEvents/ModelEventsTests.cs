/*
 * Builds, validates and serializes events while a synonym configuration is seeded per test. The
 * constructor writes one synonym entry, points the CFG store at it and clears the configuration
 * cache. Dispose clears the cache again, so values cached from this folder never reach other
 * tests.
 */
using System;
using System.IO;
using CFGLib;
using Qualerex.Common.Utils.CFG;
using Qualerex.Model.Events;
using Xunit;

namespace Tests.QualerexModelEvents
{
    [Collection("CFG store")]
    public class ModelEventsTests : IDisposable
    {
        readonly string settings = Path.Combine(Path.GetTempPath(), "cfg014-" + Guid.NewGuid().ToString("N"));

        public ModelEventsTests()
        {
            Directory.CreateDirectory(Path.Combine(settings, "cfg"));
            File.WriteAllText(Path.Combine(settings, "cfg", "system.xml"),
                "<cfg><value path=\"applications\\events\\synonyms\\studyinstanceuid\">suid,study uid</value></cfg>");
            CFG_Store.SettingsFolder = settings;
            Configuration.Instance.ClearCache();
        }

        public void Dispose()
        {
            CFG_Store.SettingsFolder = null;
            Configuration.Instance.ClearCache();
            Directory.Delete(settings, true);
        }

        [Fact]
        public void EventIsBuiltValidatedAndWrittenAsJson()
        {
            // The patient ID and issuer are joined with three carets, which the JSON check on
            // P1^^^ISS relies on.
            var ev = QualerexEvent.StudyArrived("1.2.3", "P1", "ISS").PatientAdditionalPIDDetails("P1", "ISS");
            Assert.True(ev.Validate());
            string json = ev.ToJson();
            Assert.Contains("\"EventName\":\"StudyArrived\"", json);
            Assert.Contains("\"StudyInstanceUid\":\"1.2.3\"", json);
            Assert.Contains("P1^^^ISS", json);
            // An event that carries only a user name fails validation.
            Assert.False(new QualerexEvent(EventName.StudyArrived).Add(FieldType.UserName, "ann").Validate());
        }

        [Fact]
        public void FolderDeletedEventIsWrittenAsADeletion()
        {
            string json = QualerexEvent.FolderDeleted(EventTrigger.UserAction, "ann", "S1", "ann", 3, 1, 2.0).ToJson();
            Assert.Contains("\"EventName\":\"FolderDeleted\"", json);
        }

        [Fact]
        public void MainModality_OfAnMRStudy_IsMR()
        {
            // With MR and SR listed, the main modality chosen is MR.
            var ev = new QualerexEvent(EventName.StudyArrived).Add(FieldType.Modalities, new System.Collections.Generic.List<string> { "MR", "SR" }).AddMainModality();
            Assert.Equal("MR", ev.Get(FieldType.MainModality));
        }

        [Fact]
        public void ConfiguredSynonymIsStoredUnderItsStandardKey()
        {
            // Reads the seeded synonym list, where "suid" stands for the study instance UID.
            SynonymsResolver.LoadSynonymsConfig();
            // Keys are normalized on Add. "suid" resolves through the configured synonym, and
            // "Patient_Id" is expected to match PatientId without any configured synonym.
            var ev = new QualerexEvent(EventName.StudyArrived).Add("suid", "1.2.3").Add("Patient_Id", "P9");
            Assert.Equal("1.2.3", ev.Get(IdentifierType.StudyInstanceUid));
            Assert.Equal("P9", ev.Get(IdentifierType.PatientId));
        }
    }
}
