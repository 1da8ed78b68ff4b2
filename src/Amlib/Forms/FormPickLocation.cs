/*
 * Fills a drop-down with the hub database's locations, sorted by description, with each code as
 * the value and its description as the shown text, and preselects the default location. The two
 * properties start as the default code and its description, so a caller gets the default back
 * after Cancel; OK replaces them with the selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Npgsql;

namespace Amlib.Forms
{
    /// <summary>
    /// Picks the login location from the hub database's locations.
    /// </summary>
    public partial class FormPickLocation : Form
    {
        public string LocationCode { get; private set; }

        public string LocationDescription { get; private set; }

        /// <summary>
        /// Lists the locations with the default location selected, which the dialog holds until OK.
        /// </summary>
        public FormPickLocation(string connectionString, string hubConnectionString, string defaultLocation, string helpFile, string helpTopic)
        {
            InitializeComponent();
            Dictionary<string, string> locations = new Dictionary<string, string>();
            using (NpgsqlConnection connection = new NpgsqlConnection(hubConnectionString))
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT code, description FROM locations ORDER BY description", connection))
            {
                connection.Open();
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A code read twice makes Add throw, so the dialog is not built.
                        locations.Add(reader.GetString(0), reader.GetString(1));
                    }
                }
            }

            // Binding a dictionary yields KeyValuePair items, hence the "Key" and "Value" member
            // names.
            comboBoxLocation.DataSource = new BindingSource(locations, null);
            comboBoxLocation.ValueMember = "Key";
            comboBoxLocation.DisplayMember = "Value";
            comboBoxLocation.SelectedValue = defaultLocation;
            LocationCode = defaultLocation;
            // If the default code is not among the locations, description stays null.
            locations.TryGetValue(defaultLocation, out string description);
            LocationDescription = description;
            helpProvider.HelpNamespace = Application.StartupPath + helpFile;
            helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider.SetHelpKeyword(this, helpTopic);
        }

        /// <summary>
        /// Takes the selected location.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            LocationCode = (string)comboBoxLocation.SelectedValue;
            // Text is the shown description, not the code.
            LocationDescription = comboBoxLocation.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
