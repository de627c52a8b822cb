/*
 * Tests for report documents: reading spool transaction metadata and its grace period, a round
 * trip of the recovery metadata of a report being edited, and DICOM tag replacement through a
 * replacer looked up by name. xUnit builds a new instance for each test, so every test gets its
 * own temporary directory. The constructor creates that directory and Dispose deletes it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Infra;
using global::REPEDIT;
using REPINFRA;
using Xunit;

namespace Tests.REPEDIT_docs
{
    public class DocumentTests : IDisposable
    {
        /// <summary>
        /// The "N" Guid format gives 32 hex digits with no hyphens, so each instance gets its own
        /// folder name.
        /// </summary>
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "repedit_docs_" + Guid.NewGuid().ToString("N"));

        public DocumentTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            // An IOException during deletion is ignored, so a file that is still locked cannot
            // fail the test's teardown.
            try { Directory.Delete(m_dir, true); } catch (IOException) { }
        }

        // A missing meta data file reads as null (the spooler then skips the transaction).
        [Fact]
        public void MissingMetaDataReadsAsNull()
        {
            Assert.Null(SpoolTransactionMetaData.Deserialize(Path.Combine(m_dir, "none")));
        }

        // The grace period counts from the transaction's creation; zero means none.
        [Fact]
        public void GracePeriodExpiresFromCreation()
        {
            // Both transactions get the same value of 300 and differ only in creation time, ten
            // minutes ago or now. So expiry depends on the time elapsed since creation.
            SpoolTransactionMetaData old = new SpoolTransactionMetaData("Sign", "u", "", "g", "A", "typing", false, 300,
                DateTime.Now.AddMinutes(-10), false, new LinkedStudiesInfo());
            SpoolTransactionMetaData fresh = new SpoolTransactionMetaData("Sign", "u", "", "g", "A", "typing", false, 300,
                DateTime.Now, false, new LinkedStudiesInfo());
            Assert.True(old.IsGracePeriodExpired);
            Assert.False(fresh.IsGracePeriodExpired);
            // After a reset, the grace period is no longer checked at all.
            fresh.ResetGracePeriod();
            Assert.False(fresh.ShouldCheckGracePeriod);
        }

        // The recovery file of a report being edited keeps the mode, accession, status and author.
        [Fact]
        public void RecoveryMetaDataRoundTrips()
        {
            RecoveryMetaData data = new RecoveryMetaData(EditorMode.AppendReport, "ACC7", "FINAL", "head", "foot", "u7", true);
            string path = Path.Combine(m_dir, "metadata");
            // Serialize reports its outcome as a Status value rather than by throwing.
            Assert.Equal(global::Infra.Status.SUCCESS, data.Serialize(path));

            RecoveryMetaData read = RecoveryMetaData.Deserialize(path);
            Assert.Equal(EditorMode.AppendReport, read.EditorType);
            Assert.Equal("ACC7", read.Accession);
            Assert.Equal("FINAL", read.StudyStatus);
            Assert.Equal("head", read.HeaderAutoText);
            Assert.Equal("u7", read.UserId);
            Assert.True(read.TransactionEncrypted);
        }
            /// <summary>
            /// Records each inserted text in order and flags DeleteTag. Both auto-text inserters
            /// are null, so only plain text insertion is exercised.
            /// </summary>
            private class Inserter : ITagReplaceInserter
        {
            public List<string> Text = new List<string>();
            public bool Deleted;
            public void InsertText(string s) { Text.Add(s); }
            public IAutoTextInserter AutoTextInserter { get { return null; } }
            public IAutoTextInserter CustomTagInserter { get { return null; } }
            public void DeleteTag() { Deleted = true; }
        }

        // Tag replacement of a report: DICOM tags of the study are written in place of the template's tags.
        [Fact]
        public void DicomTagsAreReplacedFromTheStudy()
        {
            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag("ACCESSION_NUMBER", "A17");
            study.SetTag("PATIENTS_SEX", "f");
            // The replacer type is loaded by name from the assembly of SpoolTransactionMetaData,
            // with throwOnError true, and constructed with the study as its argument.
            ITagReplacer replacer = (ITagReplacer)Activator.CreateInstance(
                typeof(SpoolTransactionMetaData).Assembly.GetType("REPEDIT.DicomTagReplacer", true), study);
            Inserter inserter = new Inserter();

            // The lowercase tag name still finds ACCESSION_NUMBER. The stored sex "f" comes out as
            // "F", as the final list shows.
            Assert.True(replacer.Replace("<accession>", "accession_number", inserter));
            Assert.True(replacer.Replace("<sex>", "PATIENTS_SEX", inserter));
            // A tag the study lacks returns false and inserts nothing, so the list holds just two
            // entries.
            Assert.False(replacer.Replace("<none>", "STUDY_DESCRIPTION", inserter));
            Assert.Equal(new[] { "A17", "F" }, inserter.Text);
            Assert.Equal(TagReplacerType.DicomTagReplacer, replacer.identifier);
        }
    }
}
