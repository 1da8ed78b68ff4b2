using System;
using System.Windows.Forms;
using Amlib.Configuration;
using Amlib.Utilities;
using Npgsql;

namespace Amlib.Forms
{
    /// <summary>
    /// Logs a user on to a prefix's Admin database.
    /// </summary>
    public partial class FormLogon : Form
    {
        private Config config;

        public string LogFile { get; set; }

        public string Prefix { get; private set; }

        public string UserName { get; private set; }

        public string DefaultLocation { get; private set; }

        /// <summary>
        /// Initialises the dialog with the prefixes of the settings file.
        /// </summary>
        public FormLogon(Config config, string helpFile, string helpTopic)
        {
            InitializeComponent();
            this.config = config;
            comboBoxPrefix.DataSource = config.Prefixes;
            helpProvider.HelpNamespace = Application.StartupPath + helpFile;
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this, helpTopic);
        }

        /// <summary>
        /// Disposes the message boxes that Mono leaves owned by the dialog: finalized at exit,
        /// after the dialog's fonts, they would crash the program.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (Form messageBox in OwnedForms)
            {
                messageBox.Dispose();
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Looks the user up; closes the dialog with OK on a match.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                string prefix = comboBoxPrefix.Text;
                using (NpgsqlConnection connection = new NpgsqlConnection(config.GetConnectString(prefix, AmlibDatabase.Admin)))
                using (NpgsqlCommand command = new NpgsqlCommand("SELECT default_location FROM users WHERE user_name = @userName AND password = @password", connection))
                {
                    command.Parameters.AddWithValue("userName", textBoxUserName.Text);
                    command.Parameters.AddWithValue("password", textBoxPassword.Text);
                    connection.Open();
                    string defaultLocation = (string)command.ExecuteScalar();
                    if (defaultLocation == null)
                    {
                        MessageBox.Show("The user name or password is wrong.", "Logon", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    Prefix = prefix;
                    UserName = textBoxUserName.Text;
                    DefaultLocation = defaultLocation;
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(LogFile, ex);
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
