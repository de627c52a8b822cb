/*
 * Exercises the infrastructure helpers through the file system and the configuration store:
 * logging into the shared Portal.log, registered temp folders, file serialization, raw data with
 * optional encryption, DICOM tag messages with text templates, and object creation from configured
 * class names. Each test that writes files gets its own folder from NewFolder. The factory test
 * changes store-wide settings and puts them back in its finally block.
 */
using System;
using System.IO;
using System.Text;
using Infra;
using Xunit;

namespace Tests.Infra
{
    /// <summary>
    /// Public fields plus [Serializable] let both serialization methods in the theory below write
    /// the object and rebuild it.
    /// </summary>
    [Serializable]
    public class SerializedNote
    {
        public string Text;
        public int Count;
    }

    public interface IConfiguredThing { }
    public class ConfiguredEditor : IConfiguredThing { }
    public class ConfiguredRecorder : IConfiguredThing { }

    public class InfraTests
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, so each call returns a new
        /// empty folder and runs cannot collide. The folder is not removed afterwards.
        /// </summary>
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "infra-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Log_WritesRecordsToTheLogFile()
        {
            // Portal.log sits in the temp path and is shared by every run, so each record carries
            // this unique tag and the assertions only match lines from this run.
            string tag = Guid.NewGuid().ToString("N");
            Log.Error(PackageID.MINFRA, "failed " + tag + " at 50%", new InvalidOperationException("boom"));
            PerfLog.Log("PMUI", (int)PerfLog.Action.Start, "load " + tag);
            PerfLog.Log("PMUI", (int)PerfLog.Action.End, "load " + tag);
            SessionLog.Context("Template", "Choose Template", 16384, "Name=" + tag);

            string log = File.ReadAllText(Path.Combine(Path.GetTempPath(), "Portal.log"));
            Assert.Contains("Error", log);
            // Carriage returns are stripped first so the check holds whichever line ending the log
            // uses.
            Assert.Contains("failed " + tag + " at 50\n", log.Replace("\r", ""));
            Assert.Contains("boom", log);
            Assert.Matches("Perf PMUI -1 load " + tag + " \\d+ ms", log);
            // The flags argument 16384 is expected back in hex, as 0x4000.
            Assert.Contains("Session Template subject=Choose Template flags=0x4000 Name=" + tag, log);
        }

        [Fact]
        public void TempFiles_AreCreatedInRegisteredFolders_AndFoldersRecreated()
        {
            string root = NewFolder();
            TempFileManager.Instance.Init(root);
            // A folder must be registered under its name before GetTempDir can return it.
            TempFileManager.Instance.CreateTempDir("report_browser");

            TempFileDirectory dir = TempFileManager.Instance.GetTempDir("report_browser");
            string first = dir.CreateTempFile("rep", ".html", new RawData("<p>hi</p>"));
            // Only a name is generated here, with no content written, but it must still differ
            // from the file created just before.
            string second = dir.CreateTempFileName("rep", ".html");
            Assert.Equal(Path.Combine(root, "report_browser"), Path.GetDirectoryName(first));
            Assert.Equal("<p>hi</p>", File.ReadAllText(first));
            Assert.NotEqual(first, second);

            // The registered folder is deleted behind the manager's back. The next lookup is
            // expected to create it again.
            Directory.Delete(dir.Path, true);
            Assert.True(Directory.Exists(TempFileManager.Instance.GetTempDir("report_browser").Path));
            // Asking for a name that was never registered returns null rather than throwing.
            Assert.Null(TempFileManager.Instance.GetTempDir("never_registered"));
        }

        [Theory]
        [InlineData(SerializationMethod.BINARY, ".bin")]
        [InlineData(SerializationMethod.SOAP, ".xml")]
        public void Serialization_RoundTripsThroughAFile(SerializationMethod method, string suffix)
        {
            string path = Path.Combine(NewFolder(), "note");
            // Serialize takes the path without an extension and adds the method's suffix: .bin for
            // BINARY, .xml for SOAP.
            Assert.True(SerializationHelper.Serialize(new SerializedNote { Text = "layout", Count = 3 }, path, method));
            Assert.True(File.Exists(path + suffix));

            SerializedNote note = (SerializedNote)SerializationHelper.Deserialize(path, method);
            Assert.Equal("layout", note.Text);
            Assert.Equal(3, note.Count);
            // A file that does not exist reads back as null, not as an exception.
            Assert.Null(SerializationHelper.Deserialize(path + "-missing", method));
        }

        [Fact]
        public void Serialization_ASecondSaveToTheSameFile_ReadsBackAsSaved()
        {
            string path = Path.Combine(NewFolder(), "note");
            // The first text is longer, so any bytes left over from it would trail the shorter
            // second document and break the read.
            Assert.True(SerializationHelper.Serialize(new SerializedNote { Text = "a much longer first layout", Count = 3 }, path, SerializationMethod.SOAP));
            Assert.True(SerializationHelper.Serialize(new SerializedNote { Text = "short", Count = 4 }, path, SerializationMethod.SOAP));

            SerializedNote note = (SerializedNote)SerializationHelper.Deserialize(path, SerializationMethod.SOAP);
            Assert.Equal("short", note.Text);
            Assert.Equal(4, note.Count);
        }

