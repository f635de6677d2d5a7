/*
 * Tests drive the launcher window and its Program.Main through reflection, with shell scripts laid
 * under the test runner's folder in place of the archive's files. Lay and LayArchive write those
 * scripts. ShownLauncher or RunMain brings up the window, and Click raises clicks on its private
 * picture boxes. Answering runs each step while a timer closes message boxes and records their
 * captions in the shared captions list. WasStarted then polls for the .ran mark a started script
 * leaves, and Dispose removes forms, scripts and marks after each test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Exr.Creator.Launcher.View;
using Microsoft.Win32;
using Xunit;

namespace Exr.Creator.Launcher.Tests
{
    /// <summary>
    /// The launcher looks for the archive's files beside the running executable, here the test runner,
    /// so each test lays its own small scripts there; started, each leaves a mark file beside itself.
    /// </summary>
    public class LauncherViewTests : IDisposable
    {
        /// <summary>
        /// Paths are relative to Application.StartupPath, resolved through PathOf.
        /// </summary>
        private const string INSTALL_SETUP = "Files/Install/setup.exe";
        private const string INSTALL_SQL_SETUP = "Files/InstallSql/setup.exe";
        /// <summary>
        /// Read under HKEY_LOCAL_MACHINE, where the preselection test creates and deletes the
        /// version keys.
        /// </summary>
        private const string SQL_SERVER_KEY = @"SOFTWARE\Microsoft\Microsoft SQL Server";

        /// <summary>
        /// The full set Main requires; Dispose deletes each of these and its .ran mark.
        /// </summary>
        private static readonly string[] ArchiveFiles =
        {
            INSTALL_SETUP, INSTALL_SQL_SETUP, "AboutEXR.pdf", "AboutTALNELIO.pdf", "AboutQUARITO.pdf", "LauncherHelp.pdf"
        };

        /// <summary>
        /// Captions of closed message boxes, in the order the timer closed them; only the first
        /// test clears it, so the other tests rely on xUnit creating a fresh instance per test.
        /// </summary>
        private readonly List<string> captions = new List<string>();
        /// <summary>
        /// Set only by the timer in Answering, and only when closeLauncher is true.
        /// </summary>
        private bool launcherShown;

        public void Dispose()
        {
            // ToList takes a snapshot, since disposing a form changes Application.OpenForms during
            // the loop.
            foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            foreach (var file in ArchiveFiles)
            {
                File.Delete(PathOf(file));
                File.Delete(PathOf(file) + ".ran");
            }
        }

        [Fact]
        public void MainShowsAnErrorAndNoWindowWhenAnyArchiveFileIsMissing()
        {
            foreach (var missing in ArchiveFiles)
            {
                // Relaying the whole archive on each pass means exactly one file is missing, and
                // clearing captions scopes the assertion to this run.
                LayArchive();
                File.Delete(PathOf(missing));
                captions.Clear();

                // closeLauncher makes the timer close a wrongly shown window, which ends
                // Application.Run, so the test fails on launcherShown instead of hanging.
                Answering(RunMain, closeLauncher: true);

                Assert.Equal(new[] { "EXR Creator :: Instalator" }, captions);
                // The missing file's name becomes the failure message.
                Assert.False(launcherShown, missing);
            }
        }

        [Fact]
        public void MainShowsTheWindowWhenStartedFromTheExtractedArchive()
        {
            LayArchive();

            Answering(RunMain, closeLauncher: true);

            Assert.Empty(captions);
            Assert.True(launcherShown);
        }

        [Fact]
        public void SqlServerInTheRegistryPreselectsTheSetupWithoutDatabaseAndShowsTheHint()
        {
            // The test command points Mono's registry at a folder of its own.
            Assert.NotNull(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"));
            try
            {
                // With no SQL Server key present, the setup with SQL is expected to be
                // preselected.
                AssertPreselected(withSql: true);
                foreach (var version in new[] { "90", "100" })
                {
                    // CreateSubKey also creates the intermediate keys, so the tree must be removed
                    // again before the next version is tried alone.
                    SqlServerClientSetup(version).SetValue("CurrentVersion", "10.0.1600.22");
                    AssertPreselected(withSql: false);
                    Registry.LocalMachine.DeleteSubKeyTree(SQL_SERVER_KEY);
                }
            }
            finally
            {
                // Passing false keeps this cleanup from throwing when the loop has already deleted
                // the tree.
                Registry.LocalMachine.DeleteSubKeyTree(SQL_SERVER_KEY, false);
            }
        }

        [Fact]
        public void ExitButtonClosesTheWindow()
        {
            var view = ShownLauncher();

            Click(view, "exitPictureBox");

            // Closing a form that was shown modelessly disposes it, so IsDisposed shows that the
            // window was closed.
            Assert.True(view.IsDisposed);
        }

        [Fact]
        public void InstallStartsTheCheckedSetupAndClosesTheLauncher()
        {
            LayArchive();
            // Each tuple names the radio button to check, the setup that must start and the one
            // that must not.
            foreach (var (radioButton, started, notStarted) in new[]
            {
                ("installWithSqlRadioButton", INSTALL_SQL_SETUP, INSTALL_SETUP),
                ("installWithoutSqlRadioButton", INSTALL_SETUP, INSTALL_SQL_SETUP)
            })
            {
                var view = ShownLauncher();
                Field<RadioButton>(view, radioButton).Checked = true;

                Click(view, "installPictureBox");

                Assert.True(WasStarted(started), started);
                Assert.False(File.Exists(PathOf(notStarted) + ".ran"), notStarted);
                Assert.True(view.IsDisposed);
                // Removing the mark matters: the second pass expects the SQL setup started in the
                // first pass to leave no mark.
                File.Delete(PathOf(started) + ".ran");
            }
        }

        [Fact]
        public void InstallShowsAnErrorAndKeepsTheWindowWhenTheSetupIsMissingOrCannotStart()
        {
            using (var view = ShownLauncher())
            {
                Field<RadioButton>(view, "installWithSqlRadioButton").Checked = true;
                // The first click finds no setup at all, and the second finds one without the run
                // bit, so each click should produce one "Błąd" box.
                Answering(() => Click(view, "installPictureBox"));
                Lay(INSTALL_SQL_SETUP, executable: false);
                Answering(() => Click(view, "installPictureBox"));

                Assert.Equal(new[] { "Błąd", "Błąd" }, captions);
                Assert.False(view.IsDisposed);
            }
        }

        [Fact]
        public void HelpAndAboutButtonsOpenTheirDocumentsAndWarnWhenOneCannotStart()
        {
            using (var view = ShownLauncher())
            {
                // Without the run bit the document cannot start, and the launcher is expected to
                // warn but stay open.
                Lay("AboutEXR.pdf", executable: false);
                Answering(() => Click(view, "aboutEXRPictureBox"));
                Assert.Equal(new[] { "Wystąpił błąd" }, captions);
                Assert.False(view.IsDisposed);

                // Relaying the archive gives every document, AboutEXR.pdf included, the run bit
                // again.
                LayArchive();
                foreach (var (pictureBox, document) in new[]
                {
                    ("helpPictureBox", "LauncherHelp.pdf"), ("aboutEXRPictureBox", "AboutEXR.pdf"),
                    ("aboutTALNELIOPictureBox", "AboutTALNELIO.pdf"), ("aboutQUARITOPictureBox", "AboutQUARITO.pdf")
                })
                {
                    Click(view, pictureBox);
                    Assert.True(WasStarted(document), document);
                }
            }
        }

        /// <summary>
        /// withSql true expects the SQL radio button checked and the hint hidden, and false expects
        /// the reverse.
        /// </summary>
        private void AssertPreselected(bool withSql)
        {
            using (var view = ShownLauncher())
            {
                Assert.Equal(withSql, Field<RadioButton>(view, "installWithSqlRadioButton").Checked);
                Assert.Equal(!withSql, Field<RadioButton>(view, "installWithoutSqlRadioButton").Checked);
                Assert.Equal(!withSql, Field<Label>(view, "sqlServerHintLabel").Visible);
            }
        }

        private static RegistryKey SqlServerClientSetup(string version)
        {
            return Registry.LocalMachine.CreateSubKey(SQL_SERVER_KEY + @"\" + version + @"\Tools\ClientSetup\CurrentVersion");
        }

        /// <summary>
        /// Runs action while a timer records the caption of each message box and closes it; with
        /// closeLauncher it also notes and closes a shown launcher window, which ends Application.Run.
        /// </summary>
        private void Answering(Action action, bool closeLauncher = false)
        {
            launcherShown = false;
            // A Windows Forms timer ticks only while messages are pumped, inside a message box's
            // modal loop or Application.Run during action.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, args) =>
            {
                // Only visible forms are handled, and the snapshot lets Close alter OpenForms
                // safely during the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form.Visible).ToList())
                {
                    // Every visible form other than the launcher is treated as a message box.
                    if (!(form is LauncherView))
                    {
                        captions.Add(form.Text);
                        form.Close();
                    }
                    else if (closeLauncher)
                    {
                        launcherShown = true;
                        form.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer, so it cannot close forms during later steps.
                timer.Dispose();
            }
        }

        private static void RunMain()
        {
            // Main is private and static, and Invoke with null arguments calls it without
            // parameters; exceptions from Main surface wrapped in TargetInvocationException.
            typeof(LauncherView).Assembly.GetType("Exr.Creator.Launcher.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        private static LauncherView ShownLauncher()
        {
            var view = new LauncherView();
            view.Show();
            // DoEvents lets the pending load and show messages run before the test reads the
            // fields.
            Application.DoEvents();
            return view;
        }

        /// <summary>
        /// Raises the click on a private picture box, so that the handlers wired in InitializeEvents run.
        /// </summary>
        private static void Click(LauncherView view, string pictureBox)
        {
            // OnClick is protected, so reflection is the way to raise Click from outside.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Field<Control>(view, pictureBox), new object[] { EventArgs.Empty });
        }

        private static T Field<T>(LauncherView view, string name)
        {
            // A wrong field name makes GetField return null, so the call fails with
            // NullReferenceException.
            return (T)typeof(LauncherView).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
        }

        private static string PathOf(string file)
        {
            return Path.Combine(Application.StartupPath, file);
        }

        private static void LayArchive()
        {
            foreach (var file in ArchiveFiles)
                Lay(file);
        }

        /// <summary>
        /// Lays a script that leaves file.ran beside itself when started; without the run bit Mono
        /// cannot start it.
        /// </summary>
        private static void Lay(string file, bool executable = true)
        {
            var path = PathOf(file);
            // Creates subfolders such as Files/Install before writing.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // The path is quoted in single quotes inside the script, so spaces in the runner's
            // folder still work.
            File.WriteAllText(path, "#!/bin/sh\ntouch '" + path + ".ran'\n");
            if (executable)
                Process.Start("chmod", "+x '" + path + "'").WaitForExit();
        }

        private static bool WasStarted(string file)
        {
            // Polls every 100 ms for up to 5000 ms, at most 50 sleeps, since the script runs in
            // its own process.
            for (var waited = 0; waited < 5000 && !File.Exists(PathOf(file) + ".ran"); waited += 100)
                Thread.Sleep(100);
            // Checks once more, so a mark written during the last sleep still counts.
            return File.Exists(PathOf(file) + ".ran");
        }
    }
}
