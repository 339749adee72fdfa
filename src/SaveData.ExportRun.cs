/*
 * Exports the folders of a Notes database, reached through the Domino types, either into a store
 * file or into one directory per folder, depending on exportFormat. The start button checks the
 * destination and hands the work to a BackgroundWorker running LoadData. LoadData locks the
 * controls, walks folderList, and passes each checked folder to NSFDataExport, which picks a
 * contact, calendar, task or mail export from the folder name. Fields such as exportFormat,
 * destinationPath and currentPstFilePath are shared between the UI thread and the worker, so
 * LoadData makes its control enabling, progress and completion updates through Invoke when
 * InvokeRequired is true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Domino;
using Microsoft.Win32;
using Aspose.Email.Mail;
using System.Text;
using System.Security.AccessControl;
using Aspose.Email;

namespace WelraVia
{
    public partial class SaveData : Form
    {
        #region public variables
        /// <summary>
        /// Exposes the sourceTree field to callers outside the form, with no copy or validation in
        /// either direction.
        /// </summary>
        public TreeView treeView
        {
            get
            {
                return sourceTree;
            }
            set
            {
                sourceTree = value;
            }
        }
        /// <summary>
        /// Reads and writes configPath. OnStartButtonClick compares it with one fixed value and, if
        /// it differs, shows a message but still starts the export.
        /// </summary>
        public string SoftwareAs
        {
            get
            {
                return configPath;
            }
            set
            {
                configPath = value;
            }
        }
        public string DestinationStoreName
        {
            get
            {
                return destinationStoreName;
            }
            set
            {
                destinationStoreName = value;
            }
        }
        /// <summary>
        /// LoadData uses this path only in a File.Exists check. If the file is missing, the worker
        /// returns at once, so no controls are locked and no completion message is shown.
        /// </summary>
        public string SourceOSTPath
        {
            get
            {
                return sourceFilePath;
            }
            set
            {
                sourceFilePath = value;
            }
        }
        /// <summary>
        /// LoadData walks this list in order. Each entry must supply TreeNode, folderpath,
        /// foldername and type, because the export reads all four, and an entry whose TreeNode is
        /// unchecked is skipped.
        /// </summary>
        public List<FolderList> folderList
        {
            get
            {
                return folderListValue;
            }
            set
            {
                folderListValue = value;
            }
        }
        /// <summary>
        /// Supplies pd_title, the caption of every message box in this file, so it must be set
        /// before the start button is used.
        /// </summary>
        public Product ProductInfo
        {
            get
            {
                return license;
            }
            set
            {
                license = value;
            }
        }
        public string tempPath
        {
            get
            {
                return tempFolderPath;
            }
            set
            {
                tempFolderPath = value;
            }
        }
        public NotesSession session1
        {
            get
            {
                return notesSession;
            }
            set
            {
                notesSession = value;
            }
        }
        public NotesDatabase database
        {
            get
            {
                return notesDatabase;
            }
            set
            {
                notesDatabase = value;
            }
        }
        #endregion
        #region constructors
        /// <summary>
        /// Sets the fields before InitializeComponent runs. exportFormat starts as the value that
        /// LoadData treats as store mode, so a new form creates a store file unless the format is
        /// changed.
        /// </summary>
        public SaveData()
        {
            exportFormat = StringTable.Decryptor.GetString(1360);
            currentFolder = "";
            dragOffset = new Point(0, 0);
            selectedNodes = new List<TreeNode>();
            exportOptions = new List<ExportDataOption>();
            InitializeComponent();
        }
        #endregion

        #region "Window events handlers"
        /// <summary>
        /// Stores the press point in client coordinates. OnFormMouseMove later subtracts it so the
        /// form keeps the same offset under the cursor.
        /// </summary>
        private void OnFormMouseDown(object sender, MouseEventArgs e)
        {
            isDragging = true;
            dragOffset = new Point(e.X, e.Y);
        }

        private void OnFormMouseUp(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        /// <summary>
        /// Converts the cursor to screen coordinates and subtracts the press offset. For example,
        /// pressing at client point (10,5) and moving the cursor to screen point (300,200) puts the
        /// form's corner at (290,195).
        /// </summary>
        private void OnFormMouseMove(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                Point currentScreenPos = PointToScreen(e.Location);
                Location = new Point(currentScreenPos.X - dragOffset.X,
                                     currentScreenPos.Y - dragOffset.Y);
            }
        }
        #endregion
        /// <summary>
        /// Reports whether a COM ProgID resolves. It first tries the unversioned ID, then, failing
        /// that, builds a versioned ID from the highest numeric subkey name under a current-user
        /// registry key. Any exception, including a failed registry read, leaves type null and so
        /// yields false.
        /// </summary>
        private bool IsNotesInstalled()
        {
            Type type = null;
            try
            {
                type = Type.GetTypeFromProgID(StringTable.Decryptor.GetString(1380), false);
                if (type == null)
                {
                    RegistryKey rk = null;
                    try
                    {
                        rk = Registry.CurrentUser.OpenSubKey(StringTable.Decryptor.GetString(1422), false);
                        if (rk != null)
                        {
                            double MaxValue = 0;
                            double FolderValue1 = 0;
                            // double.TryParse sets the out value to 0 when a name does not parse,
                            // so non-numeric subkeys never raise the maximum. For subkeys "8.5",
                            // "9" and "x" in a culture using a dot separator, MaxValue ends as 9.
                            string[] SubKeys = rk.GetSubKeyNames();
                            for (int i = 0; i < SubKeys.Length; i++)
                            {
                                double.TryParse(SubKeys[i], out FolderValue1);
                                if (FolderValue1 > MaxValue)
                                    MaxValue = FolderValue1;
                            }

                            rk.Close();
                            // A maximum of 0 means no subkey parsed to a positive number, and the
                            // second lookup is skipped.
                            if (MaxValue != 0)
                            {
                                // The number is turned back into text, and one substring of it is
                                // replaced before it is appended to the ProgID prefix. A whole
                                // number such as 9 is written without a fraction.
                                type = Type.GetTypeFromProgID(StringTable.Decryptor.GetString(1476) + MaxValue.ToString().Replace(StringTable.Decryptor.GetString(1520), StringTable.Decryptor.GetString(1526)), false);
                            }
                        }
                    }
                    catch
                    {
                        if (rk != null)
                        {
                            rk.Close();
                        }
                    }

                }
            }
            catch
            {
            }
            if (type == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validates the destination and then either starts the export or closes the form,
        /// depending on the button's current text. After a completed run LoadData sets a different
        /// button text, so a second click closes the form instead of exporting again.
        /// </summary>
        private void OnStartButtonClick(object sender, EventArgs e)
        {
            try
            {
                // Resets the error counter before each run.
                errorCount = 0;

                if (destinationPath == "" || destinationPath == null)
                {
                    MessageBox.Show(StringTable.Decryptor.GetString(9088), ProductInfo.pd_title);
                    return;
                }

                if (buttonConvert.Text == StringTable.Decryptor.GetString(736))
                {
                    if (SoftwareAs != StringTable.Decryptor.GetString(1598))
                    {
                        MessageBox.Show(StringTable.Decryptor.GetString(9162), ProductInfo.pd_title);
                    }
                    try
                    {
                        // The export runs on a background thread so the form stays responsive.
                        // This catch only covers creating and starting the worker; exceptions
                        // thrown inside LoadData do not reach it.
                        System.ComponentModel.BackgroundWorker worker = new System.ComponentModel.BackgroundWorker();
                        worker.DoWork += new DoWorkEventHandler(LoadData);
                        worker.RunWorkerAsync();
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ProductInfo.pd_title);
            }
        }
        /// <summary>
        /// Both ends are exclusive. With a range from 1 May to 31 May, a date of exactly 1 May
        /// returns false, and so does a date equal to endDate.
        /// </summary>
        private bool IsBetween(DateTime DateToCheck, DateTime startDate, DateTime endDate)
        {
            return startDate < DateToCheck && DateToCheck < endDate;
        }

        /// <summary>
        /// Returns the checked state of the first selected node whose FullPath matches the folder
        /// exactly. If no node matches, the result is false.
        /// </summary>
        private bool IsFolderChecked(string folder)
        {
            bool isChecked = false;
            foreach (var item in selectedNodes)
            {
                if (item.FullPath == folder)
                {
                    if (item.Checked)
                    {
                        isChecked = true;
                        break;
                    }
                    else
                    {
                        isChecked = false;
                        break;
                    }
                }
            }
            return isChecked;
        }
        /// <summary>
        /// Sets every descendant of Node to the given state, depth first. A leaf returns false and
        /// no call returns true, so the early return never fires and the whole subtree is always
        /// visited. The return value carries no information.
        /// </summary>
        private bool SetNodeCheckedRecursive(TreeNode Node, bool CHkChildNodes)
        {
            if (Node.Nodes.Count == 0)
                return false;
            bool status = false;
            foreach (TreeNode SubNode in Node.Nodes)
            {
                SubNode.Checked = CHkChildNodes;
                status = SetNodeCheckedRecursive(SubNode, CHkChildNodes);
                if (status)
                    return true;
            }
            return status;
        }

        /// <summary>
        /// Runs the cascade between BeginTreeUpdate and EndTreeUpdate. Both are called through
        /// folderTree.Invoke, which blocks until they finish on the control's thread.
        /// </summary>
        private void OnTreeAfterCheck(object sender, TreeViewEventArgs e)
        {
            folderTree.Invoke(new MethodInvoker(BeginTreeUpdate));
            if (e.Node.Checked)
            {
                SetNodeCheckedRecursive(e.Node, true);
            }
            else
            {
                SetNodeCheckedRecursive(e.Node, false);
            }
            folderTree.Invoke(new MethodInvoker(EndTreeUpdate));
        }

        /// <summary>
        /// BackgroundWorker entry point, run off the UI thread. It locks the controls, optionally
        /// creates the first store, exports each checked folder, then restores the controls and
        /// reports completion. A failure outside the per-folder handlers goes to the outer catch,
        /// which restores the controls and writes the error to the status label.
        /// </summary>
        public void LoadData(object sender, DoWorkEventArgs doWorkEventArgs)
        {
            if (System.IO.File.Exists(SourceOSTPath))
            {
                try
                {
                    // The default of 1 is replaced by the combo box value inside the Invoke call
                    // below. Invoke is synchronous and the delegate writes to this captured
                    // variable, so the new value is visible once Invoke returns.
                    int splitSizeGb = 1;
                    if (buttonConvert.InvokeRequired)
                    {
                        buttonConvert.Invoke((MethodInvoker)delegate
                        {
                            buttonConvert.Enabled = false;
                            groupBoxSplit.Enabled = false;
                            groupBoxDateRange.Enabled = false;
                            folderTree.Enabled = false;
                            destinationGroupBox.Enabled = false;
                            // Convert.ToInt32 throws on text that is not a whole number. The outer
                            // catch then ends the run with the error shown in the status label.
                            splitSizeGb = Convert.ToInt32(comboBoxSplitSize.Text);
                            panelProgress.Visible = true;
                            loadingCircle.Active = true;
                        });
                    }
                    else
                    {
                        buttonConvert.Enabled = false;
                        groupBoxSplit.Enabled = false;
                        groupBoxDateRange.Enabled = false;
                        folderTree.Enabled = false;
                        destinationGroupBox.Enabled = false;
                        splitSizeGb = Convert.ToInt32(comboBoxSplitSize.Text);
                        panelProgress.Visible = true;
                        loadingCircle.Active = true;
                    }

                    currentFileName = "";
                    // In store mode a single store file is created before any folder is processed,
                    // and getPSTPath(currentFolder) gives its location.
                    if (exportFormat == StringTable.Decryptor.GetString(1360))
                    {
                        CreatePST(getPSTPath(currentFolder), DestinationStoreName);
                    }
                    foreach (var fol in folderList)
                    {
                        try
                        {
                            if (progressBar.InvokeRequired)
                            {
                                progressBar.Invoke((MethodInvoker)delegate
                                {
                                    folderLinkLabel.Text = StringTable.Decryptor.GetString(9348) + fol.folderpath;
                                });
                            }
                            else
                            {
                                folderLinkLabel.Text = StringTable.Decryptor.GetString(9348) + fol.folderpath;
                            }
                            // Only folders checked in the tree are exported, although the progress
                            // label above is updated for every entry.
                            if (fol.TreeNode.Checked)
                            {
                                try
                                {
                                    if (exportFormat == StringTable.Decryptor.GetString(1360))
                                    {
                                        if (checkBoxSplit.Checked && splitSizeGb != 0)
                                        {
                                            maxPstSizeBytes = splitSizeGb * 1024 * 1024 * 1024;
                                            // The size is widened to long before multiplying,
                                            // because 2 GB is already 2,147,483,648 bytes, which
                                            // is more than an int can hold.
                                            long splitSizeBytes = (long)splitSizeGb * 1024 * 1024 * 1024;
                                            if (splitSizeBytes > 0)
                                            {
                                                System.IO.FileInfo fileInfo = new System.IO.FileInfo(currentPstFilePath);
                                                long pstFileSize = fileInfo.Length;
                                                // The size is checked only before a folder is added,
                                                // so a store is split between folders, never inside
                                                // one. With a 1 GB limit, a store at 1.2 GB gets a
                                                // successor before the next folder, but a single
                                                // large folder can push a store well past the limit.
                                                if (pstFileSize >= splitSizeBytes)
                                                {
                                                    CreatePST(getPSTPath(currentFolder), DestinationStoreName);
                                                }
                                            }
                                        }
                                        try
                                        {
                                            // The export runs only if AddFolder and initFolder did
                                            // not throw. Any failure in this chain skips the
                                            // folder and its message is shown.
                                            AddFolder(fol.folderpath, fol.type);
                                            initFolder(fol.folderpath.ToString());
                                            NSFDataExport(fol.foldername, "");
                                        }
                                        catch (Exception ex)
                                        {
                                            MessageBox.Show(ex.Message, ProductInfo.pd_title);
                                        }
                                    }
                                    else if (exportFormat == StringTable.Decryptor.GetString(1778) || exportFormat == StringTable.Decryptor.GetString(9370) || exportFormat == StringTable.Decryptor.GetString(9380) || exportFormat == StringTable.Decryptor.GetString(9390))
                                    {
                                        try
                                        {
                                            // Each folder gets its own directory, built from
                                            // destinationPath, a fixed separator string and the
                                            // folder path with special characters removed.
                                            // CreateDirectory does nothing if the directory
                                            // already exists. Any failure here skips the folder
                                            // without a message.
                                            string DestinationDir = destinationPath + StringTable.Decryptor.GetString(1788) + RemoveSpecialCharacters(fol.folderpath.ToString());
                                            System.IO.Directory.CreateDirectory(DestinationDir);
                                            NSFDataExport(fol.foldername, DestinationDir);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else if (exportFormat == StringTable.Decryptor.GetString(1370))
                                    {
                                        try
                                        {
                                            string DestinationDir = destinationPath + StringTable.Decryptor.GetString(1788) + RemoveSpecialCharacters(fol.folderpath.ToString());
                                            System.IO.Directory.CreateDirectory(DestinationDir);
                                            NSFDataExport(fol.foldername, DestinationDir);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else if (exportFormat == StringTable.Decryptor.GetString(2048))
                                    {
                                        try
                                        {
                                            // Unlike the other directory formats, this one names
                                            // the directory after foldername rather than
                                            // folderpath, and also replaces one substring in the
                                            // whole path.
                                            string DestinationDir = destinationPath + StringTable.Decryptor.GetString(1788) + RemoveSpecialCharacters(fol.foldername.ToString());
                                            DestinationDir = DestinationDir.Replace(StringTable.Decryptor.GetString(1752), StringTable.Decryptor.GetString(2060));
                                            System.IO.Directory.CreateDirectory(DestinationDir);
                                            // The directory is created even when the folder is
                                            // skipped. A folder whose lower-cased type contains
                                            // any of the five markers gets an empty directory and
                                            // no export.
                                            if (!fol.type.ToLower().Contains(StringTable.Decryptor.GetString(1848)) && !fol.type.ToLower().Contains(StringTable.Decryptor.GetString(1866)) && !fol.type.ToLower().Contains(StringTable.Decryptor.GetString(1878)) && !fol.type.ToLower().Contains(StringTable.Decryptor.GetString(1902)) && !fol.type.ToLower().Contains(StringTable.Decryptor.GetString(1928)))
                                            {
                                                NSFDataExport(fol.foldername, DestinationDir);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else if (exportFormat == StringTable.Decryptor.GetString(2106))
                                    {
                                        try
                                        {
                                            string DestinationDir = destinationPath + StringTable.Decryptor.GetString(1788) + RemoveSpecialCharacters(fol.folderpath.ToString());
                                            System.IO.Directory.CreateDirectory(DestinationDir);
                                            NSFDataExport(fol.foldername, DestinationDir);

                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else if (exportFormat == StringTable.Decryptor.GetString(1970))
                                    {
                                        try
                                        {
                                            string DestinationDir = destinationPath + StringTable.Decryptor.GetString(1788) + RemoveSpecialCharacters(fol.folderpath.ToString());
                                            System.IO.Directory.CreateDirectory(DestinationDir);
                                            NSFDataExport(fol.foldername, DestinationDir);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // The completion path runs even when folders failed, because their errors were
                    // caught above (in archive mode each one is shown). The dialog blocks this worker
                    // until it is dismissed, so the output folder opens and the store is released only
                    // after the user closes it.
                    if (buttonConvert.InvokeRequired)
                    {
                        buttonConvert.Invoke((MethodInvoker)delegate
                        {
                            buttonConvert.Enabled = true;
                            folderTree.Enabled = true;
                            // The split options are enabled again only when exportFormat equals
                            // the literal "emails".
                            groupBoxSplit.Enabled = exportFormat == "emails";
                            groupBoxDateRange.Enabled = true;
                            destinationGroupBox.Enabled = true;
                            progressBar.Value = 0;
                            folderLinkLabel.Text = "";
                            panelProgress.Visible = false;
                            loadingCircle.Active = false;
                            buttonConvert.Text = StringTable.Decryptor.GetString(6428);
                            statusLabel.Text = StringTable.Decryptor.GetString(7392);
                            // The dialog is shown inside the Invoke delegate, so the worker waits
                            // until it is dismissed. Process.Start then opens destinationPath in
                            // the shell. If Process.Start throws, Invoke rethrows the exception on
                            // the worker and the outer catch runs.
                            MessageBox.Show(StringTable.Decryptor.GetString(7392), ProductInfo.pd_title);
                            Process.Start(destinationPath);
                        });
                    }
                    else
                    {
                        buttonConvert.Enabled = true;
                        folderTree.Enabled = true;
                        groupBoxSplit.Enabled = exportFormat == "emails";
                        groupBoxDateRange.Enabled = true;
                        destinationGroupBox.Enabled = true;
                        progressBar.Value = 0;
                        folderLinkLabel.Text = "";
                        panelProgress.Visible = false;
                        loadingCircle.Active = false;
                        buttonConvert.Text = StringTable.Decryptor.GetString(6428);
                        statusLabel.Text = StringTable.Decryptor.GetString(7392);
                        MessageBox.Show(StringTable.Decryptor.GetString(7392), ProductInfo.pd_title);
                        Process.Start(destinationPath);
                    }
                    try
                    {
                        // In store mode the store is released last, after the dialog is closed and
                        // the folder is opened. Any exception from the release is discarded.
                        if (exportFormat == StringTable.Decryptor.GetString(1360))
                        {
                            ReleaseStore();
                        }
                    }
                    catch
                    {

                    }
                }
                catch (Exception ex1)
                {
                    // The error path restores the same controls as the success path but leaves the
                    // button text unchanged, so the next click starts a new export instead of
                    // closing the form. It reports the failure only in the status label.
                    if (buttonConvert.InvokeRequired)
                    {
                        buttonConvert.Invoke((MethodInvoker)delegate
                        {
                            buttonConvert.Enabled = true;
                            folderTree.Enabled = true;
                            groupBoxSplit.Enabled = exportFormat == "emails";
                            groupBoxDateRange.Enabled = true;
                            destinationGroupBox.Enabled = true;
                            progressBar.Value = 0;
                            folderLinkLabel.Text = "";
                            panelProgress.Visible = false;
                            loadingCircle.Active = false;
                            statusLabel.Text = StringTable.Decryptor.GetString(9400) + ex1.Message;
                        });
                    }
                    else
                    {
                        buttonConvert.Enabled = true;
                        folderTree.Enabled = true;
                        groupBoxSplit.Enabled = exportFormat == "emails";
                        groupBoxDateRange.Enabled = true;
                        destinationGroupBox.Enabled = true;
                        progressBar.Value = 0;
                        folderLinkLabel.Text = "";
                        panelProgress.Visible = false;
                        loadingCircle.Active = false;
                        statusLabel.Text = StringTable.Decryptor.GetString(9400) + ex1.Message;
                    }
                }
            }
        }
        /// <summary>
        /// The checks run in order and the first match wins. A name containing the first marker
        /// goes to the contact export even if it also contains a calendar or task marker. Anything
        /// unmatched is treated as mail.
        /// </summary>
        public void NSFDataExport(string NSFFolder, string DestPath)
        {
            // In store mode DestPath is the empty string, so any export chosen here gets "" for
            // the path.
            if (NSFFolder.IndexOf(StringTable.Decryptor.GetString(2640)) != -1)
            {
                ExportContacts(NSFFolder, DestPath);
            }
            else if (NSFFolder.IndexOf(StringTable.Decryptor.GetString(2276)) != -1)
            {
                ExportCalendarItems(NSFFolder, DestPath);
            }
            else if (NSFFolder == StringTable.Decryptor.GetString(7488))
            {
                ExportCalendarItems(NSFFolder, DestPath);
            }
            else if (NSFFolder.IndexOf(StringTable.Decryptor.GetString(6348)) != -1)
            {
                ExportTasks(NSFFolder, DestPath);
            }
            else if (NSFFolder.IndexOf(StringTable.Decryptor.GetString(6330)) != -1)
            {
                ExportTasks(NSFFolder, DestPath);
            }
            else
            {
                // Any folder name not caught by the checks above, including an empty one, is
                // exported as mail.
                ExportMails(NSFFolder, DestPath);
            }
        }
    }
}
