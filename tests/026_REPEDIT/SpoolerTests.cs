/*
 * Checks the editor spooler's recovery handling. Init opens the root folder, and a recovery folder
 * for a fresh study uid gets a report file and serialized metadata. HasRecovery, ReadRecovery and
 * RemoveRecovery are then checked against that folder.
 */
using System.IO;
using global::REPEDIT;
using REPINFRA;
using Xunit;

namespace Tests.REPEDIT_docs
{
    public class SpoolerTests
    {
        // The editor's spooler opens its folders; a report's recovery files are found for their author only.
        [Fact]
        public void RecoveryIsFoundForItsAuthorOnly()
        {
            Assert.Equal(global::Infra.Status.SUCCESS, Spooler.Instance.Init());
            Assert.True(Directory.Exists(Spooler.Instance.RootPath));
            // Eight hex digits of a new GUID make a uid that no other run has left recovery for.
            string uid = "1.2.3." + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            string path = Spooler.Instance.GetRecoveryPath(uid);
            Directory.CreateDirectory(path);
            File.WriteAllText(Path.Combine(path, "report.txt"), "draft");
            new RecoveryMetaData(EditorMode.EditReport, "ACC9", "DICTATED", "", "", "u9", false).Serialize(Path.Combine(path, "metadata"));

            // The recovery is found only for u9, the user the metadata was written with, and only
            // for a file that exists.
            Assert.True(Spooler.Instance.HasRecovery(uid, "u9", "report.txt"));
            Assert.False(Spooler.Instance.HasRecovery(uid, "other", "report.txt"));
            Assert.False(Spooler.Instance.HasRecovery(uid, "u9", "missing.txt"));
            Assert.Equal("ACC9", Spooler.Instance.ReadRecovery(uid, "report.txt").Accession);
            // The list is empty, yet the next assertion expects the whole recovery folder to be
            // gone.
            Assert.Equal(global::Infra.Status.SUCCESS, Spooler.Instance.RemoveRecovery(uid, new System.Collections.Generic.List<string>()));
            Assert.False(Directory.Exists(path));
        }
    }
}
