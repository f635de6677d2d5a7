/*
 * Builds the launcher form and runs its message loop only when the installer and PDF files it
 * needs are present.
 */
using System;
using System.Windows.Forms;
using Exr.Creator.Launcher.View;

namespace Exr.Creator.Launcher
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);



            LauncherView launcherView = new LauncherView();

            // When false, the property has already shown its own message, and Main simply ends.
            if (launcherView.IsExtractedFromZip)
            {
                Application.Run(launcherView);
            }
        }
    }
}
