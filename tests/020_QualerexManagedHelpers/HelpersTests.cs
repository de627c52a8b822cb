/*
 * Checks small helpers: JSON serialisation of a dictionary, the URL check for an SSO session,
 * zipping a folder and unpacking it, and finding files by pattern and counting them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Qualerex.Managed.Helpers;
using Xunit;

namespace Tests.QualerexManagedHelpers
{
    public class HelpersTests
    {
        [Fact]
        public void Json_RoundTripsADictionary()
        {
            string json = JsonParserHelper.SerializeJson(new Dictionary<string, string> { { "a", "1" } });
            // The JSON is compact, with no spaces between tokens.
            Assert.Equal("{\"a\":\"1\"}", json);
            Assert.Equal("1", JsonParserHelper.DeserializeJson<Dictionary<string, string>>(json)["a"]);
        }

        [Fact]
        public void UseSem_NeedsASsoSessionAndNoUseSemZero()
        {
            // UseSem is true with session_id_sso present and false once use_sem=0 is added. A
            // string that is not a URL gives false rather than an exception.
            Assert.True(UrlParserHelper.UseSem("http://localhost/v?session_id_sso=S1"));
            Assert.False(UrlParserHelper.UseSem("http://localhost/v?session_id_sso=S1&use_sem=0"));
            Assert.False(UrlParserHelper.UseSem("not a url"));
        }

        [Fact]
        public void Zip_CompressesAFolderBesideItAndUnpacksIt()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h1-zip-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "a.txt"), "hello");
            string output = null;
            // The archive is written next to the folder as dir + ".zip", and its location comes
            // back as a file URI string.
            Assert.True(ZipHelper.Compress(dir, ref output));
            Assert.Equal(new Uri(dir + ".zip").ToString(), output);
            // Unpacking into dir + "-out" restores a.txt with its text.
            Assert.True(ZipHelper.UnCompress(dir + ".zip", dir + "-out", ref output));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(dir + "-out", "a.txt")));
        }

        [Fact]
        public void FileSystem_FindsTheNewestFileOfAPattern()
        {
            string dir = Path.Combine(Path.GetTempPath(), "h1-fs-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "old.log"), "");
            // old.log's creation time is moved back a day, so new.log is the newest *.log. x.txt
            // does not match the pattern but still counts among the 3 files.
            File.SetCreationTime(Path.Combine(dir, "old.log"), DateTime.Now.AddDays(-1));
            File.WriteAllText(Path.Combine(dir, "new.log"), "");
            File.WriteAllText(Path.Combine(dir, "x.txt"), "");
            Assert.Equal("new.log", FileSystemHelper.GetNewestFileByPattern(dir, "*.log"));
            Assert.Equal(3, FileSystemHelper.GetDirecoryFilesNum(dir, false));
        }
    }
}
