/*
 * Drives Form1's export and migration dialogs end to end and checks what lands on disk. Each test
 * runs inside TestUi.Run and opens a database through LoadAndList. RunDialog then sets
 * TestUi.OnDialog, clicks a toolbar button, lets the callback fill the dialog and press Start, and
 * takes the newest entry of TestUi.Messages as the result. Exports are read back by Items from a
 * fresh NewDir folder; migrations go to an ImapServer whose port is handed to the app through
 * SetSetting, and its files under root are checked afterwards. The settings and startEnabled are
 * static, so each test sets the ports it relies on before opening a dialog.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using MimeKit;
using BrightIdeasSoftware;
using WelraVia.Stubs;
using Xunit;

namespace WelraVia.Tests
{
    /// <summary>The RightExportItems, Office365 and GMailMigration dialogs, opened through Form1's toolbar buttons.</summary>
    public class DialogTests
    {
        /// <summary>
        /// Runs once per format radio button, and the output may be one file per item, one mbox or
        /// a ZIP of .msg entries. Items turns any of these into one text per message, and both
        /// Inbox mails must appear with their headers, HTML body and attachment name. No row is
        /// checked here, and the test expects every listed row to be exported.
        /// </summary>
        [Theory]
        [InlineData("radioButtonEml")]
        [InlineData("radioButtonMsg")]
        [InlineData("radioButtonPst")]
        [InlineData("radioButtonMbox")]
        public void ExportListedItemsKeepsHeadersBodiesAndAttachments(string format)
        {
            string dest = NewDir();
            string message = null;
            TestUi.Run(form =>
            {
                // LoadAndList waits until the Inbox lists exactly its 2 rows, so the export starts
                // on a complete list.
                LoadAndList(form, TestUi.SamplePath, "($Inbox)", 2);
                message = RunDialog(form, "exportItemsToolButton", dlg =>
                {
                    TestUi.Get<RadioButton>(dlg, format).Checked = true;
                    TestUi.Get<TextBox>(dlg, "pathTextBox").Text = dest;
                });
            });
            // The message is the first message box text added after Start was clicked, which
            // reports the end of the export.
            Assert.StartsWith("Export completed", message);
            string[] items = Items(dest);
            Assert.Equal(2, items.Length);
            // The first sample mail is matched by subject, sender, Cc address and HTML markup; the
            // second only needs its subject and the attachment's file name.
            Assert.Contains(items, i => i.Contains("Quarterly report") && i.Contains("anna@example.com") && i.Contains("carl@example.com") && i.Contains("<b>ready</b>"));
            Assert.Contains(items, i => i.Contains("Notes attached") && i.Contains("notes.txt"));
        }

        [Fact]
        public void ExportTakesOnlyTheCheckedRowsAndRefusesWithoutDestination()
        {
            string dest = NewDir();
            string refused = null, message = null;
            TestUi.Run(form =>
            {
                LoadAndList(form, TestUi.SamplePath, "($Inbox)", 2);
                // No path is entered, so Start must refuse with a message and export nothing;
                // RunDialog's finally still closes the dialog.
                refused = RunDialog(form, "exportItemsToolButton", dlg => { });
                // Checking row 1, the Notes attached mail, limits the export to the checked rows,
                // so Items must find a single file.
                TestUi.Get<FastObjectListView>(form, "messageListView").Items[1].Checked = true;
                message = RunDialog(form, "exportItemsToolButton", dlg =>
                {
                    TestUi.Get<RadioButton>(dlg, "radioButtonEml").Checked = true;
                    TestUi.Get<TextBox>(dlg, "pathTextBox").Text = dest;
                });
            });
            Assert.Equal("Please select a destination folder.", refused);
            Assert.StartsWith("Export completed", message);
            Assert.Contains("Notes attached", Items(dest).Single());
        }

        [Theory]
        [InlineData("office365ToolButton", "Office365Port", "GmailPort")]
        [InlineData("gmailToolButton", "GmailPort", "Office365Port")]
        public void MigrationUploadsEachCheckedFolder(string button, string portSetting, string otherPortSetting)
        {
            string root = NewDir();
            string message = null;
            // The server is created with port 0 and its Port is read only after Start, and that
            // value is what the dialog's setting receives.
            using (ImapServer server = new ImapServer(root, 0))
            {
                server.Start();
                SetSetting(portSetting, server.Port);
                // The other service's setting points at a closed port, so a dialog that reads the
                // wrong setting fails to connect instead of reaching this server.
                SetSetting(otherPortSetting, ClosedPort());
                TestUi.Run(form =>
                {
                    // No view is listed: the migration dialog offers the folders itself in its own
                    // folderTree.
                    LoadAndList(form, TestUi.SamplePath, null);
                    message = RunDialog(form, button, dlg =>
                    {
                        Account(dlg);
                        // The sample holds 2 Inbox mails, 1 appointment, 1 task and 1 contact, so
                        // unchecking ($Contacts) leaves 2 + 1 + 1 = 4 uploads, the count in the
                        // expected message and in the .eml total below.
                        TestUi.Get<TreeView>(dlg, "folderTree").Nodes.Find("($Contacts)", true).Single().Checked = false;
                    });
                });
            }
            Assert.Equal("Migration completed: 4 item(s) uploaded.", message);
            Assert.Empty(Directory.GetDirectories(root, "($Contacts)", SearchOption.AllDirectories));
            string inbox = Directory.GetDirectories(root, "($Inbox)", SearchOption.AllDirectories).Single();
            // The uploaded Inbox is expected under a directory named after the account that
            // Account types in.
            Assert.StartsWith(Path.Combine(root, "anna@example.com"), inbox);
            MimeMessage[] mails = Directory.GetFiles(inbox, "*.eml").Select(f => MimeMessage.Load(f)).ToArray();
            Assert.Contains("<b>ready</b>", mails.Single(m => m.Subject == "Quarterly report").HtmlBody);
            // Parsing the stored .eml files with MimeKit checks that the HTML part and the
            // attachment's file name survived the upload, not just the headers.
            Assert.Equal("notes.txt", mails.Single(m => m.Subject == "Notes attached").Attachments.Single().ContentDisposition.FileName);
            Assert.Equal(4, Directory.GetFiles(root, "*.eml", SearchOption.AllDirectories).Length);
        }

        [Fact]
        public void UnreachableServerIsReportedAndTheDialogStaysUsable()
        {
            // Only Office365Port is set, and nothing listens on it, so the connection fails and
            // the dialog must report it.
            SetSetting("Office365Port", ClosedPort());
            string message = null;
            TestUi.Run(form =>
            {
                LoadAndList(form, TestUi.SamplePath, null);
                message = RunDialog(form, "office365ToolButton", dlg => Account(dlg));
            });
            Assert.StartsWith("Migration failed", message);
            // startEnabled was read after the failure message arrived, and Start must be enabled
            // again so the dialog can be used for another try.
            Assert.True(startEnabled);
        }

        [Fact]
        public void EditionCapsEachFolderAt30Items()
        {
            // BigDatabase(35) gives a view named Big with 35 entries, 5 more than the cap of 30
            // this test expects.
            string db = TestUi.BigDatabase(35);
            string dest = NewDir(), root = NewDir(), capped = NewDir();
            using (ImapServer server = new ImapServer(root, 0))
            {
                server.Start();
                SetSetting("Office365Port", server.Port);
                TestUi.Run(form =>
                {
                    LoadAndList(form, db, "Big", 35);
                    // The list itself shows all 35 rows; the cap applies only to what the dialogs
                    // take.
                    Assert.Equal(35, TestUi.Get<FastObjectListView>(form, "messageListView").Items.Count);
                    RunDialog(form, "exportItemsToolButton", dlg =>
                    {
                        TestUi.Get<RadioButton>(dlg, "radioButtonEml").Checked = true;
                        TestUi.Get<TextBox>(dlg, "pathTextBox").Text = dest;
                    });
                    // With the dialog's default folder choice, the test expects 30 of Big's 35
                    // items to be uploaded, counted under root below.
                    RunDialog(form, "office365ToolButton", dlg => Account(dlg));
                    // Only rows at index 30 to 34, the five beyond the cap, end up checked, and
                    // the test expects that export to write nothing.
                    foreach (ListViewItem row in TestUi.Get<FastObjectListView>(form, "messageListView").Items)
                        row.Checked = row.Index >= 30;
                    RunDialog(form, "exportItemsToolButton", dlg =>
                    {
                        TestUi.Get<RadioButton>(dlg, "radioButtonEml").Checked = true;
                        TestUi.Get<TextBox>(dlg, "pathTextBox").Text = capped;
                    });
                });
            }
            Assert.Empty(Items(capped));
            Assert.Equal(30, Items(dest).Length);
            Assert.Equal(30, Directory.GetFiles(root, "*.eml", SearchOption.AllDirectories).Length);
        }

        /// <summary>Opens path through Form1's Open command, then lists the view (if any).</summary>
        private static void LoadAndList(Form1 form, string path, string view, int rows = 0)
        {
            TestUi.Open(form, path);
            if (view != null)
                Form1Tests.List(form, view, rows);
        }

        /// <summary>
        /// Written inside RunDialog's callback after the result message, while the dialog is still
        /// open, and read by the test once Run returns; as a static field it keeps the last
        /// dialog's value across tests.
        /// </summary>
        private static bool startEnabled;

        /// <summary>
        /// Clicks one of Form1's toolbar buttons; once its dialog shows, fill sets it up, Start is
        /// clicked, and the dialog closes after the next message box. Returns that message.
        /// </summary>
        private static string RunDialog(Form1 form, string button, Action<Form> fill)
        {
            string message = null;
            // OnDialog must be set before the toolbar click, because message is only filled in by
            // this callback, and RunDialog returns it right after the click.
            TestUi.OnDialog = dlg =>
            {
                try
                {
                    fill(dlg);
                    int before;
                    // Messages is read under a lock as other code may add to it; the count taken
                    // before Start lets WaitFor tell the new message from older ones.
                    lock (TestUi.Messages) before = TestUi.Messages.Count;
                    TestUi.Get<Button>(dlg, "buttonStart").PerformClick();
                    // Waits, with 60000 as the limit, until at least one message has been added
                    // since Start was clicked.
                    TestUi.WaitFor(() => { lock (TestUi.Messages) return TestUi.Messages.Count > before; }, 60000);
                    lock (TestUi.Messages) message = TestUi.Messages.Last();
                    startEnabled = TestUi.Get<Button>(dlg, "buttonStart").Enabled;
                }
                finally
                {
                    // Closing in finally means the dialog is closed even when fill or the wait
                    // throws, so the toolbar click can return and a failing test doesn't leave the
                    // dialog open.
                    dlg.Close();
                }
            };
            TestUi.Get<ToolStripButton>(form, button).PerformClick();
            return message;
        }

        private static void Account(Form dlg)
        {
            TestUi.Get<TextBox>(dlg, "accountTextBox").Text = "anna@example.com";
            TestUi.Get<TextBox>(dlg, "passwordTextBox").Text = "secret";
        }

        /// <summary>The text of each exported item: .eml files, mbox messages, .msg files and the .msg entries of the PST stand-in's ZIP.</summary>
        private static string[] Items(string dir)
        {
            // Every file in dir gives one or more texts; anything that is not .mbox or .pst, such
            // as each .eml or .msg file, is read whole as one item.
            return Directory.GetFiles(dir).SelectMany(file =>
            {
                if (file.EndsWith(".mbox"))
                    using (FileStream stream = File.OpenRead(file))
                    {
                        MimeParser parser = new MimeParser(stream, MimeFormat.Mbox);
                        // Reads at most 100 messages, stopping at the end of the stream; ToList
                        // runs the lazy parse before the using closes the stream.
                        return Enumerable.Range(0, 100).TakeWhile(i => !parser.IsEndOfStream).Select(i => parser.ParseMessage().ToString()).ToList();
                    }
                // A .pst file is opened as a ZIP archive and only entries ending in .msg count;
                // ToList again reads them while the archive is still open.
                if (file.EndsWith(".pst"))
                    using (ZipArchive zip = ZipFile.OpenRead(file))
                        return zip.Entries.Where(e => e.Name.EndsWith(".msg")).Select(e => Text(new BinaryReader(e.Open()).ReadBytes((int)e.Length))).ToList();
                return new[] { Text(File.ReadAllBytes(file)) }.ToList();
            }).ToArray();
        }

        /// <summary>A file read both as UTF-8 and as UTF-16 (.msg keeps most strings in UTF-16).</summary>
        private static string Text(byte[] bytes) => Encoding.UTF8.GetString(bytes) + Encoding.Unicode.GetString(bytes);

        private static string NewDir()
        {
            // A GUID in "N" format makes each folder unique, so no test sees another test's files.
            string dir = Path.Combine(Path.GetTempPath(), "dialogtests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static int ClosedPort()
        {
            // Port 0 makes the OS pick a free loopback port; after the listener stops, nothing
            // listens there, so connections to it are refused.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Points a server setting (WelraVia.Properties.Settings, internal) at this test's value, in-process.</summary>
        private static void SetSetting(string name, object value)
        {
            // Settings is internal to the app's assembly, so it is reached by reflection through
            // its static Default instance.
            object settings = typeof(Form1).Assembly.GetType("WelraVia.Properties.Settings").GetProperty("Default").GetValue(null);
            // Writes through the instance's string indexer, reflected as "Item"; there is no Save
            // call, and the value stays on the shared Default instance for later tests in this
            // process.
            settings.GetType().GetProperty("Item", new[] { typeof(string) }).SetValue(settings, value, new object[] { name });
        }
    }
}
