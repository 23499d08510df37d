/*
 * Opens evtalio's main window and checks that its tabs appear in order. It also checks that each
 * child control, including output and input tabs added afterwards, points back to this window
 * through MainFormReference. Private fields and handlers are reached by name through Ui.Field and
 * Ui.Call, so the names here must match the form's designer names.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using evtalio;
using Xunit;

namespace SuiteTests
{
    [Collection("Console")]
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowStartsWithItsTabsJoined()
        {
            var form = Ui.StartMainForm();
            try
            {
                var pages = Ui.Field<TabControl>(form, "tabControl1").TabPages.Cast<TabPage>().Select(p => p.Text);
                Assert.Equal(new[] { "Input", "Template", "Template (Beta)", "Simulation", "Output" }, pages);
                Assert.Same(form, Ui.Field<RunControl>(form, "runControl1").MainFormReference);
                Assert.Same(form, Ui.Field<TemplateControl>(form, "templateControl1").MainFormReference);
                Assert.Same(form, Ui.Field<TreeTemplate>(form, "treetemplate1").MainFormReference);
                // OptionsForm is read through its type, so this reference is static and shared by
                // every main window opened in the process.
                Assert.Same(form, OptionsForm.MainFormReference);

                var outputs = Ui.Field<TabControl>(form, "OutputTabs");
                Assert.Equal(1, outputs.TabCount);
                // Calls the handler behind the menu item that adds an output tab.
                Ui.Call(form, "addNewOutputTabToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(2, outputs.TabCount);
                Assert.Same(form, form.getCurrentOutputControl().MainFormReference);

                var inputs = Ui.Field<TabControl>(form, "InputTabs");
                int before = inputs.TabCount;
                // AddInputTab returns the new InputControl. Its editor must already be wired to
                // the form when the call returns.
                var input = (InputControl)Ui.Call(form, "AddInputTab");
                Assert.Equal(before + 1, inputs.TabCount);
                Assert.Same(form, input.editorcontrol.MainFormReference);
            }
            finally { form.Close(); }
        }
    }
}
