/*
 * Logs a user on to Amlib, checks the supervisor version and then fetches and processes emails for
 * a chosen location through one VDXEmailToILL instance. When the form is shown, DoLogon loads the
 * config, runs the logon and location-pick dialogs, creates the VDXEmailToILL and binds its valid
 * locations to the combo box. A successful logon loads the cache; a failed one closes the form.
 * Run starts Process on a worker thread, which updates controls only through SetTextBox,
 * EnableItem and SetLoadingCircle. Closing the form saves the cache whenever the VDXEmailToILL
 * field was set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Amlib.Business;
using Amlib.Configuration;
using Amlib.Forms;
using Amlib.Utilities;
using Amlib.VDXILLEmail;

namespace AmlibVDXILLEmail
{
    public partial class FormMain : ThreadFormBase
    {
        /// <summary>
        /// The leading backslash lets the name be appended straight to Application.StartupPath, so
        /// the log sits in the application folder.
        /// </summary>
        private const string ERRORLOGNAME = @"\AmlibVDXILLEmail.log";
        private const string HELPFILENAME = @"\AmlibVDXILLEmail.chm";
        /// <summary>
        /// Compared against the supervisor tool parameter: a stored 5.2 fails the check, while 5.3
        /// or higher passes.
        /// </summary>
        private static readonly decimal MIN_AMLIB_VERSION = 5.3M;
        /// <summary>
        /// Stays null until DoLogon gets past the location dialog; FormClosed tests this before
        /// saving the cache.
        /// </summary>
        private VDXEmailToILL vdxEmailtoILL = null;
        private Config config;
        private string userName;
        private string prefix;
        private string locationCode;
        private string errorPath;

        /// <summary>
        /// Intialises application
        /// </summary>
        public FormMain()
        {
            // errorPath is set here once and is used as the log file by the logon dialog, DoLogon
            // and Process.
            InitializeComponent();

            // Setup application environment info
            errorPath = Application.StartupPath + ERRORLOGNAME;
        }

        /// <summary>
        /// Show the logon form and collect logon details.
        /// </summary>
        /// <returns>True if logon successful else false</returns>
        private bool DoLogon()
        {
            // Set true only after the email settings load; every other path, including exceptions,
            // returns false and FormMain_Shown then closes the form.
            bool success = false;

            try
            {
                // Create the new config object
                config = new Config();

                // When Load returns false, the config path is shown and no dialogs open.
                if (config.Load())
                {
                    FormLogon formLogon = new FormLogon(config, HELPFILENAME, "logon.htm");
                    formLogon.LogFile = errorPath;

                    // Cancelling logon leaves success false, so the form closes without a message.
                    if (formLogon.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        prefix = formLogon.Prefix;
                        userName = formLogon.UserName;
                        string defaultLocation = formLogon.DefaultLocation;
                        // The Admin connection string drives the location dialog and the version
                        // lookup; the Office string is passed only to the location dialog.
                        string connectionString = config.GetConnectString(prefix, AmlibDatabase.Admin);
                        string hubConnectionString = config.GetConnectString(prefix, AmlibDatabase.Office);

                        FormPickLocation formPickLocation = new FormPickLocation(connectionString, hubConnectionString, defaultLocation,
                                                                                 HELPFILENAME, "locationSelect.htm");
                        // The dialog result is ignored, so LocationCode and LocationDescription
                        // are read however the dialog closed.
                        formPickLocation.ShowDialog(); // show dialogue with default location
                        locationCode = formPickLocation.LocationCode;
                        textBoxLocation.Text = formPickLocation.LocationDescription;

                        // Check Version - minimum version required
                        LibraryOptions myLibraryOptions = new LibraryOptions();
                        myLibraryOptions.ConnectionString = connectionString;
                        decimal? supervisorVersion = myLibraryOptions.GetDecimalParameter(LibraryOptions.OtherParameterType.SupervisorTool);

                        // Created before the version check, so the field is set even when the
                        // check below fails.
                        vdxEmailtoILL = new VDXEmailToILL(config, prefix, userName, errorPath);

                        // A missing parameter (null) fails the check and shows the version message.
                        if (supervisorVersion >= MIN_AMLIB_VERSION)
                        {
                            // LoadEmailSettings gets the logon location; on success the combo box
                            // lists ValidLocations with Key as the location code and Value as the
                            // text shown.
                            if (vdxEmailtoILL.LoadEmailSettings(locationCode))
                            {
                                buttonRun.Enabled = true;
                                comboBoxLocations.DataSource = new BindingSource(vdxEmailtoILL.ValidLocations, null);
                                comboBoxLocations.ValueMember = "Key";
                                comboBoxLocations.DisplayMember = "Value";
                                // Preselects the logon location in the list.
                                SelectLocation(locationCode);
                            }
                            else
                            {
                                StringBuilder errorString = new StringBuilder();
                                errorString.AppendLine("There are no locations with valid settings.");
                                errorString.AppendLine("These must be configured in Amlib -> Supervisor -> Installation.");
                                errorString.AppendLine("Please refer to the online help for more information.");
                                Exception ex = new Exception(errorString.ToString());
                                buttonRun.Enabled = false;
                                // Caught just below, where it is logged and its text shown; Run
                                // stays disabled and success stays false.
                                throw ex; 
                            }
                            success = true;
                        }
                        else
                        {
                            string message = "You must be running Amlib version " + MIN_AMLIB_VERSION.ToString() + " or above to use this application.";
                            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    string message = "Configuration file not found - " + config.ConfigPath;
                    MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(errorPath, ex);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return success;
        }

        /// <summary>
        /// Process the emails.
        /// </summary>
        private void Process()
        {
            // Run, Exit and the location list are disabled for the whole run, so the location
            // cannot change mid-run. The finally block enables them again on every outcome.
            SetLoadingCircle(loadingCircle, true);
            SetTextBox(textBoxEmailsToProcess, "0");
            SetTextBox(textBoxEmailsProcessed, "0");
            EnableItem(buttonRun, false);
            EnableItem(buttonExit, false);
            EnableItem(comboBoxLocations, false);

            try
            {
                // The location is read from the combo box for each run, so later runs can use a
                // different location without logging on again.
                string processingLocation = GetProcessingLocation();
                // Clear is called on the shared instance before each connection, because the same
                // object serves every run.
                vdxEmailtoILL.Clear();

                // A false result is reported as "No emails to process" rather than as an error.
                if (vdxEmailtoILL.ConnectToPOPServer(processingLocation))
                {
                    SetTextBox(textBoxEmailsToProcess, vdxEmailtoILL.EmailsToProcess.ToString());
                    vdxEmailtoILL.ProcessEmails(processingLocation);

                    // An empty Error means success. Both branches show the processed count, so a
                    // partial run still shows how far it got.
                    if (vdxEmailtoILL.Error.Length.Equals(0))
                    {
                        SetTextBox(textBoxEmailsProcessed, vdxEmailtoILL.EmailsProcessed.ToString());
                        MessageBox.Show("All emails processed.", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        SetTextBox(textBoxEmailsProcessed, vdxEmailtoILL.EmailsProcessed.ToString());
                        // The accumulated error text is logged first and then shown.
                        Logger.WriteErrorLog(errorPath, vdxEmailtoILL.Error);
                        MessageBox.Show(vdxEmailtoILL.Error.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("No emails to process.", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(errorPath, ex);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                SetLoadingCircle(loadingCircle, false);
                EnableItem(buttonRun, true);
                EnableItem(buttonExit, true);
                EnableItem(comboBoxLocations, true);
            } 
        }

        /// <summary>
        /// Linear search for the item whose Key matches locationCode. If none matches, index stays
        /// 0 and the first location is selected. Each item is cast to KeyValuePair&lt;string,
        /// string&gt;, so ValidLocations must hold pairs of that type.
        /// </summary>
        private void SelectLocation(string locationCode)
        {
            int index = 0;
            for(int count = 0; count < comboBoxLocations.Items.Count; count++)
            {
                KeyValuePair<string, string> kv = (KeyValuePair<string, string>)comboBoxLocations.Items[count];
                if (kv.Key.Equals(locationCode))
                {
                    index = count;
                    break;
                }
            }

            comboBoxLocations.SelectedIndex = index;
        }

        /// <summary>
        /// Gets the location to process with POP. Always the selected location even if a valid option.
        /// </summary>
        /// <returns></returns>
        private string GetProcessingLocation()
        {
            // Reads the BindingSource's Current item, which follows the combo box selection, and
            // returns its Key, the location code.
            KeyValuePair<string, string> currentLocation = (KeyValuePair<string, string>)((BindingSource)comboBoxLocations.DataSource).Current;                
            return currentLocation.Key;
        }

        #region EVENTS

        /// <summary>
        /// Shown event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event agruments</param>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Logon to Amlib
            bool logonSuccess = DoLogon();

            // The cache is loaded only after a full logon, so processing never starts without it.
            if (logonSuccess)
            {
                // Load the cache
                vdxEmailtoILL.LoadCache();
                buttonRun.Focus();
            }
            else
            {
                // Closing here raises FormClosed, which saves the cache if the VDXEmailToILL was
                // created.
                Close();
            }
        }

        /// <summary>
        /// Exit button click event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event agruments</param>
        private void buttonExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonRun_Click(object sender, EventArgs e)
        {   
            // Process runs off the UI thread so the form stays responsive; the buttons are
            // disabled inside Process, not here.
            workerThread = new Thread(new ThreadStart(Process));
            workerThread.Start();
        }

        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only try to save cache if we have started processing (DoLogon called)
            if(!(vdxEmailtoILL == null))
            {
                // The cache is saved on every close once the instance exists, including after a
                // failed version check.
                vdxEmailtoILL.SaveCache();
            }
        }

        #endregion
    }
}
