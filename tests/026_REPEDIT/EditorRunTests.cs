using global::REPMAIN;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_run
{
    /// <summary>The configured editor application started and driven through REPMAIN's entries, as the viewer does.</summary>
    [Collection("CFG store")]
    public class EditorRunTests
    {
        // The viewer's start of the reporting module creates the configured typing editor, which
        // initialises; dictating the sample study's report loads it into the editor window.
        [Fact]
        public void DictateReportOpensTheStudysReportInTheEditor()
        {
            SignIn(NewSettings("editorrun"));
            StartModule();
            Assert.IsAssignableFrom<global::REPEDIT.EditorBase>(RepMain.Instance.EditorApplication);

            global::REPEDIT.EditorBase.DocumentLoadedArgs loaded = DictateSampleStudy();
            Assert.Equal(global::Infra.Status.SUCCESS, loaded.status);
            Assert.True(RepMain.Instance.EditorApplication.editorForm.Visible);
            CloseModule();
        }
    }
}
