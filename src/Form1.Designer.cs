using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Paravit;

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
            this.components = new Container();
            this.mainMenu = new MenuStrip();
            this.fileMenuItem = new ToolStripMenuItem();
            this.toolsMenuItem = new ToolStripMenuItem();
            this.viewMenuItem = new ToolStripMenuItem();
            this.exportMenuItem = new ToolStripMenuItem();
            this.importMenuItem = new ToolStripMenuItem();
            this.accountMenuItem = new ToolStripMenuItem();
            this.helpMenuItem = new ToolStripMenuItem();
            this.toolBar = new ToolStrip();
            this.openToolButton = new ToolStripButton();
            this.firstSeparator = new ToolStripSeparator();
            this.exportToolButton = new ToolStripButton();
            this.secondSeparator = new ToolStripSeparator();
            this.importToolButton = new ToolStripButton();
            this.thirdSeparator = new ToolStripSeparator();
            this.aboutToolButton = new ToolStripButton();
            this.printToolButton = new ToolStripButton();
            this.fourthSeparator = new ToolStripSeparator();
            this.extraToolButton = new ToolStripButton();
            this.fifthSeparator = new ToolStripSeparator();
            this.statusBar = new StatusStrip();
            this.progressBar = new ToolStripProgressBar();
            this.statusLabel = new ToolStripStatusLabel();
            this.mainSplitter = new SplitContainer();
            this.folderSplitter = new SplitContainer();
            this.listSplitter = new SplitContainer();
            this.outlookBar = new OutlookStyleControls.OutlookBar();
            this.folderPanel = new Panel();
            this.infoLabel = new Label();
            this.pathLabel = new Label();
            this.treePanel = new Panel();
            this.folderTree = new TreeView();
            this.treeContextMenu = new ContextMenuStrip(this.components);
            this.deleteMenuItem = new ToolStripMenuItem();
            this.contextSeparator = new ToolStripSeparator();
            this.contextSaveButton = new ToolStripButton();
            this.folderImages = new ImageList(this.components);
            this.messagePanel = new Panel();
            this.folderLabel = new Label();
            this.searchLabel = new Label();
            this.countLabel = new Label();
            this.logoPicture = new PictureBox();
            this.messageListView = new FastObjectListView();
            this.fromColumn = new OLVColumn();
            this.subjectColumn = new OLVColumn();
            this.toColumn = new OLVColumn();
            this.dateColumn = new OLVColumn();
            this.sizeColumn = new OLVColumn();
            this.attachmentColumn = new OLVColumn();
            this.messageImages = new ImageList(this.components);
            this.buttonPanel = new Panel();
            this.loadingCircle = new MRG.Controls.UI.LoadingCircle();
            this.infoLabel2 = new Label();
            this.stopButton = new Button();
            this.previewPanel = new Panel();
            this.subjectLabel = new Label();
            this.fromLabel = new Label();
            this.toLabel = new Label();
            this.ccLabel = new Label();
            this.dateLabel = new Label();
            this.sizeLabel = new Label();
            this.attachmentPanel = new Panel();
            this.attachmentsLabel = new Label();
            this.attachmentList = new ListView();
            this.previewBrowser = new WebBrowser();
            this.SuspendLayout();
            //
            // mainMenu
            //
            this.fileMenuItem.Text = "&File";
            this.fileMenuItem.DropDownItems.Add("&Open...", null, this.OnOpenFileClicked);
            this.fileMenuItem.DropDownItems.Add("E&xit", null, this.OnExitClicked);
            this.importMenuItem.Text = "&Import";
            this.importMenuItem.Click += this.OnOpenFileClicked;
            this.exportMenuItem.Text = "&Export";
            this.exportMenuItem.Click += this.btnexport_Click;
            this.toolsMenuItem.Text = "Office &365";
            this.toolsMenuItem.Click += this.OnOffice365Clicked;
            this.viewMenuItem.Text = "&Gmail";
            this.viewMenuItem.Click += this.OnGMailClicked;
            this.accountMenuItem.Text = "&Buy";
            this.accountMenuItem.Click += this.OnBuyLinkClicked;
            this.helpMenuItem.Text = "&Help";
            this.helpMenuItem.DropDownItems.Add("&Help", null, this.OnHelpClicked);
            this.helpMenuItem.DropDownItems.Add("&Support", null, this.support_Click);
            this.helpMenuItem.DropDownItems.Add("&About", null, this.OnAboutClicked);
            this.mainMenu.Items.AddRange(new ToolStripItem[] { this.fileMenuItem, this.importMenuItem, this.exportMenuItem, this.toolsMenuItem, this.viewMenuItem, this.accountMenuItem, this.helpMenuItem });
            //
            // toolBar
            //
            this.openToolButton.Text = "Open";
            this.openToolButton.Click += this.OnOpenFileClicked;
            this.exportToolButton.Text = "Export";
            this.exportToolButton.Click += this.btnexport_Click;
            this.importToolButton.Text = "Office 365";
            this.importToolButton.Click += this.OnOffice365Clicked;
            this.extraToolButton.Text = "Gmail";
            this.extraToolButton.Click += this.OnGMailClicked;
            this.printToolButton.Text = "Export Items";
            this.printToolButton.Click += this.OnRightExportClicked;
            this.aboutToolButton.Text = "About";
            this.aboutToolButton.Click += this.OnAboutClicked;
            this.toolBar.Items.AddRange(new ToolStripItem[] { this.openToolButton, this.firstSeparator, this.exportToolButton, this.secondSeparator, this.importToolButton, this.thirdSeparator, this.extraToolButton, this.fourthSeparator, this.printToolButton, this.fifthSeparator, this.aboutToolButton });
            //
            // statusBar
            //
            this.statusLabel.Visible = false;
            this.statusBar.Items.AddRange(new ToolStripItem[] { this.progressBar, this.statusLabel });
            //
            // folder side: path label, tree and the outlook bar
            //
            this.pathLabel.Dock = DockStyle.Top;
            this.pathLabel.Height = 22;
            this.pathLabel.Text = 新建任务.left_path1;
            this.pathLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.infoLabel.Dock = DockStyle.Bottom;
            this.infoLabel.Height = 20;
            this.infoLabel.Text = "Buy now";
            this.infoLabel.ForeColor = Color.Blue;
            this.infoLabel.Cursor = Cursors.Hand;
            this.infoLabel.Click += this.OnBuyLinkClicked;
            this.deleteMenuItem.Text = "Open...";
            this.deleteMenuItem.Click += this.OnPrimaryActionClicked;
            this.contextSaveButton.Text = "Save";
            this.contextSaveButton.Click += this.OnSecondaryActionClicked;
            this.treeContextMenu.Items.AddRange(new ToolStripItem[] { this.deleteMenuItem, this.contextSeparator, this.contextSaveButton });
            for (int i = 0; i < 13; i++)
                this.folderImages.Images.Add(new Bitmap(16, 16));
            this.folderTree.Dock = DockStyle.Fill;
            this.folderTree.CheckBoxes = true;
            this.folderTree.HideSelection = false;
            this.folderTree.ContextMenuStrip = this.treeContextMenu;
            this.folderTree.AfterSelect += this.OnFolderSelected;
            this.folderTree.AfterCheck += this.OnFolderTreeAfterCheck;
            this.treePanel.Dock = DockStyle.Fill;
            this.treePanel.Controls.Add(this.folderTree);
            this.folderPanel.Dock = DockStyle.Fill;
            this.folderPanel.Controls.Add(this.treePanel);
            this.folderPanel.Controls.Add(this.pathLabel);
            this.folderPanel.Controls.Add(this.infoLabel);
            this.outlookBar.Dock = DockStyle.Fill;
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path1, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path2, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path3, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path4, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path5, null));
            this.outlookBar.Buttons.Add(new OutlookStyleControls.OutlookBarButton(新建任务.left_path6, null));
            this.outlookBar.Click += new OutlookStyleControls.OutlookBar.OutlookBarClickEventHandler(this.RqParOUyDs);
            this.folderSplitter.Dock = DockStyle.Fill;
            this.folderSplitter.Orientation = Orientation.Horizontal;
            this.folderSplitter.Panel1.Controls.Add(this.folderPanel);
            this.folderSplitter.Panel2.Controls.Add(this.outlookBar);
            //
            // message list with its header and the loading panel
            //
            this.folderLabel.Text = "Messages";
            this.folderLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.folderLabel.Bounds = new Rectangle(4, 6, 200, 20);
            this.searchLabel.Bounds = new Rectangle(210, 6, 150, 20);
            this.searchLabel.Click += this.OnPlaceholderClicked;
            this.countLabel.Bounds = new Rectangle(370, 6, 100, 20);
            this.logoPicture.Dock = DockStyle.Right;
            this.logoPicture.Width = 32;
            this.logoPicture.Image = SystemIcons.Information.ToBitmap();
            this.logoPicture.SizeMode = PictureBoxSizeMode.CenterImage;
            this.logoPicture.Cursor = Cursors.Hand;
            this.logoPicture.Click += this.pbregister_Click;
            this.messagePanel.Dock = DockStyle.Top;
            this.messagePanel.Height = 32;
            this.messagePanel.Controls.AddRange(new Control[] { this.folderLabel, this.searchLabel, this.countLabel, this.logoPicture });
            this.fromColumn.Text = "From";
            this.fromColumn.AspectName = "szFrom";
            this.fromColumn.Width = 180;
            this.subjectColumn.Text = "Subject";
            this.subjectColumn.AspectName = "szSubject";
            this.subjectColumn.Width = 220;
            this.toColumn.Text = "To";
            this.toColumn.AspectName = "szTo";
            this.toColumn.Width = 150;
            this.dateColumn.Text = "Date";
            this.dateColumn.AspectName = "szDate";
            this.dateColumn.Width = 130;
            this.sizeColumn.Text = "Type";
            this.sizeColumn.AspectName = "szTYPE";
            this.sizeColumn.Width = 100;
            this.attachmentColumn.Text = "Attachments";
            this.attachmentColumn.AspectName = "szATTSTAT";
            this.attachmentColumn.Width = 80;
            foreach (string key in new string[] { "BCrkHueCNc8CDnb2BEN", "3GnfBslDLz4k6nOyRYa", "3K1hdKJhE94vqix0hUv", "3IX4vgFPementV4JZ0G1", "ipm.option", "IMAP", "TAfpG35kcNs", "QVFX837s5pQLd" })
                this.messageImages.Images.Add(key, new Bitmap(16, 16));
            this.messageListView.Columns.AddRange(new ColumnHeader[] { this.fromColumn, this.subjectColumn, this.toColumn, this.dateColumn, this.sizeColumn, this.attachmentColumn });
            this.messageListView.Dock = DockStyle.Fill;
            this.messageListView.View = View.Details;
            this.messageListView.FullRowSelect = true;
            this.messageListView.CheckBoxes = true;
            this.messageListView.HideSelection = false;
            this.messageListView.MultiSelect = false;
            this.messageListView.SmallImageList = this.messageImages;
            this.messageListView.SelectedIndexChanged += this.OnMessageSelected;
            this.loadingCircle.Bounds = new Rectangle(4, 4, 28, 28);
            this.infoLabel2.Bounds = new Rectangle(40, 10, 200, 20);
            this.stopButton.Text = "Stop";
            this.stopButton.Bounds = new Rectangle(250, 6, 75, 24);
            this.stopButton.Visible = false;
            this.stopButton.Click += this.OnWorkStarted;
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 36;
            this.buttonPanel.Visible = false;
            this.buttonPanel.Controls.AddRange(new Control[] { this.loadingCircle, this.infoLabel2, this.stopButton });
            this.listSplitter.Dock = DockStyle.Fill;
            this.listSplitter.Orientation = Orientation.Horizontal;
            this.listSplitter.Panel1.Controls.Add(this.messageListView);
            this.listSplitter.Panel1.Controls.Add(this.messagePanel);
            this.listSplitter.Panel1.Controls.Add(this.buttonPanel);
            //
            // preview: header labels, attachments and the browser
            //
            this.subjectLabel.Font = new Font(this.Font, FontStyle.Bold);
            this.subjectLabel.Bounds = new Rectangle(4, 4, 600, 18);
            this.fromLabel.Bounds = new Rectangle(4, 24, 600, 18);
            this.toLabel.Bounds = new Rectangle(4, 44, 600, 18);
            this.ccLabel.Bounds = new Rectangle(4, 64, 600, 18);
            this.dateLabel.Bounds = new Rectangle(4, 84, 300, 18);
            this.sizeLabel.Bounds = new Rectangle(310, 84, 200, 18);
            this.previewPanel.Dock = DockStyle.Top;
            this.previewPanel.Height = 106;
            this.previewPanel.Controls.AddRange(new Control[] { this.subjectLabel, this.fromLabel, this.toLabel, this.ccLabel, this.dateLabel, this.sizeLabel });
            this.attachmentsLabel.Text = "Attachments:";
            this.attachmentsLabel.Dock = DockStyle.Left;
            this.attachmentsLabel.Width = 80;
            this.attachmentList.Dock = DockStyle.Fill;
            this.attachmentList.View = View.List;
            this.attachmentPanel.Dock = DockStyle.Bottom;
            this.attachmentPanel.Height = 48;
            this.attachmentPanel.Controls.Add(this.attachmentList);
            this.attachmentPanel.Controls.Add(this.attachmentsLabel);
            this.previewBrowser.Dock = DockStyle.Fill;
            this.listSplitter.Panel2.Controls.Add(this.previewBrowser);
            this.listSplitter.Panel2.Controls.Add(this.attachmentPanel);
            this.listSplitter.Panel2.Controls.Add(this.previewPanel);
            //
            // mainSplitter
            //
            this.mainSplitter.Dock = DockStyle.Fill;
            this.mainSplitter.Panel1.Controls.Add(this.folderSplitter);
            this.mainSplitter.Panel2.Controls.Add(this.listSplitter);
            //
            // Form1
            //
            this.ClientSize = new Size(1100, 720);
            this.Controls.Add(this.mainSplitter);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.mainMenu);
            this.Controls.Add(this.statusBar);
            this.MainMenuStrip = this.mainMenu;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = PdName;
            this.Load += this.OnFormLoad;
            this.FormClosing += this.OnFormClosing;
            this.ResumeLayout(false);
            this.PerformLayout();
            this.mainSplitter.SplitterDistance = 260;
            this.folderSplitter.SplitterDistance = 420;
            this.listSplitter.SplitterDistance = 300;
        }
    }
}
