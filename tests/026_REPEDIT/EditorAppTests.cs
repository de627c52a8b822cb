using System;
using System.Threading;
using System.Windows.Forms;
using global::REPEDIT;
using WLLib;
using Xunit;

namespace Tests.REPEDIT_editorA
{
    [Collection("CFG store")]
    public class EditorAppTests
    {
        // Batch sign in the editor application: the worklist selection is taken and the result
        // comes back through the completion callback; an empty selection is refused at once.
        [Fact]
        public void BatchSignReportsSelectionThroughCallback()
        {
            SynchronizationContext.SetSynchronizationContext(null);
            BatchSignHelper.CompletionArgs result = null;
            WL_SessionContext selection = new WL_SessionContext();
            BatchSignHelper helper = new BatchSignHelper(selection, null, null, (s, e) => result = (BatchSignHelper.CompletionArgs)e);

            Assert.False(helper.Sign());
            Assert.Null(result);

            selection.SetPrimaryStudy("1.2.840.1", new IntPtr(1));
            Assert.True(helper.Sign());
            Assert.NotNull(result);
            Assert.True(result.success);
            Assert.Equal(1, result.studyCount);
        }

        // Sign confirmation accepts only the signed-in user's own password.
        [Fact]
        public void ConfirmSignChecksTheUsersPassword()
        {
            CFGLib.CFG_Store.SettingsFolder = null; // the shipped users
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));
            using (ConfirmSignDialog dialog = new ConfirmSignDialog(null))
            {
                dialog.Password = "rad1";
                Assert.True(dialog.VerifyPassword());
                dialog.Password = "wrong";
                Assert.False(dialog.VerifyPassword());
            }
            Assert.Equal("radiologist", SECMCOMLib.SECM_UserStore.Current.Login); // a mistyped password signs nobody out
        }

        // The recovery question leaves the user's answer in RecoveryMode for the recovery helper.
        [Fact]
        public void RecoveryDialogKeepsTheAnswer()
        {
            using (RecoveryDialog dialog = new RecoveryDialog(null))
            {
                dialog.Shown += (s, e) => ((Button)dialog.Controls["btnNew"]).PerformClick();
                dialog.RecoverFromRecoveryFileOrNew();
                Assert.Equal(enRecoveryMode.New, dialog.RecoveryMode);
            }
        }

        // Multiple accessions are off where the settings don't allow them: a session then links nothing,
        // even for a study that carries a workitem, and signing adds no procedures.
        [Fact]
        public void MultipleAccessionsStayOffUnlessAllowed()
        {
            Tests.SettingsCopy.SignIn(Tests.SettingsCopy.NewSettings("accessions"));
            try
            {
                new CFGLib.CFG_CFGClass().set_Value(@"imaginet\system\applications\mediprime\reports\editor\multiple_accessions\allow", "0");
                MultipleAccessionsManager manager = new MultipleAccessionsManager();
                manager.Init(null);
                global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
                study.SetTag("TAMAR_WORKITEM_ID", "W.1");
                manager.NewSession(study, global::REPINFRA.EditorMode.CreateNewReport);
                Assert.False(manager.IsLinkedStudy());
                Assert.Equal(global::Infra.Status.SUCCESS, manager.PrepareForSign(null));
            }
            finally
            {
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
