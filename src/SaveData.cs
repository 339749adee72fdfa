/*
 * Declares the controls and working state of a Windows Forms dialog, and releases its component
 * container on disposal. The controls cover a destination path, an optional date range, an
 * optional split size, a choice of item kind (emails, contacts, calendar, tasks, journals, notes),
 * an output format (MHT, MSG, MIME), a folder tree and progress display. The state fields hold two
 * Aspose.Email PersonalStorage objects, a Domino NotesSession and NotesDatabase, a worker Thread
 * with its ThreadStart, a CSV StreamWriter and mouse-drag points. Only Dispose has behavior here.
 */
using Aspose.Email;
using Aspose.Email.Storage.Pst;
using Domino;
using BrightIdeasSoftware;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WelraVia
{
    public partial class SaveData : System.Windows.Forms.Form
    {
        private System.Windows.Forms.GroupBox destinationGroupBox;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label labelDateTo;
        private System.Windows.Forms.Label labelSplitUnit;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.GroupBox groupBoxDateRange;
        private System.Windows.Forms.Label labelSplitSize;
        private System.Windows.Forms.ComboBox comboBoxSplitSize;
        private System.Windows.Forms.GroupBox groupBoxExport;
        private System.Windows.Forms.RadioButton radioButtonEmails;
        private System.Windows.Forms.RadioButton radioButtonContacts;
        private System.Windows.Forms.RadioButton radioButtonCalendar;
        private System.Windows.Forms.RadioButton radioButtonTasks;
        private System.Windows.Forms.RadioButton radioButtonJournals;
        private System.Windows.Forms.RadioButton radioButtonNotes;
        private System.Windows.Forms.RadioButton radioButtonMht;
        private System.Windows.Forms.RadioButton radioButtonMsg;
        private System.Windows.Forms.CheckBox checkBoxDateFilter;
        private System.Windows.Forms.CheckBox checkBoxSplit;
        private System.Windows.Forms.Label labelDateFrom;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.TreeView folderTree;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.LinkLabel folderLinkLabel;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.Panel panelSeparator;
        private System.Windows.Forms.RadioButton radioButtonMime;
        private System.Windows.Forms.LinkLabel linkLabelExportOptions;
        private MRG.Controls.UI.LoadingCircle loadingCircle;
        private System.Windows.Forms.Panel panelProgress;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.LinkLabel linkLabelDestination;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Button buttonConvert;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ImageList imageListFolders;
        private IContainer components;
        private System.Windows.Forms.GroupBox groupBoxSplit;
        private FastObjectListView exportOptionListView;
        private BrightIdeasSoftware.OLVColumn columnExportOption;
        private BrightIdeasSoftware.OLVColumn columnExportDesc;
        #region All Variables
        /// <summary>
        /// The int counters start at 0 and the strings at null, because that is how C# initializes
        /// fields.
        /// </summary>
        private int fileCounter;
        private string currentFileName;
        private string currentPstFilePath;
        private int errorCount;
        /// <summary>
        /// Because this is an int, the largest size it can hold is 2,147,483,647 bytes, just under
        /// 2 GB.
        /// </summary>
        private int maxPstSizeBytes;
        private PersonalStorage sourceStorage;
        private PersonalStorage outputStorage;
        private FolderInfo destinationFolder;
        private string currentFolder;
        private string exportFormat;
        private string destinationPath;
        private Mime mimeMessage;
        private Thread conversionThread;
        private ThreadStart conversionThreadStart;
        private string sourceFilePath;
        private StreamWriter csvWriter;
        /// <summary>
        /// Dragging starts switched off. dragOrigin and dragOffset are Point structs, so they start
        /// at (0,0) and are never null.
        /// </summary>
        private bool isDragging = false;
        private Point dragOrigin;
        private Point dragOffset;
        /// <summary>
        /// Both lists are created along with the form. Code that reads them before anything is
        /// added gets an empty list, not a null.
        /// </summary>
        private List<TreeNode> selectedNodes = new List<TreeNode>();
        private List<ExportDataOption> exportOptions = new List<ExportDataOption>();
        private bool isCancelled = false;
        private TreeView sourceTree;
        private string configPath;
        private string destinationStoreName;
        private string databaseName;
        private List<FolderList> folderListValue;
        private Product license;
        private string tempFolderPath;
        private NotesSession notesSession;
        private NotesDatabase notesDatabase;
        #endregion
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            // The non-short-circuit & evaluates both operands, which is harmless here. Components
            // are disposed only when disposing is true and the container exists. When disposing is
            // false, the managed components are left alone.
            if (disposing & components != null)
            {
                components.Dispose();
            }
            // Runs in every case, after the container is released, so the base Form always gets to
            // clean up its own resources.
            base.Dispose(disposing);
        }
    }
}
