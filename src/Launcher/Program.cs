/*
 * Starts the Windows Forms app by setting visual styles and text rendering, showing a splash form,
 * then running the main form until it closes.
 */
namespace Launcher {
	using System;
	using System.Windows.Forms;

	internal static class Program {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            WelraVia.Splasher.Show(typeof(WelraVia.frmSplash));
            // Blocks here until Form1 closes.
            Application.Run(new WelraVia.Form1());
        }
	}
}
