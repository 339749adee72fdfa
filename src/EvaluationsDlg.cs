using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>Modal dialog that shows the product's title and version from pd; OK closes it.</summary>
    public class EvaluationsDlg : Form
    {
        public Product pd;
        private Label infoLabel = new Label { Bounds = new Rectangle(20, 20, 300, 60) };

        public EvaluationsDlg()
        {
            Text = "Evaluation";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(340, 130);
            Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(240, 90, 80, 26) };
            Controls.Add(infoLabel);
            Controls.Add(okButton);
            AcceptButton = okButton;
            Load += (s, e) => infoLabel.Text = pd.pd_title + Environment.NewLine + "Version " + pd.pd_version;
        }
    }
}
