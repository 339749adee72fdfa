/*
 * Runs the splash form's message loop on a separate STA background thread. Show blocks until the
 * form's handle exists, and Status and Close then reach the form through Invoke from the calling
 * thread.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace WelraVia
{
    /// <summary>
    /// Shows a splash form on its own thread while the main window is built. Status and Close do
    /// nothing when no splash is shown.
    /// </summary>
    public static class Splasher
    {
        private static Form splash;

        public static void Show(Type splashType)
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                splash = (Form)Activator.CreateInstance(splashType);
                // Without this wait, an early Status or Close could Invoke on a form with no
                // handle, which WinForms rejects.
                splash.HandleCreated += (s, e) => ready.Set();
                Application.Run(splash);
            });
            // As a background thread, it never keeps the process alive if the splash is left open.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
        }

        public static string Status
        {
            set
            {
                if (splash != null)
                    splash.Invoke((MethodInvoker)(() => splash.Controls["statusLabel"].Text = value));
            }
        }

        public static void Close()
        {
            if (splash != null)
                splash.Invoke((MethodInvoker)splash.Close);
            // Cleared so that later Status and Close calls do nothing.
            splash = null;
        }
    }

    /// <summary>The splash form: the product name and the status text Splasher sets.</summary>
    public class frmSplash : Form
    {
        public frmSplash()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.titleLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Font = new System.Drawing.Font(this.Font.FontFamily, 16F);
            this.titleLabel.ForeColor = System.Drawing.Color.White;
            this.titleLabel.Location = new System.Drawing.Point(20, 30);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(360, 40);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = Form1.PdName;
            // 
            // statusLabel
            // 
            this.statusLabel.ForeColor = System.Drawing.Color.White;
            this.statusLabel.Location = new System.Drawing.Point(20, 110);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(360, 24);
            this.statusLabel.TabIndex = 1;
            // 
            // frmSplash
            // 
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(400, 160);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.statusLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label statusLabel;
    }
}
