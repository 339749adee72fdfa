using Aspose.Email.Exchange;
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
using Paravit;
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
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.grpStatus = new System.Windows.Forms.GroupBox();
            this.rdoRename = new System.Windows.Forms.RadioButton();
            this.rdoPathOnly = new System.Windows.Forms.RadioButton();
            this.rdoRenameAll = new System.Windows.Forms.RadioButton();
            this.rdoStatus3 = new System.Windows.Forms.RadioButton();
            this.rdoStatus2 = new System.Windows.Forms.RadioButton();
            this.rdoStatus1 = new System.Windows.Forms.RadioButton();
            this.rdoAddPathOnly = new System.Windows.Forms.RadioButton();
            this.RadioButton1 = new System.Windows.Forms.RadioButton();
            this.rdoReplace = new System.Windows.Forms.RadioButton();
            this.pnlFileMode = new System.Windows.Forms.GroupBox();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.prgScan = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.FolderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tvStatus = new System.Windows.Forms.TreeView();
            this.imgTV = new System.Windows.Forms.ImageList(this.components);
            this.StatusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pnlSeperater = new System.Windows.Forms.Panel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.chkAutoMode = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.ComboBox1 = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.OlkGroupbox6 = new System.Windows.Forms.CheckBox();
            this.Label6 = new System.Windows.Forms.Label();
            this.Label5 = new System.Windows.Forms.Label();
            this.DateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.DateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.pnlAnimation = new System.Windows.Forms.Panel();
            this.LoadingCircle1 = new MRG.Controls.UI.LoadingCircle();
            this.lblCounterProgress = new System.Windows.Forms.Label();
            this.lvList = new Paravit.FastObjectListView();
            this.lstA = new Paravit.OLVColumn();
            this.colSize = new Paravit.OLVColumn();
            this.grpStatus.SuspendLayout();
            this.pnlFileMode.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.pnlAnimation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvList)).BeginInit();
            this.SuspendLayout();

            this.txtFileName.Enabled = false;
            this.txtFileName.Location = new System.Drawing.Point(11, 13);
            this.txtFileName.Multiline = true;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(383, 22);
            this.txtFileName.TabIndex = 5;

            this.grpStatus.Controls.Add(this.rdoRename);
            this.grpStatus.Controls.Add(this.rdoPathOnly);
            this.grpStatus.Controls.Add(this.rdoRenameAll);
            this.grpStatus.Controls.Add(this.rdoStatus3);
            this.grpStatus.Controls.Add(this.rdoStatus2);
            this.grpStatus.Controls.Add(this.rdoStatus1);
            this.grpStatus.Controls.Add(this.rdoAddPathOnly);
            this.grpStatus.Controls.Add(this.RadioButton1);
            this.grpStatus.Controls.Add(this.rdoReplace);
            this.grpStatus.Location = new System.Drawing.Point(406, 3);
            this.grpStatus.Name = "grpStatus";
            this.grpStatus.Size = new System.Drawing.Size(96, 19);
            this.grpStatus.TabIndex = 7;
            this.grpStatus.TabStop = false;
            this.grpStatus.Visible = false;
            this.grpStatus.Enter += new System.EventHandler(this.GroupBox4_Enter);

            this.rdoRename.AutoSize = true;
            this.rdoRename.Location = new System.Drawing.Point(373, 82);
            this.rdoRename.Name = "rdoRename";
            this.rdoRename.Size = new System.Drawing.Size(86, 17);
            this.rdoRename.TabIndex = 9;
            this.rdoRename.TabStop = true;
            this.rdoRename.Text = resources.GetString("rdoRename.Text");
            this.rdoRename.UseVisualStyleBackColor = true;
            this.rdoRename.CheckedChanged += new System.EventHandler(this.radioButton7_CheckedChanged);

            this.rdoPathOnly.AutoSize = true;
            this.rdoPathOnly.Location = new System.Drawing.Point(186, 81);
            this.rdoPathOnly.Name = "rdoPathOnly";
            this.rdoPathOnly.Size = new System.Drawing.Size(86, 17);
            this.rdoPathOnly.TabIndex = 8;
            this.rdoPathOnly.TabStop = true;
            this.rdoPathOnly.Text = resources.GetString("rdoPathOnly.Text");
            this.rdoPathOnly.UseVisualStyleBackColor = true;
            this.rdoPathOnly.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);

            this.rdoRenameAll.AutoSize = true;
            this.rdoRenameAll.Location = new System.Drawing.Point(11, 82);
            this.rdoRenameAll.Name = "rdoRenameAll";
            this.rdoRenameAll.Size = new System.Drawing.Size(93, 17);
            this.rdoRenameAll.TabIndex = 7;
            this.rdoRenameAll.TabStop = true;
            this.rdoRenameAll.Text = resources.GetString("rdoRenameAll.Text");
            this.rdoRenameAll.UseVisualStyleBackColor = true;
            this.rdoRenameAll.CheckedChanged += new System.EventHandler(this.radioButton9_CheckedChanged);

            this.rdoStatus3.AutoSize = true;
            this.rdoStatus3.Location = new System.Drawing.Point(373, 49);
            this.rdoStatus3.Name = "rdoStatus3";
            this.rdoStatus3.Size = new System.Drawing.Size(96, 17);
            this.rdoStatus3.TabIndex = 6;
            this.rdoStatus3.TabStop = true;
            this.rdoStatus3.Text = resources.GetString("rdoStatus3.Text");
            this.rdoStatus3.UseVisualStyleBackColor = true;
            this.rdoStatus3.CheckedChanged += new System.EventHandler(this.rdoStatus3_CheckedChanged);

            this.rdoStatus2.AutoSize = true;
            this.rdoStatus2.Location = new System.Drawing.Point(373, 22);
            this.rdoStatus2.Name = "rdoStatus2";
            this.rdoStatus2.Size = new System.Drawing.Size(94, 17);
            this.rdoStatus2.TabIndex = 5;
            this.rdoStatus2.TabStop = true;
            this.rdoStatus2.Text = resources.GetString("rdoStatus2.Text");
            this.rdoStatus2.UseVisualStyleBackColor = true;
            this.rdoStatus2.CheckedChanged += new System.EventHandler(this.Radio3_CheckedChanged);

            this.rdoStatus1.AutoSize = true;
            this.rdoStatus1.Location = new System.Drawing.Point(184, 50);
            this.rdoStatus1.Name = "rdoStatus1";
            this.rdoStatus1.Size = new System.Drawing.Size(95, 17);
            this.rdoStatus1.TabIndex = 4;
            this.rdoStatus1.TabStop = true;
            this.rdoStatus1.Text = resources.GetString("rdoStatus1.Text");
            this.rdoStatus1.UseVisualStyleBackColor = true;
            this.rdoStatus1.CheckedChanged += new System.EventHandler(this.RadioButton8_CheckedChanged);

            this.rdoAddPathOnly.AutoSize = true;
            this.rdoAddPathOnly.Location = new System.Drawing.Point(11, 50);
            this.rdoAddPathOnly.Name = "rdoAddPathOnly";
            this.rdoAddPathOnly.Size = new System.Drawing.Size(89, 17);
            this.rdoAddPathOnly.TabIndex = 3;
            this.rdoAddPathOnly.TabStop = true;
            this.rdoAddPathOnly.Text = resources.GetString("rdoAddPathOnly.Text");
            this.rdoAddPathOnly.UseVisualStyleBackColor = true;
            this.rdoAddPathOnly.CheckedChanged += new System.EventHandler(this.RadioButton2_CheckedChanged);

            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Location = new System.Drawing.Point(184, 20);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(87, 17);
            this.RadioButton1.TabIndex = 2;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = resources.GetString("RadioButton1.Text");
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.RadioButton1.CheckedChanged += new System.EventHandler(this.RadioButton1_CheckedChanged);

            this.rdoReplace.AutoSize = true;
            this.rdoReplace.Checked = true;
            this.rdoReplace.Location = new System.Drawing.Point(10, 19);
            this.rdoReplace.Name = "rdoReplace";
            this.rdoReplace.Size = new System.Drawing.Size(86, 17);
            this.rdoReplace.TabIndex = 1;
            this.rdoReplace.TabStop = true;
            this.rdoReplace.Text = resources.GetString("rdoReplace.Text");
            this.rdoReplace.UseVisualStyleBackColor = true;
            this.rdoReplace.CheckedChanged += new System.EventHandler(this.Radio1_CheckedChanged);

            this.pnlFileMode.Controls.Add(this.btnSelectFile);
            this.pnlFileMode.Controls.Add(this.txtFileName);
            this.pnlFileMode.Location = new System.Drawing.Point(211, 21);
            this.pnlFileMode.Name = "pnlFileMode";
            this.pnlFileMode.Size = new System.Drawing.Size(481, 43);
            this.pnlFileMode.TabIndex = 12;
            this.pnlFileMode.TabStop = false;

            this.btnSelectFile.Location = new System.Drawing.Point(400, 12);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(75, 24);
            this.btnSelectFile.TabIndex = 6;
            this.btnSelectFile.Text = resources.GetString("btnSelectFile.Text");
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.Button1_Click);

            this.linkLabel4.AutoSize = true;
            this.linkLabel4.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel4.Location = new System.Drawing.Point(211, 9);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(119, 13);
            this.linkLabel4.TabIndex = 13;
            ((System.Windows.Forms.Label)this.linkLabel4).TabStop = true;
            this.linkLabel4.Text = resources.GetString("linkLabel4.Text");

            this.btnSave.Location = new System.Drawing.Point(267, 492);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 32);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = resources.GetString("btnSave.Text");
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            this.btnCancel.Location = new System.Drawing.Point(393, 492);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 32);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.prgScan.Location = new System.Drawing.Point(211, 473);
            this.prgScan.Name = "prgScan";
            this.prgScan.Size = new System.Drawing.Size(484, 12);
            this.prgScan.TabIndex = 17;

            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(7, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(470, 29);
            this.label3.TabIndex = 18;
            this.label3.Click += new System.EventHandler(this.Label3_Click);

            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(7, 22);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(470, 26);
            this.linkLabel1.TabIndex = 19;
            ((System.Windows.Forms.Label)this.linkLabel1).TabStop = true;
            this.linkLabel1.Text = resources.GetString("linkLabel1.Text");

            this.tvStatus.CheckBoxes = true;
            this.tvStatus.FullRowSelect = true;
            this.tvStatus.HideSelection = false;
            this.tvStatus.ImageIndex = 0;
            this.tvStatus.ImageList = this.imgTV;
            this.tvStatus.Location = new System.Drawing.Point(3, 3);
            this.tvStatus.Name = "tvStatus";
            this.tvStatus.SelectedImageIndex = 0;
            this.tvStatus.Size = new System.Drawing.Size(198, 527);
            this.tvStatus.TabIndex = 20;
            this.tvStatus.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvStatus_AfterCheck);

            this.imgTV.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgTV.ImageStream")));
            this.imgTV.TransparentColor = System.Drawing.Color.Transparent;
            this.imgTV.Images.SetKeyName(0, "items.gif");
            this.imgTV.Images.SetKeyName(1, "mailbox.ico");
            this.imgTV.Images.SetKeyName(2, "rooms.png");
            this.imgTV.Images.SetKeyName(3, "school.bmp");
            this.imgTV.Images.SetKeyName(4, "earth.gif");
            this.imgTV.Images.SetKeyName(5, "outbox.gif");
            this.imgTV.Images.SetKeyName(6, "sentitems.gif");
            this.imgTV.Images.SetKeyName(7, "icon_statu_draft_16.png");
            this.imgTV.Images.SetKeyName(8, "deleted.ico");
            this.imgTV.Images.SetKeyName(9, "images.png");
            this.imgTV.Images.SetKeyName(10, "Document.ico");

            this.StatusStrip1.Location = new System.Drawing.Point(0, 531);
            this.StatusStrip1.Name = "StatusStrip1";
            this.StatusStrip1.Size = new System.Drawing.Size(701, 22);
            this.StatusStrip1.TabIndex = 21;
            this.StatusStrip1.Text = "StatusStrip1";

            this.pnlSeperater.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSeperater.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.pnlSeperater.Location = new System.Drawing.Point(204, 0);
            this.pnlSeperater.Name = "pnlSeperater";
            this.pnlSeperater.Size = new System.Drawing.Size(1, 529);
            this.pnlSeperater.TabIndex = 22;

            this.linkLabel3.AutoSize = true;
            this.linkLabel3.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.linkLabel3.Location = new System.Drawing.Point(212, 72);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(82, 13);
            this.linkLabel3.TabIndex = 23;
            ((System.Windows.Forms.Label)this.linkLabel3).TabStop = true;
            this.linkLabel3.Text = resources.GetString("linkLabel3.Text");

            this.chkAutoMode.AutoSize = true;
            this.chkAutoMode.Location = new System.Drawing.Point(6, 0);
            this.chkAutoMode.Name = "chkAutoMode";
            this.chkAutoMode.Size = new System.Drawing.Size(70, 17);
            this.chkAutoMode.TabIndex = 24;
            this.chkAutoMode.Text = resources.GetString("chkAutoMode.Text");
            this.chkAutoMode.UseVisualStyleBackColor = true;
            this.chkAutoMode.CheckedChanged += new System.EventHandler(this.CheckBox2_CheckedChanged);

            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(206, 27);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(22, 13);
            this.Label2.TabIndex = 26;
            this.Label2.Text = resources.GetString("Label2.Text");

            this.GroupBox1.Controls.Add(this.ComboBox1);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Controls.Add(this.chkAutoMode);
            this.GroupBox1.Controls.Add(this.Label2);
            this.GroupBox1.Location = new System.Drawing.Point(211, 248);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(482, 55);
            this.GroupBox1.TabIndex = 27;
            this.GroupBox1.TabStop = false;

            this.ComboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox1.FormattingEnabled = true;
            this.ComboBox1.Items.AddRange(new object[] {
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
            this.ComboBox1.Location = new System.Drawing.Point(138, 23);
            this.ComboBox1.Name = "ComboBox1";
            this.ComboBox1.Size = new System.Drawing.Size(60, 21);
            this.ComboBox1.TabIndex = 28;
            this.ComboBox1.SelectedIndexChanged += new System.EventHandler(this.ComboBox1_SelectedIndexChanged);

            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(60, 27);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(76, 13);
            this.Label1.TabIndex = 27;
            this.Label1.Text = resources.GetString("Label1.Text");

            this.GroupBox2.Controls.Add(this.OlkGroupbox6);
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.Label5);
            this.GroupBox2.Controls.Add(this.DateTimePicker2);
            this.GroupBox2.Controls.Add(this.DateTimePicker1);
            this.GroupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GroupBox2.Location = new System.Drawing.Point(212, 304);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(483, 60);
            this.GroupBox2.TabIndex = 28;
            this.GroupBox2.TabStop = false;

            this.OlkGroupbox6.AutoSize = true;
            this.OlkGroupbox6.Location = new System.Drawing.Point(7, 0);
            this.OlkGroupbox6.Name = "OlkGroupbox6";
            this.OlkGroupbox6.Size = new System.Drawing.Size(108, 17);
            this.OlkGroupbox6.TabIndex = 4;
            this.OlkGroupbox6.Text = resources.GetString("OlkGroupbox6.Text");
            this.OlkGroupbox6.UseVisualStyleBackColor = true;

            this.Label6.AutoSize = true;
            this.Label6.Location = new System.Drawing.Point(238, 29);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(52, 13);
            this.Label6.TabIndex = 3;
            this.Label6.Text = resources.GetString("Label6.Text");

            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(1, 29);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(55, 13);
            this.Label5.TabIndex = 2;
            this.Label5.Text = resources.GetString("Label5.Text");

            this.DateTimePicker2.Location = new System.Drawing.Point(292, 26);
            this.DateTimePicker2.Name = "DateTimePicker2";
            this.DateTimePicker2.Size = new System.Drawing.Size(185, 20);
            this.DateTimePicker2.TabIndex = 1;

            this.DateTimePicker1.Location = new System.Drawing.Point(55, 26);
            this.DateTimePicker1.Name = "DateTimePicker1";
            this.DateTimePicker1.Size = new System.Drawing.Size(183, 20);
            this.DateTimePicker1.TabIndex = 0;
            this.DateTimePicker1.ValueChanged += new System.EventHandler(this.DateTimePicker1_ValueChanged);

            this.GroupBox3.Controls.Add(this.linkLabel1);
            this.GroupBox3.Controls.Add(this.label3);
            this.GroupBox3.Location = new System.Drawing.Point(212, 370);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(484, 96);
            this.GroupBox3.TabIndex = 29;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = resources.GetString("GroupBox3.Text");

            this.pnlAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAnimation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAnimation.Controls.Add(this.LoadingCircle1);
            this.pnlAnimation.Controls.Add(this.lblCounterProgress);
            this.pnlAnimation.Location = new System.Drawing.Point(482, 493);
            this.pnlAnimation.Name = "pnlAnimation";
            this.pnlAnimation.Size = new System.Drawing.Size(214, 31);
            this.pnlAnimation.TabIndex = 20;
            this.pnlAnimation.Visible = false;

            this.LoadingCircle1.Active = false;
            this.LoadingCircle1.BackColor = System.Drawing.Color.Transparent;
            this.LoadingCircle1.Color = System.Drawing.Color.DarkGray;
            this.LoadingCircle1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.LoadingCircle1.InnerCircleRadius = 5;
            this.LoadingCircle1.Location = new System.Drawing.Point(0, 3);
            this.LoadingCircle1.Name = "LoadingCircle1";
            this.LoadingCircle1.NumberSpoke = 12;
            this.LoadingCircle1.OuterCircleRadius = 11;
            this.LoadingCircle1.RotationSpeed = 80;
            this.LoadingCircle1.Size = new System.Drawing.Size(37, 24);
            this.LoadingCircle1.SpokeThickness = 2;
            this.LoadingCircle1.StylePreset = MRG.Controls.UI.LoadingCircle.StylePresets.MacOSX;
            this.LoadingCircle1.TabIndex = 15;
            this.LoadingCircle1.Text = "LoadingCircle1";

            this.lblCounterProgress.AutoSize = true;
            this.lblCounterProgress.Location = new System.Drawing.Point(40, 8);
            this.lblCounterProgress.Name = "lblCounterProgress";
            this.lblCounterProgress.Size = new System.Drawing.Size(157, 13);
            this.lblCounterProgress.TabIndex = 0;
            this.lblCounterProgress.Text = resources.GetString("lblCounterProgress.Text");

            this.lvList.AllColumns.AddRange(new Paravit.OLVColumn[] {
            this.lstA,
            this.colSize});
            this.lvList.AllowColumnReorder = true;
            this.lvList.AllowDrop = true;
            this.lvList.CellEditUseWholeCell = false;
            this.lvList.CheckBoxes = true;
            this.lvList.CheckedAspectName = "";
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lstA,
            this.colSize});
            this.lvList.Cursor = System.Windows.Forms.Cursors.Default;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HeaderUsesThemes = true;
            this.lvList.HeaderWordWrap = true;
            this.lvList.HideSelection = false;
            this.lvList.HighlightBackgroundColor = System.Drawing.Color.Empty;
            this.lvList.HighlightForegroundColor = System.Drawing.Color.Empty;
            this.lvList.IncludeColumnHeadersInCopy = true;
            this.lvList.Location = new System.Drawing.Point(213, 92);
            this.lvList.Name = "lvList";
            this.lvList.ShowGroups = false;
            this.lvList.ShowImagesOnSubItems = true;
            this.lvList.Size = new System.Drawing.Size(481, 147);
            this.lvList.TabIndex = 31;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.UseSubItemCheckBoxes = true;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.VirtualMode = true;
            this.lvList.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvList_ItemChecked);
            this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvList_SelectedIndexChanged);

            this.lstA.AspectName = "FileName";
            this.lstA.ButtonMaxWidth = 222;
            this.lstA.Groupable = false;
            this.lstA.HeaderCheckBoxUpdatesRowCheckBoxes = false;
            this.lstA.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lstA.Text = resources.GetString("lstA.Text");
            this.lstA.Width = 100;
            this.colSize.AspectName = "FileName";
            this.colSize.FillsFreeSpace = true;
            this.colSize.Text = resources.GetString("colSize.Text");
            this.colSize.Width = 160;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(701, 553);
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.pnlAnimation);
            this.Controls.Add(this.GroupBox3);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.pnlSeperater);
            this.Controls.Add(this.StatusStrip1);
            this.Controls.Add(this.tvStatus);
            this.Controls.Add(this.prgScan);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.linkLabel4);
            this.Controls.Add(this.pnlFileMode);
            this.Controls.Add(this.grpStatus);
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
            this.grpStatus.ResumeLayout(false);
            this.grpStatus.PerformLayout();
            this.pnlFileMode.ResumeLayout(false);
            this.pnlFileMode.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox3.ResumeLayout(false);
            this.pnlAnimation.ResumeLayout(false);
            this.pnlAnimation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lvList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
