/*
 * Tests for the processor that turns request emails in local mailbox folders into ILL rows for a
 * location. Helpers write emails, build request bodies, and read the ills table back as one
 * string. They also set up the processor in the same order the main form does: construct, load
 * settings, load cache, clear, connect, then process. Connecting returns true only when some email
 * is left to process, and a saved cache keeps processed emails from being counted again.
 */
using System.IO;
using System.Linq;
using Amlib.VDXILLEmail;
using Xunit;

namespace AmlibVDXILLEmail.Tests
{
    public class RunTests : TestBase
    {
        /// <summary>
        /// Writes an email into a mailbox; the file name sets its place in the mailbox.
        /// </summary>
        private static void WriteEmail(string mailbox, int place, string body)
        {
            // The email is a header block, a blank line, then the body, written under the
            // mailbox's new folder.
            File.WriteAllText(MailFolder + mailbox + "/new/" + place + ".test", "From: vdx@example.org\nSubject: ILL\n\n" + body + "\n");
        }

        private static string Request(string number, string title)
        {
            // For "1001" this gives Patron Name "B1001 Reader, Sam"; the expected rows show B1001
            // stored as the borrower barcode.
            return "Request Number: " + number + "\nTitle: " + title + "\nAuthor: Writer, " + number + "\nPatron Name: B" + number + " Reader, Sam";
        }

        /// <summary>
        /// Creates the processor as FormMain does after logon.
        /// </summary>
        private VDXEmailToILL LogOn()
        {
            VDXEmailToILL vdxEmailToILL = new VDXEmailToILL(config, "AMLIB", "admin", logPath);
            vdxEmailToILL.LoadEmailSettings("MAIN");
            vdxEmailToILL.LoadCache();
            return vdxEmailToILL;
        }

        /// <summary>
        /// Runs a location as FormMain.Process does.
        /// </summary>
        private VDXEmailToILL Run(string locationCode)
        {
            VDXEmailToILL vdxEmailToILL = LogOn();
            // Clear runs before connecting, matching the main form's run of a location.
            vdxEmailToILL.Clear();
            Assert.True(vdxEmailToILL.ConnectToPOPServer(locationCode));
            vdxEmailToILL.ProcessEmails(locationCode);
            return vdxEmailToILL;
        }

        private string Rows()
        {
            // Each row's fields are joined with "|" and rows with ";" in id order, and
            // PostgreSQL's string_agg gives NULL when there are no rows.
            return (string)Sql("SELECT string_agg(concat_ws('|', request_number, title, author, borrower_barcode, location_code, user_name), ';' ORDER BY id) FROM ills");
        }

        [Fact]
        public void OnlyLocationsWithCompleteSettingsAreValid()
        {
            // A blank password drops only BRAN from the valid locations, and loading still
            // succeeds because MAIN stays complete.
            Sql("UPDATE vdx_email_settings SET password = '' WHERE location_code = 'BRAN'");
            VDXEmailToILL vdxEmailToILL = new VDXEmailToILL(config, "AMLIB", "admin", logPath);
            Assert.True(vdxEmailToILL.LoadEmailSettings("MAIN"));
            Assert.Equal(new[] { "MAIN" }, vdxEmailToILL.ValidLocations.Keys.ToArray());

            // Once no location has a server, loading settings returns false.
            Sql("UPDATE vdx_email_settings SET pop3_server = NULL");
            Assert.False(new VDXEmailToILL(config, "AMLIB", "admin", logPath).LoadEmailSettings("MAIN"));
        }

        [Fact]
        public void TwoRequestEmailsBecomeTwoIllRows()
        {
            WriteEmail("branch", 1, Request("1001", "First Book"));
            WriteEmail("branch", 2, Request("1002", "Second Book"));

            VDXEmailToILL vdxEmailToILL = Run("BRAN");

            Assert.Equal("", vdxEmailToILL.Error);
            Assert.Equal(2, vdxEmailToILL.EmailsToProcess);
            Assert.Equal(2, vdxEmailToILL.EmailsProcessed);
            Assert.Equal("1001|First Book|Writer, 1001|B1001|BRAN|admin;1002|Second Book|Writer, 1002|B1002|BRAN|admin", Rows());
        }

        [Fact]
        public void CachedEmailsAreNotProcessedAgain()
        {
            WriteEmail("main", 1, Request("1001", "First Book"));
            WriteEmail("main", 2, Request("1002", "Second Book"));
            Run("MAIN").SaveCache();
            // As FormMain after a failed version check: saved without LoadCache having run.
            new VDXEmailToILL(config, "AMLIB", "admin", logPath).SaveCache();

            VDXEmailToILL vdxEmailToILL = LogOn();
            // Both saved emails are cached, so the later empty save did not wipe them, and nothing
            // is left to process.
            Assert.False(vdxEmailToILL.ConnectToPOPServer("MAIN"));
            WriteEmail("main", 3, Request("1003", "Third Book"));
            Assert.True(vdxEmailToILL.ConnectToPOPServer("MAIN"));
            // Only the third email counts.
            Assert.Equal(1, vdxEmailToILL.EmailsToProcess);
        }

        [Fact]
        public void EmailThatIsNotARequestStopsTheRun()
        {
            WriteEmail("main", 1, Request("1001", "First Book"));
            // This body has a request number but no title, author or patron lines.
            WriteEmail("main", 2, "Request Number: 1002\nPlease send the book.");
            WriteEmail("main", 3, Request("1003", "Third Book"));

            VDXEmailToILL vdxEmailToILL = Run("MAIN");

            // Processing stops at the second email: only the first becomes a row, and the third is
            // never reached.
            Assert.StartsWith("Email 2 ", vdxEmailToILL.Error);
            Assert.Equal(1, vdxEmailToILL.EmailsProcessed);
            Assert.Equal("1001|First Book|Writer, 1001|B1001|MAIN|admin", Rows());
            Assert.True(vdxEmailToILL.ConnectToPOPServer("MAIN"));
            // Reconnecting the same instance counts emails 2 and 3, not the one already processed.
            Assert.Equal(2, vdxEmailToILL.EmailsToProcess);
        }

        [Fact]
        public void UnreachableMailboxIsLogged()
        {
            // Port 1 makes the connection fail, and the failure text is written to the log file.
            Sql("UPDATE vdx_email_settings SET pop3_port = 1");
            Assert.False(LogOn().ConnectToPOPServer("MAIN"));
            Assert.Contains("refused", File.ReadAllText(logPath));
        }
    }
}
