/*
 * Declares the main window's controls, the shared state the rest of the form works with, and the
 * disposal of its designer components. Several string settings are read from the application's
 * appSettings section when each form instance is created. The form holds open handles to a PST
 * store (through Aspose.Email) and to a Domino Notes session and database. It also keeps lists of
 * folders, MAPI messages and message headers that the form's other members fill and read, plus
 * flags for an export in progress and a cancel request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Email;
using System.Management;
using BrightIdeasSoftware;
using MRG.Controls;
using Domino;
using Aspose.Email.Mapi;
using System.Runtime.Serialization.Formatters;
using Aspose.Email.Storage.Pst;
using System.Media;
using System.Security.Principal;
using WelraVia;
namespace WelraVia
{
    public partial class Form1 : Form,IDisposable
    {
        /// <summary>
        /// The attribute tells the JIT compiler not to inline this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on the explicit Dispose path (disposing
            // true). On the finalizer path other managed objects may already be finalized, so they
            // are left alone.
            if (disposing)
                if (components != null)
                    components.Dispose();
            // The base call runs on both paths, so the Form's own resources and window handle are
            // released whether or not disposing is true.
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container is null until something assigns it, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private IContainer components;
        private MenuStrip mainMenu;
        private StatusStrip statusBar;
        private ToolStrip toolBar;
        private SplitContainer mainSplitter;
        private SplitContainer listSplitter;
        private SplitContainer folderSplitter;
        private OutlookStyleControls.OutlookBar outlookBar;
        private ToolStripMenuItem fileMenuItem;
        private ToolStripMenuItem office365MenuItem;
        private ToolStripMenuItem gmailMenuItem;
        private ToolStripMenuItem exportMenuItem;
        private ToolStripMenuItem importMenuItem;
        private ToolStripMenuItem buyMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ToolStripButton openToolButton;
        private ToolStripSeparator firstSeparator;
        private ToolStripButton exportToolButton;
        private ToolStripSeparator secondSeparator;
        private ToolStripButton office365ToolButton;
        private ToolStripSeparator thirdSeparator;
        private ToolStripButton aboutToolButton;
        private Panel folderPanel;
        private Label buyNowLabel;
        private Panel messagePanel;
        private ImageList messageImages;
        private FastObjectListView messageListView;
        private OLVColumn subjectColumn;
        private OLVColumn fromColumn;
        private OLVColumn toColumn;
        private OLVColumn dateColumn;
        private OLVColumn typeColumn;
        private OLVColumn attachmentColumn;
        private WebBrowser previewBrowser;
        private Panel attachmentPanel;
        private ListView attachmentList;
        private Panel previewPanel;
        private Panel treePanel;
        private TreeView folderTree;
        private ToolStripProgressBar progressBar;
        private ToolStripStatusLabel statusLabel;
        private Label subjectLabel;
        private Label fromLabel;
        private Label toLabel;
        private Label ccLabel;
        private Label dateLabel;
        private Label sizeLabel;
        private Label attachmentsLabel;
        private Label folderLabel;
        private Label searchLabel;
        private Label countLabel;
        private Label pathLabel;
        private PictureBox logoPicture;
        private ContextMenuStrip treeContextMenu;
        private ToolStripMenuItem contextOpenMenuItem;
        private ToolStripButton contextSaveButton;
        private ToolStripSeparator contextSeparator;
        private Panel buttonPanel;
        private Button stopButton;
        private MRG.Controls.UI.LoadingCircle loadingCircle;
        private Label loadingLabel;
        private ImageList folderImages;
        private ToolStripButton exportItemsToolButton;
        private ToolStripSeparator fourthSeparator;
        private ToolStripButton gmailToolButton;
        private ToolStripSeparator fifthSeparator;

        /// <summary>
        /// Field initializers run before the constructor body. A key missing from appSettings gives
        /// null rather than an exception, so later code may see null in any of these strings.
        /// </summary>
        string sourceFilePath = ConfigurationSettings.AppSettings["NSFtoPSTFull"];
        string mainMenuText = ConfigurationSettings.AppSettings["MainMenu"];
        string loadStatus = ConfigurationSettings.AppSettings["NextMenu"];
        string bannerText = ConfigurationSettings.AppSettings["MainMenuLight"];
        string searchFilter = ConfigurationSettings.AppSettings["CommanInfo"];
        string exportPath = ConfigurationSettings.AppSettings["LeftMenu"];
        string dataFolder = ConfigurationSettings.AppSettings["RightMenu"];
        /// <summary>
        /// PST store shared across the form's members. It stays null until it is assigned.
        /// </summary>
        PersonalStorage storage;
        string selectedFolderPath = null;
        string currentViewName;
        string folderClass = null;
        string destinationStoreName = null;
        private ImageList smallImages = new ImageList();
        private ImageList largeImages = new ImageList();
        private IconListManager iconManager;
        string attachmentBasePath = null;
        /// <summary>
        /// These three lists have no initializer and start as null.
        /// </summary>
        List<FolderList> folders;
        List<MapiMessage> mapiMessages;
        List<clsMessageHeader> messageHeaders;
        private FolderList currentFolder;
        /// <summary>
        /// Notes session and database used to read the source data. Both are null until assigned.
        /// </summary>
        NotesSession notesSession;
        NotesDatabase notesDatabase;
        /// <summary>
        /// isExporting and isCancelRequested both start as false.
        /// </summary>
        bool isExporting = false;
        Point dragStartPoint;
        Point lastLocation;
        FormWindowState previousWindowState;
        string exportDirectory = null;
        string logFilePath = null;
        /// <summary>
        /// As a static field, this name is shared by every Form1 instance rather than stored per
        /// window.
        /// </summary>
        public static string PdName = "NSF To PST Converter";
        /// <summary>
        /// A new Lisense and a new Product are created for each form instance, as part of field
        /// initialization.
        /// </summary>
        public Lisense license = new Lisense();
        public Product product = new Product();
        /// <summary>
        /// Null until a filtered set of headers is stored here. It is separate from the full
        /// messageHeaders list.
        /// </summary>
        List<clsMessageHeader> filteredHeaders = null;
        bool isCancelRequested = false;
        clsMessageHeader selectedHeader = null;

    }
}
