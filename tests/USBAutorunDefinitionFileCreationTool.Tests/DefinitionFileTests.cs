/*
 * Checks the definition file end to end. Saving five registered commands through the main window
 * must give exact Shift-JIS bytes, and opening those bytes must restore every setting and save
 * them again unchanged. Bad files and bad input must show their messages. Read feeds a single
 * COMMAND_1 section straight to a command's ReadIniFile, to pin down how keys are parsed, clamped
 * and defaulted. The last test checks Profile's line handling on its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using USBAutorunDefinitionFileCreationTool.Properties;
using USBAutorunGenerationTool;
using Xunit;

namespace USBAutorunDefinitionFileCreationTool.Tests
{
    public class DefinitionFileTests
    {
        /// <summary>
        /// The Japanese titles and the comment are written in this encoding, so the test compares
        /// exact bytes in it.
        /// </summary>
        static readonly Encoding ShiftJis = Encoding.GetEncoding("shift-jis");
        static readonly string NL = Environment.NewLine;

        /// <summary>
        /// What the five commands registered in Save give, in Japanese.
        /// </summary>
        const string Saved =
            "[AUTORUN]\r\nlanguage=Japanese\r\nbutton_runall=Enable\r\nbutton_command=Enable\r\nitem=5\r\n" +
            "[COMMAND_1]\r\ntitle=\"転送\"\r\nplc_run=Enable\r\nclear_ope_log=Disable\r\nclear_data_log=Disable\r\n" +
            "clear_alarm_log=Disable\r\nreset_keep_device=Enable\r\nsrc_path=\"B:\\NVDATA\\a.znv\"\r\ncommand=PRO_DOWNLOAD\r\n" +
            "[COMMAND_2]\r\ntitle=\"ZNVプロジェクトデータ(アップロード)\"\r\ndst_path=\"A:\\NVDATA\"\r\ncommand=PRO_UPLOAD\r\n" +
            "[COMMAND_3]\r\ntitle=\"コピー\\n2行目\"\r\ndst_path=\"A:\\BACKUP\"\r\nsrc_path=\"B:\\HGDATA01\\LOG\"\r\ncommand=FILE_COPY\r\n" +
            "[COMMAND_4]\r\ntitle=\"LADプログラム(ダウンロード)\"\r\ndst_net_no=20\r\ndst_port=COM2\r\nsrc_path=\"B:\\LDRDATA\\b.zld\"\r\ncommand=LDR_DOWNLOAD\r\n" +
            "[COMMAND_5]\r\ntitle=\"LADプログラム(アップロード)\"\r\nsrc_net_no=3\r\nsrc_port=COM1\r\ndst_path=A:\\LDRDATA\r\ncommand=LDR_UPLOAD\r\n" +
            "[COMMENT]\r\ncomment=\"first\\nsecond\\;x C:\\\\new\"\r\n";

        [Fact]
        public void SaveWritesEveryCommandInTheLanguagesCodePage()
        {
            string path = Ui.TempFile();
            using (MainWindow window = Ui.Start())
            {
                Ui.Get<ComboBox>(window, "cmbLanguage").SelectedIndex = 0;
                // Register takes the slot, the command index, the title and the panel setup. An
                // empty title is saved as the command's default title, as COMMAND_2's is.
                Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, "転送", panel =>
                {
                    // The source drive stays at the USB flash drive, which is written as B:. The
                    // SD card used in the later slots is written as A:.
                    panel.TbSrcPath = @"NVDATA\a.znv";
                    // Sets reset_keep_device to Enable. plc_run stays Enable and the three log
                    // clears stay Disable.
                    panel.CkbInitializeKeep = true;
                });
                Ui.Register<UploadNVProjectCommandUC>(window, 1, 1, "", panel =>
                {
                    panel.DstDrive = Resources.driveSDCard;
                    panel.DstFolderPath = "NVDATA";
                });
                // A two-line title is stored on one line, with its break written as \n inside the
                // quotes.
                Ui.Register<CopyDataCommandUC>(window, 2, 2, "コピー" + NL + "2行目", panel =>
                {
                    panel.SrcPath = @"HGDATA01\LOG";
                    panel.DstDrive = Resources.driveSDCard;
                    panel.DstFolderPath = "BACKUP";
                });
                Ui.Register<DownloadPLCProgramCommandUC>(window, 3, 3, "", panel =>
                {
                    panel.SrcPath = @"LDRDATA\b.zld";
                    panel.InterfaceConnectedWithPLC = GLOBAL.Interface_COM2;
                    panel.NetworkNumber = 20;
                });
                Ui.Register<UploadPLCProgramCommandUC>(window, 4, 4, "", panel =>
                {
                    panel.SrcNetworkNumber = 3;
                    panel.DstDrive = Resources.driveSDCard;
                    panel.DstFolderPath = "LDRDATA";
                });
                // Saved as comment="first\nsecond\;x C:\\new". The break becomes \n, the semicolon
                // gets a backslash, and the backslash is doubled.
                Ui.Get<TextBox>(window, "tbComment").Text = "first" + NL + @"second;x C:\new";

                Assert.Empty(Ui.Save(window, path));
            }
            // Byte for byte, so key order, quoting and the CR LF endings all count.
            Assert.Equal(ShiftJis.GetBytes(Saved), File.ReadAllBytes(path));
        }

        [Fact]
        public void OpenBringsASavedFileBackWholeAndSavingAgainGivesTheSameBytes()
        {
            string path = Ui.TempFile();
            string again = Ui.TempFile();
            File.WriteAllBytes(path, ShiftJis.GetBytes(Saved));
            using (MainWindow window = Ui.Start())
            {
                Assert.Empty(Ui.Open(window, path));

                // language=Japanese selects index 0 again, and the comment's escapes are undone.
                Assert.Equal(0, Ui.Get<ComboBox>(window, "cmbLanguage").SelectedIndex);
                Assert.Equal("first" + NL + @"second;x C:\new", Ui.Get<TextBox>(window, "tbComment").Text);
                // A one-line title shows on the button followed by two line breaks.
                Assert.Equal("転送" + NL + NL, Ui.Get<Button>(window, "btnCommand1").Text);
                Command[] commands = Enumerable.Range(0, 5).Select(window.GetCommandSetting).ToArray();
                Assert.All(commands, command => Assert.True(command.Modified));

                DownloadNVProjectCommand download = (DownloadNVProjectCommand)commands[0];
                // In order: source drive, source path, keep reset, then the alarm, data and
                // operation log clears, then the PLC run flag. This matches
                // reset_keep_device=Enable and plc_run=Enable in the file.
                Assert.Equal(new object[] { Resources.driveUSBFlashDrive, @"NVDATA\a.znv", true, false, false, false, true },
                    new object[] { download.SrcDrive, download.SrcPath, download.IsInitKeep, download.IsInitAlarmLog,
                        download.IsInitDataLog, download.IsInitOperationLog, download.IsLaddarExecute });
                UploadNVProjectCommand upload = (UploadNVProjectCommand)commands[1];
                // The title read back is the default text the save wrote in place of the empty
                // title.
                Assert.Equal(new[] { Resources.cmdULNVProject, Resources.driveSDCard, "NVDATA" },
                    new[] { upload.Title, upload.DstDrive, upload.DstFolderPath });
                CopyDataCommand copy = (CopyDataCommand)commands[2];
                Assert.Equal(new[] { "コピー" + NL + "2行目", Resources.driveUSBFlashDrive, @"HGDATA01\LOG", Resources.driveSDCard, "BACKUP" },
                    new[] { copy.Title, copy.SrcDrive, copy.SrcPath, copy.DstDrive, copy.DstFolderPath });
                DownloadPLCProgramCommand downloadPlc = (DownloadPLCProgramCommand)commands[3];
                // dst_port=COM2 and dst_net_no=20 come back as the interface name and the number.
                Assert.Equal(new object[] { @"LDRDATA\b.zld", "COM2", 20 },
                    new object[] { downloadPlc.SrcPath, downloadPlc.DstInterfaceConnectedWithPLC, downloadPlc.DstNetworkNumber });
                UploadPLCProgramCommand uploadPlc = (UploadPLCProgramCommand)commands[4];
                Assert.Equal(new object[] { "COM1", 3, Resources.driveSDCard, "LDRDATA" },
                    new object[] { uploadPlc.SrcInterfaceConnectedWithPLC, uploadPlc.SrcNetworkNumber, uploadPlc.DstDrive, uploadPlc.DstFolderPath });

                Assert.Empty(Ui.Save(window, again));
            }
            // Saving what was opened reproduces the file byte for byte.
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(again));
        }

        [Fact]
        public void SaveRefusesAnUnregisteredShownButtonOrALongComment()
        {
            string path = Ui.TempFile();
            using (MainWindow window = Ui.Start())
            {
                Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, "T", panel => panel.TbSrcPath = "a.znv");
                // Five buttons are shown by default but only slot 0 is registered, so the save is
                // refused with Err8.
                Assert.Equal(new[] { Resources.Err8 }, Ui.Save(window, path));

                Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedIndex = 0;
                // Seven one-character lines, which the save refuses with Err5.
                Ui.Get<TextBox>(window, "tbComment").Text = string.Join(NL, "1234567".ToCharArray());
                Assert.Equal(new[] { Resources.Err5 }, Ui.Save(window, path));
            }
            // Neither refused save wrote anything to the file.
            Assert.Equal("", File.ReadAllText(path));
        }

        [Fact]
        public void AnUnreadableCommandSectionShowsTheFormatErrorAndKeepsTheWindow()
        {
            string path = Ui.TempFile();
            // COMMAND_1 holds only command=PRO_UPLOAD, which the open reports as FileFormatError.
            File.WriteAllText(path, "[AUTORUN]\r\nlanguage=European\r\nitem=1\r\n[COMMAND_1]\r\ncommand=PRO_UPLOAD\r\n");
            using (MainWindow window = Ui.Start())
            {
                Ui.Register<DownloadNVProjectCommandUC>(window, 0, 0, "Kept", panel => panel.TbSrcPath = "a.znv");
                Assert.Equal(new[] { Resources.ConfirmOpen, Resources.FileFormatError }, Ui.Open(window, path));
                // After the format error the window keeps its registered command and its five
                // buttons.
                Assert.Equal("Kept" + NL + NL, Ui.Get<Button>(window, "btnCommand1").Text);
                Assert.Equal("5", Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedItem);
            }
        }

        [Fact]
        public void AnItemCountAboveFiveOpensAndSavesAsFive()
        {
            string path = Ui.TempFile();
            // The header claims seven commands, but only five copy command sections follow.
            File.WriteAllText(path, "[AUTORUN]\r\nlanguage=European\r\nitem=7\r\n" + string.Concat(Enumerable.Range(1, 5).Select(i =>
                "[COMMAND_" + i + "]\r\ntitle=\"C\"\r\ndst_path=\"B:\\OUT\"\r\nsrc_path=\"A:\\a.csv\"\r\ncommand=FILE_COPY\r\n")));
            using (MainWindow window = Ui.Start())
            {
                Assert.Empty(Ui.Open(window, path));
                // The count is limited to five on open, and the save then writes item=5.
                Assert.Equal("5", Ui.Get<ComboBox>(window, "cmbNumberOfCommands").SelectedItem);
                Assert.Empty(Ui.Save(window, path));
            }
            Assert.Contains("item=5\r\n", File.ReadAllText(path));
        }

        /// <summary>
        /// Writes the given keys under [COMMAND_1] with CR LF endings, opens them as ASCII through
        /// Profile, and reads them into a new T as command number 1. This checks one command's
        /// parsing without the window.
        /// </summary>
        static T Read<T>(string keys) where T : Command, new()
        {
            string path = Ui.TempFile();
            File.WriteAllText(path, "[COMMAND_1]\r\n" + keys.Replace("\n", "\r\n"));
            Profile profile = new Profile { Encode = Encoding.ASCII };
            profile.Open(path);
            return (T)new T().ReadIniFile(1, profile);
        }

        /// <summary>
        /// Over ETHER the mode follows whichever of the station-number key and the address key is
        /// written later in the section.
        /// </summary>
        [Fact]
        public void OverEthernetTheKeyWrittenLastDecidesBetweenAddressAndStation()
        {
            const string Source = "src_path=B:\\a.zld\ndst_port=ETHER\n";
            // dst_net_no comes before dst_plc_ip, so the address wins and port 5000 is read.
            DownloadPLCProgramCommand download = Read<DownloadPLCProgramCommand>(Source + "dst_net_no=3\ndst_plc_ip=10.0.0.2\ndst_plc_port=5000\n");
            Assert.Equal(new object[] { GLOBAL.IPAddress_Checked, "10.0.0.2", 5000 },
                new object[] { download.DstStationNoOrIPAddress, download.DstIPAddress, download.DstPortNumber });
            // In the reversed order the station number 3 wins.
            download = Read<DownloadPLCProgramCommand>(Source + "dst_plc_ip=10.0.0.2\ndst_net_no=3\n");
            Assert.Equal(new[] { GLOBAL.StationNo_Checked, 3 }, new[] { download.DstStationNoOrIPAddress, download.DstNetworkNumber });

            const string Destination = "dst_path=B:\\LDRDATA\nsrc_port=ETHER\n";
            UploadPLCProgramCommand upload = Read<UploadPLCProgramCommand>(Destination + "src_plc_ip=10.0.0.2\nsrc_net_no=3\n");
            Assert.Equal(new[] { GLOBAL.StationNo_Checked, 3 }, new[] { upload.SrcStationNoOrIPAddress, upload.SrcNetworkNumber });
            upload = Read<UploadPLCProgramCommand>(Destination + "src_net_no=3\nsrc_plc_ip=10.0.0.2\n");
            Assert.Equal(new object[] { GLOBAL.IPAddress_Checked, "10.0.0.2" }, new object[] { upload.SrcStationNoOrIPAddress, upload.SrcIPAddress });
        }

        [Fact]
        public void APathRootedByABackslashKeepsItsFolders()
        {
            // A path that starts with a backslash has no drive letter. The source drive falls back
            // to the USB flash drive, and the leading backslash is dropped from both paths.
            CopyDataCommand copy = Read<CopyDataCommand>("src_path=\"\\LOG\\a.csv\"\ndst_path=\"\\OUT\\DAY\"\n");
            Assert.Equal(new[] { Resources.driveUSBFlashDrive, @"LOG\a.csv", @"OUT\DAY" }, new[] { copy.SrcDrive, copy.SrcPath, copy.DstFolderPath });
            Assert.Equal(@"NVDATA\p", Read<UploadNVProjectCommand>("dst_path=\"\\NVDATA\\p\"\n").DstFolderPath);
        }

        [Fact]
        public void NetworkNumbersAreClampedOnComAndResetOnEthernet()
        {
            // On COM the network number is clamped: 40 reads as 31, -3 as 0, and a non-number as
            // 0.
            Assert.Equal(31, Read<DownloadPLCProgramCommand>("src_path=B:\\a.zld\ndst_port=COM1\ndst_net_no=40\n").DstNetworkNumber);
            Assert.Equal(0, Read<UploadPLCProgramCommand>("dst_path=B:\\LDRDATA\nsrc_port=COM2\nsrc_net_no=-3\n").SrcNetworkNumber);
            Assert.Equal(0, Read<UploadPLCProgramCommand>("dst_path=B:\\LDRDATA\nsrc_port=COM2\nsrc_net_no=x\n").SrcNetworkNumber);
            // On ETHER a number of 20 still selects the station mode, but the number reads as 0.
            UploadPLCProgramCommand station = Read<UploadPLCProgramCommand>("dst_path=B:\\LDRDATA\nsrc_port=ETHER\nsrc_net_no=20\n");
            Assert.Equal(new[] { GLOBAL.StationNo_Checked, 0 }, new[] { station.SrcStationNoOrIPAddress, station.SrcNetworkNumber });
        }

        [Fact]
        public void ABadAddressOrPortFallsBackToTheDefaults()
        {
            DownloadPLCProgramCommand download = Read<DownloadPLCProgramCommand>("src_path=B:\\a.zld\ndst_port=ETHER\ndst_plc_ip=127..0.1\ndst_plc_port=70000\n");
            Assert.Equal(new object[] { "192.168.0.1", 2101 }, new object[] { download.DstIPAddress, download.DstPortNumber });
            // A missing port also gives 2101, while a valid address is kept.
            UploadPLCProgramCommand upload = Read<UploadPLCProgramCommand>("dst_path=B:\\LDRDATA\nsrc_port=ETHER\nsrc_plc_ip=10.0.0.2\n");
            Assert.Equal(new object[] { "10.0.0.2", 2101 }, new object[] { upload.SrcIPAddress, upload.SrcPortNumber });
        }

        [Fact]
        public void ProfileReplacesKeysInPlaceAndAddsThemAtTheEndOfTheirSection()
        {
            string path = Ui.TempFile();
            // Five lines after the split: [A], the padded key, a blank line, [B] and x=1. The
            // final CR LF adds no extra line.
            File.WriteAllText(path, "[A]\r\n key = value one \r\n\r\n[B]\r\nx=1\r\n");
            Profile profile = new Profile { Encode = Encoding.ASCII };
            profile.Open(path);
            // The white space around '=' is trimmed from both key and value.
            Assert.Equal("value one", profile.GetProfileValue("A", "key"));
            Assert.Null(profile.GetProfileValue("B", "key"));
            Assert.Equal(-1, profile.GetProfileValueLineNumber("A", "x"));
            // Lines count from zero, so x=1, the fifth line, is 4.
            Assert.Equal(4, profile.GetProfileValueLineNumber("B", "x"));

            // Replaced in place as key=2, which drops the original padding.
            profile.SetProfileValue("A", "key", "2");
            profile.SetProfileValue("A", "added", "3");
            // There is no [C] yet, so the header and the key go at the end of the file.
            profile.SetProfileValue("C", "new", "4");
            profile.WriteProfile();
            Assert.Equal("[A]\r\nkey=2\r\nadded=3\r\n\r\n[B]\r\nx=1\r\n[C]\r\nnew=4\r\n", File.ReadAllText(path));
        }
    }
}
