using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_hyperlinks
{
    /// <summary>
    /// The editor's Insert Hyperlink dialog, which nothing in the program creates, run as its constructor takes it.
    /// </summary>
    [Collection("CFG store")]
    public class HyperlinkTests
    {
        // The user selected text and inserts a link: the dialog opens on the empty address box, and a
        // double-clicked data field goes there wrapped in the configured hyperlink delimiters (default ~! !~).
        [Fact]
        public void DoubleClickedDataFieldGoesIntoTheAddressAsAHyperlinkTag()
        {
            SignIn(NewSettings("hyperlink"));
            try
            {
                global::REPINFRA.ComponentInfra.Instance.Initialize(new global::REPEDIT.EditorConfigurationBuilder()
                    .BuildEditorConfiguration(global::REPINFRA.ConfigurationUserRole.USER, "radiologist", "radiologists"), null, null, null);
                using (var dialog = new global::REPEDIT.InsertHyperlinkDialog(null, false))
                {
                    DialogResult result;
                    using (Answer<global::REPEDIT.InsertHyperlinkDialog>(d =>
                    {
                        ListBox fields = Find<ListBox>(d);
                        fields.SelectedItem = new global::REPEDIT.FieldData(global::REPCORE.TemplateManagerBase.ReportBodyIdentifier, global::REPCORE.TemplateManagerBase.ReportBodyIdentifier);
                        typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fields, new object[] { EventArgs.Empty });
                        d.AcceptButton.PerformClick();
                        return true;
                    }))
                        result = dialog.ShowDialog("Findings", string.Empty);

                    Assert.Equal(DialogResult.OK, result);
                    Assert.Equal("Findings", dialog.HyperlinkDisplayName);
                    Assert.Equal("~!__REPORT_BODY__!~", dialog.HyperlinkAddress);
                }
            }
            finally
            {
                global::REPINFRA.ComponentInfra.Instance.Initialize(null, null, null, null);
                CFGLib.CFG_Store.SettingsFolder = null;
            }
        }
    }
}
