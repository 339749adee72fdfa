/*
 * The label text is built only when the dialog loads, so pd has to be assigned before the dialog
 * is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>Modal dialog that shows the product's title and version from pd; OK closes it.</summary>
    public class EvaluationsDlg : Form
    {
        /// <summary>
        /// Must be set before ShowDialog, because Load reads its title and version, and a null pd
        /// throws at that point.
        /// </summary>
        public Product pd;

        public EvaluationsDlg()
        {
            InitializeComponent();
        }

        private void EvaluationsDlg_Load(object sender, EventArgs e)
        {
            // Title and version go on two lines; for example, title X and version 1.2 show "X" and
            // then "Version 1.2".
            infoLabel.Text = pd.pd_title + Environment.NewLine + "Version " + pd.pd_version;
        }

        private void InitializeComponent()
        {
            this.infoLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // infoLabel
            // 
            this.infoLabel.Location = new System.Drawing.Point(20, 20);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(300, 60);
            this.infoLabel.TabIndex = 0;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(240, 90);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 26);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            // 
            // EvaluationsDlg
            // 
            this.AcceptButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(340, 130);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "EvaluationsDlg";
            this.Text = "Evaluation";
            this.Load += new System.EventHandler(this.EvaluationsDlg_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.Button okButton;
    }
}
