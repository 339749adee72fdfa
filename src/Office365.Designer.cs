namespace WelraVia
{
    partial class Office365
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label labelAccount;
        private System.Windows.Forms.TextBox accountTextBox;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.TreeView folderTree;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonCancel;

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
            this.labelAccount = new System.Windows.Forms.Label();
            this.accountTextBox = new System.Windows.Forms.TextBox();
            this.labelPassword = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.folderTree = new System.Windows.Forms.TreeView();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.statusLabel = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.labelAccount.Location = new System.Drawing.Point(12, 15);
            this.labelAccount.Name = "labelAccount";
            this.labelAccount.Size = new System.Drawing.Size(150, 20);
            this.labelAccount.TabIndex = 0;
            this.labelAccount.Text = "Office 365 e-mail address";

            this.accountTextBox.Location = new System.Drawing.Point(168, 12);
            this.accountTextBox.Name = "accountTextBox";
            this.accountTextBox.Size = new System.Drawing.Size(304, 22);
            this.accountTextBox.TabIndex = 1;

            this.labelPassword.Location = new System.Drawing.Point(12, 45);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Size = new System.Drawing.Size(150, 20);
            this.labelPassword.TabIndex = 2;
            this.labelPassword.Text = "Password";

            this.passwordTextBox.Location = new System.Drawing.Point(168, 42);
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(304, 22);
            this.passwordTextBox.TabIndex = 3;

            this.folderTree.CheckBoxes = true;
            this.folderTree.Location = new System.Drawing.Point(12, 74);
            this.folderTree.Name = "folderTree";
            this.folderTree.Size = new System.Drawing.Size(460, 240);
            this.folderTree.TabIndex = 4;
            this.folderTree.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.OnTreeAfterCheck);

            this.progressBar.Location = new System.Drawing.Point(12, 322);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(460, 20);
            this.progressBar.TabIndex = 5;

            this.statusLabel.Location = new System.Drawing.Point(12, 346);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(460, 20);
            this.statusLabel.TabIndex = 6;

            this.buttonStart.Location = new System.Drawing.Point(290, 374);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(86, 28);
            this.buttonStart.TabIndex = 7;
            this.buttonStart.Text = "Start";
            this.buttonStart.Click += new System.EventHandler(this.OnStartClick);

            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(386, 374);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 28);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Close";

            this.AcceptButton = this.buttonStart;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(484, 414);
            this.Controls.Add(this.labelAccount);
            this.Controls.Add(this.accountTextBox);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.passwordTextBox);
            this.Controls.Add(this.folderTree);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Office365";
            this.Text = "Migrate to Office 365";
            this.Load += new System.EventHandler(this.OnDialogLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
