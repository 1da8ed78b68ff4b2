using System;
using System.Collections.Generic;
using System.IO;
using Amlib.Configuration;
using Amlib.Utilities;
using MailKit.Net.Pop3;
using MailKit.Security;
using MimeKit;
using Npgsql;

namespace Amlib.VDXILLEmail
{
    /// <summary>
    /// Reads the VDX request emails in a location's POP3 mailbox and records them as ILL requests.
    /// </summary>
    public class VDXEmailToILL
    {
        private static readonly string CachePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmlibVDXILLEmail.cache");
        private readonly string connectionString;
        private readonly string userName;
        private readonly string errorPath;
        private readonly Dictionary<string, MailboxSettings> mailboxes = new Dictionary<string, MailboxSettings>();
        private readonly HashSet<string> cache = new HashSet<string>();
        private readonly List<int> emailIndexes = new List<int>();
        private IList<string> emailUids;
        private Pop3Client pop3Client;

        public Dictionary<string, string> ValidLocations { get; } = new Dictionary<string, string>();

        public int EmailsToProcess { get; private set; }

        public int EmailsProcessed { get; private set; }

        public string Error { get; private set; } = "";

        /// <summary>
        /// Works in the prefix's Admin database.
        /// </summary>
        public VDXEmailToILL(Config config, string prefix, string userName, string errorPath)
        {
            connectionString = config.GetConnectString(prefix, AmlibDatabase.Admin);
            this.userName = userName;
            this.errorPath = errorPath;
        }

        /// <summary>
        /// Reads every location's mailbox settings; those with server, user name and password set are valid.
        /// </summary>
        /// <returns>True if at least one location is valid</returns>
        public bool LoadEmailSettings(string locationCode)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT s.location_code, l.description, s.pop3_server, s.pop3_port, s.user_name, s.password " +
                "FROM vdx_email_settings s JOIN locations l ON l.code = s.location_code ORDER BY l.description", connection))
            {
                connection.Open();
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        MailboxSettings mailbox = new MailboxSettings
                        {
                            Server = reader[2] as string,
                            Port = reader.GetInt32(3),
                            UserName = reader[4] as string,
                            Password = reader[5] as string
                        };
                        if (!string.IsNullOrEmpty(mailbox.Server) && !string.IsNullOrEmpty(mailbox.UserName) && !string.IsNullOrEmpty(mailbox.Password))
                        {
                            mailboxes[reader.GetString(0)] = mailbox;
                            ValidLocations[reader.GetString(0)] = reader.GetString(1);
                        }
                    }
                }
            }
            return ValidLocations.Count > 0;
        }

        /// <summary>
        /// Resets the counts and error of a run.
        /// </summary>
        public void Clear()
        {
            EmailsToProcess = 0;
            EmailsProcessed = 0;
            Error = "";
        }

        /// <summary>
        /// Opens the location's mailbox and counts the emails not yet recorded.
        /// </summary>
        /// <returns>True if there are emails to process; the mailbox then stays open</returns>
        public bool ConnectToPOPServer(string locationCode)
        {
            MailboxSettings mailbox = mailboxes[locationCode];
            pop3Client = new Pop3Client();
            emailIndexes.Clear();
            try
            {
                pop3Client.Connect(mailbox.Server, mailbox.Port, SecureSocketOptions.None);
                pop3Client.Authenticate(mailbox.UserName, mailbox.Password);
                emailUids = pop3Client.GetMessageUids();
                for (int index = 0; index < emailUids.Count; index++)
                {
                    if (!cache.Contains(CacheEntry(locationCode, emailUids[index])))
                    {
                        emailIndexes.Add(index);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(errorPath, ex);
            }

            EmailsToProcess = emailIndexes.Count;
            if (EmailsToProcess == 0)
            {
                CloseMailbox();
            }
            return EmailsToProcess > 0;
        }

        /// <summary>
        /// Records each email counted by ConnectToPOPServer as an ILL request, stopping at the
        /// first that fails, and closes the mailbox.
        /// </summary>
        public void ProcessEmails(string locationCode)
        {
            try
            {
                foreach (int index in emailIndexes)
                {
                    try
                    {
                        RecordRequest(pop3Client.GetMessage(index), locationCode);
                        cache.Add(CacheEntry(locationCode, emailUids[index]));
                        EmailsProcessed++;
                    }
                    catch (Exception ex)
                    {
                        Error = "Email " + (index + 1) + " (UID " + emailUids[index] + ") was not processed: " + ex.Message;
                        break;
                    }
                }
            }
            finally
            {
                CloseMailbox();
            }
        }

        /// <summary>
        /// Loads the emails already recorded from the cache file.
        /// </summary>
        public void LoadCache()
        {
            if (File.Exists(CachePath))
            {
                cache.UnionWith(File.ReadAllLines(CachePath));
            }
        }

        /// <summary>
        /// Saves the emails recorded to the cache file, keeping the entries already in it.
        /// </summary>
        public void SaveCache()
        {
            LoadCache();
            File.WriteAllLines(CachePath, cache);
        }

        /// <summary>
        /// Inserts a request email into ills.
        /// </summary>
        private void RecordRequest(MimeMessage message, string locationCode)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string line in (message.TextBody ?? "").Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }

            string requestNumber = Field(fields, "Request Number");
            string title = Field(fields, "Title");
            if (requestNumber.Length == 0 || title.Length == 0)
            {
                throw new FormatException("it is not a VDX request (no Request Number or Title).");
            }

            using (NpgsqlConnection connection = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand command = new NpgsqlCommand("INSERT INTO ills (request_number, title, author, borrower_barcode, location_code, user_name, created) " +
                "VALUES (@requestNumber, @title, @author, @borrowerBarcode, @locationCode, @userName, @created)", connection))
            {
                command.Parameters.AddWithValue("requestNumber", requestNumber);
                command.Parameters.AddWithValue("title", title);
                command.Parameters.AddWithValue("author", Field(fields, "Author"));
                command.Parameters.AddWithValue("borrowerBarcode", Field(fields, "Patron Name").Split(' ')[0]);
                command.Parameters.AddWithValue("locationCode", locationCode);
                command.Parameters.AddWithValue("userName", userName);
                command.Parameters.AddWithValue("created", DateTime.Now);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Gets a labelled value of a request email.
        /// </summary>
        /// <returns>The value, or "" if the email has no such line</returns>
        private static string Field(Dictionary<string, string> fields, string label)
        {
            return fields.TryGetValue(label, out string value) ? value : "";
        }

        /// <summary>
        /// Gets the cache line of a location's email.
        /// </summary>
        private static string CacheEntry(string locationCode, string uid)
        {
            return locationCode + " " + uid;
        }

        /// <summary>
        /// Logs out of the mailbox.
        /// </summary>
        private void CloseMailbox()
        {
            if (pop3Client.IsConnected)
            {
                pop3Client.Disconnect(true);
            }
            pop3Client.Dispose();
        }

        /// <summary>
        /// A location's POP3 mailbox.
        /// </summary>
        private class MailboxSettings
        {
            public string Server;
            public int Port;
            public string UserName;
            public string Password;
        }
    }
}
