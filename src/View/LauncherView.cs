/*
 * Shows a borderless launcher window whose picture-box buttons start one of two setup programs or
 * open PDF documents stored next to the executable. Construction builds the designer controls,
 * moves them onto the background picture box, preselects an install option from a registry check
 * for SQL Server, and wires the hover and click handlers. Hover handlers swap a button's image and
 * the form cursor. Click handlers build a path under Application.StartupPath and pass it to
 * Process.Start. IsExtractedFromZip checks all of those paths up front, so the form is run only
 * when every target exists.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Exr.Creator.Launcher.Properties;
using Microsoft.Win32;

namespace Exr.Creator.Launcher.View
{
    public partial class LauncherView : Form
    {
        /// <summary>
        /// Subfolder names under Files that hold each setup.exe; the chosen name is also echoed in
        /// the install error message.
        /// </summary>
        private const string INSTALL = "Install";
        private const string INSTALL_SQL = "InstallSql";

        public LauncherView()
        {
            // The controls are created here, so it must run before the two methods below touch
            // them.
            InitializeComponent();
            // Uses the icon associated with the running executable for the window.
            Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
            InitializeControls();
            InitializeEvents();
        }

        private void InitializeControls()
        {
            // Reparents every overlay onto the background picture box so their transparent
            // backgrounds show its image rather than the form's black back color; the picture box
            // sits at 0,0 and fills the form, so the designer locations keep the same screen
            // positions.
            pictureBox.Parent = this;
            webInstallPanel.Parent = pictureBox;
            installPictureBox.Parent = pictureBox;
            aboutEXRPictureBox.Parent = pictureBox;
            exitPictureBox.Parent = pictureBox;
            aboutTALNELIOPictureBox.Parent = pictureBox;
            aboutQUARITOPictureBox.Parent = pictureBox;
            helpPictureBox.Parent = pictureBox;
            sqlServerHintLabel.Parent = pictureBox;

            installWithSqlRadioButton.ForeColor = Color.FromArgb(0, 76, 76, 76);
            installWithSqlRadioButton.Font = GetLauncherFont(16F);
            installWithoutSqlRadioButton.ForeColor = Color.FromArgb(0, 76, 76, 76);
            installWithoutSqlRadioButton.Font = GetLauncherFont(16F);

            // Overrides the designer's default: with SQL Server detected, the option without a
            // database is preselected and the hint label is shown; otherwise the option with a
            // database stays selected and the hint is hidden.
            bool hasSqlServerAlreadyInstalled = IsSqlServerAlreadyInstalled();
            installWithSqlRadioButton.Checked = !hasSqlServerAlreadyInstalled;
            installWithoutSqlRadioButton.Checked = hasSqlServerAlreadyInstalled;
            sqlServerHintLabel.Visible = hasSqlServerAlreadyInstalled;
            sqlServerHintLabel.ForeColor = Color.FromArgb(0, 76, 76, 76);
            sqlServerHintLabel.Font = GetLauncherFont(11F);
        }

        private static Font GetLauncherFont(float fontSize)
        {
            var fontName = "Cambria";
            Font font = new Font(fontName, fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            // When the requested family is not installed, the Font constructor substitutes another
            // family, so a differing Name means Cambria is missing; the substitute is disposed
            // before the fallback font is made.
            if (font.Name != fontName)
            {
                font.Dispose();
                font = new Font("Times New Roman", fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            }

            return font;
        }

        /// <summary>
        /// Each image button gets enter, leave and click handlers; the help icon changes only the
        /// cursor, while the others also swap between normal and hover images.
        /// </summary>
        private void InitializeEvents()
        {
            helpPictureBox.MouseEnter += HelpPictureBoxOnMouseEnter;
            helpPictureBox.MouseLeave += HelpPictureBoxOnMouseLeave;
            helpPictureBox.Click += HelpPictureBoxOnClick;

            installPictureBox.MouseEnter += InstallPictureBoxOnMouseEnter;
            installPictureBox.MouseLeave += InstallPictureBoxOnMouseLeave;
            installPictureBox.Click += InstallPictureBoxOnClick;

            aboutEXRPictureBox.MouseEnter += AboutEXRPictureBoxOnMouseEnter;
            aboutEXRPictureBox.MouseLeave += AboutEXRPictureBoxOnMouseLeave;
            aboutEXRPictureBox.Click += AboutEXRPictureBoxOnClick;

            exitPictureBox.MouseEnter += ExitPictureBoxOnMouseEnter;
            exitPictureBox.MouseLeave += ExitPictureBoxOnMouseLeave;
            exitPictureBox.Click += ExitPictureBoxOnClick;

            aboutTALNELIOPictureBox.MouseEnter += AboutTALNELIOPictureBoxOnMouseEnter;
            aboutTALNELIOPictureBox.MouseLeave += AboutTALNELIOPictureBoxOnMouseLeave;
            aboutTALNELIOPictureBox.Click += AboutTALNELIOPictureBoxOnClick;

            aboutQUARITOPictureBox.MouseEnter += AboutQUARITOPictureBoxOnMouseEnter;
            aboutQUARITOPictureBox.MouseLeave += AboutQUARITOPictureBoxOnMouseLeave;
            aboutQUARITOPictureBox.Click += AboutQUARITOPictureBoxOnClick;
        }

        private void HelpPictureBoxOnMouseLeave(object sender, EventArgs eventArgs)
        {
            // Cursor is set on the form, and child controls without their own cursor take it, so
            // this resets the pointer over the whole window.
            Cursor = DefaultCursor;
        }

        private void HelpPictureBoxOnMouseEnter(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Help;
        }

        private void HelpPictureBoxOnClick(object sender, EventArgs eventArgs)
        {
            // The help and about buttons all go through LaunchPdf, which resolves the name against
            // the startup folder.
            LaunchPdf("LauncherHelp.pdf");
        }

        private void AboutQUARITOPictureBoxOnClick(object sender, EventArgs eventArgs)
        {
            LaunchPdf("AboutQUARITO.pdf");
        }

        private void AboutQUARITOPictureBoxOnMouseLeave(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Default;
            aboutQUARITOPictureBox.Image = Resources.AboutQUARITOButton;
        }

        private void AboutQUARITOPictureBoxOnMouseEnter(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Hand;
            aboutQUARITOPictureBox.Image = Resources.AboutQUARITOButtonHover;
        }

        private void AboutTALNELIOPictureBoxOnClick(object sender, EventArgs eventArgs)
        {
            LaunchPdf("AboutTALNELIO.pdf");
        }

        private void AboutTALNELIOPictureBoxOnMouseLeave(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Default;
            aboutTALNELIOPictureBox.Image = Resources.AboutTALNELIOButton;
        }

        private void AboutTALNELIOPictureBoxOnMouseEnter(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Hand;
            aboutTALNELIOPictureBox.Image = Resources.AboutTALNELIOButtonHover;
        }

        private void ExitPictureBoxOnClick(object sender, EventArgs eventArgs)
        {
            // Closing the main form ends Application.Run in Main, and with it the process.
            Close();
        }

        private void ExitPictureBoxOnMouseLeave(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Default;
            exitPictureBox.Image = Resources.ExitButton;
        }

        private void ExitPictureBoxOnMouseEnter(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Hand;
            exitPictureBox.Image = Resources.ExitButtonHover;
        }

        private void AboutEXRPictureBoxOnClick(object sender, EventArgs eventArgs)
        {
            LaunchPdf("AboutEXR.pdf");
        }

        private void AboutEXRPictureBoxOnMouseLeave(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Default;
            aboutEXRPictureBox.Image = Resources.AboutEXRButton;
        }

        private void AboutEXRPictureBoxOnMouseEnter(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Hand;
            aboutEXRPictureBox.Image = Resources.AboutEXRButtonHover;
        }

        private void InstallPictureBoxOnClick(object sender, EventArgs eventArgs)
        {
            // The SQL option is checked first; if neither radio button is checked, nothing
            // happens.
            if (installWithSqlRadioButton.Checked)
            {
                Install(INSTALL_SQL);
                return;
            }

            if (installWithoutSqlRadioButton.Checked)
            {
                Install(INSTALL);
            }
        }

        private void InstallPictureBoxOnMouseLeave(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Default;
            installPictureBox.Image = Resources.InstallButton;
        }

        private void InstallPictureBoxOnMouseEnter(object sender, EventArgs eventArgs)
        {
            Cursor = Cursors.Hand;
            installPictureBox.Image = Resources.InstallButtonHover;
        }

        private void Install(string installType)
        {
            try
            {
                var file = GetInstallerPath(installType);

                // On success the launcher closes and leaves only the installer running; a missing
                // file or a failure from Process.Start shows the same error box and keeps the
                // launcher open.
                if (File.Exists(file))
                {
                    System.Diagnostics.Process.Start(file);
                    Close();
                }
                else
                {
                    MessageBox.Show(this, "Nie można uruchomić instalacji: " + installType, "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                }

            }
            catch (Exception)
            {
                MessageBox.Show(this, "Nie można uruchomić instalacji: " + installType, "Błąd", MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        private static string GetInstallerPath(string installType)
        {
            // Example: a startup folder C:\App with installType Install gives
            // C:\App\Files\Install\setup.exe.
            return Application.StartupPath + @"\Files\" + installType + @"\setup.exe";
        }

        private void LaunchPdf(string file)
        {
            try
            {
                // Starting a PDF path relies on the shell's file association to open a viewer; a
                // missing file or missing viewer surfaces as an exception, caught below.
                System.Diagnostics.Process.Start(GetPdfPath(file));
            }
            catch (Exception)
            {
                MessageBox.Show(this, "Nie można otworzyć pliku PDF", "Wystąpił błąd", MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }
        }

        private static string GetPdfPath(string file)
        {
            // PDFs sit directly in the startup folder, e.g. C:\App\AboutEXR.pdf, unlike the
            // installers under Files.
            return Application.StartupPath + @"\" + file;
        }

        /// <summary>
        /// Before extract archive does not exexute installer correctly.
        /// </summary>
        public bool IsExtractedFromZip
        {
            get
            {
                // Every installer and PDF the buttons can open must exist; && stops at the first
                // missing file.
                var isExtracted = File.Exists(GetInstallerPath(INSTALL)) &&
                                  File.Exists(GetInstallerPath(INSTALL_SQL)) &&
                                  File.Exists(GetPdfPath("AboutEXR.pdf")) &&
                                  File.Exists(GetPdfPath("AboutTALNELIO.pdf")) &&
                                  File.Exists(GetPdfPath("AboutQUARITO.pdf")) &&
                                  File.Exists(GetPdfPath("LauncherHelp.pdf"));

                // The getter itself shows the error box each time it is read and the check fails,
                // using the not-yet-shown form as owner.
                if (!isExtracted)
                    MessageBox.Show(this, "Uruchomiłeś instalator ExrCreator.exe bezpośrednio z archiwum.\n\nProsze przed uruchomieniem rozpakuj pobrane archiwum ExrCreator.zip", "EXR Creator :: Instalator", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return isExtracted;
            }
        }

        private static bool IsSqlServerAlreadyInstalled()
        {
            // True when either of two registry keys holds a string CurrentVersion; the second key
            // is read only if the first yields nothing.
            return DetectInstalledSqlServer(@"SOFTWARE\Microsoft\Microsoft SQL Server\100\Tools\ClientSetup\CurrentVersion") != null
                || DetectInstalledSqlServer(@"SOFTWARE\Microsoft\Microsoft SQL Server\90\Tools\ClientSetup\CurrentVersion") != null;
        }

        private static string DetectInstalledSqlServer(string keyName)
        {
            string installedVer = null;
            try
            {
                // OpenSubKey returns null for a missing key, which leaves the result null; the
                // using block closes a key that was opened.
                using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    if (reg != null)
                    {
                        object val = reg.GetValue("CurrentVersion");
                        // A value of any other type, or no value, counts as not installed.
                        if (val is string)
                            installedVer = (string)val;
                    }
                }
            }
            catch (Exception e)
            {
                // Registry errors, such as denied access, are written to the console and treated
                // as not installed.
                Console.WriteLine("DetectInstalledSqlServer() e.Message={0}", e.Message);
            }

            return installedVer;
        }
    }
}
