/*
 * Drives the command settings dialog through the main window. The tests check which panel each
 * command shows, and that OK either registers the command or shows exactly one message and keeps
 * the dialog open. They also check that the copy panel's folder menu edits its path, and that the
 * Ethernet settings of PLC program download and upload survive a save and a reopen. Each test
 * starts and disposes its own window. The Ui helpers return the messages an action showed, so an
 * empty result means it went through.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using USBAutorunDefinitionFileCreationTool.Properties;
using USBAutorunGenerationTool;
using WindLDR.UserControls.IPAddressControlLib;
using Xunit;

namespace USBAutorunDefinitionFileCreationTool.Tests
{
    public class CommandSettingsTests
    {
        [Fact]
        public void EachCommandShowsItsOwnPanel()
        {
            // Each panel type sits at the index that selects it in the command list. Only
            // DownloadNVProjectCommandUC labels its destination with DestinationMICROI.
            Type[] panels = { typeof(DownloadNVProjectCommandUC), typeof(UploadNVProjectCommandUC), typeof(CopyDataCommandUC),
                typeof(DownloadPLCProgramCommandUC), typeof(UploadPLCProgramCommandUC) };
            string[] destinations = { Resources.DestinationMICROI, Resources.Destination, Resources.Destination,
                Resources.Destination, Resources.Destination };
            using (MainWindow window = Ui.Start())
            using (CommandSettings dialog = Ui.OpenSettings(window, 0, 0))
            {
                ComboBox commands = Ui.Get<ComboBox>(dialog, "cmbCommand");
                Assert.Equal(new[] { Resources.cmdDLNVProject, Resources.cmdULNVProject, Resources.cmdCopyData,
                    Resources.cmdDLPLCProgram, Resources.cmdULPLCProgram }, commands.Items.Cast<string>());
                for (int i = 0; i < panels.Length; i++)
                {
                    commands.SelectedIndex = i;
                    // Single fails unless exactly one panel is visible, so choosing a command must
                    // also hide the panel shown before.
                    MyUserControl shown = dialog.Controls.OfType<MyUserControl>().Single(panel => panel.Visible);
                    Assert.IsType(panels[i], shown);
                    Assert.Equal(destinations[i], Ui.Get<Label>(shown, "lblDestination").Text);
                }

                CopyDataCommandUC copy = Ui.Panel<CopyDataCommandUC>(dialog);
                Assert.Equal(Resources.Source, Ui.Get<Label>(copy, "lblSource").Text);
                // The copy panel's layout: the destination label starts at 96 or lower, the
                // destination folder box sits below the source split button, and the source path
                // box starts right of the path label.
                Assert.True(Ui.Get<Label>(copy, "lblDestination").Top >= 96);
                Assert.True(Ui.Get<TextBox>(copy, "tbDstFolderPath").Top > Ui.Get<Button>(copy, "sbtnSrcInsAccessFolder").Bottom);
                Assert.True(Ui.Get<TextBox>(copy, "tbSrcPath").Left > Ui.Get<Label>(copy, "lblPath").Left);
            }
        }

        [Fact]
        public void OkRegistersTheCommandAndTheButtonCutsItsTitleAt26Bytes()
        {
            // Thirty single-byte characters, four more than a button line takes.
            const string Title = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123";
            using (MainWindow window = Ui.Start())
            {
                // The watch acts on the modal form that opens while the click below is running. It
                // picks the copy command, fills source and destination, types the title and
                // presses OK.
                using (ModalWatch watch = new ModalWatch(form =>
                {
                    Ui.Get<ComboBox>(form, "cmbCommand").SelectedIndex = 2;
                    CopyDataCommandUC panel = Ui.Panel<CopyDataCommandUC>((CommandSettings)form);
                    panel.SrcPath = "LOG";
                    panel.DstDrive = Resources.driveSDCard;
                    Ui.Get<TextBox>(form, "tbTitle").Text = Title;
                    Ui.Get<Button>(form, "btnOK").PerformClick();
                }))
                {
                    // btnCommand2 is the second slot, so the command is stored at index 1.
                    Ui.Get<Button>(window, "btnCommand2").PerformClick();
                    Assert.Empty(watch.Messages);
                }

                CopyDataCommand command = Assert.IsType<CopyDataCommand>(window.GetCommandSetting(1));
                Assert.True(command.Modified);
                Assert.Equal(Title, command.Title);
                Assert.Equal(Resources.driveUSBFlashDrive, command.SrcDrive);
                Assert.Equal(Resources.driveSDCard, command.DstDrive);
                string nl = Environment.NewLine;
                // With one byte per character the cut falls after Z: the 26 letters, a break, then
                // 0123 and a break.
                Assert.Equal(Title.Substring(0, 26) + nl + "0123" + nl, Ui.Get<Button>(window, "btnCommand2").Text);
            }
        }

        /// <summary>
        /// Each row gives the title, the command index, the source path, the language index, and
        /// the resource name of the one expected message, or null when OK must register. The
        /// non-ASCII file name is refused under language 1 but accepted under language 0. A .znv
        /// path on command 3 gives Err6, and a three-line title gives Err5.
        /// </summary>
        [Theory]
        [InlineData("T", 0, "", 1, "Err2")]
        [InlineData("T", 0, @"a\\b.znv", 1, "Err3")]
        [InlineData("T", 0, "a.txt", 1, "Err10")]
        [InlineData("T", 0, @"dir\.znv", 1, "Err9")]
        [InlineData("T", 0, "データ.znv", 1, "Err1")]
        [InlineData("T", 0, "データ.znv", 0, null)]
        [InlineData("T", 3, "a.znv", 1, "Err6")]
        [InlineData("1\n2\n3", 0, "a.znv", 1, "Err5")]
        [InlineData("ABCDEFGHIJKLMNOPQRSTUVWXYZ;ABCDEFGHIJKLMNOPQRSTUVWXY", 0, "a.znv", 1, "Err4")]
        public void RefusedInputShowsItsMessageAndKeepsTheDialogOpen(string title, int command, string path, int language, string message)
        {
            using (MainWindow window = Ui.Start())
            {
                Ui.Get<ComboBox>(window, "cmbLanguage").SelectedIndex = language;
                using (CommandSettings dialog = Ui.OpenSettings(window, 0, command))
                {
                    if (command == 0)
                    {
                        // Index 0 shows DownloadNVProjectCommandUC, whose path property is
                        // TbSrcPath. Index 3 shows DownloadPLCProgramCommandUC.
                        Ui.Panel<DownloadNVProjectCommandUC>(dialog).TbSrcPath = path;
                    }
                    else
                    {
                        Ui.Panel<DownloadPLCProgramCommandUC>(dialog).SrcPath = path;
                    }

                    var shown = Ui.Ok(dialog, title.Replace("\n", Environment.NewLine));

                    if (message == null)
                    {
                        Assert.Empty(shown);
                        Assert.True(window.GetCommandSetting(0).Modified);
                    }
                    else
                    {
                        // Exactly that one message, looked up by its resource name, and nothing
                        // else.
                        Assert.Equal(new[] { Resources.ResourceManager.GetString(message) }, shown);
                        Assert.True(dialog.Visible);
                        Assert.False(window.GetCommandSetting(0).Modified);
                    }
                }
            }
        }

        [Fact]
        public void SplitButtonMenuPutsTheChosenFolderInFrontOfThePath()
        {
            using (MainWindow window = Ui.Start())
            using (CommandSettings dialog = Ui.OpenSettings(window, 0, 2))
            {
                CopyDataCommandUC panel = Ui.Panel<CopyDataCommandUC>(dialog);
                panel.SrcPath = "a.csv";
                // The click drops the split button's menu, which the next line finds by its name.
                Ui.Get<Button>(panel, "sbtnSrcInsAccessFolder").PerformClick();
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(panel, "sbtnSrcInsDropDown");
                Assert.True(menu.Visible);

                ToolStripItem recipes = menu.Items.Cast<ToolStripItem>().Single(item => item.Text == Resources.Recipes);
                // ToolStrip raises ItemClicked from its protected OnItemClicked, so reflection
                // calls it the way a click on the Recipes entry would.
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(recipes) });
                // The chosen folder goes in front of the path, so a.csv becomes
                // HGDATA01\RECIPE\a.csv.
                Assert.Equal(@"HGDATA01\RECIPE\a.csv", panel.SrcPath);

                Assert.Empty(Ui.Ok(dialog, "T"));
                Assert.Equal(@"HGDATA01\RECIPE\a.csv", ((CopyDataCommand)window.GetCommandSetting(0)).SrcPath);
            }
        }

        [Fact]
        public void DownloadToEthernetByATypedIPAddressIsSavedAndReopened()
        {
            string path = Ui.TempFile();
            using (MainWindow window = Ui.Start())
            {
                // Index 0 leaves only the first slot's button shown, so the save does not refuse
                // the unregistered slots with Err8.
                Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedIndex = 0;
                // Registers slot 0 with the command at index 3 and the title T; the lambda fills
                // the panel before OK.
                Ui.Register<DownloadPLCProgramCommandUC>(window, 0, 3, "T", panel =>
                {
                    panel.SrcPath = "a.zld";
                    panel.InterfaceConnectedWithPLC = GLOBAL.Interface_Ethernet;
                    panel.UseIPAdress = true;
                    IPAddressControl address = Ui.Get<IPAddressControl>(panel, "ipAddressControl1");
                    // The first child is the first FieldControl, because IPAddressControl adds
                    // each field before the dot that follows it.
                    TextBox first = (TextBox)address.Controls[0];
                    first.Focus();
                    first.SelectAll();
                    // The keys go through FieldControl. The third digit of 127 moves the focus on
                    // with the next field wholly selected, so the dot that follows is passed over.
                    // After that each 0 followed by a dot cedes the focus normally, which leaves
                    // 127, 0, 0 and 1 in the four fields.
                    Ui.Type(address, "127.0.0.1");
                    panel.PortNumber = 5000;
                });
                Assert.Empty(Ui.Save(window, path));
            }

            // In COMMAND_1 the port and the address follow the title and come before dst_port,
            // each line ending in CR LF.
            Assert.Contains("[COMMAND_1]\r\ntitle=\"T\"\r\ndst_plc_port=5000\r\ndst_plc_ip=127.0.0.1\r\ndst_port=ETHER\r\n", File.ReadAllText(path));
            Command read = new IniFileManager().ReadiniFile(path).Commands[0];
            using (MainWindow window = Ui.Start())
            using (CommandSettings dialog = new CommandSettings(0, read))
            {
                dialog.Show(window);
                DownloadPLCProgramCommandUC panel = Ui.Panel<DownloadPLCProgramCommandUC>(dialog);
                Assert.True(panel.Visible);
                Assert.True(panel.UseIPAdress);
                Assert.Equal("127.0.0.1", panel.IPAdress);
                Assert.Equal(5000, panel.PortNumber);
            }
        }

        [Fact]
        public void UploadFromEthernetKeepsTheIPAddressOrStationNumber()
        {
            string path = Ui.TempFile();
            using (MainWindow window = Ui.Start())
            {
                Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedIndex = 1;
                Ui.Register<UploadPLCProgramCommandUC>(window, 0, 4, "T", panel =>
                {
                    panel.SrcInterfaceConnectedWithPLC = GLOBAL.Interface_Ethernet;
                    panel.UseIPAdress = true;
                    panel.IPAdress = "127.0.0.1";
                    panel.PortNumber = 5000;
                });
                // The second slot sets only a network number, so it is saved as a station number
                // with no address or port keys.
                Ui.Register<UploadPLCProgramCommandUC>(window, 1, 4, "T", panel =>
                {
                    panel.SrcInterfaceConnectedWithPLC = GLOBAL.Interface_Ethernet;
                    panel.SrcNetworkNumber = 7;
                });
                Assert.Empty(Ui.Save(window, path));
            }

            string text = File.ReadAllText(path);
            Assert.Contains("[COMMAND_1]\r\ntitle=\"T\"\r\nsrc_plc_port=5000\r\nsrc_plc_ip=127.0.0.1\r\nsrc_port=ETHER\r\n", text);
            Assert.Contains("[COMMAND_2]\r\ntitle=\"T\"\r\nsrc_net_no=7\r\nsrc_port=ETHER\r\n", text);
            Command[] read = new IniFileManager().ReadiniFile(path).Commands;
            using (MainWindow window = Ui.Start())
            using (CommandSettings byAddress = new CommandSettings(0, read[0]))
            using (CommandSettings byStation = new CommandSettings(1, read[1]))
            {
                UploadPLCProgramCommandUC panel = Ui.Panel<UploadPLCProgramCommandUC>(byAddress);
                Assert.True(panel.UseIPAdress);
                Assert.Equal("127.0.0.1", panel.IPAdress);
                Assert.Equal(5000, panel.PortNumber);
                panel = Ui.Panel<UploadPLCProgramCommandUC>(byStation);
                Assert.True(panel.UseStationNumber);
                Assert.Equal(7, panel.SrcNetworkNumber);
            }
        }
    }
}
