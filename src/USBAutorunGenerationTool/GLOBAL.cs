/*
 * Holds constants and helpers shared across the tool: the command limit, folder names, the
 * section, key and value strings of the autorun INI file, text limits and the radio mode codes.
 * The helpers convert between drive captions and root directories, take the root of a path, and
 * prepare strings for the INI file and for path validation. When a value is written,
 * AddEscapeChars is applied and then AddDoubleQuotation. When it is read, TrimForReadIniFile,
 * ReduceDoubleQuotation and ReduceEscapeChars undo them in that order.
 */
using System;
using System.Text.RegularExpressions;
using Properties = USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    public static class GLOBAL
    {

        /// <summary>
        /// Sizes IniFileManager's command array and fixes the sections it reads, COMMAND_1 to
        /// COMMAND_5.
        /// </summary>
        public const int MaximumNumberOfCommands = 5;

        public const string RegKeyName_AO = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Talvinia\\Automation Organizer\\about";
        public const string RegKeyValue_Language = "Language";
        public const string RegKeyValue_InstallStatus = "InstallStatus";

        //ファイルまたはフォルダ名と同じ名前にしてるから変更不可
        public const string ALARMLOG = "ALARMLOG";
        public const string DATALOG = "DATALOG";
        public const string OPERATIONLOG = "OPERATIONLOG";
        public const string CAPTURE = "CAPTURE";
        public const string RECIPE = "RECIPE";
        public const string PICTURE = "PICTURE";
        public const string SOUND = "SOUND";
        public const string NVDATA = "NVDATA";
        public const string LDRDATA = "LDRDATA";
        public const string MOVIE = "MOVIE";
        public const string RECORD = "RECORD";
        public const string Interface_COM1 = "COM1";
        public const string Interface_COM2 = "COM2";
        /// <summary>
        /// The INI spelling of the Ethernet interface, distinct from the localized
        /// Interface_Ethernet shown in the combo box.
        /// </summary>
        public const string Interface_Ethernet_ForINI = "ETHER";

        //INIファイルの項目名になってるから変更不可

        //セクション名
        public const string Section_AUTORUN = "AUTORUN";
        /// <summary>
        /// A prefix only; callers append the 1-based command number, so the first command's section
        /// is COMMAND_1.
        /// </summary>
        public const string Section_COMMAND = "COMMAND_";
        public const string Section_COMMENT = "COMMENT";

        //キー名
        public const string Key_item = "item";
        public const string Key_button_command = "button_command";
        public const string Key_button_runall = "button_runall";
        public const string Key_language = "language";
        public const string Key_command = "command";
        public const string Key_srcpath = "src_path";
        public const string Key_dstpath = "dst_path";
        public const string Key_title = "title";
        public const string Key_srcport = "src_port";
        public const string Key_srcnetno = "src_net_no";
        public const string Key_srcplcip = "src_plc_ip";
        public const string Key_srcplcport = "src_plc_port";
        public const string Key_dstport = "dst_port";
        public const string Key_dstnetno = "dst_net_no";
        public const string Key_dstplcip = "dst_plc_ip";
        public const string Key_dstplcport = "dst_plc_port";
        public const string Key_comment = "comment";
        public const string Key_plcrun = "plc_run";
        public const string Key_initkeep = "reset_keep_device";
        public const string Key_initalarmlog = "clear_alarm_log";
        public const string Key_initdatalog = "clear_data_log";
        public const string Key_initoperationlog = "clear_ope_log";

        //値
        public const string Value_Enable = "Enable";
        public const string Value_Disable = "Disable";
        public const string Value_PRO_DOWNLOAD = "PRO_DOWNLOAD";
        public const string Value_PRO_UPLOAD = "PRO_UPLOAD";
        public const string Value_FILE_COPY = "FILE_COPY";
        public const string Value_LDR_DOWNLOAD = "LDR_DOWNLOAD";
        public const string Value_LDR_UPLOAD = "LDR_UPLOAD";
        public const string Value_European = "European";
        public const string Value_Japanese = "Japanese";
        public const string Value_Chinese = "Chinese";
        public const string Value_Taiwanese = "Taiwanese";
        public const string Value_Korean = "Korean";
        public const string Value_CentralEuropean = "Central European";
        public const string Value_Baltic = "Baltic";
        public const string Value_Cyrillic = "Cyrillic";

        public const string Ext_ZNV = ".znv";
        public const string Ext_ZNX = ".znx";
        public const string Ext_ZLD = ".zld";

        //--------------------

        // 設定値の最大文字数
        public const int MaxPathChars = 247;
        /// <summary>
        /// Equals MaxLines_Title times MaxTitleChars_Per_Line: 2 × 26 = 52.
        /// </summary>
        public const int MaxTitleChars = 52;
        public const int MaxCommentChars = 324;

        // タイトル、コメントの行数
        public const int MaxLines_Title = 2;
        public const int MaxLines_Comment = 6;

        // タイトルの1行の最大文字数
        public const int MaxTitleChars_Per_Line = 26;

        // ネットワーク番号の最大値
        public const int MaxNetworkNumber = 31;

        // ラジオボタンの値
        public const int StationNo_Checked = 1;
        /// <summary>
        /// These codes are stored in a command's DstStationNoOrIPAddress and tested in
        /// DownloadPLCProgramCommandUC.RestoreToGUI to pick the Ethernet addressing mode.
        /// </summary>
        public const int IPAddress_Checked = 2;

        /// <summary>
        /// Not const, because it is read from the resources once, when GLOBAL is initialized; it
        /// keeps the caption of the UI culture in effect at that moment.
        /// </summary>
        public static string Interface_Ethernet = Properties.Resources.Ethernet;

        //--------------------

        //ドライブ名からルートディレクトリを取得するメソッド
        public static string GetRootDirectory(string selectedDrive)
        {
            // Compares against the localized captions, so only the exact texts of the drive combo
            // box match. The SD card maps to A:\, the USB flash drive maps to B:\, and anything
            // else gives null.
            if (selectedDrive == Properties.Resources.driveSDCard)
            {
                return "A:\\";
            }
            else if (selectedDrive == Properties.Resources.driveUSBFlashDrive)
            {
                return "B:\\";
            }
            else
            {
                return null;
            }
        }

        //ルートディレクトリからドライブ名を取得するメソッド
        public static string GetDrive(string rootDrive)
        {
            // The inverse of GetRootDirectory, except that any root other than A:\ falls back to
            // the USB flash drive caption instead of null.
            switch (rootDrive)
            {
                case "A:\\":
                    return Properties.Resources.driveSDCard;
                case "B:\\":
                    return Properties.Resources.driveUSBFlashDrive;
                default:
                    return Properties.Resources.driveUSBFlashDrive;
            }
        }

        //パスからルートディレクトリを取得するメソッド
        public static string GetPathRoot(string path)
        {
            // As Windows' Path.GetPathRoot for a drive letter or a leading backslash, which
            // System.IO.Path does not know under Mono on Linux: "B:\HGDATA01\a.zld" gives B:\,
            // "B:a" gives B: and "\LOG\a.csv" gives \. Any other path gives "".
            if (path != null && path.StartsWith("\\"))
            {
                return "\\";
            }
            if (path == null || path.Length < 2 || !char.IsLetter(path[0]) || path[1] != ':')
            {
                return "";
            }
            return (path.Length > 2 && path[2] == '\\') ? path.Substring(0, 3) : path.Substring(0, 2);
        }


        //--------------------------------------------------
        // INIファイル関連
        //--------------------------------------------------
        public static string TrimForReadIniFile(string str)
        {
            char[] chars = new char[] { '"', '\t' };

            // Null passes through. Otherwise whitespace is trimmed first, then every leading and
            // trailing quote or tab, so ""a"" gives a while inner quotes stay.
            if (str != null)
            {
                str = str.Trim();

                //INIファイルを読み込んだときのみ使用する処理
                str = str.TrimStart(chars);
                str = str.TrimEnd(chars);
            }

            return str;
        }

        //--------------------------------------------------
        // バリデーション
        //--------------------------------------------------
        public static string TrimForPathValidation(string target)
        {
            char[] chars = new char[] { ' ', '"', '\\' };

            // target must not be null, because Split is called on it directly.
            string[] targets = target.Split('\\');

            string return_target = "";
            // Trims the spaces around each segment but keeps the separators: \ LDRDATA \ a.zld\
            // becomes \LDRDATA\a.zld\, and the outer trim below then gives LDRDATA\a.zld.
            for (int i = 0; i < targets.Length; i++)
            {
                targets[i] = targets[i].Trim();
                return_target += targets[i];
                if (i < (targets.Length - 1))
                {
                    return_target += "\\";
                }
            }

            //バリデーションのときのみ使用する処理
            //パスを先頭から調べて，空白では無くなった時点で'\'以外の文字が出現するまで削除
            return_target = return_target.TrimStart(chars);
            //パスを末尾から調べて，空白では無くなった時点で'\'以外の文字が出現するまで削除
            return_target = return_target.TrimEnd(chars);

            return return_target;
        }

        public static string AddEscapeChars(string target)
        {
            // Backslashes must be doubled first; if this ran later, the backslashes added for
            // newlines, semicolons and quotes would be doubled too. For example, a;b gives a\;b
            // and C:\x gives C:\\x.
            target = target.Replace("\\", "\\\\");
            // Only the whole Environment.NewLine sequence becomes \n, and ReduceEscapeChars turns
            // \n back into that sequence.
            target = target.Replace(Environment.NewLine, "\\n");
            target = target.Replace(";", "\\;");
            target = target.Replace("\"", "\\\"");

            return target;
        }

        public static string ReduceEscapeChars(string target)
        {
            // Null passes through. One pass from the left, so that an escaped backslash is not read
            // again as the start of \n: C:\\new gives C:\new.
            if (target != null)
            {
                // Escapes other than the four handled, such as \t, are left unchanged, backslash
                // included.
                target = Regex.Replace(target, @"\\([""\\;n])", m => m.Groups[1].Value == "n" ? Environment.NewLine : m.Groups[1].Value);
            }
            return target;
        }

        public static string AddDoubleQuotation(string str)
        {
            // A null str yields two quotes, because string concatenation treats null as empty.
            return "\"" + str + "\"";
        }

        public static string ReduceDoubleQuotation(string str)
        {
            // Removes at most one quote at each end. A lone quote character gives an empty string,
            // because the first removal leaves nothing for EndsWith to match.
            if (str != null)
            {
                if (str.StartsWith("\""))
                {
                    str = str.Substring(1);
                }
                if (str.EndsWith("\""))
                {
                    str = str.Substring(0, str.Length - 1);
                }
            }
            return str;
        }
    }
}
