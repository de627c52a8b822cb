using System;
using System.IO;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_regeneration
{
    /// <summary>The non-reporting mediator (REPINFRA.INonReportingMediator), created as the viewer creates it, over a copy of the settings.</summary>
    [Collection("CFG store")]
    public class RegenerationTests
    {
        const string PrimaryUID = "1.2.826.0.1.3680043.8.498.1001";

        // Signed in over the sample settings, with the sample patient's primary study in the session;
        // the mediator is internal: the viewer reaches it through the interface only.
        static global::REPINFRA.INonReportingMediator StartSession()
        {
            string settings = Path.Combine(Path.GetTempPath(), "nonreporting-" + Guid.NewGuid().ToString("N"));
            CopyTree(Path.Combine(Root(), "settings"), settings);
            global::Infra.ObjectFactory.InitCFG(settings, "mediprime", "host", "radiologist", "radiologists");
            global::Infra.TempFileManager.Instance.Init(Path.Combine(settings, "temp"));
            SECMCOMLib.SECM_UserStore.Reload();
            Assert.True(SECMCOMLib.SECM_UserStore.SignIn("radiologist", "rad1"));

            global::Infra.IOD_MsgWrapper study = new global::Infra.IOD_MsgWrapper();
            study.SetTag("STUDY_INSTANCE_UID", PrimaryUID);
            study.SetTag("PATIENT_ID", "P0001");
            study.SetTag("ACCESSION_NUMBER", "ACC1001");
            WLLib.WL_ContextManager.Session.SetPrimaryStudy(PrimaryUID, study.GetCore());

            Type type = typeof(global::REPEDIT.EditorBase).Assembly.GetType("REPEDIT.NonReportingMediator", true);
            global::REPINFRA.INonReportingMediator mediator = (global::REPINFRA.INonReportingMediator)Activator.CreateInstance(type, true);
            global::REPSTOR.ReportStorage storage = new global::REPSTOR.ReportStorage();
            storage.Init(new global::REPSTOR.ReportStorageConfiguration());
            Assert.True(mediator.NewSession(storage));
            return mediator;
        }

        // Linking studies from outside a reporting session goes to the accessions manager, which
        // links only for RIS-driven reporting or where external linking is allowed; the sample
        // settings allow neither, so the request is refused with that reason.
        [Fact]
        public void LinkStudiesWithoutReportingSessionIsAnsweredByTheAccessionsManager()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            try
            {
                string result;
                Assert.False(mediator.LinkStudies("ACC1002", "P0001", "", "W1", out result));
                Assert.Equal(global::LNGM.LanguageSupport.Instance.GetMsgString(global::LNGM.GuiMessages.IDS_REP_NOT_RIS_WITH_PACS_REPORTING), result);
                Assert.False(string.IsNullOrEmpty(result));
                mediator.EndSession();
            }
            finally
            {
                mediator.Close();
                global::REPINFRA.ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }

        // The session's primary study is never unlinked: the request stops before the accessions manager.
        [Fact]
        public void UnlinkingThePrimaryStudyIsRefused()
        {
            global::REPINFRA.INonReportingMediator mediator = StartSession();
            try
            {
                string result;
                Assert.False(mediator.UnlinkStudies("ACC1002\\ACC1001", "P0001", "", "W1", out result));
                Assert.Equal(global::LNGM.LanguageSupport.Instance.GetMsgString("IDS_REP_UNLINK_PRIMARY_STUDY"), result);
            }
            finally
            {
                mediator.Close();
                global::REPINFRA.ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
