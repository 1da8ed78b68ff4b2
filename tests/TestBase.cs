using System;
using System.IO;
using Amlib.Configuration;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AmlibVDXILLEmail.Tests
{
    /// <summary>
    /// Puts the servers of stubs/servers.sh back to the sample data before each test: no ILL rows,
    /// empty mailboxes, no cache or log file.
    /// </summary>
    public abstract class TestBase
    {
        protected const string MailFolder = "/tmp/amlibvdx/mail/";
        protected readonly Config config = new Config();
        protected readonly string logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmlibVDXILLEmail.Tests.log");

        protected TestBase()
        {
            config.Load();
            string sample = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/sample.sql"));
            Sql("TRUNCATE ills, vdx_email_settings, parameters, users, locations; " + sample);
            foreach (string email in Directory.GetFiles(MailFolder, "*", SearchOption.AllDirectories))
            {
                if (email.Contains("/new/") || email.Contains("/cur/"))
                {
                    File.Delete(email);
                }
            }
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmlibVDXILLEmail.cache"));
            File.Delete(logPath);
        }

        /// <summary>
        /// Runs SQL in the sample prefix's Admin database.
        /// </summary>
        protected object Sql(string sql)
        {
            using (NpgsqlConnection connection = new NpgsqlConnection(config.GetConnectString("AMLIB", AmlibDatabase.Admin)))
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
