using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Domino;
using MailKit;
using MailKit.Net.Imap;
using MailKit.Security;
using WelraVia.Properties;

namespace WelraVia
{
    /// <summary>
    /// Uploads the checked folders of the Notes database into an IMAP mailbox, one MIME message
    /// per document. The server is the one this dialog's settings name (serverKey + Host, Port,
    /// Ssl in App.config); GMailMigration is this dialog with the Gmail settings.
    /// </summary>
    public partial class Office365 : Form
    {
        #region public variables
        public string tempPath { get; set; }
        public TreeView treeView { get; set; }
        public string SoftwareAs { get; set; }
        public string SourceOSTPath { get; set; }
        public NotesSession session1 { get; set; }
        public NotesDatabase database { get; set; }
        public List<FolderList> folderList { get; set; }
        public Product pd { get; set; }
        public string Plan { get; set; }
        public string DestinationStoreName { get; set; }
        #endregion

        protected string serverKey = "Office365";
        private readonly Dictionary<FolderList, TreeNode> folderNodes = new Dictionary<FolderList, TreeNode>();

        public Office365()
        {
            InitializeComponent();
        }

        /// <summary>
        /// As SaveData_Load: a root node named after the database, one node per segment of each
        /// folderpath, everything checked.
        /// </summary>
        private void OnDialogLoad(object sender, EventArgs e)
        {
            TreeNode root = folderTree.Nodes.Add(SourceOSTPath);
            foreach (FolderList fol in folderList)
            {
                TreeNode node = root;
                foreach (string segment in fol.folderpath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                    node = node.Nodes[segment] ?? node.Nodes.Add(segment, segment);
                folderNodes[fol] = node;
            }
            root.Checked = true;
            folderTree.ExpandAll();
        }

        /// <summary>A folder's whole subtree follows its check box.</summary>
        private void OnTreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            foreach (TreeNode child in e.Node.Nodes)
                child.Checked = e.Node.Checked;
        }

        private void OnStartClick(object sender, EventArgs e)
        {
            if (accountTextBox.Text == "" || passwordTextBox.Text == "")
            {
                MessageBox.Show("Please enter the account (e-mail address) and the password.", pd.pd_title);
                return;
            }
            List<FolderList> folders = folderNodes.Where(pair => pair.Value.Checked).Select(pair => pair.Key).ToList();
            string account = accountTextBox.Text;
            string password = passwordTextBox.Text;
            buttonStart.Enabled = false;
            folderTree.Enabled = false;
            progressBar.Value = 0;
            BackgroundWorker worker = new BackgroundWorker();
            // As in SaveData, the worker restores the controls and reports through Invoke.
            worker.DoWork += delegate
            {
                string result;
                try
                {
                    result = "Migration completed: " + Upload(folders, account, password) + " item(s) uploaded.";
                }
                catch (Exception ex)
                {
                    result = "Migration failed: " + ex.Message;
                }
                Invoke((MethodInvoker)delegate
                {
                    buttonStart.Enabled = true;
                    folderTree.Enabled = true;
                    statusLabel.Text = result;
                    MessageBox.Show(result, pd.pd_title);
                });
            };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread: logs in, then for each folder creates its path in the
        /// mailbox and appends the documents of its Notes view. Returns the number uploaded.
        /// </summary>
        private int Upload(List<FolderList> folders, string account, string password)
        {
            int uploaded = 0;
            using (ImapClient client = new ImapClient())
            {
                client.Connect((string)Settings.Default[serverKey + "Host"], (int)Settings.Default[serverKey + "Port"],
                    (bool)Settings.Default[serverKey + "Ssl"] ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.None);
                client.Authenticate(account, password);
                foreach (FolderList fol in folders)
                {
                    IMailFolder mailbox = client.GetFolder(client.PersonalNamespaces[0]);
                    foreach (string segment in fol.folderpath.Split(new[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        try
                        {
                            mailbox = mailbox.GetSubfolder(segment);
                        }
                        catch (FolderNotFoundException)
                        {
                            mailbox = mailbox.Create(segment, true);
                        }
                    }
                    NotesViewEntryCollection entries = database.GetView(fol.foldername).AllEntries;
                    // The cap of SaveData's task and calendar writers: unless SoftwareAs is "Pro", at most 30 items a folder are uploaded.
                    int count = SoftwareAs != "Pro" && entries.Count > 30 ? 30 : entries.Count;
                    Invoke((MethodInvoker)delegate { progressBar.Maximum = count; });
                    for (int rowCount = 1; rowCount <= count; rowCount++)
                    {
                        mailbox.Append(RightExportItems.BuildMessage(ReadDocument(entries.GetNthEntry(rowCount).Document, rowCount)), MessageFlags.Seen);
                        uploaded++;
                        int done = rowCount;
                        Invoke((MethodInvoker)delegate
                        {
                            progressBar.Value = done;
                            statusLabel.Text = "Uploading " + fol.folderpath + ": " + done + " of " + count;
                        });
                    }
                }
                client.Disconnect(true);
            }
            return uploaded;
        }

        /// <summary>
        /// One document as a message row: the items Form1 lists for mail, the plain and HTML parts
        /// of its Body and its $FILE attachments, extracted under tempPath.
        /// </summary>
        private clsMessageHeader ReadDocument(NotesDocument doc, int rowCount)
        {
            clsMessageHeader row = new clsMessageHeader();
            row.szSubject = Form1.GetItemText(doc.GetItemValue("Subject"));
            row.szFrom = Form1.GetItemText(doc.GetItemValue("From"));
            row.szTo = string.Join(",", (object[])doc.GetItemValue("To"));
            row.szCc = string.Join(",", (object[])doc.GetItemValue("CC"));
            row.szDate = Form1.GetItemText(doc.GetItemValue("PostedDate"));
            NotesItem body = doc.GetFirstItem("Body");
            if (body != null && body.GetMIMEEntity() != null)
                ReadBody(body.GetMIMEEntity(), row);
            else if (body != null)
                row.plainbody = body.Text;
            row.List_Attachment = new List<AttachmentList>();
            foreach (NotesItem item in doc.Items)
            {
                if (item.Name == "$FILE")
                {
                    string fileName = item.Values[0].ToString();
                    string folder = tempPath + "upload" + rowCount;
                    Directory.CreateDirectory(folder);
                    AttachmentList attachment = new AttachmentList();
                    attachment.fileName = fileName;
                    attachment.filepath = folder + "\\" + Path.GetFileName(fileName);
                    doc.GetAttachment(fileName).ExtractFile(attachment.filepath);
                    row.List_Attachment.Add(attachment);
                }
            }
            return row;
        }

        /// <summary>Collects the text/plain and text/html parts of a MIME tree, depth first.</summary>
        private static void ReadBody(NotesMIMEEntity mime, clsMessageHeader row)
        {
            for (; mime != null; mime = mime.GetNextSibling())
            {
                if (mime.ContentSubType.ToLower() == "plain")
                    row.plainbody += mime.ContentAsText;
                else if (mime.ContentSubType.ToLower() == "html")
                    row.htmlbody += mime.ContentAsText;
                ReadBody(mime.GetFirstChildEntity(), row);
            }
        }
    }
}
