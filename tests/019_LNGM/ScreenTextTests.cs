/*
 * Starts the Patient Manager against a copied settings folder as user rad1 and reads its window
 * title and Load button. The last open main form is taken as the one this start created. Cleanup
 * closes the session, disposes the form, clears the store folder and deletes the copy's parent
 * directory, even if an assertion fails.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests.LNGM
{
    [Collection("CFG store")]
    public class ScreenTextTests
    {
        // The Patient Manager's title (general table) and its Load button (main table) read as
        // words from the program's start, not as missing-key markers.
        [Fact]
        public void PatientManager_TitleAndToolbarReadAsWords()
        {
            string settings = SettingsCopy.NewSettings("pmui");
            global::PMUI.PMUI_Manager manager = ProgramStart.Start(settings, ProgramStart.Sample, "rad1");
            Form form = Application.OpenForms.OfType<global::COMMON.Common_BaseMainForm>().Last();
            try
            {
                Assert.Equal("Patient Manager", form.Text);
                global::PMUI.pmui_ItemPanel panel = SettingsCopy.Find<global::PMUI.pmui_ItemPanel>(form);
                // The Load button is found by its element name "pmui.load" in the item panel's
                // element container.
                var load = (global::DevComponents.DotNetBar.BaseItem)panel.ElementsContainer.GetUiElementExistOnThisElementContainer("pmui.load");
                Assert.Equal("Load", load.Text);
            }
            finally
            {
                manager.CloseSession();
                form.Dispose();
                global::CFGLib.CFG_Store.SettingsFolder = null;
                // The whole parent directory of the returned settings path is removed, not just
                // the settings folder.
                Directory.Delete(Path.GetDirectoryName(settings), true);
            }
        }
    }
}
