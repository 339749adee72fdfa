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
                splash.HandleCreated += (s, e) => ready.Set();
                Application.Run(splash);
            });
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
            splash = null;
        }
    }

    /// <summary>The splash form: the product name and the status text Splasher sets.</summary>
    public class frmSplash : Form
    {
        public frmSplash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 160);
            BackColor = Color.SteelBlue;
            Controls.Add(new Label { Text = Form1.PdName, Font = new Font(Font.FontFamily, 16), ForeColor = Color.White, Bounds = new Rectangle(20, 30, 360, 40) });
            Controls.Add(new Label { Name = "statusLabel", ForeColor = Color.White, Bounds = new Rectangle(20, 110, 360, 24) });
        }
    }
}
