/*
 * Drives the main window through Ui and ModalWatch the way a user would, checking captions, the
 * chosen language, the options and the File and Help menu commands. Each test starts a window with
 * Ui.Start, acts through menu items or control properties, and reads the results from private
 * fields fetched by name. Any modal window a click opens is answered by a ModalWatch, so the watch
 * must exist before that click and be disposed after it. Registry values, the UI culture and the
 * current directory are put back in finally blocks.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using USBAutorunDefinitionFileCreationTool.Properties;
using USBAutorunGenerationTool;
using Xunit;

namespace USBAutorunDefinitionFileCreationTool.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Caption of an empty button, numbered from 1: for button 2 this gives Resources.Button +
        /// " 2\n" + Resources.NotRegistered.
        /// </summary>
        static string NotRegistered(int button)
        {
            return Resources.Button + " " + button + "\n" + Resources.NotRegistered;
        }

        [Fact]
        public void StartShowsCaptionsUnregisteredButtonsAndTheCulturesLanguage()
        {
            using (MainWindow window = Ui.Start())
            {
                Assert.Equal(Resources.USBAutorunGenerationTool, window.Text);
                Assert.Equal(Resources.NumberOfCommands, Ui.Get<Label>(window, "lblNumberOfCommands").Text);
                Assert.Equal(Resources.EnableExecutionButtons, Ui.Get<CheckBox>(window, "ckbEnableCommands").Text);
                Assert.Equal(new[] { Resources.menuFile, Resources.menuHelp },
                    Ui.Get<MenuStrip>(window, "menu").Items.Cast<ToolStripItem>().Select(i => i.Text));
                for (int button = 1; button <= 5; button++)
                {
                    Button command = Ui.Get<Button>(window, "btnCommand" + button);
                    Assert.True(command.Visible);
                    Assert.Equal(NotRegistered(button), command.Text);
                }

                ComboBox languages = Ui.Get<ComboBox>(window, "cmbLanguage");
                Assert.Equal(8, languages.Items.Count);
                Assert.Equal(Resources.lngJapanese, languages.Items[0]);
                Assert.Equal(Resources.lngCyrillic, languages.Items[7]);
                int lcid = CultureInfo.CurrentCulture.LCID;
                // Expected default entry from the culture's LCID: 1041 gives 0, 2052 or 1028 gives
                // 2, and every other LCID gives 1.
                Assert.Equal(lcid == 1041 ? 0 : (lcid == 2052 || lcid == 1028) ? 2 : 1, languages.SelectedIndex);
            }
        }

        [Fact]
        public void InstalledCompanionProductsLanguageIsTheDefault()
        {
            const string Vendor = @"SOFTWARE\Talvinia";
            const string About = Vendor + @"\Automation Organizer\about";
            // Noted first so cleanup deletes the whole vendor tree only when this test created it.
            bool vendorWasThere = Registry.LocalMachine.OpenSubKey(Vendor) != null;
            // Saved and restored in finally in case starting the window changes the thread's UI
            // culture.
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(About))
            {
                // With these two values present, the window is expected to select index 0 whatever
                // the current culture is.
                key.SetValue("InstallStatus", "11");
                key.SetValue("Language", "Japanese");
            }
            try
            {
                using (MainWindow window = Ui.Start())
                {
                    Assert.Equal(0, Ui.Get<ComboBox>(window, "cmbLanguage").SelectedIndex);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(About, true))
                {
                    // Only the two values are removed; the about key remains if the vendor key
                    // existed before the test.
                    key.DeleteValue("InstallStatus");
                    key.DeleteValue("Language");
                }
                if (!vendorWasThere)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(Vendor);
                }
            }
        }

        [Fact]
        public void AboutShowsTheVersionAndOkClosesIt()
        {
            using (MainWindow window = Ui.Start())
            using (ModalWatch watch = new ModalWatch(form => Ui.Get<Button>(form, "btnOK").PerformClick()))
            {
                // Menu 1, item 1 opens the About dialog; the watch clicks its OK once the dialog
                // has been open for ten ticks.
                Ui.MenuItem(window, 1, 1).PerformClick();

                AboutDialog about = (AboutDialog)watch.Forms.Single();
                // The dialog is hidden after OK, yet its labels and picture can still be read.
                Assert.False(about.Visible);
                Assert.Equal(Resources.AboutTitle, Ui.Get<Label>(about, "lblTitle").Text);
                Assert.Equal(Resources.Version + " " + typeof(MainWindow).Assembly.GetName().Version,
                    Ui.Get<Label>(about, "lblVersion").Text);
                Assert.NotNull(Ui.Get<PictureBox>(about, "picImage").Image);
            }
        }

        [Fact]
        public void OpenHelpWithoutTheDocumentSaysWhereItLooked()
        {
            // A fresh empty folder becomes the current directory, so the help document cannot be
            // found and the message names this folder.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string working = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(folder);
            try
            {
                using (MainWindow window = Ui.Start())
                using (ModalWatch watch = new ModalWatch())
                {
                    Ui.MenuItem(window, 1, 0).PerformClick();
                    Assert.Equal(new[] { "Failed to open " + folder + @"\" + Resources.RelativePath_Help }, watch.Messages);
                }
            }
            finally
            {
                // Restored so the following tests, which run one at a time, see the original
                // directory.
                Directory.SetCurrentDirectory(working);
            }
        }

        [Fact]
        public void OptionsHideButtonsGreyCaptionsAndRecutTitlesForTheLanguage()
        {
            // Twenty characters, so the expected Japanese caption breaks after the thirteenth and
            // ends with a newline.
            const string Title = "あいうえおかきくけこさしすせそたちつてと";
            using (MainWindow window = Ui.Start())
            {
                ComboBox languages = Ui.Get<ComboBox>(window, "cmbLanguage");
                languages.SelectedIndex = 0;
                Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, Title, panel => panel.TbSrcPath = "a.znv");
                Button first = Ui.Get<Button>(window, "btnCommand1");
                string nl = Environment.NewLine;
                Assert.Equal(Title.Substring(0, 13) + nl + Title.Substring(13) + nl, first.Text);

                languages.SelectedIndex = 1;
                // Choosing index 1 redraws the same title as twenty question marks followed by two
                // newlines.
                Assert.Equal(new string('?', 20) + nl + nl, first.Text);

                // Index 2 shows three buttons; the number visible is the index plus one.
                Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedIndex = 2;
                Assert.Equal(new[] { true, true, true, false, false },
                    Enumerable.Range(1, 5).Select(i => Ui.Get<Button>(window, "btnCommand" + i).Visible));

                Ui.Get<CheckBox>(window, "ckbEnableCommands").Checked = false;
                // With execution disabled, the registered first button turns gray while the
                // unregistered second stays indigo.
                Assert.Equal(Color.Gray, first.ForeColor);
                Assert.Equal(Color.Indigo, Ui.Get<Button>(window, "btnCommand2").ForeColor);

                Ui.Get<CheckBox>(window, "ckbShowRunAll").Checked = false;
                Assert.False(Ui.Get<Button>(window, "btnRunAll").Visible);
            }
        }

        [Fact]
        public void NewAsksFirstThenEmptiesTheButtons()
        {
            using (MainWindow window = Ui.Start())
            {
                Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, "T", panel => panel.TbSrcPath = "a.znv");
                // Answering No to the save question discards the commands without saving.
                using (ModalWatch watch = new ModalWatch { Answer = DialogResult.No })
                {
                    Ui.MenuItem(window, 0, 0).PerformClick();
                    Assert.Equal(new[] { Resources.ConfirmSave }, watch.Messages);
                }
                // The setting is no longer marked modified, and the button shows the empty caption
                // again.
                Assert.False(window.GetCommandSetting(0).Modified);
                Assert.Equal(NotRegistered(1), Ui.Get<Button>(window, "btnCommand1").Text);
            }
        }

        [Fact]
        public void NewKeepsTheCommandsWhenTheSaveFails()
        {
            using (MainWindow window = Ui.Start())
            {
                Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, "T", panel => panel.TbSrcPath = "a.znv");
                Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedIndex = 0;
                SaveFileDialog save = Ui.Get<SaveFileDialog>(window, "saveFileDialog");
                // A path under /proc is expected to fail on write, so New must keep the commands.
                save.FileName = "/proc/x.ini";
                // The watch clicks the dialog's save button and answers Yes to every message box.
                using (ModalWatch watch = new ModalWatch(form => Ui.Get<Button>(save, "openSaveButton").PerformClick()) { Answer = DialogResult.Yes })
                {
                    Ui.MenuItem(window, 0, 0).PerformClick();
                    // One message is the save question, the other comes from the failed save.
                    Assert.Equal(2, watch.Messages.Count);
                }
                // The command stays marked modified because nothing was saved.
                Assert.True(window.GetCommandSetting(0).Modified);
            }
        }

        [Fact]
        public void ExitWithTwoRegisteredCommandsAsksOnceSavesAndCloses()
        {
            // Only a fresh name; the file is written by the save.
            string path = Ui.TempFile();
            // Not wrapped in using, since Exit is expected to close the window.
            MainWindow window = Ui.Start();
            Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, "A", panel => panel.TbSrcPath = "a.znv");
            Ui.Register<DownloadNVProjectCommandUC>(window, 1, 0, "B", panel => panel.TbSrcPath = "b.znv");
            // Index 1 keeps two buttons, both registered.
            Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedIndex = 1;
            SaveFileDialog save = Ui.Get<SaveFileDialog>(window, "saveFileDialog");
            save.FileName = path;
            using (ModalWatch watch = new ModalWatch(form => Ui.Get<Button>(save, "openSaveButton").PerformClick()))
            {
                // File menu item 6 is Exit; it asks once for both modified commands.
                Ui.MenuItem(window, 0, 6).PerformClick();
                Assert.Equal(new[] { Resources.ConfirmSave }, watch.Messages);
            }
            Assert.True(window.IsDisposed || !window.Visible);
            // The saved file records two items, with CRLF line endings.
            Assert.Contains("item=2\r\n", File.ReadAllText(path));
        }
    }
}
