/*
 * Event handlers and small UI helpers for the main window. Context-menu and toolbar clicks either
 * reuse other handlers, send a product URL to Process.Start, or open a modal migration or export
 * dialog. Each dialog receives the form's shared state: the attachment path, load status, source
 * path, folder tree or message list, Notes session and database, product info and destination
 * store name. The isCancelRequested flag is shared with the scanning code and is set by Stop and
 * before the Office 365 and Gmail dialogs. ShowLoading and HideLoading, together with
 * FinishLoading, switch the tree and progress controls between a scanning state and an idle state.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Management;

using Microsoft.Win32;
using System.IO;
using System.Diagnostics;


namespace WelraVia
{
    public partial class Form1 : Form
    {
        #region Right Click Menu Options
       
        /// <summary>
        /// Reuses the Open handler with null sender and args, so that handler must not read either.
        /// </summary>
        private void OnContextOpenClicked(object sender, EventArgs e)
        {
            OnOpenFileClicked(null, null);
        }
        /// <summary>
        /// Passes nulls to the export button handler, just as the Open item does.
        /// </summary>
        private void OnContextSaveClicked(object sender, EventArgs e)
        {
            btnexport_Click(null, null);
        }

        #endregion

        #region Toolbar method
       
        private void OnExitClicked(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Each product link is given to Process.Start as is; OnBuyLinkClicked below checks for
        /// null first.
        /// </summary>
        private void OnAboutClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(product.pd_about_url);
        }
        private void OnBuyClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(product.pd_buyurl);
        }
        private void OnHelpClicked(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(product.pd_helpurl);
        }
        /// <summary>
        /// Nothing to export while the message list is empty.
        /// </summary>
        private void OnRightExportClicked(object sender, EventArgs e)
        {
            if (this.messageListView.Items.Count == 0)
                return;

            // The dialog works on this form's live list view and message list, not on copies, so
            // its selections come straight from the current view.
            RightExportItems obj = new RightExportItems();
            obj.Owner = this;
            obj.tempPath = this.attachmentBasePath;
            obj.folderClass = folderClass;
            obj.SoftwareAs = loadStatus;
            obj.SourceOSTPath = sourceFilePath;
            obj.objectListView1 = messageListView;
            obj.tempMessageList = this.mapiMessages;

            obj.pd = product;
            obj.SelectedFolder = selectedFolderPath;
            obj.DestinationStoreName = destinationStoreName;
            obj.StartPosition = FormStartPosition.CenterScreen;
            obj.FormClosed += new FormClosedEventHandler(OnRightExportDialogClosed);
            // Modal, so this handler returns only after the dialog has closed.
            obj.ShowDialog();
        }
        #endregion

        #region Button Events       

        /// <summary>
        /// Counts checked leaf nodes only, recursing into any node that has children. A checked
        /// parent is not counted itself. Example: parent P (checked) with children A (checked) and
        /// B (unchecked), plus leaf C (checked), gives 1 from P's subtree plus 1 for C, so 2. A
        /// null collection gives 0.
        /// </summary>
        private int CountCheckedNodes(TreeNodeCollection root)
        {

            int cnt = 0;
            if (root == null)
            {
                return cnt;
            }
            foreach (TreeNode node in root)
            {
                if (node.Nodes.Count == 0 && node.Checked == true)
                {
                    cnt = cnt + 1;                   
                }
                else if ((node.Nodes.Count > 0))
                {
                    cnt = cnt + CountCheckedNodes(node.Nodes);
                }
            }
            return cnt;
        }

        /// <summary>
        /// Opens the dialog only when some folder has been loaded into the tree.
        /// </summary>
        private void OnOffice365Clicked(object sender, EventArgs e)
        {
            if (folderTree.Nodes.Count == 0)
                return;

            // Raised before the modal dialog opens, as OnStopClicked also does.
            isCancelRequested = true;

            Office365 obj = new Office365();
            obj.Owner = this;
            obj.tempPath = this.attachmentBasePath;
            // The dialog gets the tree itself and the Notes session and database, so it migrates
            // from the same open source that this form shows.
            obj.treeView = this.folderTree;
            obj.SoftwareAs = loadStatus;
            obj.SourceOSTPath = sourceFilePath;
            obj.session1 = this.notesSession;
            obj.database = this.notesDatabase;
            obj.folderList = this.folders;
            obj.pd = product;
            obj.pd = product;
            obj.Plan = license.Plan;
            obj.DestinationStoreName = destinationStoreName;
            obj.StartPosition = FormStartPosition.CenterParent;
            obj.FormClosed += new FormClosedEventHandler(OnOffice365DialogClosed);
            obj.ShowDialog();
        }

        /// <summary>
        /// Only sets the flag; any running scan has to poll isCancelRequested to stop.
        /// </summary>
        private void OnStopClicked(object sender, EventArgs e)
        {
            isCancelRequested = true;
        }

        #endregion
       
        #region Current Class Events
       
        /// <summary>
        /// Answering No cancels the close, which keeps the form and its state open.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (MessageBox.Show("Are you sure to exit from this product ?", product.pd_title, MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
            {
                e.Cancel = true;
            }
        }
        #endregion

        #region Button Methods
        private void OnSearchLabelClicked(object sender, EventArgs e)
        {

        }
        #endregion

        #region Form Load Method

        /// <summary>
        /// Does nothing when no buy URL is configured.
        /// </summary>
        private void OnBuyLinkClicked(object sender, EventArgs e)
        {            
            if(this.product.pd_buyurl!=null)
                System.Diagnostics.Process.Start(product.pd_buyurl);
        }

        /// <summary>
        /// Uses the same guard, cancel flag and shared state as the Office 365 handler, but opens
        /// the Gmail dialog.
        /// </summary>
        private void OnGMailClicked(object sender, EventArgs e)
        {

            if (folderTree.Nodes.Count == 0)
                return;

            isCancelRequested = true;

            GMailMigration obj = new GMailMigration();
            obj.Owner = this;
            obj.tempPath = this.attachmentBasePath;
            obj.treeView = this.folderTree;
            obj.SoftwareAs = loadStatus;
            obj.SourceOSTPath = sourceFilePath;
            obj.session1 = this.notesSession;
            obj.database = this.notesDatabase;
            obj.folderList = this.folders;
            obj.pd = product;
            obj.pd = product;
            obj.Plan = license.Plan;
            obj.DestinationStoreName = destinationStoreName;
            obj.StartPosition = FormStartPosition.CenterParent;
            obj.FormClosed += new FormClosedEventHandler(OnGMailDialogClosed);
            obj.ShowDialog();
        }

        /// <summary>
        /// Calls software_activation. Either result sets PdName, sets loadStatus to "Full Version"
        /// and sets the window title to the product title plus its version. An exception in those
        /// steps is shown in a message box rather than thrown on.
        /// </summary>
        private void ApplyActivationTitle()
        {
            if (software_activation())
            {
                try
                {
                    PdName = product.pd_title;
                    loadStatus = "Full Version";
                    this.Text = PdName + " " + product.pd_version;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, product.pd_title);
                }
            }
            else
            {
                try
                {
                    PdName = product.pd_title;
                    loadStatus = "Full Version";
                    this.Text = PdName + " " + product.pd_version;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, product.pd_title);
                }
            }
        }

        #endregion

        #region Treeview Methods
        private void AssignTreeImages()
        {
            this.folderTree.ImageList = this.folderImages;
        }

        #endregion

        private static void OnDialogClosed(object sender, FormClosedEventArgs e)
        {
        }

        #region Access Path and Time Calculation Methods

        /// <summary>
        /// Runs after a load. Sorting and then expanding the tree shows every folder in order, and
        /// the progress and status widgets go back to their idle state.
        /// </summary>
        private void FinishLoading()
        {
            this.progressBar.Value = 0;
            this.folderTree.Sort();
            this.folderTree.ExpandAll();
            this.statusLabel.Text = "";
            this.statusLabel.Visible = false;
            this.buttonPanel.Visible = false;
            this.loadingLabel.Text = "Please Wait...";
            this.loadingCircle.Active = false;
        }
        #endregion

        #region Tree Nodes Clear
        private void ClearFolderTree()
        {
            this.folderTree.Nodes.Clear();
        }
        #endregion

        #region Enable Tree

        private void EnableFolderTree()
        {
            this.folderTree.Enabled = true;
        }
        #endregion

        #region Clear Objects
        private void ClearMessageList()
        {

            this.messageListView.ClearObjects();
        }
        #endregion


        #region List View

        /// <summary>
        /// Must be paired with EndTreeUpdate; the tree does not repaint between the two calls, and
        /// it stays frozen if the end call is skipped.
        /// </summary>
        private void BeginTreeUpdate()
        {
            this.folderTree.BeginUpdate();
        }
        private void EndTreeUpdate()
        {
            this.folderTree.EndUpdate();
        }

        #endregion

        #region Enable & Disable Treeview
        /// <summary>
        /// Turns the tree off while a scan runs so that it can't be changed during the scan;
        /// HideLoading reverses each of these settings.
        /// </summary>
        private void ShowLoading()
        {
            this.folderTree.Enabled = false;
            this.statusLabel.Visible = true;
            this.buttonPanel.Visible = true;
            this.loadingCircle.Active = true;
            this.loadingLabel.Text = "Scanning...";
        }
        /// <summary>
        /// Also hides the Stop button and clears the status text and progress bar. This leaves the
        /// label reading "Scanning..." ready for the next ShowLoading.
        /// </summary>
        private void HideLoading()
        {
            this.folderTree.Enabled = true;
            this.statusLabel.Visible = false;
            this.progressBar.Value = 0;
            this.buttonPanel.Visible = false;
            this.loadingCircle.Active = false;
            this.stopButton.Visible = false;
            this.loadingLabel.Text = "Scanning...";
            this.statusLabel.Text = "";
            this.stopButton.Visible = false;            
        }

        #endregion
     
        #region Attachment List

        /// <summary>
        /// Clears only the attachment items; the message list is cleared on its own by
        /// ClearMessageList.
        /// </summary>
        private void ClearAttachmentList()
        {
            this.attachmentList.Items.Clear();
        }

        #endregion

        private static void OnExportDialogClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void OnRightExportDialogClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void OnOffice365DialogClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void OnGMailDialogClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
