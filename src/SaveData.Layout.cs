using Aspose.Email.Storage.Pst;
using WelraVia.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using BrightIdeasSoftware;
using System.Text;
using Aspose.Email.Storage;

namespace WelraVia
{
    public partial class SaveData : Form
    {
        /// <summary>
        /// Builds and places every control. Layout stays suspended until all properties are set,
        /// and the attribute keeps the JIT from inlining this method.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveData));
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.groupBoxExport = new System.Windows.Forms.GroupBox();
            this.radioButtonMime = new System.Windows.Forms.RadioButton();
            this.radioButtonMsg = new System.Windows.Forms.RadioButton();
            this.radioButtonMht = new System.Windows.Forms.RadioButton();
            this.radioButtonNotes = new System.Windows.Forms.RadioButton();
            this.radioButtonJournals = new System.Windows.Forms.RadioButton();
            this.radioButtonTasks = new System.Windows.Forms.RadioButton();
            this.radioButtonCalendar = new System.Windows.Forms.RadioButton();
            this.radioButtonContacts = new System.Windows.Forms.RadioButton();
            this.radioButtonEmails = new System.Windows.Forms.RadioButton();
            this.destinationGroupBox = new System.Windows.Forms.GroupBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.linkLabelHelp = new System.Windows.Forms.LinkLabel();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.folderLinkLabel = new System.Windows.Forms.LinkLabel();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.imageListFolders = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.panelMain = new System.Windows.Forms.Panel();
            this.linkLabelCheckAll = new System.Windows.Forms.LinkLabel();
            this.checkBoxSplit = new System.Windows.Forms.CheckBox();
            this.labelSplitUnit = new System.Windows.Forms.Label();
            this.groupBoxSplit = new System.Windows.Forms.GroupBox();
            this.comboBoxSplitSize = new System.Windows.Forms.ComboBox();
            this.labelSplitSize = new System.Windows.Forms.Label();
            this.groupBoxDateRange = new System.Windows.Forms.GroupBox();
            this.checkBoxDateFilter = new System.Windows.Forms.CheckBox();
            this.labelDateTo = new System.Windows.Forms.Label();
            this.labelDateFrom = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
            this.labelProgress = new System.Windows.Forms.Label();
            this.messageListView = new BrightIdeasSoftware.FastObjectListView();
            this.columnSubject = new BrightIdeasSoftware.OLVColumn();
            this.columnDate = new BrightIdeasSoftware.OLVColumn();
            this.groupBoxExport.SuspendLayout();
            this.destinationGroupBox.SuspendLayout();
            this.groupBoxSplit.SuspendLayout();
            this.groupBoxDateRange.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageListView)).BeginInit();
            this.SuspendLayout();

            this.pathTextBox.Enabled = false;
            this.pathTextBox.Location = new System.Drawing.Point(11, 13);
            this.pathTextBox.Multiline = true;
            this.pathTextBox.Name = "txtFileName";
            this.pathTextBox.Size = new System.Drawing.Size(383, 22);
            this.pathTextBox.TabIndex = 5;

            this.groupBoxExport.Controls.Add(this.radioButtonMime);
            this.groupBoxExport.Controls.Add(this.radioButtonMsg);
            this.groupBoxExport.Controls.Add(this.radioButtonMht);
            this.groupBoxExport.Controls.Add(this.radioButtonNotes);
            this.groupBoxExport.Controls.Add(this.radioButtonJournals);
            this.groupBoxExport.Controls.Add(this.radioButtonTasks);
            this.groupBoxExport.Controls.Add(this.radioButtonCalendar);
            this.groupBoxExport.Controls.Add(this.radioButtonContacts);
            this.groupBoxExport.Controls.Add(this.radioButtonEmails);
            this.groupBoxExport.Location = new System.Drawing.Point(406, 3);
            this.groupBoxExport.Name = "grpStatus";
            this.groupBoxExport.Size = new System.Drawing.Size(96, 19);
            this.groupBoxExport.TabIndex = 7;
            this.groupBoxExport.TabStop = false;
            this.groupBoxExport.Visible = false;
            this.groupBoxExport.Enter += new System.EventHandler(this.groupBox2_Enter);

            this.radioButtonMime.AutoSize = true;
            this.radioButtonMime.Location = new System.Drawing.Point(373, 82);
            this.radioButtonMime.Name = "rdoRename";
            this.radioButtonMime.Size = new System.Drawing.Size(86, 17);
            this.radioButtonMime.TabIndex = 9;
            this.radioButtonMime.TabStop = true;
            this.radioButtonMime.Text = resources.GetString("rdoRename.Text");
            this.radioButtonMime.UseVisualStyleBackColor = true;
            this.radioButtonMime.CheckedChanged += new System.EventHandler(this.rbMIME_CheckedChanged);

            this.radioButtonMsg.AutoSize = true;
            this.radioButtonMsg.Location = new System.Drawing.Point(186, 81);
            this.radioButtonMsg.Name = "rdoPathOnly";
            this.radioButtonMsg.Size = new System.Drawing.Size(86, 17);
            this.radioButtonMsg.TabIndex = 8;
            this.radioButtonMsg.TabStop = true;
            this.radioButtonMsg.Text = resources.GetString("rdoPathOnly.Text");
            this.radioButtonMsg.UseVisualStyleBackColor = true;
            this.radioButtonMsg.CheckedChanged += new System.EventHandler(this.rbMSG_CheckedChanged);

            this.radioButtonMht.AutoSize = true;
            this.radioButtonMht.Location = new System.Drawing.Point(11, 82);
            this.radioButtonMht.Name = "rdoRenameAll";
            this.radioButtonMht.Size = new System.Drawing.Size(93, 17);
            this.radioButtonMht.TabIndex = 7;
            this.radioButtonMht.TabStop = true;
            this.radioButtonMht.Text = resources.GetString("rdoRenameAll.Text");
            this.radioButtonMht.UseVisualStyleBackColor = true;
            this.radioButtonMht.CheckedChanged += new System.EventHandler(this.rbMHT_CheckedChanged);

            this.radioButtonNotes.AutoSize = true;
            this.radioButtonNotes.Location = new System.Drawing.Point(373, 49);
            this.radioButtonNotes.Name = "rdoStatus3";
            this.radioButtonNotes.Size = new System.Drawing.Size(96, 17);
            this.radioButtonNotes.TabIndex = 6;
            this.radioButtonNotes.TabStop = true;
            this.radioButtonNotes.Text = resources.GetString("rdoStatus3.Text");
            this.radioButtonNotes.UseVisualStyleBackColor = true;
            this.radioButtonNotes.CheckedChanged += new System.EventHandler(this.rbNotes_CheckedChanged);

            this.radioButtonJournals.AutoSize = true;
            this.radioButtonJournals.Location = new System.Drawing.Point(373, 22);
            this.radioButtonJournals.Name = "rdoStatus2";
            this.radioButtonJournals.Size = new System.Drawing.Size(94, 17);
            this.radioButtonJournals.TabIndex = 5;
            this.radioButtonJournals.TabStop = true;
            this.radioButtonJournals.Text = resources.GetString("rdoStatus2.Text");
            this.radioButtonJournals.UseVisualStyleBackColor = true;
            this.radioButtonJournals.CheckedChanged += new System.EventHandler(this.rbJournals_CheckedChanged);

            this.radioButtonTasks.AutoSize = true;
            this.radioButtonTasks.Location = new System.Drawing.Point(184, 50);
            this.radioButtonTasks.Name = "rdoStatus1";
            this.radioButtonTasks.Size = new System.Drawing.Size(95, 17);
            this.radioButtonTasks.TabIndex = 4;
            this.radioButtonTasks.TabStop = true;
            this.radioButtonTasks.Text = resources.GetString("rdoStatus1.Text");
            this.radioButtonTasks.UseVisualStyleBackColor = true;
            this.radioButtonTasks.CheckedChanged += new System.EventHandler(this.rbTasks_CheckedChanged);

            this.radioButtonCalendar.AutoSize = true;
            this.radioButtonCalendar.Location = new System.Drawing.Point(11, 50);
            this.radioButtonCalendar.Name = "rdoAddPathOnly";
            this.radioButtonCalendar.Size = new System.Drawing.Size(89, 17);
            this.radioButtonCalendar.TabIndex = 3;
            this.radioButtonCalendar.TabStop = true;
            this.radioButtonCalendar.Text = resources.GetString("rdoAddPathOnly.Text");
            this.radioButtonCalendar.UseVisualStyleBackColor = true;
            this.radioButtonCalendar.CheckedChanged += new System.EventHandler(this.rbCalendar_CheckedChanged);

            this.radioButtonContacts.AutoSize = true;
            this.radioButtonContacts.Location = new System.Drawing.Point(184, 20);
            this.radioButtonContacts.Name = "RadioButton1";
            this.radioButtonContacts.Size = new System.Drawing.Size(87, 17);
            this.radioButtonContacts.TabIndex = 2;
            this.radioButtonContacts.TabStop = true;
            this.radioButtonContacts.Text = resources.GetString("RadioButton1.Text");
            this.radioButtonContacts.UseVisualStyleBackColor = true;
            this.radioButtonContacts.CheckedChanged += new System.EventHandler(this.rbContacts_CheckedChanged);

            this.radioButtonEmails.AutoSize = true;
            this.radioButtonEmails.Checked = true;
            this.radioButtonEmails.Location = new System.Drawing.Point(10, 19);
            this.radioButtonEmails.Name = "rdoReplace";
            this.radioButtonEmails.Size = new System.Drawing.Size(86, 17);
            this.radioButtonEmails.TabIndex = 1;
            this.radioButtonEmails.TabStop = true;
            this.radioButtonEmails.Text = resources.GetString("rdoReplace.Text");
            this.radioButtonEmails.UseVisualStyleBackColor = true;
            this.radioButtonEmails.CheckedChanged += new System.EventHandler(this.rbEmails_CheckedChanged);

            this.destinationGroupBox.Controls.Add(this.buttonBrowse);
            this.destinationGroupBox.Controls.Add(this.pathTextBox);
            this.destinationGroupBox.Location = new System.Drawing.Point(211, 21);
            this.destinationGroupBox.Name = "pnlFileMode";
            this.destinationGroupBox.Size = new System.Drawing.Size(481, 43);
            this.destinationGroupBox.TabIndex = 12;
            this.destinationGroupBox.TabStop = false;

            this.buttonBrowse.Location = new System.Drawing.Point(400, 12);
            this.buttonBrowse.Name = "btnSelectFile";
            this.buttonBrowse.Size = new System.Drawing.Size(75, 24);
            this.buttonBrowse.TabIndex = 6;
            this.buttonBrowse.Text = resources.GetString("btnSelectFile.Text");
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.Button1_Click);

            this.linkLabelHelp.AutoSize = true;
            this.linkLabelHelp.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelHelp.Location = new System.Drawing.Point(211, 9);
            this.linkLabelHelp.Name = "linkLabel4";
            this.linkLabelHelp.Size = new System.Drawing.Size(119, 13);
            this.linkLabelHelp.TabIndex = 13;
            ((System.Windows.Forms.Label)this.linkLabelHelp).TabStop = true;
            this.linkLabelHelp.Text = resources.GetString("linkLabel4.Text");

            this.buttonConvert.Location = new System.Drawing.Point(267, 492);
            this.buttonConvert.Name = "btnSave";
            this.buttonConvert.Size = new System.Drawing.Size(120, 32);
            this.buttonConvert.TabIndex = 14;
            this.buttonConvert.Text = resources.GetString("btnSave.Text");
            this.buttonConvert.UseVisualStyleBackColor = true;
            this.buttonConvert.Click += new System.EventHandler(this.OnStartButtonClick);

            this.buttonCancel.Location = new System.Drawing.Point(393, 492);
            this.buttonCancel.Name = "btnCancel";
            this.buttonCancel.Size = new System.Drawing.Size(85, 32);
            this.buttonCancel.TabIndex = 15;
            this.buttonCancel.Text = resources.GetString("btnCancel.Text");
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.ExitBtn_Click);

            this.progressBar.Location = new System.Drawing.Point(211, 473);
            this.progressBar.Name = "prgScan";
            this.progressBar.Size = new System.Drawing.Size(484, 12);
            this.progressBar.TabIndex = 17;

            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(7, 58);
            this.statusLabel.Name = "label3";
            this.statusLabel.Size = new System.Drawing.Size(470, 29);
            this.statusLabel.TabIndex = 18;
            this.statusLabel.Click += new System.EventHandler(this.Label3_Click);

            this.folderLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.folderLinkLabel.Location = new System.Drawing.Point(7, 22);
            this.folderLinkLabel.Name = "linkLabel1";
            this.folderLinkLabel.Size = new System.Drawing.Size(470, 26);
            this.folderLinkLabel.TabIndex = 19;
            ((System.Windows.Forms.Label)this.folderLinkLabel).TabStop = true;
            this.folderLinkLabel.Text = resources.GetString("linkLabel1.Text");

            this.folderTree.CheckBoxes = true;
            this.folderTree.FullRowSelect = true;
            this.folderTree.HideSelection = false;
            this.folderTree.ImageIndex = 0;
            this.folderTree.ImageList = this.imageListFolders;
            this.folderTree.Location = new System.Drawing.Point(3, 3);
            this.folderTree.Name = "tvStatus";
            this.folderTree.SelectedImageIndex = 0;
            this.folderTree.Size = new System.Drawing.Size(198, 527);
            this.folderTree.TabIndex = 20;
            this.folderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterCheck);

            this.imageListFolders.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTV.ImageStream")));
            this.imageListFolders.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListFolders.Images.SetKeyName(0, "items.gif");
            this.imageListFolders.Images.SetKeyName(1, "mailbox.ico");
            this.imageListFolders.Images.SetKeyName(2, "rooms.png");
            this.imageListFolders.Images.SetKeyName(3, "school.bmp");
            this.imageListFolders.Images.SetKeyName(4, "earth.gif");
            this.imageListFolders.Images.SetKeyName(5, "outbox.gif");
            this.imageListFolders.Images.SetKeyName(6, "sentitems.gif");
            this.imageListFolders.Images.SetKeyName(7, "icon_statu_draft_16.png");
            this.imageListFolders.Images.SetKeyName(8, "deleted.ico");
            this.imageListFolders.Images.SetKeyName(9, "images.png");
            this.imageListFolders.Images.SetKeyName(10, "Document.ico");

            this.statusStrip.Location = new System.Drawing.Point(0, 531);
            this.statusStrip.Name = "StatusStrip1";
            this.statusStrip.Size = new System.Drawing.Size(701, 22);
            this.statusStrip.TabIndex = 21;
            this.statusStrip.Text = "StatusStrip1";

            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelMain.Location = new System.Drawing.Point(204, 0);
            this.panelMain.Name = "pnlSeperater";
            this.panelMain.Size = new System.Drawing.Size(1, 529);
            this.panelMain.TabIndex = 22;

            this.linkLabelCheckAll.AutoSize = true;
            this.linkLabelCheckAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelCheckAll.Location = new System.Drawing.Point(212, 72);
            this.linkLabelCheckAll.Name = "linkLabel3";
            this.linkLabelCheckAll.Size = new System.Drawing.Size(82, 13);
            this.linkLabelCheckAll.TabIndex = 23;
            ((System.Windows.Forms.Label)this.linkLabelCheckAll).TabStop = true;
            this.linkLabelCheckAll.Text = resources.GetString("linkLabel3.Text");

            this.checkBoxSplit.AutoSize = true;
            this.checkBoxSplit.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSplit.Name = "chkAutoMode";
            this.checkBoxSplit.Size = new System.Drawing.Size(70, 17);
            this.checkBoxSplit.TabIndex = 24;
            this.checkBoxSplit.Text = resources.GetString("chkAutoMode.Text");
            this.checkBoxSplit.UseVisualStyleBackColor = true;
            this.checkBoxSplit.CheckedChanged += new System.EventHandler(this.checkBoxSplit_CheckedChanged);

            this.labelSplitUnit.AutoSize = true;
            this.labelSplitUnit.Location = new System.Drawing.Point(206, 27);
            this.labelSplitUnit.Name = "Label2";
            this.labelSplitUnit.Size = new System.Drawing.Size(22, 13);
            this.labelSplitUnit.TabIndex = 26;
            this.labelSplitUnit.Text = resources.GetString("Label2.Text");

            this.groupBoxSplit.Controls.Add(this.comboBoxSplitSize);
            this.groupBoxSplit.Controls.Add(this.labelSplitSize);
            this.groupBoxSplit.Controls.Add(this.checkBoxSplit);
            this.groupBoxSplit.Controls.Add(this.labelSplitUnit);
            this.groupBoxSplit.Location = new System.Drawing.Point(211, 248);
            this.groupBoxSplit.Name = "GroupBox1";
            this.groupBoxSplit.Size = new System.Drawing.Size(482, 55);
            this.groupBoxSplit.TabIndex = 27;
            this.groupBoxSplit.TabStop = false;

            this.comboBoxSplitSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSplitSize.FormattingEnabled = true;
            this.comboBoxSplitSize.Items.AddRange(new object[] {
            resources.GetString("ComboBox1.Items"),
            resources.GetString("ComboBox1.Items1"),
            resources.GetString("ComboBox1.Items2"),
            resources.GetString("ComboBox1.Items3"),
            resources.GetString("ComboBox1.Items4"),
            resources.GetString("ComboBox1.Items5"),
            resources.GetString("ComboBox1.Items6"),
            resources.GetString("ComboBox1.Items7"),
            resources.GetString("ComboBox1.Items8"),
            resources.GetString("ComboBox1.Items9"),
            resources.GetString("ComboBox1.Items10"),
            resources.GetString("ComboBox1.Items11"),
            resources.GetString("ComboBox1.Items12")});
            this.comboBoxSplitSize.Location = new System.Drawing.Point(138, 23);
            this.comboBoxSplitSize.Name = "ComboBox1";
            this.comboBoxSplitSize.Size = new System.Drawing.Size(60, 21);
            this.comboBoxSplitSize.TabIndex = 28;
            this.comboBoxSplitSize.SelectedIndexChanged += new System.EventHandler(this.comboBoxSplitSize_SelectedIndexChanged);

            this.labelSplitSize.AutoSize = true;
            this.labelSplitSize.Location = new System.Drawing.Point(60, 27);
            this.labelSplitSize.Name = "Label1";
            this.labelSplitSize.Size = new System.Drawing.Size(76, 13);
            this.labelSplitSize.TabIndex = 27;
            this.labelSplitSize.Text = resources.GetString("Label1.Text");

            this.groupBoxDateRange.Controls.Add(this.checkBoxDateFilter);
            this.groupBoxDateRange.Controls.Add(this.labelDateTo);
            this.groupBoxDateRange.Controls.Add(this.labelDateFrom);
            this.groupBoxDateRange.Controls.Add(this.dateTimePickerTo);
            this.groupBoxDateRange.Controls.Add(this.dateTimePickerFrom);
            this.groupBoxDateRange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxDateRange.Location = new System.Drawing.Point(212, 304);
            this.groupBoxDateRange.Name = "GroupBox2";
            this.groupBoxDateRange.Size = new System.Drawing.Size(483, 60);
            this.groupBoxDateRange.TabIndex = 28;
            this.groupBoxDateRange.TabStop = false;

            this.checkBoxDateFilter.AutoSize = true;
            this.checkBoxDateFilter.Location = new System.Drawing.Point(7, 0);
            this.checkBoxDateFilter.Name = "OlkGroupbox6";
            this.checkBoxDateFilter.Size = new System.Drawing.Size(108, 17);
            this.checkBoxDateFilter.TabIndex = 4;
            this.checkBoxDateFilter.Text = resources.GetString("OlkGroupbox6.Text");
            this.checkBoxDateFilter.UseVisualStyleBackColor = true;

            this.labelDateTo.AutoSize = true;
            this.labelDateTo.Location = new System.Drawing.Point(238, 29);
            this.labelDateTo.Name = "Label6";
            this.labelDateTo.Size = new System.Drawing.Size(52, 13);
            this.labelDateTo.TabIndex = 3;
            this.labelDateTo.Text = resources.GetString("Label6.Text");

            this.labelDateFrom.AutoSize = true;
            this.labelDateFrom.Location = new System.Drawing.Point(1, 29);
            this.labelDateFrom.Name = "Label5";
            this.labelDateFrom.Size = new System.Drawing.Size(55, 13);
            this.labelDateFrom.TabIndex = 2;
            this.labelDateFrom.Text = resources.GetString("Label5.Text");

            this.dateTimePickerTo.Location = new System.Drawing.Point(292, 26);
            this.dateTimePickerTo.Name = "DateTimePicker2";
            this.dateTimePickerTo.Size = new System.Drawing.Size(185, 20);
            this.dateTimePickerTo.TabIndex = 1;

            this.dateTimePickerFrom.Location = new System.Drawing.Point(55, 26);
            this.dateTimePickerFrom.Name = "DateTimePicker1";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(183, 20);
            this.dateTimePickerFrom.TabIndex = 0;
            this.dateTimePickerFrom.ValueChanged += new System.EventHandler(this.DateTimePicker1_ValueChanged);

            this.groupBoxOptions.Controls.Add(this.folderLinkLabel);
            this.groupBoxOptions.Controls.Add(this.statusLabel);
            this.groupBoxOptions.Location = new System.Drawing.Point(212, 370);
            this.groupBoxOptions.Name = "GroupBox3";
            this.groupBoxOptions.Size = new System.Drawing.Size(484, 96);
            this.groupBoxOptions.TabIndex = 29;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = resources.GetString("GroupBox3.Text");

            this.panelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelProgress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelProgress.Controls.Add(this.loadingCircle);
            this.panelProgress.Controls.Add(this.labelProgress);
            this.panelProgress.Location = new System.Drawing.Point(482, 493);
            this.panelProgress.Name = "pnlAnimation";
            this.panelProgress.Size = new System.Drawing.Size(214, 31);
            this.panelProgress.TabIndex = 20;
            this.panelProgress.Visible = false;

            this.loadingCircle.Active = false;
            this.loadingCircle.BackColor = System.Drawing.Color.Transparent;
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.loadingCircle.InnerCircleRadius = 5;
            this.loadingCircle.Location = new System.Drawing.Point(0, 3);
            this.loadingCircle.Name = "LoadingCircle1";
            this.loadingCircle.NumberSpoke = 12;
            this.loadingCircle.OuterCircleRadius = 11;
            this.loadingCircle.RotationSpeed = 80;
            this.loadingCircle.Size = new System.Drawing.Size(37, 24);
            this.loadingCircle.SpokeThickness = 2;
            this.loadingCircle.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.loadingCircle.TabIndex = 15;
            this.loadingCircle.Text = "LoadingCircle1";

            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(40, 8);
            this.labelProgress.Name = "lblCounterProgress";
            this.labelProgress.Size = new System.Drawing.Size(157, 13);
            this.labelProgress.TabIndex = 0;
            this.labelProgress.Text = resources.GetString("lblCounterProgress.Text");

            this.messageListView.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] {
            this.columnSubject,
            this.columnDate});
            this.messageListView.AllowColumnReorder = true;
            this.messageListView.AllowDrop = true;
            this.messageListView.CellEditUseWholeCell = false;
            this.messageListView.CheckBoxes = true;
            this.messageListView.CheckedAspectName = "";
            this.messageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnSubject,
            this.columnDate});
            this.messageListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.messageListView.FullRowSelect = true;
            this.messageListView.GridLines = true;
            this.messageListView.HeaderUsesThemes = true;
            this.messageListView.HeaderWordWrap = true;
            this.messageListView.HideSelection = false;
            this.messageListView.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.messageListView.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.messageListView.IncludeColumnHeadersInCopy = true;
            this.messageListView.Location = new System.Drawing.Point(213, 92);
            this.messageListView.Name = "lvList";
            this.messageListView.ShowGroups = false;
            this.messageListView.ShowImagesOnSubItems = true;
            this.messageListView.Size = new System.Drawing.Size(481, 147);
            this.messageListView.TabIndex = 31;
            this.messageListView.UseCompatibleStateImageBehavior = false;
            this.messageListView.UseSubItemCheckBoxes = true;
            this.messageListView.View = System.Windows.Forms.View.Details;
            this.messageListView.VirtualMode = true;
            this.messageListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.objectListView1_ItemChecked);
            this.messageListView.SelectedIndexChanged += new System.EventHandler(this.objectListView1_SelectedIndexChanged);

            this.columnSubject.AspectName = "ExportOption";
            this.columnSubject.ButtonMaxWidth = 222;
            this.columnSubject.Groupable = false;
            this.columnSubject.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            this.columnSubject.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.columnSubject.Text = resources.GetString("lstA.Text");
            this.columnSubject.Width = 100;
            this.columnDate.AspectName = "ExportDesc";
            this.columnDate.FillsFreeSpace = true;
            this.columnDate.Text = resources.GetString("colSize.Text");
            this.columnDate.Width = 160;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(701, 553);
            this.Controls.Add(this.messageListView);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.groupBoxOptions);
            this.Controls.Add(this.groupBoxDateRange);
            this.Controls.Add(this.groupBoxSplit);
            this.Controls.Add(this.linkLabelCheckAll);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.folderTree);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConvert);
            this.Controls.Add(this.linkLabelHelp);
            this.Controls.Add(this.destinationGroupBox);
            this.Controls.Add(this.groupBoxExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveData";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "KNSFtoPST";
            this.Load += new System.EventHandler(this.SaveData_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SaveData_FormClosing);
            this.groupBoxExport.ResumeLayout(false);
            this.groupBoxExport.PerformLayout();
            this.destinationGroupBox.ResumeLayout(false);
            this.destinationGroupBox.PerformLayout();
            this.groupBoxSplit.ResumeLayout(false);
            this.groupBoxSplit.PerformLayout();
            this.groupBoxDateRange.ResumeLayout(false);
            this.groupBoxDateRange.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.messageListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