        [Fact]
        public void RawData_SavesAndLoads_PlainAndEncrypted()
        {
            string folder = NewFolder();
            RawData audio = new RawData(Encoding.UTF8.GetBytes("dictated words"), "wav");
            // The extension comes from the file type given to the constructor, so this writes
            // audio.wav.
            audio.SaveWithDefaultExtension(Path.Combine(folder, "audio"));
            RawData loaded = RawData.Load(Path.Combine(folder, "audio.wav"), "wav");
            Assert.Equal("dictated words", loaded.ToString());
            Assert.Equal("wav", loaded.FileType);

            RawData encrypted = RawData.EncryptRawData(audio);
            // Save writes to the exact path given, with no extension added.
            encrypted.Save(Path.Combine(folder, "secret"));
            // The bytes on disk must differ from the plain audio bytes, which shows the encrypted
            // copy was written.
            Assert.NotEqual(audio.GetBytes(), File.ReadAllBytes(Path.Combine(folder, "secret")));
            // The final true asks Load to decrypt, which gives back the original text.
            Assert.Equal("dictated words", RawData.Load(Path.Combine(folder, "secret"), "wav", true).ToString());
        }

        [Fact]
        public void DicomTags_NameHexAndMessageLookups()
        {
            Assert.Equal("0x00100010", DicomDictionary.GetHexValue(DicomTagName.PATIENTS_NAME));
            Assert.Equal("STUDY_INSTANCE_UID", IOD_MsgWrapper.GetStudyInstanceUIDTag().Name);

            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag(IOD_MsgWrapper.GetAccessionNumberTag().Name, "ACC7");
            study.SetTag("STUDY_DATE", "20240131");
            study.SetTag("MODALITIES_IN_STUDY", "CT");
            // The person name uses caret-separated components, family^given^middle, so the second
            // component is the given name.
            study.SetTag("PATIENTS_NAME", "Doe^John^Q");
            Assert.True(study.IsPNTag("PATIENTS_NAME"));
            Assert.Equal("John", study.GetTagWithPN("PATIENTS_NAME").GivenName);

            string title;
            // In each #A|B# group the first tag is used if it is set, otherwise the second. The
            // status tag is unset here, so the modality is used. The eight-digit study date is
            // reformatted with the pattern after its colon.
            Assert.Equal(Status.SUCCESS, TextReplaceUtil.ReplaceTags("#TAMAR_REPORT_STATUS|MODALITIES_IN_STUDY#,#IMAGE_DATE:yyyy-MM-dd|STUDY_DATE:yyyy-MM-dd#", study, out title));
            Assert.Equal("CT,2024-01-31", title);

            string path = Path.Combine(NewFolder(), "primary_study");
            Assert.True(IOD_MsgWrapper.Serialize(study, path, true));
            IOD_MsgWrapper copy = IOD_MsgWrapper.Deserialize(path, true);
            Assert.Equal("ACC7", copy.GetTag("ACCESSION_NUMBER"));
            // A tag that was never set reads back as an empty string, not null.
            Assert.Equal(string.Empty, copy.GetTag("PATIENT_ID"));
        }

        [Fact]
        public void ObjectFactory_CreatesTheConfiguredClass()
        {
            CFGLib.CFG_ICFG cfg = new CFGLib.CFG_CFGClass();
            // These are saved before InitCFG touches them, so the finally block can restore the
            // store for other tests.
            string settings = CFGLib.CFG_Store.SettingsFolder, user = cfg.get_Properties("CurrUser"), group = cfg.get_Properties("CurrGroup");
            ObjectFactory.InitCFG(NewFolder(), "mediprime", "host", "ann", "radiology");
            try
            {
                cfg.set_Value(@"imaginet\system\applications\mediprime\reports\objects\editor\class", typeof(ConfiguredRecorder).FullName);
                // A value at user level overrides the system one. Both a plain full name and an
                // assembly-qualified name are accepted as class values.
                cfg.set_Value(@"imaginet\users\ann\applications\mediprime\reports\objects\editor\class", typeof(ConfiguredEditor).AssemblyQualifiedName);
                cfg.set_Value(@"imaginet\system\applications\mediprime\reports\objects\audio\a_recorder\class", typeof(ConfiguredRecorder).FullName);
                cfg.set_Value(@"imaginet\groups\radiology\applications\mediprime\reports\objects\audio\b_editor\class", typeof(ConfiguredEditor).FullName);
                cfg.set_Value(@"imaginet\system\applications\mediprime\reports\objects\audio\c_missing\class", "No.Such.Class");

                Assert.IsType<ConfiguredEditor>(ObjectFactory.CreateUP(@"reports\objects\editor"));
                // For a different user the user-level key does not apply, so the system-level
                // class is created.
                Assert.IsType<ConfiguredRecorder>(ObjectFactory.CreateUP(@"reports\objects\editor", "mediprime", "bob", "radiology"));
                // A path with no class configured raises ObjectFactoryException.
                Assert.Throws<ObjectFactoryException>(() => ObjectFactory.CreateUP(@"reports\objects\templatecontainer"));

                int seen = 0;
                // Three entries are configured under audio, one at system level with a class that
                // does not exist. The test expects the callback to be called exactly twice.
                ObjectFactory.FindInterfaces(@"reports\objects\audio", "ann", "radiology", "mediprime", o => ++seen == 2 && o is ConfiguredRecorder);
                Assert.Equal(2, seen);

                byte[] layout = null;
                // The blob is written under the full key path and read back by parent path plus
                // value name. The byte 250 checks that values above 127 survive.
                Assert.True(CFGHelperImp.WriteBlobFromData(@"imaginet\users\ann\layout", new byte[] { 1, 2, 250 }));
                Assert.True(CFGHelperImp.ReadBlobDataToByteArray(@"imaginet\users\ann", "layout", ref layout));
                Assert.Equal(new byte[] { 1, 2, 250 }, layout);
            }
            finally
            {
                CFGLib.CFG_Store.SettingsFolder = settings;
                cfg.set_Properties("CurrUser", user);
                cfg.set_Properties("CurrGroup", group);
            }
        }
    }
}
