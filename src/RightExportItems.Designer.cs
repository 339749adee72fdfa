namespace WelraVia
{
    partial class RightExportItems
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBoxFormat;
        private System.Windows.Forms.RadioButton radioButtonPst;
        private System.Windows.Forms.RadioButton radioButtonMsg;
        private System.Windows.Forms.RadioButton radioButtonEml;
        private System.Windows.Forms.RadioButton radioButtonMbox;
        private System.Windows.Forms.GroupBox destinationGroupBox;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBoxFormat = new System.Windows.Forms.GroupBox();
            this.radioButtonPst = new System.Windows.Forms.RadioButton();
            this.radioButtonMsg = new System.Windows.Forms.RadioButton();
            this.radioButtonEml = new System.Windows.Forms.RadioButton();
            this.radioButtonMbox = new System.Windows.Forms.RadioButton();
            this.destinationGroupBox = new System.Windows.Forms.GroupBox();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxFormat.SuspendLayout();
            this.destinationGroupBox.SuspendLayout();
            this.SuspendLayout();

            this.groupBoxFormat.Controls.Add(this.radioButtonPst);
            this.groupBoxFormat.Controls.Add(this.radioButtonMsg);
            this.groupBoxFormat.Controls.Add(this.radioButtonEml);
            this.groupBoxFormat.Controls.Add(this.radioButtonMbox);
            this.groupBoxFormat.Location = new System.Drawing.Point(12, 12);
            this.groupBoxFormat.Name = "groupBoxFormat";
            this.groupBoxFormat.Size = new System.Drawing.Size(460, 52);
            this.groupBoxFormat.TabIndex = 0;
            this.groupBoxFormat.TabStop = false;
            this.groupBoxFormat.Text = "Export the listed items as";

            this.radioButtonPst.AutoSize = true;
            this.radioButtonPst.Checked = true;
            this.radioButtonPst.Location = new System.Drawing.Point(12, 22);
            this.radioButtonPst.Name = "radioButtonPst";
            this.radioButtonPst.TabIndex = 0;
            this.radioButtonPst.TabStop = true;
            this.radioButtonPst.Text = "PST";

            this.radioButtonMsg.AutoSize = true;
            this.radioButtonMsg.Location = new System.Drawing.Point(122, 22);
            this.radioButtonMsg.Name = "radioButtonMsg";
            this.radioButtonMsg.TabIndex = 1;
            this.radioButtonMsg.Text = "MSG";

            this.radioButtonEml.AutoSize = true;
            this.radioButtonEml.Location = new System.Drawing.Point(232, 22);
            this.radioButtonEml.Name = "radioButtonEml";
            this.radioButtonEml.TabIndex = 2;
            this.radioButtonEml.Text = "EML";

            this.radioButtonMbox.AutoSize = true;
            this.radioButtonMbox.Location = new System.Drawing.Point(342, 22);
            this.radioButtonMbox.Name = "radioButtonMbox";
            this.radioButtonMbox.TabIndex = 3;
            this.radioButtonMbox.Text = "MBOX";

            this.destinationGroupBox.Controls.Add(this.pathTextBox);
            this.destinationGroupBox.Controls.Add(this.buttonBrowse);
            this.destinationGroupBox.Location = new System.Drawing.Point(12, 72);
            this.destinationGroupBox.Name = "destinationGroupBox";
            this.destinationGroupBox.Size = new System.Drawing.Size(460, 56);
            this.destinationGroupBox.TabIndex = 1;
            this.destinationGroupBox.TabStop = false;
            this.destinationGroupBox.Text = "Destination folder";

            this.pathTextBox.Location = new System.Drawing.Point(12, 22);
            this.pathTextBox.Name = "pathTextBox";
            this.pathTextBox.ReadOnly = true;
            this.pathTextBox.Size = new System.Drawing.Size(340, 22);
            this.pathTextBox.TabIndex = 0;

            this.buttonBrowse.Location = new System.Drawing.Point(362, 20);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(86, 26);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "Browse...";
            this.buttonBrowse.Click += new System.EventHandler(this.OnBrowseClick);

            this.progressBar.Location = new System.Drawing.Point(12, 138);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(460, 20);
            this.progressBar.TabIndex = 2;

            this.statusLabel.Location = new System.Drawing.Point(12, 162);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(460, 20);
            this.statusLabel.TabIndex = 3;

            this.buttonStart.Location = new System.Drawing.Point(290, 190);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(86, 28);
            this.buttonStart.TabIndex = 4;
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.OnStartClick);

            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(386, 190);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 28);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Close";

            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 230);
            this.Controls.Add(this.groupBoxFormat);
            this.Controls.Add(this.destinationGroupBox);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RightExportItems";
            this.Text = "Export listed items";
            this.groupBoxFormat.ResumeLayout(false);
            this.groupBoxFormat.PerformLayout();
            this.destinationGroupBox.ResumeLayout(false);
            this.destinationGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
