/*
 * Runs the program's real entry point in-process and drives Form1 through its buttons. Run hooks
 * Application.Idle so that queued steps run one at a time against the visible Form1, and it closes
 * the form after the last step. Find searches the control tree so steps can locate buttons and
 * dialog fields by their text. The tests check the start state, loading through Step 1, and export
 * on Save and Cancel, reading the written workbook back with NPOI.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace ExcelHelperSample.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Starts the program and runs each step when its message loop is idle; a step returns false
        /// while what it waits for is not there yet. Form1 is closed after the last step.
        /// </summary>
        private static void Run(params Func<Form1, bool>[] steps)
        {
            // Index of the step still waiting to run; it advances only when that step returns
            // true, so a step that returns false is retried on the next Idle event.
            var next = 0;
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                var form = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                // Idle can fire before Form1 exists or is shown; those calls return without
                // running a step.
                if (form == null || !form.Visible || !steps[next](form))
                    return;
                if (++next == steps.Length)
                {
                    // Removing the handler first keeps a later Idle event from calling steps[next]
                    // with next equal to steps.Length, which would throw.
                    Application.Idle -= idle;
                    form.Close();
                }
            };
            Application.Idle += idle;
            try
            {
                // Application.Idle is per thread, so the handler fires only for a message loop
                // that the entry point runs on this test thread.
                typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            }
            finally
            {
                // Also removes the handler when the entry point throws or returns before the last
                // step, so it cannot fire in a later test on this thread.
                Application.Idle -= idle;
            }
        }

        private static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Depth-first: a control that matches neither type nor text still has its children
                // searched, and the first match in Controls order wins.
                var found = control is T match && control.Text == text ? match : Find<T>(control, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static bool Click(Form1 form, string text)
        {
            // Returns true so Click can serve directly as a step. If no button has the text, Find
            // gives null and this line throws.
            Find<Button>(form, text).PerformClick();
            return true;
        }

        [Fact]
        public void StartShowsForm1WithStep2Disabled()
        {
            bool? exportEnabled = null;
            Run(form => { exportEnabled = Find<Button>(form, "Step 2 - Export to Excel").Enabled; return true; });
            Assert.False(exportEnabled);
        }

        [Fact]
        public void Step1LoadsTheFirst100CustomersAndEnablesStep2()
        {
            var count = 0;
            var exportEnabled = false;
            // Step 1 is clicked twice, so the count of 100 also checks that a second load does not
            // add to the first.
            Run(form => Click(form, "Step 1 - Load Business Object"),
                form => Click(form, "Step 1 - Load Business Object"),
                form =>
                {
                    count = form.PrimaryBusinessObject.Count;
                    exportEnabled = Find<Button>(form, "Step 2 - Export to Excel").Enabled;
                    return true;
                });
            Assert.Equal(100, count);
            Assert.True(exportEnabled);
        }

        [Theory]
        [InlineData("Save")]
        [InlineData("Cancel")]
        public void Step2ExportsTheLoadedCustomersOrWritesNothingOnCancel(string dialogButton)
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var exported = false;
            var loaded = 0;
            Run(form => Click(form, "Step 1 - Load Business Object"),
                form =>
                {
                    // If the click were performed inside this step, the step would not return
                    // until the window the click opens had closed. Posting the click with
                    // BeginInvoke avoids that. exported becomes true only when the click has
                    // returned.
                    form.BeginInvoke((Action)(() => exported = Click(form, "Step 2 - Export to Excel")));
                    return true;
                },
                form =>
                {
                    // The dialog is any other visible open form. Until it appears, the step
                    // returns false and is retried.
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form && open.Visible);
                    if (dialog == null)
                        return false;
                    Find<ComboBox>(dialog, "").Text = path;
                    Find<Button>(dialog, dialogButton).PerformClick();
                    return true;
                },
                form =>
                {
                    loaded = form.PrimaryBusinessObject.Count;
                    // Keeps Form1 open until the posted export click has finished.
                    return exported;
                });
            Assert.Equal(100, loaded);
            if (dialogButton == "Cancel")
            {
                Assert.False(File.Exists(path));
                return;
            }
            using (var stream = File.OpenRead(path))
            {
                var sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("customerid", sheet.GetRow(0).GetCell(0).StringCellValue);
                // LastRowNum is zero-based, so 100 means a header row 0 and data rows 1 to 100.
                Assert.Equal(100, sheet.LastRowNum);
                Assert.Equal(100, sheet.GetRow(100).GetCell(0).NumericCellValue);
                Assert.Equal("Smith 1", sheet.GetRow(1).GetCell(2).StringCellValue);
            }
            // Runs only if every assertion passed; a failing test leaves the file in the temp
            // folder.
            File.Delete(path);
        }
    }
}
