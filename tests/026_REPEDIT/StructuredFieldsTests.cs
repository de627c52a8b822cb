using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_structuredfields
{
    /// <summary>
    /// The editor's structured fields, which nothing in the program creates, run as their constructors
    /// take them: StructuredFieldsUIManager with its StructuredFieldsWizardDialog.
    /// </summary>
    [Collection("CFG store")]
    public class StructuredFieldsTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // The user inserts a structured field at the end of the open report: the wizard asks for the
        // field's name, and on OK the field is in the report's document, holding its name in brackets.
        [Fact]
        public void InsertingAStructuredFieldPutsItInTheReport()
        {
            SignIn(NewSettings("fields"));
            global::UILib.UI_UI.MessageBoxHandler = (title, message, flags) => 1;
            try
            {
                global::REPEDIT.EditorBase app = StartModule();
                DictateSampleStudy();
                var templates = (global::REPEDIT.TemplateManager)typeof(global::REPEDIT.EditorBase).GetField("m_TemplateManager", Private).GetValue(app);
                var manager = new global::REPEDIT.StructuredFieldsUIManager((global::REPEDIT.ReportingForm)app.editorForm, templates, false);
                global::REPINFRA.IDocument document = templates.ActiveEditor.ActiveDocument;
                document.SelectEnd();
                string before = document.Text;

                var command = new global::REPINFRA.BaseEventArgs("reporting.run.insert.structured.field.tool");
                using (Answer<global::REPEDIT.StructuredFieldsWizardDialog>(d =>
                {
                    d.FieldName = "Laterality";
                    ((Button)typeof(global::REPEDIT.StructuredFieldsWizardDialog).GetField("btnOk", Private).GetValue(d)).PerformClick();
                    return true;
                }))
                    manager.HandleCommand(this, command);

                Assert.True(command.handled);
                Assert.Equal(before + "[Laterality]", document.Text);
                global::REPINFRA.IStructuredField field = Assert.Single(document.StructuredFieldManager.GetStructuredFieldCollection());
                Assert.Equal("Laterality", field.Name);
                Assert.Equal("[Laterality]", field.Text);
            }
            finally
            {
                CloseModule();
            }
        }
    }
}
