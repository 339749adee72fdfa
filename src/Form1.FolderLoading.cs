/*
 * Loads the contents of a mail-store folder into the form's list view on a background thread and
 * keeps the UI in step. A click on the Outlook-style bar rebuilds the folder tree and sets the
 * path label. OnFolderLoadWork wraps LoadFolder with a loading state. LoadFolder picks a loader
 * from the folder name. The calendar and task loaders walk a Domino view entry by entry, extract
 * attachments to disk and build a clsMessageHeader per entry. Each header goes into
 * filteredHeaders and messageListView. They share the form fields currentFolder, currentViewName,
 * selectedHeader, filteredHeaders, notesDatabase and attachmentBasePath, and every control change
 * from the worker thread is marshalled with Invoke.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MRG.Controls.UI;
using OutlookStyleControls;
using BrightIdeasSoftware;
using Domino;
using System.Management;
using System.Text;

namespace WelraVia
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Handles a click on the outlook bar by rebuilding the folder tree with a per-button flag
        /// and showing the matching left path.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOutlookBarClicked(object sender, global::OutlookStyleControls.OutlookBar.ButtonClickEventArgs args)
        {
            // IndexOf returns -1 when the clicked button is not in the Buttons collection, and
            // that value falls through to the default case.
            int ButtonIndex = outlookBar.Buttons.IndexOf(args.SelectedButton);

            switch (ButtonIndex)
            {
                case 0:
                    BuildFolderTree(新建任务.flag_bar1);
                    pathLabel.Text = 新建任务.left_path1;
                    break;
                case 1:
                    BuildFolderTree(新建任务.flag_bar2);
                    pathLabel.Text = 新建任务.left_path2;
                    break;
                case 2:
                    BuildFolderTree(新建任务.flag_bar3);
                    pathLabel.Text = 新建任务.left_path3;
                    break;
                case 3:
                    BuildFolderTree(新建任务.flag_bar4);
                    pathLabel.Text = 新建任务.left_path4;
                    break;
                case 4:
                    BuildFolderTree(新建任务.flag_bar5);
                    pathLabel.Text = 新建任务.left_path5;
                    break;
                case 5:
                    BuildFolderTree(新建任务.flag_bar6);
                    pathLabel.Text = 新建任务.left_path6;
                    break;
                // Covers -1 and any index of 6 or more: the tree is built with flag_bar1, while
                // the label shows left_path7 rather than left_path1.
                default:
                    BuildFolderTree(新建任务.flag_bar1);
                    pathLabel.Text = 新建任务.left_path7;
                    break;
            }
        }
        /// <summary>
        /// DoWork handler for the folder load, so it runs off the UI thread. Control changes must
        /// be marshalled with Invoke, and the else branches set the same controls directly when the
        /// call is already on the UI thread.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnFolderLoadWork(object sender, global::System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke is synchronous, so the loading state is applied before LoadFolder starts, and
            // the tree cannot be clicked again mid-load.
            if (folderTree.InvokeRequired)
            {
                folderTree.Invoke(new MethodInvoker(ShowLoading));
            }
            else
            {
                folderTree.Enabled = false;
                buttonPanel.Visible = true;
                loadingCircle.Active = true;
                loadingLabel.Text = 新建任务.status_scanning;
            }
            // Runs on the worker thread and can take a long time. The restore block below runs
            // once this returns, because LoadFolder catches its own exceptions.
            LoadFolder(currentFolder);
            // Puts the controls back once loading finishes: tree enabled, button panel and stop
            // button hidden, spinner off and status text cleared.
            if (folderTree.InvokeRequired)
            {
                folderTree.Invoke(new MethodInvoker(HideLoading));
            }
            else
            {
                folderTree.Enabled = true;
                buttonPanel.Visible = false;
                loadingCircle.Active = false;
                stopButton.Visible = false;
                loadingLabel.Text = 新建任务.status_scanning;
                statusLabel.Text = "";
                stopButton.Visible = false;
            }
        }
        /// <summary>
        /// Sends the folder to a loader based on its name. The checks run in order and the first
        /// match wins, so a name that contains both the flag_Mail marker and the calendar flag goes
        /// to the contact loader LoadContactsFromView.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadFolder(global::WelraVia.FolderList folder)
        {
            try
            {
                // A null folder returns before currentViewName is touched, so that field keeps the
                // name from the previous load.
                if (folder == null)
                {
                    return;
                }
                // currentViewName is stored before the loader runs, and the same string is passed
                // on as the view name to open.
                currentViewName = folder.foldername;
                // IndexOf is an ordinal substring test here, so the marker can appear anywhere in
                // the folder name.
                if (currentViewName.IndexOf(新建任务.flag_Mail) != -1)
                {
                    LoadContactsFromView(currentViewName);
                }
                else if (currentViewName.IndexOf(新建任务.flag_Calendar) != -1)
                {
                    LoadCalendarFromView(currentViewName);
                }
                else if (currentViewName == 新建任务.flag_Calendar1)
                {
                    LoadCalendarFromView(currentViewName);
                }
                else if (currentViewName.IndexOf(新建任务.flag_Task) != -1)
                {
                    LoadTasksFromView(currentViewName);
                }
                else if (currentViewName.IndexOf(新建任务.flag_Note) != -1)
                {
                    LoadTasksFromView(currentViewName);
                }
                else
                {
                    LoadMessagesFromView(currentViewName);
                }
            }
            catch (Exception ex)
            {
                // Only exceptions that escape the chosen loader reach this point; the calendar and
                // task loaders catch their own and show them without a caption.
                MessageBox.Show(ex.Message, product.pd_title);
            }
        }
        /// <summary>
        /// Convert.FromBase64String throws FormatException on malformed input. The bytes are read
        /// as UTF-8, so "QQ==" gives "A".
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string DecodeBase64Text(string encoded)
        {
            byte[] bytes = System.Convert.FromBase64String(encoded);
            return System.Text.Encoding.UTF8.GetString(bytes);
        }

        /// <summary>
        /// Builds the extraction path for an attachment and throws IOException if the name would
        /// land anywhere but directly inside folderPath.
        /// </summary>
        private static string GetAttachmentPath(string folderPath, string attachmentName)
        {
            // GetFileName drops any directory part of the stored name, so "sub\report.pdf" becomes
            // "report.pdf".
            string name = Path.GetFileName(attachmentName);
            // GetDirectoryName returns a path without a trailing separator, so the folder is
            // trimmed the same way. Otherwise "C:\att\1\" would never equal the parent "C:\att\1"
            // of a resolved file path.
            string fullFolder = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string fullPath = Path.GetFullPath(Path.Combine(fullFolder, name));
            // An empty name, such as one ending in a separator, is rejected. So is a name like
            // "..": Combine gives "C:\att\1\..", which resolves to "C:\att", and that parent
            // differs from the folder. The comparison ignores case.
            if (string.IsNullOrEmpty(name) || !string.Equals(Path.GetDirectoryName(fullPath), fullFolder, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Invalid attachment file name: " + attachmentName);
            }
            // The returned path is built from the caller's folderPath and the stripped name, not
            // from the resolved full path.
            return folderPath + @"\" + name;
        }
        /// <summary>
        /// Reads every entry of a calendar view into message headers. It does nothing when no
        /// database is open, and any exception stops the remaining entries while keeping the rows
        /// already added.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadCalendarFromView(string viewName)
        {
            try
            {
                if (notesDatabase != null)
                {
                    NotesView view = notesDatabase.GetView(viewName);
                    view.EntryCount.ToString();
                    NotesViewEntryCollection entries = view.AllEntries;
                    entries.Count.ToString();
                    string startDate = "";
                    string endDate = "";
                    string body = "";
                    string subject = "";
                    string location = "";
                    string attachmentNames = "";
                    string dateText = "";
                    string from = "";
                    string startTimeZone = "";
                    string endTimeZone = "";
                    int count = 0;
                    List<AttachmentList> attachments = new List<AttachmentList>();
                    // On the worker thread the tree node title is updated to "->name:count". On
                    // either thread the progress bar is set up only for more than 100 entries.
                    if (folderTree.InvokeRequired)
                    {
                        // This runs on the UI thread and blocks the worker until done. The node
                        // text becomes "->name:count", e.g. "->Calendar:250", using currentFolder
                        // rather than the viewName argument.
                        folderTree.Invoke((MethodInvoker)(() =>
                        {
                            TreeNode tn = folderTree.SelectedNode;
                            FolderList f = currentFolder;
                            string strTitle = @"->" + f.foldername + @":" + entries.Count.ToString();
                            tn.Text = strTitle;
                            if (entries.Count > 100)
                            {
                                progressBar.Maximum = entries.Count;
                                stopButton.Visible = true;
                            }
                        }));
                    }
                    else if (entries.Count > 100)
                    {
                        progressBar.Maximum = entries.Count;
                        stopButton.Visible = true;
                    }

                    // Domino view collections are 1-based, so GetNthEntry runs from 1 to Count
                    // inclusive. rowCount also drives the progress bar and the attachment folder
                    // name.
                    for (int rowCount = 1; rowCount <= entries.Count; rowCount++)
                    {
                        // Reset per entry so names from one entry are not joined onto the next.
                        attachmentNames = "";
                        NotesViewEntry entry = entries.GetNthEntry(rowCount);
                        NotesDocument document = entry.Document;
                        from = GetItemText(document.GetItemValue(新建任务.Calendar_from));
                        location = GetItemText(document.GetItemValue(新建任务.Calendar_lacations));
                        subject = GetItemText(document.GetItemValue(新建任务.Calendar_subject));
                        startDate = GetItemText(document.GetItemValue(新建任务.Calendar_date1));
                        endDate = GetItemText(document.GetItemValue(新建任务.Calendar_date2));
                        startTimeZone = GetItemText(document.GetItemValue(新建任务.Calendar_timezone1));
                        endTimeZone = GetItemText(document.GetItemValue(新建任务.Calendar_timezone2));
                        body = GetItemText(document.GetItemValue(新建任务.Calendar_body));
                        // A new list per entry keeps each header's attachment list separate from
                        // the others.
                        attachments = new List<AttachmentList>();
                        // Items are scanned only for documents that report embedded objects;
                        // others keep an empty list and get flag_att1.
                        if (document.HasEmbedded)
                        {
                            object[] items = (object[])document.Items;
                            foreach (global::Domino.NotesItem item in items)
                            {
                                if (item.Name.Equals(新建任务.Calendar_attachmentname))
                                {
                                    // Only the first value of each attachment-name item is used as
                                    // the file name.
                                    object[] values = (object[])item.Values;
                                    attachmentNames = attachmentNames + values[0].ToString() + ";";
                                    string fileName = values[0].ToString();
                                    // Each entry gets its own folder, named attachmentBasePath plus the
                                    // row number, so files with the same name from different
                                    // entries do not overwrite each other. CreateDirectory does
                                    // nothing if the folder already exists.
                                    string folderPath = attachmentBasePath + rowCount.ToString();
                                    Directory.CreateDirectory(folderPath);
                                    // If the name fails the path check, the IOException goes to
                                    // the outer catch and stops the whole view, not just this
                                    // entry.
                                    string filePath = GetAttachmentPath(folderPath, values[0].ToString());

                                    AttachmentList attachment = new AttachmentList();
                                    attachment.fileName= fileName;
                                    attachment.filepath= filePath;
                                    attachments.Add(attachment);

                                    // The file is written to the checked path; the same name is
                                    // passed to GetAttachment to find it in the document.
                                    document.GetAttachment(values[0].ToString()).ExtractFile(filePath);
                                }
                            }
                        }

                        // count starts at 0 and rises once per entry, so it matches rowCount and
                        // numbers rows from 1.
                        count++;
                        // selectedHeader is a form field replaced per entry. Because Invoke waits
                        // for the UI thread, the lambda below adds this entry's header before the
                        // next iteration overwrites the field.
                        selectedHeader = new clsMessageHeader();
                        selectedHeader.no = count;
                        selectedHeader.szFrom = from;
                        selectedHeader.locations = location;
                        selectedHeader.szSubject = subject;
                        selectedHeader.htmlbody = body;
                        selectedHeader.szDate = dateText;
                        selectedHeader.startdate = startDate;
                        selectedHeader.enddate = endDate;
                        selectedHeader.szTYPE = 新建任务.flag_Calendar2;
                        // List_Attachment is set only when at least one file was extracted.
                        // Otherwise the field keeps whatever a new clsMessageHeader holds.
                        if (attachments.Count > 0)
                        {
                            selectedHeader.szATTSTAT = 新建任务.flag_att;
                            selectedHeader.List_Attachment = attachments;
                        }
                        else
                            selectedHeader.szATTSTAT = 新建任务.flag_att1;
                        selectedHeader.startdate_timezone = startTimeZone;
                        selectedHeader.enddate_timezone = endTimeZone;
                        // This loader does not clear filteredHeaders first, unlike the task loader, so
                        // the rows are appended to whatever is already in it.
                        filteredHeaders.Add(selectedHeader);
                        if (messageListView.InvokeRequired)
                        {
                            messageListView.Invoke((MethodInvoker)(() =>
                            {
                                messageListView.AddObject(selectedHeader);
                                // Maximum is raised only for more than 100 entries. For smaller
                                // views it is left as is, and a ProgressBar's default Maximum is
                                // 100, so values 1 to 100 fit.
                                progressBar.Value = rowCount;
                            }));
                        }
                        else
                        {
                            messageListView.AddObject(selectedHeader);
                            progressBar.Value = rowCount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rows already added to filteredHeaders and the list view stay in place after an
                // error.
                MessageBox.Show(ex.Message.ToString());
            }
        }

        //TASK
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadTasksFromView(string viewName)
        {
            try
            {
                // filteredHeaders is swapped for a new list rather than cleared in place, so any
                // other reference to the old list keeps its contents. messageListView is not
                // cleared here.
                if (filteredHeaders.Count > 0)
                {
                    filteredHeaders = new List<clsMessageHeader>();
                }
                if (notesDatabase != null)
                {
                    NotesView view = notesDatabase.GetView(viewName);
                    view.EntryCount.ToString();
                    NotesViewEntryCollection entries = view.AllEntries;
                    entries.Count.ToString();
                    string startDate = "";
                    string endDate = "";
                    string body = "";
                    string subject = "";
                    string attachmentNames = "";
                    string dateText = "";
                    string from = "";
                    string startTimeZone = "";
                    string endTimeZone = "";
                    int count = 0;
                    List<AttachmentList> attachments = new List<AttachmentList>();
                    if (folderTree.InvokeRequired)
                    {
                        folderTree.Invoke((MethodInvoker)(() =>
                        {
                            TreeNode t = folderTree.SelectedNode;
                            FolderList f = currentFolder;
                            string strTitle = @"->" + f.foldername + @":" + entries.Count.ToString();
                            t.Text = strTitle;
                            if (entries.Count > 100)
                            {
                                progressBar.Maximum = entries.Count;
                                stopButton.Visible = true;
                            }
                        }));
                    }
                    else
                        if (entries.Count > 100)
                    {
                        progressBar.Maximum = entries.Count;
                        stopButton.Visible = true;
                    }
                    for (int rowCount = 1; rowCount <= entries.Count; rowCount++)
                    {
                        // Checked before each entry, so a cancel stops after the current row and
                        // leaves the rows already loaded.
                        if (isCancelRequested)
                        {
                            break;
                        }
                        attachmentNames = "";
                        NotesViewEntry entry = entries.GetNthEntry(rowCount);
                        NotesDocument document = entry.Document;
                        // Items is walked by index and each item's name is compared with the field
                        // constants. A later item with the same name overwrites the earlier value.
                        object itemsObject = document.Items;
                        Array itemArray = (Array)itemsObject;
                        for (int index = 0; index < itemArray.Length; index++)
                        {
                            NotesItem item = (NotesItem)itemArray.GetValue(index);
                            if (item.Name == 新建任务.CalendarT_form)
                            {
                                from = item.Text;
                            }
                            if (item.Name == 新建任务.Calendar_lacations)
                            {
                                string location = item.Text;
                            }
                            if (item.Name == 新建任务.CalendarT_subject)
                            {
                                subject = item.Text;
                            }
                            // The Calendar_date1 item fills both dateText and startDate, so szDate
                            // carries the start date for these rows.
                            if (item.Name == 新建任务.Calendar_date1)
                            {
                                dateText = item.Text;
                                startDate = dateText;
                            }
                            if (item.Name == 新建任务.CalendarT_date2)
                            {
                                endDate = item.Text;
                            }
                            if (item.Name == 新建任务.Calendar_timezone1)
                            {
                                startTimeZone = item.Text;
                            }
                            if (item.Name == 新建任务.Calendar_timezone2)
                            {
                                endTimeZone = item.Text;
                            }
							attachments = new List<AttachmentList>();
							if (document.HasEmbedded)
							{
								object[] embeddedItems = (object[])document.Items;
								foreach (global::Domino.NotesItem embeddedItem in embeddedItems)
								{
									if (embeddedItem.Name.Equals(新建任务.Calendar_attachmentname))
									{
										object[] values = (object[])embeddedItem.Values;
										attachmentNames = attachmentNames + values[0].ToString() + ";";
										string fileName = values[0].ToString();
										string folderPath = attachmentBasePath + rowCount.ToString();
										Directory.CreateDirectory(folderPath);
										string filePath = GetAttachmentPath(folderPath, values[0].ToString());

										AttachmentList attachment = new AttachmentList();
										attachment.fileName = fileName;
										attachment.filepath = filePath;
										attachments.Add(attachment);

										document.GetAttachment(values[0].ToString()).ExtractFile(filePath);
									}
								}
							}
                        }
                        // The cancel check breaks before this point, so count still equals the
                        // number of rows actually added.
                        count++;
                        selectedHeader = new clsMessageHeader();
                        selectedHeader.no = count;
                        selectedHeader.szFrom = from;
                        selectedHeader.szSubject = subject;
                        selectedHeader.htmlbody = body;
                        selectedHeader.szDate = dateText;
                        selectedHeader.startdate = startDate;
                        selectedHeader.enddate = endDate;
                        // Task and note views both get flag_Task2 as their type.
                        selectedHeader.szTYPE = 新建任务.flag_Task2;
                        if (attachments.Count > 0)
                        {
                            selectedHeader.szATTSTAT = 新建任务.flag_att;
                            selectedHeader.List_Attachment = attachments;
                        }
                        else
                            selectedHeader.szATTSTAT = 新建任务.flag_att1;
                        selectedHeader.startdate_timezone = startTimeZone;
                        selectedHeader.enddate_timezone = endTimeZone;
                        filteredHeaders.Add(selectedHeader);
                        if (messageListView.InvokeRequired)
                        {
                            messageListView.Invoke((MethodInvoker)(() =>
                            {
                                messageListView.AddObject(selectedHeader);
                                progressBar.Value = rowCount;
                            }));
                        }
                        else
                        {
                            messageListView.AddObject(selectedHeader);
                            progressBar.Value = rowCount;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure reaches this point from any entry, and the rows loaded before it are
                // left in the list.
                MessageBox.Show(ex.Message.ToString());
            }
        }
    }
}
