/*
 * Drives the export dialog: it builds a checkable folder tree from folderList, offers export
 * choices that act as a single choice, checks the typed split size, takes the destination folder
 * and resets the controls after a conversion. SaveData_Load has to add the root node keyed by
 * SourceOSTPath before it calls FolderTreeViewer, because that method cuts the root's text out of
 * every folder path and hangs new nodes under it. exportFormat is shared state. The radio handlers
 * and the list view handler write it, and UpdateStatus reads it to decide whether split settings
 * stay enabled; only the exact lowercase "emails" enables them. FolderTreeViewer also writes the
 * tree nodes it creates back into the matching FolderList entries.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Aspose.Email.Mail;
using Aspose.Email.Storage.Pst;
using Domino;
using System.IO;
using BrightIdeasSoftware;
using System.Linq;
using System.Globalization;
using System.Xml.Linq;

namespace WelraVia
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Walks folderList and places each folder path in folderTree under the root node. For
        /// "notes" every folder with a path is placed; for the other source types only folders
        /// whose lowercased type contains that source name. A sourceType that matches no branch
        /// adds nothing. Each path is split on backslashes, and each non-empty segment extends a
        /// key made of the segments so far, each followed by a backslash. That key is used both to
        /// look for an existing node anywhere in the tree and as the key of a new node.
        /// </summary>
        private void FolderTreeViewer(string sourceType)
        {

            char folderchar = '\\';
            // Every branch below runs the same walk and differs only in its type filter; folders
            // with a null path are skipped in all of them.
            foreach (FolderList fol in folderList)
            {
                // This branch has no type test, so folders of every type are added; SaveData_Load
                // uses it.
                if (sourceType == "notes")
                {
                    string currentNode = "";
                    TreeNode node = null;
                    string fpath = fol.folderpath;
                    if (fpath != null)
                    {
                        // Replace removes every occurrence of the root text, not only a leading
                        // one. Example: root "R" and path "R\Inbox\Work" leave "\Inbox\Work",
                        // which splits into "", "Inbox" and "Work"; the empty first part is
                        // skipped by the test below.
                        fpath = fpath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string folder in fpath.Split(folderchar))
                        {
                            if (folder != "")
                            {
                                // The special folder names are cut from the segment before it is
                                // used as node text, key part and icon input.
                                string str = folder.Replace(Aspose.Email.Mail.SpecialFolders.ArchiveFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.BackupFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.DeletedItemsFolder.FolderName, "");
                                // Keys grow one segment at a time: "Inbox\" and then
                                // "Inbox\Work\". Two folders with the same name under different
                                // parents therefore get different keys.
                                currentNode = currentNode + str + folderchar;
                                int iconindex = GetIconIndex(str, fol.type);
                                // Find with true searches all levels, so a prefix that an earlier
                                // folder in folderList already added is reused rather than added
                                // twice.
                                TreeNode[] treenodes = folderTree.Nodes.Find(currentNode, true);
                                if (treenodes.Length == 0)
                                {
                                    // node is still null only for the first segment of this path,
                                    // so a new first segment goes under the root and each deeper
                                    // one goes under the node of the previous segment.
                                    if (node == null)
                                    {
                                        node = folderTree.Nodes[0].Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        // fol.TreeNode is assigned only when this call creates a
                                        // node. A folder whose whole path already exists keeps
                                        // whatever TreeNode it had, and otherwise the last node
                                        // created for its path is the one kept.
                                        fol.TreeNode = node;
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }

                                }
                                else
                                {
                                    // Reusing the found node lets the following segments attach
                                    // beneath it.
                                    node = treenodes[0];
                                }
                                // Each node on the path is expanded as it is reached, so the new
                                // folder is visible once it is built.
                                node.Expand();
                            }
                        }
                    }

                }
                else if (sourceType == "pff")
                {
                    string currentNode = "";
                    TreeNode node = null;
                    string fpath = fol.folderpath;
                    // Same walk as the "notes" branch, limited to folders whose type contains
                    // "pff" in any letter case.
                    if (fpath != null && fol.type.ToLower().Contains("pff"))
                    {
                        fpath = fpath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string folder in fpath.Split(folderchar))
                        {
                            if (folder != "")
                            {
                                string str = folder.Replace(Aspose.Email.Mail.SpecialFolders.ArchiveFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.BackupFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.DeletedItemsFolder.FolderName, "");
                                currentNode = currentNode + str + folderchar;
                                int iconindex = GetIconIndex(str, fol.type);
                                TreeNode[] treenodes = folderTree.Nodes.Find(currentNode, true);
                                if (treenodes.Length == 0)
                                {
                                    if (node == null)
                                    {
                                        node = folderTree.Nodes[0].Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }

                                }
                                else
                                {
                                    node = treenodes[0];
                                }
                                node.Expand();
                            }
                        }
                    }

                }
                else if (sourceType == "imap")
                {
                    string currentNode = "";
                    TreeNode node = null;
                    string fpath = fol.folderpath;
                    // Same walk, limited to types containing "imap"; the test matches a substring,
                    // not the whole type.
                    if (fpath != null && fol.type.ToLower().Contains("imap"))
                    {
                        fpath = fpath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string folder in fpath.Split(folderchar))
                        {
                            if (folder != "")
                            {
                                string str = folder.Replace(Aspose.Email.Mail.SpecialFolders.ArchiveFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.BackupFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.DeletedItemsFolder.FolderName, "");
                                currentNode = currentNode + str + folderchar;
                                int iconindex = GetIconIndex(str, fol.type);
                                TreeNode[] treenodes = folderTree.Nodes.Find(currentNode, true);
                                if (treenodes.Length == 0)
                                {
                                    if (node == null)
                                    {
                                        node = folderTree.Nodes[0].Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }

                                }
                                else
                                {
                                    node = treenodes[0];
                                }
                                node.Expand();
                            }
                        }
                    }
                }
                else if (sourceType == "pop3")
                {
                    string currentNode = "";
                    TreeNode node = null;
                    string fpath = fol.folderpath;
                    // Same walk, limited to types containing "pop3".
                    if (fpath != null && fol.type.ToLower().Contains("pop3"))
                    {
                        fpath = fpath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string folder in fpath.Split(folderchar))
                        {
                            if (folder != "")
                            {
                                string str = folder.Replace(Aspose.Email.Mail.SpecialFolders.ArchiveFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.BackupFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.DeletedItemsFolder.FolderName, "");
                                currentNode = currentNode + str + folderchar;
                                int iconindex = GetIconIndex(str, fol.type);
                                TreeNode[] treenodes = folderTree.Nodes.Find(currentNode, true);
                                if (treenodes.Length == 0)
                                {
                                    if (node == null)
                                    {
                                        node = folderTree.Nodes[0].Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }

                                }
                                else
                                {
                                    node = treenodes[0];
                                }
                                node.Expand();
                            }
                        }
                    }

                }
                else if (sourceType == "nsf")
                {
                    string currentNode = "";
                    TreeNode node = null;
                    string fpath = fol.folderpath;
                    // Same walk, limited to types containing "nsf".
                    if (fpath != null && fol.type.ToLower().Contains("nsf"))
                    {
                        fpath = fpath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string folder in fpath.Split(folderchar))
                        {
                            if (folder != "")
                            {
                                string str = folder.Replace(Aspose.Email.Mail.SpecialFolders.ArchiveFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.BackupFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.DeletedItemsFolder.FolderName, "");
                                currentNode = currentNode + str + folderchar;
                                int iconindex = GetIconIndex(str, fol.type);
                                TreeNode[] treenodes = folderTree.Nodes.Find(currentNode, true);
                                if (treenodes.Length == 0)
                                {
                                    if (node == null)
                                    {
                                        node = folderTree.Nodes[0].Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }

                                }
                                else
                                {
                                    node = treenodes[0];
                                }
                                node.Expand();
                            }
                        }
                    }

                }
                else if (sourceType == "ost")
                {
                    string currentNode = "";
                    TreeNode node = null;
                    string fpath = fol.folderpath;
                    // Same walk, limited to types containing "ost".
                    if (fpath != null && fol.type.ToLower().Contains("ost"))
                    {
                        fpath = fpath.Replace(folderTree.Nodes[0].Text, "");
                        foreach (string folder in fpath.Split(folderchar))
                        {
                            if (folder != "")
                            {
                                string str = folder.Replace(Aspose.Email.Mail.SpecialFolders.ArchiveFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.BackupFolder.FolderName, "");
                                str = str.Replace(Aspose.Email.Mail.SpecialFolders.DeletedItemsFolder.FolderName, "");
                                currentNode = currentNode + str + folderchar;
                                int iconindex = GetIconIndex(str, fol.type);
                                TreeNode[] treenodes = folderTree.Nodes.Find(currentNode, true);
                                if (treenodes.Length == 0)
                                {
                                    if (node == null)
                                    {
                                        node = folderTree.Nodes[0].Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }
                                    else
                                    {
                                        node = node.Nodes.Add(currentNode, str, iconindex, iconindex);
                                        node.Checked = true;
                                        fol.TreeNode = node;
                                    }

                                }
                                else
                                {
                                    node = treenodes[0];
                                }
                                node.Expand();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Close also raises FormClosing, so SaveData_FormClosing runs on this path as well.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills the export option list, adds the root node, builds the tree and sets the split
        /// size. The root node has to exist before FolderTreeViewer runs, because that method reads
        /// folderTree.Nodes[0].
        /// </summary>
        private void SaveData_Load(object sender, EventArgs e)
        {
            // Of the options built here, only this first one is given exportcheck, so "Emails" is
            // the one entered as checked.
            ExportDataOption option = new ExportDataOption();
            option.exportcheck = true;
            option.ExportOption = "Emails";
            option.ExportDesc = "Export Emails from Emails / Sent / Draft Folders";

            // The order of the Add calls sets the row order in the list, and row 0 has to stay
            // "Emails" for the selection made after AddObjects to choose email export.
            exportOptions.Add(option);

            option = new ExportDataOption();
            option.ExportOption = "Contacts";
            option.ExportDesc = "Export Contacts from Address Book";

            exportOptions.Add(option);

            option = new ExportDataOption();
            option.ExportOption = "Calendar";
            option.ExportDesc = "Export Meetings & Appointments Data from Calendar";

            exportOptions.Add(option);


            option = new ExportDataOption();
            option.ExportOption = "Tasks";
            option.ExportDesc = "Export Tasks and To-Do Items from Task Folder";

            exportOptions.Add(option);


            option = new ExportDataOption();
            option.ExportOption = "Journals";
            option.ExportDesc = "Export Journals Data from Journal Folder";

            exportOptions.Add(option);


            option = new ExportDataOption();
            option.ExportOption = "Notes";
            option.ExportDesc = "Export Notes and Reminders from Notes";

            exportOptions.Add(option);


            option = new ExportDataOption();
            option.ExportOption = "Sender Info";
            option.ExportDesc = "Export Emails Sender Information in seperate files";

            exportOptions.Add(option);

            option = new ExportDataOption();
            option.ExportOption = "Receiver Info";
            option.ExportDesc = "Export Emails Sender/Receiver Information in seperate files";

            exportOptions.Add(option);

            option = new ExportDataOption();
            option.ExportOption = "Inbox";
            option.ExportDesc = "Generate a PST File only with Single Inbox Folder";

            exportOptions.Add(option);


            option = new ExportDataOption();
            option.ExportOption = "RTF";
            option.ExportDesc = "Generate Different PST files for each Folder only with RTF Format";

            exportOptions.Add(option);

            option = new ExportDataOption();
            option.ExportOption = "MHT";
            option.ExportDesc = "Generate Single/Different PST files for each Folder only with MHT Format";

            exportOptions.Add(option);

            option = new ExportDataOption();
            option.ExportOption = "MSG";
            option.ExportDesc = "Generate A PST files for each Email in an Organized folder only with MSG Format";

            exportOptions.Add(option);

            
            // All twelve options are added at once, in list order.
            exportOptionListView.AddObjects(exportOptions);
            // Selecting row 0 runs exportOptionListView_SelectedIndexChanged, which checks that row,
            // unchecks the rest and sets exportFormat from the row.
            exportOptionListView.SelectedIndex = 0;

            // This is the same value the selection handler derives from "Emails", so exportFormat
            // is "emails" even if selecting row 0 raised no event.
            exportFormat = "emails";

            // The root uses SourceOSTPath as both key and text, with image 10. FolderTreeViewer
            // strips this text from each folder path and reads this node as folderTree.Nodes[0].
            folderTree.Nodes.Add(SourceOSTPath, SourceOSTPath, 10, 10);
           
            // Called with "notes", the branch that adds every folder in folderList whatever its
            // type.
            FolderTreeViewer("notes");
            // FolderTreeViewer already expanded each path it built; ExpandAll opens every other
            // node as well.
            folderTree.ExpandAll();

            // FindString is a case-insensitive prefix match, so it finds the first item whose text
            // starts with "0", or returns -1 when none does; an index of -1 leaves no item
            // selected.
            int index = comboBoxSplitSize.FindString("0");
            comboBoxSplitSize.SelectedIndex = index;
        }


       

        /// <summary>
        /// CheckedChanged fires when a button becomes checked and again when it becomes unchecked,
        /// and these handlers do not read Checked. Of the radio handlers shown, only this one
        /// writes the lowercase "emails" that UpdateStatus compares against.
        /// </summary>
        private void rbEmails_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "emails";
            groupBoxSplit.Visible = true;
        }


        /// <summary>
        /// A mixed-case value that is not "emails", so UpdateStatus will leave groupBoxSplit
        /// disabled. The radio handlers toggle groupBoxSplit.Visible, while the list view handler
        /// toggles Enabled; the two properties are independent.
        /// </summary>
        private void rbContacts_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Contacts";
            groupBoxSplit.Visible = false;
        }

        private void rbCalendar_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Calendar";
            groupBoxSplit.Visible = false;
        }

        private void rbTasks_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Tasks";
            groupBoxSplit.Visible = false;
        }

        private void rbJournals_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Journals";
            groupBoxSplit.Visible = false;
        }

        private void rbNotes_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "Notes";
            groupBoxSplit.Visible = false;
        }

        private void comboBoxSplitSize_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern: sets the format name and hides the split settings.
        /// </summary>
        private void rbMHT_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "MHT";
            groupBoxSplit.Visible = false;
        }

        private void rbMSG_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "MSG";
            groupBoxSplit.Visible = false;
        }


        /// <summary>
        /// Checks the split size each time its text changes and puts it back to "0" when the text
        /// is not a non-negative whole number.
        /// </summary>
        private void comboBoxSplitSize_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text is accepted, so the user can clear the box while typing.
                // Convert.ToInt32 throws on text such as "12a" and on values outside the int
                // range, and both cases land in the catch. Example: "-3" parses to -3 and shows
                // the negative-number alert, while "25" passes without a message.
                if ((comboBoxSplitSize.Text != "") && Convert.ToInt32(comboBoxSplitSize.Text) < 0)
                {
                    MessageBox.Show("You entered negative number..Please enter only positive number", "Alert");
                    // Setting Text raises TextChanged again, and "0" passes the check, so the
                    // handler does not loop.
                    comboBoxSplitSize.Text = "0";
                    comboBoxSplitSize.Focus();
                }
            }
            catch
            {
                MessageBox.Show("You entered invalid characters..Please enter only positive number", "Alert");
                comboBoxSplitSize.Text = "0";
                comboBoxSplitSize.Focus();
            }
        }

        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox16_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern as the other format buttons, with the value "MIME".
        /// </summary>
        private void rbMIME_CheckedChanged(object sender, EventArgs e)
        {
            exportFormat = "MIME";
            groupBoxSplit.Visible = false;
        }

        private void checkBox17_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void groupBoxExport_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lets the user pick the destination folder and shows it in the path box.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            // When the dialog is cancelled, destinationPath and the text box keep their earlier
            // values.
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                destinationPath = folderBrowserDialog.SelectedPath;
                pathTextBox.Text = destinationPath;
            }
        }

        /// <summary>
        /// Closing asks a running mail export to stop after its current message; the form still
        /// closes.
        /// </summary>
        private void SaveData_FormClosing(object sender, FormClosingEventArgs e)
        {
            isCancelled = true;
        }

        private void statusLabel_Click(object sender, EventArgs e)
        {
        }

        private void checkBoxSplit_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void dateTimePickerFrom_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Image index in imageListFolders for a tree segment: the well-known mail folders by
        /// name, then calendar and contact folders by type, otherwise 0.
        /// </summary>
        private int GetIconIndex(string segment, string folderType)
        {
            string name = segment.ToLower();
            // A null type counts as empty, so such a folder gets 0 unless its name matches.
            string type = (folderType ?? "").ToLower();
            // Name tests come before type tests and run in this order on lowercased substrings. So
            // "Sent Inbox" gets 1, "Unsent" gets 6, and a "Drafts" segment in an appointment-type
            // folder still gets 7 rather than 2.
            if (name.Contains("inbox"))
                return 1;
            if (name.Contains("outbox"))
                return 5;
            if (name.Contains("sent"))
                return 6;
            if (name.Contains("draft"))
                return 7;
            if (name.Contains("deleted") || name.Contains("trash"))
                return 8;
            if (type.Contains("appointment"))
                return 2;
            if (type.Contains("contact"))
                return 3;
            return 0;
        }

        /// <summary>
        /// Makes the list act as a single choice: the selected row becomes the only checked row,
        /// and exportFormat follows it.
        /// </summary>
        private void exportOptionListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null, since ListView raises this event when a row is deselected
            // as well as when one is selected.
            OLVListItem row = exportOptionListView.SelectedItem;
            if (row != null)
            {
                // Checking the row raises ItemChecked, which also unchecks the other rows. Those
                // unchecks raise ItemChecked with Checked false, which that handler ignores, so
                // the two handlers do not keep calling each other.
                row.Checked = true;
                var allOtherRows = ObjectListView.EnumerableToArray(exportOptionListView.Objects, true);
                // With the selected object removed, the array holds only the rows that must be
                // unchecked.
                allOtherRows.Remove(row.RowObject);
                exportOptionListView.UncheckObjects(allOtherRows);
            }

            object item = exportOptionListView.SelectedObject;
            // With nothing selected, exportFormat and the split group keep their previous state.
            if (item == null)
                return;
            ExportDataOption exportData = ((ExportDataOption)item);
            // exportFormat is lowercased here, so the comparison below has to use lowercase "emails".
            // The radio button handlers, by contrast, assign mixed-case values.
            exportFormat = exportData.ExportOption.ToLower();

            if (exportFormat == "emails")
            {
                // Split size settings (groupBoxSplit) only apply to email export.
                groupBoxSplit.Enabled = true;
            }
            else
            {
                groupBoxSplit.Enabled = false;
            }
        }

        private void exportOptionListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The cast yields null for an item that is not an OLVListItem, and such an item is
            // ignored.
            var row = e.Item as OLVListItem;
            // Only a row becoming checked is acted on; unchecking a row changes neither the
            // selection nor the other rows.
            if (row != null && e.Item.Checked)
            {
                // Setting SelectedItem raises SelectedIndexChanged, which also updates exportFormat and
                // groupBoxSplit for the newly checked row.
                exportOptionListView.SelectedItem = row;
                var allOtherRows = ObjectListView.EnumerableToArray(exportOptionListView.Objects, true);
                allOtherRows.Remove(row.RowObject);
                exportOptionListView.UncheckObjects(allOtherRows);
            }
        }

        /// <summary>
        /// Paired with EndTreeUpdate: between the two calls the tree does not repaint, so bulk node
        /// changes are drawn once. Each call here needs a matching EndTreeUpdate, or the tree stops
        /// redrawing.
        /// </summary>
        private void BeginTreeUpdate()
        {
            folderTree.BeginUpdate();
        }

        private void EndTreeUpdate()
        {
            folderTree.EndUpdate();
        }

        /// <summary>
        /// Returns the form to its idle state after a conversion: it re-enables the inputs, resets
        /// the progress display, relabels the convert button "Exit" and reports success.
        /// </summary>
        private void UpdateStatus()
        {
            buttonConvert.Enabled = true;
            folderTree.Enabled = true;
            groupBoxDateRange.Enabled = true;
            // An exact, case-sensitive comparison. "emails" from the list view or from rbEmails
            // enables the split settings, while "Contacts", "MHT" or "MIME" from the radio
            // handlers leaves them disabled.
            groupBoxSplit.Enabled = exportFormat == "emails";
            destinationGroupBox.Enabled = true;
            progressBar.Value = 0;
            folderLinkLabel.Text = "";
            panelProgress.Visible = false;
            // Stopping the loading circle matches hiding panelProgress on the line before, so the busy
            // indicator is fully cleared.
            loadingCircle.Active = false;
            buttonConvert.Text = "Exit";

            statusLabel.Text = "Folder(s) Conversion Completed Successfully.";
            // MessageBox.Show is modal, so the destination folder opens only after the user
            // dismisses this message.
            MessageBox.Show("Folder(s) Conversion Completed Successfully.", ProductInfo.pd_title);
            // Process.Start with a folder path opens it in Windows Explorer. It throws if
            // destinationPath does not exist, and that happens after the success message has already
            // been shown.
            System.Diagnostics.Process.Start(destinationPath);
        }
    }
}
