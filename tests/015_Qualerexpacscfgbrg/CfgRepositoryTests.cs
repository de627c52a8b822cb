/*
 * Defines the "CFG store" collection and a base class that gives each test a fresh folder whose
 * system.xml holds two app values. Every test class that sets the static settings folder joins the
 * collection, so they run one at a time. The repository tests read through a list of levels, most
 * specific first, and write values that land in per-user XML files. Blobs, the CFG tree interface
 * and the value iterator are checked as well.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CFGLib;
using Qualerex.pacs.cfgbrg;
using Xunit;

namespace Tests.Qualerexpacscfgbrg
{
    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other test, not only
    /// alongside its own members.
    /// </summary>
    [CollectionDefinition("CFG store", DisableParallelization = true)]
    public class CfgStoreCollection
    {
    }

    /// <summary>Points the configuration store at a fresh settings folder for each test.</summary>
    public abstract class CfgStoreTest : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the GUID gives each test its own folder.
        /// </summary>
        protected readonly string Settings = Path.Combine(Path.GetTempPath(), "cfgtest-" + Guid.NewGuid().ToString("N"));

        protected CfgStoreTest()
        {
            Directory.CreateDirectory(Path.Combine(Settings, "cfg"));
            File.WriteAllText(Path.Combine(Settings, "cfg", "system.xml"),
                "<cfg><value path=\"app\\x\">system</value><value path=\"app\\only_system\">s</value></cfg>");
            CFG_Store.SettingsFolder = Settings;
        }

        public void Dispose()
        {
            CFG_Store.SettingsFolder = null;
            Directory.Delete(Settings, true);
        }
    }

    [Collection("CFG store")]
    public class CfgRepositoryTests : CfgStoreTest
    {
        /// <summary>
        /// The levels are searched in this order: user ann, group rad, then system.
        /// </summary>
        static readonly string[] Levels = { @"imaginet\users\ann", @"imaginet\groups\rad", @"imaginet\system" };

        [Fact]
        public void ValueIsFoundAtTheFirstLevelHoldingIt_AndKeptInSettings()
        {
            CFG_REP rep = CFG_REP.GetCfgRepository();
            // app\x already holds "system" at system level. Once a group value exists, the group
            // is the first level holding it, so its full path and "group" are returned.
            Assert.True(rep.SetValue(@"imaginet\groups\rad\app\x", "group"));
            string path = null, value = null;
            rep.GetValue(@"app\x", Levels).GetPV(ref path, ref value);
            Assert.Equal(@"imaginet\groups\rad\app\x", path);
            Assert.Equal("group", value);

            // An integer written at user level survives Reload, which rereads the files, and is
            // kept in a users file whose name contains "ann".
            Assert.True(rep.SetIntegerValue(@"imaginet\users\ann\app\x", 7));
            CFG_Store.Reload();
            Assert.Equal(7, rep.GetIntegerValue(@"imaginet\users\ann\app\x", -1));
            Assert.Contains("ann", Directory.GetFiles(Path.Combine(Settings, "cfg", "users"))[0]);

            // A key that no level holds gives a null result, while the single-path form returns
            // the given default.
            Assert.True(rep.GetValue(@"app\missing", Levels).IsNull());
            Assert.Equal("dflt", rep.GetValue(@"imaginet\system\app\missing", "dflt"));
        }

        [Fact]
        public void MergedSubTreeTakesEachValueFromTheMostSpecificLevel()
        {
            CFG_REP rep = CFG_REP.GetCfgRepository();
            rep.SetValue(@"imaginet\users\ann\app\x", "user");
            // Merged, the tree takes x from the user level and only_system from the system level.
            // Unmerged, it is the subtree of the first level holding app, here the user's, so
            // only_system reads as "".
            CFG_SubTree_Wrapper merged = rep.GetSubTree("app", Levels, true);
            Assert.Equal("user", merged.GetValue("x"));
            Assert.Equal("s", merged.GetValue("only_system"));
            Assert.Equal("user", rep.GetSubTree("app", Levels, false).GetValue("x"));
            Assert.Equal("", rep.GetSubTree("app", Levels, false).GetValue("only_system"));
            // A path with nothing under it gives a subtree whose IsNULL is true.
            Assert.True(rep.GetSubTree(@"imaginet\nothing").IsNULL());
        }

        [Fact]
        public void BlobIsReadBackWithEachEncoding()
        {
            CFG_REP rep = CFG_REP.GetCfgRepository();
            byte[] bytes = null;
            // The string is stored so that its bytes read back as UTF-8 text.
            Assert.True(rep.WriteBlobFromString(@"imaginet\system\blob\text", "plain text", false));
            Assert.True(rep.ReadBlobToByteArray(@"imaginet\system\blob\text", ref bytes));
            Assert.Equal("plain text", System.Text.Encoding.UTF8.GetString(bytes));

            var list = new List<string> { "a", "b" };
            // The same list is written both without and with gzip and reloaded from the files each
            // time. ReadBlobToObject takes no compression flag, yet it returns an equal list
            // either way.
            foreach (bool gzip in new[] { false, true })
            {
                Assert.True(rep.WriteBlobFromObject(@"imaginet\system\blob\obj", list, gzip));
                CFG_Store.Reload();
                object back = null;
                Assert.True(rep.ReadBlobToObject(@"imaginet\system\blob\obj", ref back));
                Assert.Equal(list, (List<string>)back);
            }
            // Reading a blob path that was never written returns false.
            Assert.False(rep.ReadBlobToByteArray(@"imaginet\system\blob\none", ref bytes));
        }

        [Fact]
        public void ValueWrittenThroughTheCfgTreeIsReadBackFromSettings()
        {
            CFG_ICFG cfg = new CFG_CFGClass();
            // The CurrUser property replaces <CurrUser> in the path, so the tree lands under
            // users\bob and is written to bob.xml.
            cfg.set_Properties("CurrUser", "bob");
            CFG_SubTree tree = new CFG_SubTree();
            tree.InitEmptyTree();
            // The empty tree's root is renamed to "layout", so adding it under app gives
            // app\layout\width.
            tree.RenameKey("", "layout");
            tree.set_IntValue("width", 640);
            cfg.AddOrReplaceSubTree(@"imaginet\users\<CurrUser>\app", tree);

            Assert.Contains("width", File.ReadAllText(Path.Combine(Settings, "cfg", "users", "bob.xml")));
            CFG_Store.Reload();
            // After Reload, the CFG class and the repository read the same value from the same
            // store.
            Assert.Equal(640, new CFG_CFGClass().get_DefaultIntValue(@"imaginet\users\bob\app\layout\width", 0));
            Assert.Equal(640, CFG_REP.GetCfgRepository().GetIntegerValue(@"imaginet\users\bob\app\layout\width", 0));
        }

        [Fact]
        public void IteratorWalksNumberedValuesInOrder()
        {
            // "word1" and "word2" match the prefix and are walked in number order; "other" is
            // skipped.
            CFG_SubTree_Wrapper words = new CFG_SubTree_Wrapper("words");
            words.SetValue("word1", "alpha");
            words.SetValue("other", "x");
            words.SetValue("word2", "beta");
            var iter = new CFG_Iterator_wrapper();
            iter.InitValueIterator(words, "word");
            var seen = new List<string>();
            // NextVal advances until IsValid turns false.
            for (; iter.IsValid(); iter.NextVal())
                seen.Add(iter.GetValueStr());
            Assert.Equal(new[] { "alpha", "beta" }, seen);
        }
    }
}
