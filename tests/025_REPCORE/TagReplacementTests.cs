/*
 * Checks custom-tag and study-tag replacement. A report of patient P5's study is marked as signed
 * by user 1001, and a tag dictionary is built from it with the security manager's user list. A
 * mocked inserter records the text each replacer inserts, which must arrive in call order: last
 * name, signature text, patient ID.
 */
using System.Collections.Generic;
using Infra;
using Moq;
using REPCORE;
using REPINFRA;
using REPSTOR;
using Xunit;

namespace Tests.REPCORE
{
    [Collection("CFG store")]
    public class TagReplacementTests
    {
        // The signer's tags of a report come from the user list of the security manager and replace
        // the template's codes; study codes come from the study.
        [Fact]
        public void SignerAndStudyCodesAreReplaced()
        {
            // Reloads the user store so the signer's details are available before the dictionary
            // is built.
            global::SECMCOMLib.SECM_UserStore.Reload();
            IOD_MsgWrapper study = new IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", "1.2.5");
            study.SetTag("PATIENT_ID", "P5");
            Report report = new Procedure(study, new ReportStorageConfiguration()).CreateReport();
            report.SetTag("TAMAR_REPORT_SIGNED_BY", "1001");
            CustomTagDictionary tags = new CustomTagsHelper(new SECMBManager(false), null, new global::UPLib.UP_Manager(), null).BuildCustomTagDictionary(report);

            List<string> inserted = new List<string>();
            Mock<ITagReplaceInserter> inserter = new Mock<ITagReplaceInserter>();
            // Each inserted string is appended, so the list order follows the order of the replace
            // calls.
            inserter.Setup(i => i.InsertText(It.IsAny<string>())).Callback<string>(inserted.Add);
            CustomTagReplacer custom = new CustomTagReplacer(tags, string.Empty);
            Assert.True(custom.replace(string.Empty, "FINAL_LASTNAME", inserter.Object));
            Assert.True(custom.replace(string.Empty, "FINAL_SIGNATURE_TEXT", inserter.Object));
            Assert.True(new DicomTagReplacer(study).replace(string.Empty, "PATIENT_ID", inserter.Object));
            Assert.Equal(new[] { "Doe", "Jane A. Doe, MD", "P5" }, inserted);
        }
    }
}
