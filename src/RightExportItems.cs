/*
 * The caller fills the public properties first, then the user picks a format and a folder and
 * presses Start. OnStartClick gathers the rows on the UI thread and hands them to a
 * BackgroundWorker, which runs ExportItems. ExportItems turns each row into a MIME message with
 * BuildMessage and AddAddresses. It then writes that message as an .eml file, or passes it through
 * one shared temporary .eml file into a PST folder, a .msg file or an mbox store. The format,
 * destination and row list are copied into locals before the worker starts, so the worker reads no
 * controls, and progress and the result reach the form only through Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using MimeKit;
using BrightIdeasSoftware;

namespace WelraVia
{
    /// <summary>
    /// Exports the items listed in the main window's message list (the checked rows, or all rows
    /// when none is checked) to a PST store, .msg, .eml or .mbox files in a chosen folder.
    /// </summary>
    public partial class RightExportItems : Form
    {
        #region public variables
        /// <summary>
        /// Folder for the temporary .eml file that every non-EML item is written to and loaded back
        /// from, so items are handled strictly one at a time.
        /// </summary>
        public string tempPath { get; set; }
        /// <summary>
        /// Container class given to the new PST subfolder.
        /// </summary>
        public string folderClass { get; set; }
        public string SoftwareAs { get; set; }
        public string SourceOSTPath { get; set; }
        public FastObjectListView objectListView1 { get; set; }
        public List<MapiMessage> tempMessageList { get; set; }
        /// <summary>
        /// Its pd_title is the caption of every message box, so it must be set before Start is
        /// pressed.
        /// </summary>
        public Product pd { get; set; }
        /// <summary>
        /// Cleaned by SaveData.RemoveSpecialCharacters, it names both the PST subfolder and the
        /// .mbox file.
        /// </summary>
        public string SelectedFolder { get; set; }
        /// <summary>
        /// The cleaned form names the .pst file, and the text as given becomes the store's display
        /// name.
        /// </summary>
        public string DestinationStoreName { get; set; }
        #endregion

        public RightExportItems()
        {
            InitializeComponent();
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                pathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void OnStartClick(object sender, EventArgs e)
        {
            // Only the empty case is checked, because the box is read-only and gets its text only
            // from the folder dialog.
            if (pathTextBox.Text == "")
            {
                MessageBox.Show("Please select a destination folder.", pd.pd_title);
                return;
            }
            List<OLVListItem> chosen = objectListView1.Items.OfType<OLVListItem>().Where(item => item.Checked).ToList();
            if (chosen.Count == 0)
            {
                // With nothing checked, every listed row is exported.
                chosen = objectListView1.Items.OfType<OLVListItem>().ToList();
            }
            // The cap of SaveData's task and calendar writers: unless SoftwareAs is "Pro", only the first 30 rows are exported.
            List<clsMessageHeader> rows = chosen.Where(item => SoftwareAs == "Pro" || item.Index < 30).Select(item => (clsMessageHeader)item.RowObject).ToList();
            // The filter above tests item.Index, the row's place in the whole list rather than in
            // chosen. With rows 5 and 40 checked and SoftwareAs not "Pro", only row 5 is exported.
            string destination = pathTextBox.Text;
            // The four radio buttons share one group box, so exactly one is checked, and anything
            // other than PST, MSG or EML falls through to MBOX.
            string format = radioButtonPst.Checked ? "PST" : radioButtonMsg.Checked ? "MSG" : radioButtonEml.Checked ? "EML" : "MBOX";
            // These controls stay disabled for the whole run, so a second export cannot start, and
            // the worker's final Invoke re-enables them after success and after failure alike.
            buttonStart.Enabled = false;
            groupBoxFormat.Enabled = false;
            destinationGroupBox.Enabled = false;
            // With zero rows the maximum is 0, the loop never runs, and the message reports 0
            // item(s).
            progressBar.Maximum = rows.Count;
            progressBar.Value = 0;
            BackgroundWorker worker = new BackgroundWorker();
            // As in SaveData, the worker restores the controls and reports through Invoke.
            worker.DoWork += delegate
            {
                string result = "Export completed: " + rows.Count + " item(s).";
                // Any exception from ExportItems, such as an unreadable attachment file, ends the
                // run and becomes the "Export failed" text instead of escaping the worker.
                try
                {
                    ExportItems(rows, format, destination);
                }
                catch (Exception ex)
                {
                    result = "Export failed: " + ex.Message;
                }
                // Invoke runs this on the UI thread and waits until it finishes.
                Invoke((MethodInvoker)delegate
                {
                    buttonStart.Enabled = true;
                    groupBoxFormat.Enabled = true;
                    destinationGroupBox.Enabled = true;
                    statusLabel.Text = result;
                    MessageBox.Show(result, pd.pd_title);
                });
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread. Each item is built as MIME; .msg, PST and mbox go through a
        /// temporary .eml file loaded back as a MailMessage, as SaveData does.
        /// </summary>
        private void ExportItems(List<clsMessageHeader> rows, string format, string destination)
        {
            string name = SaveData.RemoveSpecialCharacters(SelectedFolder);
            // A single fixed path that each item overwrites in turn.
            string tempEml = tempPath + "\\tempEmlAsMsgFile.eml";
            PersonalStorage pst = null;
            FolderInfo folder = null;
            MboxrdStorageWriter mbox = null;
            try
            {
                if (format == "PST")
                {
                    string pstPath = destination + "\\" + SaveData.RemoveSpecialCharacters(DestinationStoreName) + ".pst";
                    // If a .pst file with this name already exists, it is opened and added to;
                    // otherwise a new Unicode store is created. Either way, each run adds a
                    // subfolder named after SelectedFolder.
                    pst = File.Exists(pstPath) ? PersonalStorage.FromFile(pstPath, true) : PersonalStorage.Create(pstPath, FileFormatVersion.Unicode);
                    pst.Store.ChangeDisplayName(DestinationStoreName);
                    folder = pst.RootFolder.AddSubFolder(name, folderClass);
                }
                else if (format == "MBOX")
                {
                    mbox = new MboxrdStorageWriter(destination + "\\" + name + ".mbox", false);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    MimeMessage message = BuildMessage(rows[i]);
                    // The 1-based position keeps items with the same subject apart, so two items
                    // titled "Report" become Report_1 and Report_2. These names are used only for
                    // .eml and .msg files.
                    string file = destination + "\\" + SaveData.RemoveSpecialCharacters(rows[i].szSubject) + "_" + (i + 1);
                    if (format == "EML")
                    {
                        message.WriteTo(file + ".eml");
                    }
                    else
                    {
                        message.WriteTo(tempEml);
                        MailMessage mail = MailMessage.Load(tempEml);
                        // mbox is non-null only for MBOX and folder only for PST, so the remaining
                        // case saves a .msg file.
                        if (mbox != null)
                        {
                            mbox.WriteMessage(mail);
                        }
                        else
                        {
                            MapiMessage mapi = MapiMessage.FromMailMessage(mail, MapiConversionOptions.UnicodeFormat);
                            if (folder != null)
                                folder.AddMessage(mapi);
                            else
                                mapi.Save(file + ".msg", SaveOptions.CreateSaveOptions(MailMessageSaveType.OutlookMessageFormat));
                        }
                    }
                    // A copy made for each item, so the delegate sees this item's count, and
                    // rows[count - 1] is the item just written.
                    int count = i + 1;
                    Invoke((MethodInvoker)delegate
                    {
                        progressBar.Value = count;
                        statusLabel.Text = "Exporting " + count + " of " + rows.Count + ": " + rows[count - 1].szSubject;
                    });
                }
            }
            finally
            {
                // This runs on success and on failure, so the PST and mbox files are released
                // before OnStartClick reports the result.
                if (pst != null)
                    pst.Dispose();
                if (mbox != null)
                    mbox.Dispose();
            }
        }

        /// <summary>
        /// One item as a MIME message: sender, recipients, cc, subject, date, the body (HTML and/or
        /// plain text) and the files of its List_Attachment.
        /// </summary>
        internal static MimeMessage BuildMessage(clsMessageHeader row)
        {
            MimeMessage message = new MimeMessage();
            AddAddresses(message.From, row.szFrom);
            AddAddresses(message.To, row.szTo);
            AddAddresses(message.Cc, row.szCc);
            message.Subject = row.szSubject ?? "";
            DateTime date;
            // An empty or unparsable szDate leaves the message's Date as it was.
            if (DateTime.TryParse(row.szDate, out date))
                message.Date = date;
            BodyBuilder body = new BodyBuilder();
            // Either body, both or neither may be set, and BodyBuilder combines whatever is
            // present.
            if (!string.IsNullOrEmpty(row.htmlbody))
                body.HtmlBody = row.htmlbody;
            if (!string.IsNullOrEmpty(row.plainbody))
                body.TextBody = row.plainbody;
            // Each file is read in full from filepath and named by the last part of fileName. A
            // missing file throws and aborts the whole export.
            if (row.List_Attachment != null)
            {
                foreach (AttachmentList attachment in row.List_Attachment)
                    body.Attachments.Add(Path.GetFileName(attachment.fileName), File.ReadAllBytes(attachment.filepath));
            }
            message.Body = body.ToMessageBody();
            return message;
        }

        /// <summary>
        /// Notes keeps addresses as "Name &lt;a@b&gt;" or as a Notes name ("CN=Name/O=Org"); the
        /// second kind is kept as a display name with no address.
        /// </summary>
        private static void AddAddresses(InternetAddressList list, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            InternetAddressList parsed;
            if (InternetAddressList.TryParse(text.Replace(';', ','), out parsed))
                list.AddRange(parsed);
            else
                list.Add(new MimeKit.MailboxAddress(text, ""));
        }
    }
}
