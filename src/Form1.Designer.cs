namespace WelraVia
{
    partial class Form1
    {
        /// <summary>
        /// Creates the main window's controls and wires their events. The image lists hold blank
        /// placeholder images under the keys and indexes the code uses.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.office365MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gmailMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.openToolButton = new System.Windows.Forms.ToolStripButton();
            this.firstSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exportToolButton = new System.Windows.Forms.ToolStripButton();
            this.secondSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.office365ToolButton = new System.Windows.Forms.ToolStripButton();
            this.thirdSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolButton = new System.Windows.Forms.ToolStripButton();
            this.exportItemsToolButton = new System.Windows.Forms.ToolStripButton();
            this.fourthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.gmailToolButton = new System.Windows.Forms.ToolStripButton();
            this.fifthSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.statusBar = new System.Windows.Forms.StatusStrip();
            this.progressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainSplitter = new System.Windows.Forms.SplitContainer();
            this.folderSplitter = new System.Windows.Forms.SplitContainer();
            this.listSplitter = new System.Windows.Forms.SplitContainer();
            this.outlookBar = new OutlookStyleControls.OutlookBar();
            this.folderPanel = new System.Windows.Forms.Panel();
            this.buyNowLabel = new System.Windows.Forms.Label();
            this.pathLabel = new System.Windows.Forms.Label();
            this.treePanel = new System.Windows.Forms.Panel();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.treeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextOpenMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.contextSaveButton = new System.Windows.Forms.ToolStripButton();
            this.folderImages = new System.Windows.Forms.ImageList(this.components);
            this.messagePanel = new System.Windows.Forms.Panel();
            this.folderLabel = new System.Windows.Forms.Label();
            this.searchLabel = new System.Windows.Forms.Label();
            this.countLabel = new System.Windows.Forms.Label();
            this.logoPicture = new System.Windows.Forms.PictureBox();
            this.messageListView = new BrightIdeasSoftware.FastObjectListView();
            this.fromColumn = new BrightIdeasSoftware.OLVColumn();
            this.subjectColumn = new BrightIdeasSoftware.OLVColumn();
            this.toColumn = new BrightIdeasSoftware.OLVColumn();
            this.dateColumn = new BrightIdeasSoftware.OLVColumn();
            this.typeColumn = new BrightIdeasSoftware.OLVColumn();
            this.attachmentColumn = new BrightIdeasSoftware.OLVColumn();
            this.messageImages = new System.Windows.Forms.ImageList(this.components);
            this.buttonPanel = new System.Windows.Forms.Panel();
            this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.stopButton = new System.Windows.Forms.Button();
            this.previewPanel = new System.Windows.Forms.Panel();
            this.subjectLabel = new System.Windows.Forms.Label();
            this.fromLabel = new System.Windows.Forms.Label();
            this.toLabel = new System.Windows.Forms.Label();
            this.ccLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.attachmentPanel = new System.Windows.Forms.Panel();
            this.attachmentsLabel = new System.Windows.Forms.Label();
            this.attachmentList = new System.Windows.Forms.ListView();
            this.previewBrowser = new System.Windows.Forms.WebBrowser();
            this.mainMenu.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.statusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).BeginInit();
            this.mainSplitter.Panel1.SuspendLayout();
            this.mainSplitter.Panel2.SuspendLayout();
            this.mainSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.folderSplitter)).BeginInit();
            this.folderSplitter.Panel1.SuspendLayout();
            this.folderSplitter.Panel2.SuspendLayout();
            this.folderSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.listSplitter)).BeginInit();
            this.listSplitter.Panel1.SuspendLayout();
            this.listSplitter.Panel2.SuspendLayout();
            this.listSplitter.SuspendLayout();
            this.folderPanel.SuspendLayout();
            this.treePanel.SuspendLayout();
            this.treeContextMenu.SuspendLayout();
            this.messagePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageListView)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.previewPanel.SuspendLayout();
            this.attachmentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.fileMenuItem, this.importMenuItem, this.exportMenuItem, this.office365MenuItem, this.gmailMenuItem, this.buyMenuItem, this.helpMenuItem });
            this.mainMenu.Name = "mainMenu";
            this.mainMenu.TabIndex = 2;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openMenuItem, this.exitMenuItem });
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "&File";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Text = "&Open...";
            this.openMenuItem.Click += new System.EventHandler(this.OnOpenFileClicked);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Text = "E&xit";
            this.exitMenuItem.Click += new System.EventHandler(this.OnExitClicked);
            // 
            // importMenuItem
            // 
            this.importMenuItem.Name = "importMenuItem";
            this.importMenuItem.Text = "&Import";
            this.importMenuItem.Click += new System.EventHandler(this.OnOpenFileClicked);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Text = "&Export";
            this.exportMenuItem.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // office365MenuItem
            // 
            this.office365MenuItem.Name = "office365MenuItem";
            this.office365MenuItem.Text = "Office &365";
            this.office365MenuItem.Click += new System.EventHandler(this.OnOffice365Clicked);
            // 
            // gmailMenuItem
            // 
            this.gmailMenuItem.Name = "gmailMenuItem";
            this.gmailMenuItem.Text = "&Gmail";
            this.gmailMenuItem.Click += new System.EventHandler(this.OnGMailClicked);
            // 
            // buyMenuItem
            // 
            this.buyMenuItem.Name = "buyMenuItem";
            this.buyMenuItem.Text = "&Buy";
            this.buyMenuItem.Click += new System.EventHandler(this.OnBuyLinkClicked);
            // 
            // helpMenuItem
            // 
            this.helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.helpContentsMenuItem, this.supportMenuItem, this.aboutMenuItem });
            this.helpMenuItem.Name = "helpMenuItem";
            this.helpMenuItem.Text = "&Help";
            // 
            // helpContentsMenuItem
            // 
            this.helpContentsMenuItem.Name = "helpContentsMenuItem";
            this.helpContentsMenuItem.Text = "&Help";
            this.helpContentsMenuItem.Click += new System.EventHandler(this.OnHelpClicked);
            // 
            // supportMenuItem
            // 
            this.supportMenuItem.Name = "supportMenuItem";
            this.supportMenuItem.Text = "&Support";
            this.supportMenuItem.Click += new System.EventHandler(this.support_Click);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "&About";
            this.aboutMenuItem.Click += new System.EventHandler(this.OnAboutClicked);
            // 
            // toolBar
            // 
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.openToolButton, this.firstSeparator, this.exportToolButton, this.secondSeparator, this.office365ToolButton, this.thirdSeparator, this.gmailToolButton, this.fourthSeparator, this.exportItemsToolButton, this.fifthSeparator, this.aboutToolButton });
            this.toolBar.Name = "toolBar";
            this.toolBar.TabIndex = 1;
            // 
            // openToolButton
            // 
            this.openToolButton.Name = "openToolButton";
            this.openToolButton.Text = "Open";
            this.openToolButton.Click += new System.EventHandler(this.OnOpenFileClicked);
            // 
            // firstSeparator
            // 
            this.firstSeparator.Name = "firstSeparator";
            // 
            // exportToolButton
            // 
            this.exportToolButton.Name = "exportToolButton";
            this.exportToolButton.Text = "Export";
            this.exportToolButton.Click += new System.EventHandler(this.btnexport_Click);
            // 
            // secondSeparator
            // 
            this.secondSeparator.Name = "secondSeparator";
            // 
            // office365ToolButton
            // 
            this.office365ToolButton.Name = "office365ToolButton";
            this.office365ToolButton.Text = "Office 365";
            this.office365ToolButton.Click += new System.EventHandler(this.OnOffice365Clicked);
            // 
            // thirdSeparator
            // 
            this.thirdSeparator.Name = "thirdSeparator";
            // 
            // aboutToolButton
            // 
            this.aboutToolButton.Name = "aboutToolButton";
            this.aboutToolButton.Text = "About";
            this.aboutToolButton.Click += new System.EventHandler(this.OnAboutClicked);
            // 
            // exportItemsToolButton
            // 
            this.exportItemsToolButton.Name = "exportItemsToolButton";
            this.exportItemsToolButton.Text = "Export Items";
            this.exportItemsToolButton.Click += new System.EventHandler(this.OnRightExportClicked);
            // 
            // fourthSeparator
            // 
            this.fourthSeparator.Name = "fourthSeparator";
            // 
            // gmailToolButton
            // 
            this.gmailToolButton.Name = "gmailToolButton";
            this.gmailToolButton.Text = "Gmail";
            this.gmailToolButton.Click += new System.EventHandler(this.OnGMailClicked);
            // 
            // fifthSeparator
            // 
            this.fifthSeparator.Name = "fifthSeparator";
            // 
            // statusBar
            // 
            this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.progressBar, this.statusLabel });
            this.statusBar.Name = "statusBar";
            this.statusBar.TabIndex = 3;
            // 
            // progressBar
            // 
            this.progressBar.Name = "progressBar";
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Visible = false;
            // 
            // mainSplitter
            // 
            this.mainSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitter.Name = "mainSplitter";
            // 
            // mainSplitter.Panel1
            // 
            this.mainSplitter.Panel1.Controls.Add(this.folderSplitter);
            // 
            // mainSplitter.Panel2
            // 
            this.mainSplitter.Panel2.Controls.Add(this.listSplitter);
            this.mainSplitter.Size = new System.Drawing.Size(1100, 649);
            this.mainSplitter.SplitterDistance = 260;
            this.mainSplitter.TabIndex = 0;
            // 
            // folderSplitter
            // 
            this.folderSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderSplitter.Name = "folderSplitter";
            this.folderSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // folderSplitter.Panel1
            // 
            this.folderSplitter.Panel1.Controls.Add(this.folderPanel);
            // 
            // folderSplitter.Panel2
            // 
            this.folderSplitter.Panel2.Controls.Add(this.outlookBar);
            this.folderSplitter.Size = new System.Drawing.Size(260, 649);
            this.folderSplitter.SplitterDistance = 420;
            this.folderSplitter.TabIndex = 0;
            // 
            // listSplitter
            // 
            this.listSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listSplitter.Name = "listSplitter";
            this.listSplitter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // listSplitter.Panel1
            // 
            this.listSplitter.Panel1.Controls.Add(this.messageListView);
            this.listSplitter.Panel1.Controls.Add(this.messagePanel);
            this.listSplitter.Panel1.Controls.Add(this.buttonPanel);
            // 
            // listSplitter.Panel2
            // 
            this.listSplitter.Panel2.Controls.Add(this.previewBrowser);
            this.listSplitter.Panel2.Controls.Add(this.attachmentPanel);
            this.listSplitter.Panel2.Controls.Add(this.previewPanel);
            this.listSplitter.Size = new System.Drawing.Size(836, 649);
            this.listSplitter.SplitterDistance = 300;
            this.listSplitter.TabIndex = 0;
            // 
            // outlookBar
            // 
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path1, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path2, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path3, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path4, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path5, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path6, null));
            this.outlookBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookBar.Name = "outlookBar";
            this.outlookBar.TabIndex = 0;
            this.outlookBar.Click += new OutlookStyleControls.OutlookBar.OutlookBarClickEventHandler(this.OnOutlookBarClicked);
            // 
            // folderPanel
            // 
            this.folderPanel.Controls.Add(this.treePanel);
            this.folderPanel.Controls.Add(this.pathLabel);
            this.folderPanel.Controls.Add(this.buyNowLabel);
            this.folderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderPanel.Name = "folderPanel";
            this.folderPanel.TabIndex = 0;
            // 
            // buyNowLabel
            // 
            this.buyNowLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buyNowLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buyNowLabel.ForeColor = System.Drawing.Color.Blue;
            this.buyNowLabel.Name = "buyNowLabel";
            this.buyNowLabel.Size = new System.Drawing.Size(260, 20);
            this.buyNowLabel.TabIndex = 2;
            this.buyNowLabel.Text = "Buy now";
            this.buyNowLabel.Click += new System.EventHandler(this.OnBuyLinkClicked);
            // 
            // pathLabel
            // 
            this.pathLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pathLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(260, 22);
            this.pathLabel.TabIndex = 1;
            this.pathLabel.Text = 新建任务.left_path1;
            // 
            // treePanel
            // 
            this.treePanel.Controls.Add(this.folderTree);
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePanel.Name = "treePanel";
            this.treePanel.TabIndex = 0;
            // 
            // folderTree
            // 
            this.folderTree.CheckBoxes = true;
            this.folderTree.ContextMenuStrip = this.treeContextMenu;
            this.folderTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.folderTree.HideSelection = false;
            this.folderTree.Name = "folderTree";
            this.folderTree.TabIndex = 0;
            this.folderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnFolderTreeAfterCheck);
            this.folderTree.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnFolderSelected);
            // 
            // treeContextMenu
            // 
            this.treeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.contextOpenMenuItem, this.contextSeparator, this.contextSaveButton });
            this.treeContextMenu.Name = "treeContextMenu";
            // 
            // contextOpenMenuItem
            // 
            this.contextOpenMenuItem.Name = "contextOpenMenuItem";
            this.contextOpenMenuItem.Text = "Open...";
            this.contextOpenMenuItem.Click += new System.EventHandler(this.OnContextOpenClicked);
            // 
            // contextSeparator
            // 
            this.contextSeparator.Name = "contextSeparator";
            // 
            // contextSaveButton
            // 
            this.contextSaveButton.Name = "contextSaveButton";
            this.contextSaveButton.Text = "Save";
            this.contextSaveButton.Click += new System.EventHandler(this.OnContextSaveClicked);
            // 
            // folderImages
            // 
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.folderImages.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // messagePanel
            // 
            this.messagePanel.Controls.Add(this.folderLabel);
            this.messagePanel.Controls.Add(this.searchLabel);
            this.messagePanel.Controls.Add(this.countLabel);
            this.messagePanel.Controls.Add(this.logoPicture);
            this.messagePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.messagePanel.Name = "messagePanel";
            this.messagePanel.Size = new System.Drawing.Size(836, 32);
            this.messagePanel.TabIndex = 1;
            // 
            // folderLabel
            // 
            this.folderLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.folderLabel.Location = new System.Drawing.Point(4, 6);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Size = new System.Drawing.Size(200, 20);
            this.folderLabel.TabIndex = 0;
            this.folderLabel.Text = "Messages";
            // 
            // searchLabel
            // 
            this.searchLabel.Location = new System.Drawing.Point(210, 6);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(150, 20);
            this.searchLabel.TabIndex = 1;
            this.searchLabel.Click += new System.EventHandler(this.OnSearchLabelClicked);
            // 
            // countLabel
            // 
            this.countLabel.Location = new System.Drawing.Point(370, 6);
            this.countLabel.Name = "countLabel";
            this.countLabel.Size = new System.Drawing.Size(100, 20);
            this.countLabel.TabIndex = 2;
            // 
            // logoPicture
            // 
            this.logoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logoPicture.Dock = System.Windows.Forms.DockStyle.Right;
            this.logoPicture.Image = System.Drawing.SystemIcons.Information.ToBitmap();
            this.logoPicture.Name = "logoPicture";
            this.logoPicture.Size = new System.Drawing.Size(32, 32);
            this.logoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.logoPicture.TabIndex = 3;
            this.logoPicture.Click += new System.EventHandler(this.pbregister_Click);
            // 
            // messageListView
            // 
            this.messageListView.CheckBoxes = true;
            this.messageListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.fromColumn, this.subjectColumn, this.toColumn, this.dateColumn, this.typeColumn, this.attachmentColumn });
            this.messageListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.messageListView.FullRowSelect = true;
            this.messageListView.HideSelection = false;
            this.messageListView.MultiSelect = false;
            this.messageListView.Name = "messageListView";
            this.messageListView.SmallImageList = this.messageImages;
            this.messageListView.TabIndex = 0;
            this.messageListView.View = System.Windows.Forms.View.Details;
            this.messageListView.SelectedIndexChanged += new System.EventHandler(this.OnMessageSelected);
            // 
            // fromColumn
            // 
            this.fromColumn.AspectName = "szFrom";
            this.fromColumn.Text = "From";
            this.fromColumn.Width = 180;
            // 
            // subjectColumn
            // 
            this.subjectColumn.AspectName = "szSubject";
            this.subjectColumn.Text = "Subject";
            this.subjectColumn.Width = 220;
            // 
            // toColumn
            // 
            this.toColumn.AspectName = "szTo";
            this.toColumn.Text = "To";
            this.toColumn.Width = 150;
            // 
            // dateColumn
            // 
            this.dateColumn.AspectName = "szDate";
            this.dateColumn.Text = "Date";
            this.dateColumn.Width = 130;
            // 
            // typeColumn
            // 
            this.typeColumn.AspectName = "szTYPE";
            this.typeColumn.Text = "Type";
            this.typeColumn.Width = 100;
            // 
            // attachmentColumn
            // 
            this.attachmentColumn.AspectName = "szATTSTAT";
            this.attachmentColumn.Text = "Attachments";
            this.attachmentColumn.Width = 80;
            // 
            // messageImages
            // 
            this.messageImages.Images.Add("attachment", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("3GnfBslDLz4k6nOyRYa", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("3K1hdKJhE94vqix0hUv", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("3IX4vgFPementV4JZ0G1", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("ipm.option", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("IMAP", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("ipm.task", new System.Drawing.Bitmap(16, 16));
            this.messageImages.Images.Add("QVFX837s5pQLd", new System.Drawing.Bitmap(16, 16));
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.loadingCircle);
            this.buttonPanel.Controls.Add(this.loadingLabel);
            this.buttonPanel.Controls.Add(this.stopButton);
            this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(836, 36);
            this.buttonPanel.TabIndex = 2;
            this.buttonPanel.Visible = false;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Location = new System.Drawing.Point(4, 4);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.Size = new System.Drawing.Size(28, 28);
            this.loadingCircle.TabIndex = 0;
            // 
            // loadingLabel
            // 
            this.loadingLabel.Location = new System.Drawing.Point(40, 10);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new System.Drawing.Size(200, 20);
            this.loadingLabel.TabIndex = 1;
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(250, 6);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 24);
            this.stopButton.TabIndex = 2;
            this.stopButton.Text = "Stop";
            this.stopButton.Visible = false;
            this.stopButton.Click += new System.EventHandler(this.OnStopClicked);
            // 
            // previewPanel
            // 
            this.previewPanel.Controls.Add(this.subjectLabel);
            this.previewPanel.Controls.Add(this.fromLabel);
            this.previewPanel.Controls.Add(this.toLabel);
            this.previewPanel.Controls.Add(this.ccLabel);
            this.previewPanel.Controls.Add(this.dateLabel);
            this.previewPanel.Controls.Add(this.sizeLabel);
            this.previewPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.previewPanel.Name = "previewPanel";
            this.previewPanel.Size = new System.Drawing.Size(836, 106);
            this.previewPanel.TabIndex = 2;
            // 
            // subjectLabel
            // 
            this.subjectLabel.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.subjectLabel.Location = new System.Drawing.Point(4, 4);
            this.subjectLabel.Name = "subjectLabel";
            this.subjectLabel.Size = new System.Drawing.Size(600, 18);
            this.subjectLabel.TabIndex = 0;
            // 
            // fromLabel
            // 
            this.fromLabel.Location = new System.Drawing.Point(4, 24);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(600, 18);
            this.fromLabel.TabIndex = 1;
            // 
            // toLabel
            // 
            this.toLabel.Location = new System.Drawing.Point(4, 44);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(600, 18);
            this.toLabel.TabIndex = 2;
            // 
            // ccLabel
            // 
            this.ccLabel.Location = new System.Drawing.Point(4, 64);
            this.ccLabel.Name = "ccLabel";
            this.ccLabel.Size = new System.Drawing.Size(600, 18);
            this.ccLabel.TabIndex = 3;
            // 
            // dateLabel
            // 
            this.dateLabel.Location = new System.Drawing.Point(4, 84);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(300, 18);
            this.dateLabel.TabIndex = 4;
            // 
            // sizeLabel
            // 
            this.sizeLabel.Location = new System.Drawing.Point(310, 84);
            this.sizeLabel.Name = "sizeLabel";
            this.sizeLabel.Size = new System.Drawing.Size(200, 18);
            this.sizeLabel.TabIndex = 5;
            // 
            // attachmentPanel
            // 
            this.attachmentPanel.Controls.Add(this.attachmentList);
            this.attachmentPanel.Controls.Add(this.attachmentsLabel);
            this.attachmentPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.attachmentPanel.Name = "attachmentPanel";
            this.attachmentPanel.Size = new System.Drawing.Size(836, 48);
            this.attachmentPanel.TabIndex = 1;
            // 
            // attachmentsLabel
            // 
            this.attachmentsLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.attachmentsLabel.Name = "attachmentsLabel";
            this.attachmentsLabel.Size = new System.Drawing.Size(80, 48);
            this.attachmentsLabel.TabIndex = 1;
            this.attachmentsLabel.Text = "Attachments:";
            // 
            // attachmentList
            // 
            this.attachmentList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.attachmentList.Name = "attachmentList";
            this.attachmentList.TabIndex = 0;
            this.attachmentList.View = System.Windows.Forms.View.List;
            // 
            // previewBrowser
            // 
            this.previewBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewBrowser.Name = "previewBrowser";
            this.previewBrowser.TabIndex = 0;
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1100, 720);
            this.Controls.Add(this.mainSplitter);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.statusBar);
            this.MainMenuStrip = this.mainMenu;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = PdName;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.mainMenu.ResumeLayout(false);
            this.mainMenu.PerformLayout();
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.statusBar.ResumeLayout(false);
            this.statusBar.PerformLayout();
            this.mainSplitter.Panel1.ResumeLayout(false);
            this.mainSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitter)).EndInit();
            this.mainSplitter.ResumeLayout(false);
            this.folderSplitter.Panel1.ResumeLayout(false);
            this.folderSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.folderSplitter)).EndInit();
            this.folderSplitter.ResumeLayout(false);
            this.listSplitter.Panel1.ResumeLayout(false);
            this.listSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.listSplitter)).EndInit();
            this.listSplitter.ResumeLayout(false);
            this.folderPanel.ResumeLayout(false);
            this.treePanel.ResumeLayout(false);
            this.treeContextMenu.ResumeLayout(false);
            this.messagePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logoPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.messageListView)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.previewPanel.ResumeLayout(false);
            this.attachmentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpContentsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
    }
}
