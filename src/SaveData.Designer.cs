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
            this.linkLabelDestination = new System.Windows.Forms.LinkLabel();
            this.buttonConvert = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.folderLinkLabel = new System.Windows.Forms.LinkLabel();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.imageListFolders = new System.Windows.Forms.ImageList(this.components);
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.panelSeparator = new System.Windows.Forms.Panel();
            this.linkLabelExportOptions = new System.Windows.Forms.LinkLabel();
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
            this.groupBoxStatus = new System.Windows.Forms.GroupBox();
            this.panelProgress = new System.Windows.Forms.Panel();
            this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
            this.labelProgress = new System.Windows.Forms.Label();
            this.exportOptionListView = new BrightIdeasSoftware.FastObjectListView();
            this.columnExportOption = new BrightIdeasSoftware.OLVColumn();
            this.columnExportDesc = new BrightIdeasSoftware.OLVColumn();
            this.groupBoxExport.SuspendLayout();
            this.destinationGroupBox.SuspendLayout();
            this.groupBoxSplit.SuspendLayout();
            this.groupBoxDateRange.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.panelProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportOptionListView)).BeginInit();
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
            this.groupBoxExport.Enter += new System.EventHandler(this.groupBoxExport_Enter);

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
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);

            this.linkLabelDestination.AutoSize = true;
            this.linkLabelDestination.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelDestination.Location = new System.Drawing.Point(211, 9);
            this.linkLabelDestination.Name = "linkLabel4";
            this.linkLabelDestination.Size = new System.Drawing.Size(119, 13);
            this.linkLabelDestination.TabIndex = 13;
            ((System.Windows.Forms.Label)this.linkLabelDestination).TabStop = true;
            this.linkLabelDestination.Text = resources.GetString("linkLabel4.Text");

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
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);

            this.progressBar.Location = new System.Drawing.Point(211, 473);
            this.progressBar.Name = "prgScan";
            this.progressBar.Size = new System.Drawing.Size(484, 12);
            this.progressBar.TabIndex = 17;

            this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusLabel.Location = new System.Drawing.Point(7, 58);
            this.statusLabel.Name = "label3";
            this.statusLabel.Size = new System.Drawing.Size(470, 29);
            this.statusLabel.TabIndex = 18;
            this.statusLabel.Click += new System.EventHandler(this.statusLabel_Click);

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

            this.panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSeparator.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.panelSeparator.Location = new System.Drawing.Point(204, 0);
            this.panelSeparator.Name = "pnlSeperater";
            this.panelSeparator.Size = new System.Drawing.Size(1, 529);
            this.panelSeparator.TabIndex = 22;

            this.linkLabelExportOptions.AutoSize = true;
            this.linkLabelExportOptions.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabelExportOptions.Location = new System.Drawing.Point(212, 72);
            this.linkLabelExportOptions.Name = "linkLabel3";
            this.linkLabelExportOptions.Size = new System.Drawing.Size(82, 13);
            this.linkLabelExportOptions.TabIndex = 23;
            ((System.Windows.Forms.Label)this.linkLabelExportOptions).TabStop = true;
            this.linkLabelExportOptions.Text = resources.GetString("linkLabel3.Text");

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
            this.dateTimePickerFrom.ValueChanged += new System.EventHandler(this.dateTimePickerFrom_ValueChanged);

            this.groupBoxStatus.Controls.Add(this.folderLinkLabel);
            this.groupBoxStatus.Controls.Add(this.statusLabel);
            this.groupBoxStatus.Location = new System.Drawing.Point(212, 370);
            this.groupBoxStatus.Name = "GroupBox3";
            this.groupBoxStatus.Size = new System.Drawing.Size(484, 96);
            this.groupBoxStatus.TabIndex = 29;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = resources.GetString("GroupBox3.Text");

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

            this.exportOptionListView.AllColumns.AddRange(new BrightIdeasSoftware.OLVColumn[] {
            this.columnExportOption,
            this.columnExportDesc});
            this.exportOptionListView.AllowColumnReorder = true;
            this.exportOptionListView.AllowDrop = true;
            this.exportOptionListView.CellEditUseWholeCell = false;
            this.exportOptionListView.CheckBoxes = true;
            this.exportOptionListView.CheckedAspectName = "";
            this.exportOptionListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnExportOption,
            this.columnExportDesc});
            this.exportOptionListView.Cursor = System.Windows.Forms.Cursors.Default;
            this.exportOptionListView.FullRowSelect = true;
            this.exportOptionListView.GridLines = true;
            this.exportOptionListView.HeaderUsesThemes = true;
            this.exportOptionListView.HeaderWordWrap = true;
            this.exportOptionListView.HideSelection = false;
            this.exportOptionListView.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.exportOptionListView.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.exportOptionListView.IncludeColumnHeadersInCopy = true;
            this.exportOptionListView.Location = new System.Drawing.Point(213, 92);
            this.exportOptionListView.Name = "lvList";
            this.exportOptionListView.ShowGroups = false;
            this.exportOptionListView.ShowImagesOnSubItems = true;
            this.exportOptionListView.Size = new System.Drawing.Size(481, 147);
            this.exportOptionListView.TabIndex = 31;
            this.exportOptionListView.UseCompatibleStateImageBehavior = false;
            this.exportOptionListView.UseSubItemCheckBoxes = true;
            this.exportOptionListView.View = System.Windows.Forms.View.Details;
            this.exportOptionListView.VirtualMode = true;
            this.exportOptionListView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.exportOptionListView_ItemChecked);
            this.exportOptionListView.SelectedIndexChanged += new System.EventHandler(this.exportOptionListView_SelectedIndexChanged);

            this.columnExportOption.AspectName = "ExportOption";
            this.columnExportOption.ButtonMaxWidth = 222;
            this.columnExportOption.Groupable = false;
            this.columnExportOption.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            this.columnExportOption.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.columnExportOption.Text = resources.GetString("lstA.Text");
            this.columnExportOption.Width = 100;
            this.columnExportDesc.AspectName = "ExportDesc";
            this.columnExportDesc.FillsFreeSpace = true;
            this.columnExportDesc.Text = resources.GetString("colSize.Text");
            this.columnExportDesc.Width = 160;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(701, 553);
            this.Controls.Add(this.exportOptionListView);
            this.Controls.Add(this.panelProgress);
            this.Controls.Add(this.groupBoxStatus);
            this.Controls.Add(this.groupBoxDateRange);
            this.Controls.Add(this.groupBoxSplit);
            this.Controls.Add(this.linkLabelExportOptions);
            this.Controls.Add(this.panelSeparator);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.folderTree);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonConvert);
            this.Controls.Add(this.linkLabelDestination);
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
            this.groupBoxStatus.ResumeLayout(false);
            this.panelProgress.ResumeLayout(false);
            this.panelProgress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.exportOptionListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
