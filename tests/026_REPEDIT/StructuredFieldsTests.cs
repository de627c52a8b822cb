using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Tests.SettingsCopy;

namespace Tests.REPEDIT_structuredfields
{
    /// <summary>
    /// The editor's structured fields, which nothing in the program creates, run as the viewer's module runs
    /// its handlers: StructuredFieldsUIManager with its StructuredFieldsWizardDialog.
    /// </summary>
    [Collection("CFG store")]
    public class StructuredFieldsTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        // After the viewer's Report command the manager, a handler on the module's bar, is shown with the report (its
        // insert tool enabled); the user inserts a structured field at the end of the report: the wizard asks for the
        // field's name, and on OK the field is in the report's document, holding its name in brackets.
        [Fact]
        public void InsertingAStructuredFieldPutsItInTheReport()
        {
            try
            {
                global::REPEDIT.EditorBase app = ReportThroughViewer("fields");
                var templates = (global::REPEDIT.TemplateManager)typeof(global::REPEDIT.EditorBase).GetField("m_TemplateManager", Private).GetValue(app);
                var manager = new global::REPEDIT.StructuredFieldsUIManager((global::REPEDIT.ReportingForm)app.editorForm, templates, false) { BarModel = app.BarModel, Producer = app };
                manager.InitHandler();
                manager.OnShown();
                Assert.True(app.BarModel.GetEnabled("reporting.run.insert.structured.field.tool"));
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
                CloseViewer();
            }
        }
    }
}
