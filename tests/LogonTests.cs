/*
 * Tests drive the main window's logon and location picker through a polling timer that fills in
 * each dialog as it opens, then check the location that the main window shows once the Run button
 * is enabled. A second test reads a decimal parameter from the sample database, then empties the
 * parameters table and expects null.
 */
using System.Windows.Forms;
using Amlib.Business;
using Amlib.Configuration;
using Xunit;

namespace AmlibVDXILLEmail.Tests
{
    public class LogonTests : TestBase
    {
        [Fact]
        public void SampleUserLogsOnAndPicksAnotherLocation()
        {
            FormMain formMain = new FormMain();
            Control.ControlCollection main = formMain.Controls["groupBoxEmailProcessing"].Controls;
            string pickerStart = null;
            // The timer ticks on the UI thread while ShowDialog runs its message loop, so it can
            // reach the modal dialogs that the main window opens.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The empty-name check makes each logon form be filled only once, because
                    // later ticks find "admin" already typed.
                    if (form.Name == "FormLogon" && form.Controls["textBoxUserName"].Text == "")
                    {
                        form.Controls["textBoxUserName"].Text = "admin";
                        form.Controls["textBoxPassword"].Text = "admin";
                        ((Button)form.Controls["buttonOK"]).PerformClick();
                        // Returning handles at most one dialog per tick and skips the Run-button
                        // check while a dialog is still being answered.
                        return;
                    }
                    // The null check handles only the first picker, and it records the preselected
                    // value before switching to BRAN.
                    if (form.Name == "FormPickLocation" && pickerStart == null)
                    {
                        ComboBox locations = (ComboBox)form.Controls["comboBoxLocation"];
                        pickerStart = (string)locations.SelectedValue;
                        locations.SelectedValue = "BRAN";
                        ((Button)form.Controls["buttonOK"]).PerformClick();
                        return;
                    }
                }
                // This is reached only when no dialog was handled, and an enabled Run button marks
                // logon and picking as finished; the timer stops first so that no later tick
                // touches the closed form.
                if (main["buttonRun"].Enabled)
                {
                    timer.Stop();
                    formMain.Close();
                }
            };
            timer.Start();
            // ShowDialog blocks until the timer closes the form, so the assertions below see the
            // final state.
            formMain.ShowDialog();

            Assert.Equal("MAIN", pickerStart);
            Assert.Equal("Branch Library", main["textBoxLocation"].Text);
            Assert.Equal("Branch Library", main["comboBoxLocations"].Text);
            Assert.Equal(2, ((ComboBox)main["comboBoxLocations"]).Items.Count);
        }

        [Fact]
        public void VersionParameterIsReadAndNullWhenMissing()
        {
            LibraryOptions libraryOptions = new LibraryOptions();
            libraryOptions.ConnectionString = config.GetConnectString("AMLIB", AmlibDatabase.Admin);
            Assert.Equal(5.3M, libraryOptions.GetDecimalParameter(LibraryOptions.OtherParameterType.SupervisorTool));
            Sql("DELETE FROM parameters");
            // With every row deleted, the same call returns null instead of the value 5.3 from the
            // sample data.
            Assert.Null(libraryOptions.GetDecimalParameter(LibraryOptions.OtherParameterType.SupervisorTool));
        }
    }
}
