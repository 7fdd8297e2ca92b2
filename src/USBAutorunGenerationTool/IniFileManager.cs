/*
 * Holds one autorun definition, made of a command count, two button flags, a language, a comment
 * and five command slots, and moves it to and from an INI file through Profile. ReadiniFile first
 * opens the file as ASCII only to read the language key. It then reopens the file with that
 * language's encoding, parses the AUTORUN and COMMENT sections and COMMAND_1 to COMMAND_5, and
 * builds each command with CommandFactory. WriteIniFile writes the same keys with the encoding of
 * LanguageIndex and lets each of the first NumberOfCommand commands write its own section. The
 * languages and webnames tables link LanguageIndex to the INI language value and to an encoding
 * name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Properties = USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    public class IniFileManager
    {
        private string _filePath;
        private int _numberOfCommands;
        private bool _enableExecutionButtons;
        private bool _showRunAll;
        private int _languageIndex;
        private string _comment;
        /// <summary>
        /// Holds MaximumNumberOfCommands entries; the constructor fills each slot with
        /// CommandFactory.Create(null).
        /// </summary>
        private Command[] _commands = new Command[GLOBAL.MaximumNumberOfCommands];

        /// <summary>
        /// Maps an index to its INI language value; these are the indexes that LanguageIndex and
        /// GetDefaultLanguageIndex use.
        /// </summary>
        readonly Dictionary<int, string> languages = new Dictionary<int, string>();

        /// <summary>
        /// Maps an INI language value to an encoding name; it is filled from languages, so each of
        /// the eight languages has an entry.
        /// </summary>
        readonly Dictionary<string, string> webnames = new Dictionary<string, string>();

        public IniFileManager()
        {
            this._filePath = "";

            this._numberOfCommands = GLOBAL.MaximumNumberOfCommands;
            this._enableExecutionButtons = true;
            this._showRunAll = true;

            // Runs before the tables below are filled, which works because it only returns an
            // index.
            this._languageIndex = this.GetDefaultLanguageIndex();

            this._comment = "";

            languages.Add(0, GLOBAL.Value_Japanese);
            languages.Add(1, GLOBAL.Value_European);
            languages.Add(2, GLOBAL.Value_Chinese);
            languages.Add(3, GLOBAL.Value_Taiwanese);
            languages.Add(4, GLOBAL.Value_Korean);
            languages.Add(5, GLOBAL.Value_CentralEuropean);
            languages.Add(6, GLOBAL.Value_Baltic);
            languages.Add(7, GLOBAL.Value_Cyrillic);

            webnames.Add(languages[0], "shift-jis");
            webnames.Add(languages[1], "iso-8859-1");
            webnames.Add(languages[2], "gb2312");
            webnames.Add(languages[3], "big5");
            webnames.Add(languages[4], "ks_c_5601-1987");
            webnames.Add(languages[5], "windows-1250");
            webnames.Add(languages[6], "windows-1257");
            webnames.Add(languages[7], "windows-1251");

            for (int i = 0; i < GLOBAL.MaximumNumberOfCommands; i++)
            {
                this._commands[i] = CommandFactory.Create(null);
            }
        }

        //------------------------------

        public string FilePath
        {
            get { return this._filePath; }
            set { this._filePath = value; }
        }

        /// <summary>
        /// Not checked against the array here. WriteIniFile indexes Commands up to this count, so
        /// it must stay between 0 and MaximumNumberOfCommands.
        /// </summary>
        public int NumberOfCommand
        {
            get { return this._numberOfCommands; }
            set { this._numberOfCommands = value; }
        }

        public bool EnableExecutionButtons
        {
            get { return this._enableExecutionButtons; }
            set { this._enableExecutionButtons = value; }
        }

        public bool ShowRunAll
        {
            get { return this._showRunAll; }
            set { this._showRunAll = value; }
        }

        /// <summary>
        /// Must stay within 0 to 7, because GetEncodingFromLanguage and GetLanguageString look it
        /// up in languages and throw KeyNotFoundException otherwise.
        /// </summary>
        public int LanguageIndex
        {
            get { return this._languageIndex; }
            set { this._languageIndex = value; }
        }

        public Command[] Commands
        {
            get { return this._commands; }
            set { this._commands = value; }
        }

        public string Comment
        {
            get { return this._comment; }
            set { this._comment = value; }
        }

        //言語環境に基づいて言語選択肢の初期値を判断するためのメソッド
        internal int GetDefaultLanguageIndex()
        {
            // Uses the LCID of the UI culture: 1033 gives index 1 (European), 1041 gives 0
            // (Japanese), 2052 gives 2 (Chinese), and every other culture also gives 1.
            switch (Thread.CurrentThread.CurrentUICulture.LCID)
            {
                case 1033:
                    return 1;//英語
                case 1041:
                    return 0;//日本語
                case 2052:
                    return 2;//中国語
                default:
                    return 1;//言語リソースが見つからない場合
            }
        }

        public Encoding GetEncodingFromLanguage()
        {
            // Chains the two tables: with LanguageIndex 4, languages gives Korean and webnames
            // gives ks_c_5601-1987.
            return Encoding.GetEncoding(webnames[languages[LanguageIndex]]);
        }

        public IniFileManager ReadiniFile(string filePath)
        {
            // A missing file returns this unchanged, and FilePath keeps its old value.
            if (File.Exists(filePath))
            {
                FilePath = filePath;
                Profile prof = new Profile();

                // The language values are plain ASCII words, and this first pass reads only that
                // key; the file is reopened below with the real encoding.
                prof.Encode = Encoding.ASCII;
                prof.Open(filePath);

                string language = prof.GetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_language);
                // Without a language key, the current culture picks one. English is not an entry
                // of languages, so it leads to iso-8859-1 below and to the culture fallback for
                // LanguageIndex; 1028 maps to Chinese.
                if (language == null)
                {
                    switch (CultureInfo.CurrentCulture.LCID)
                    {
                        case 1033:  //English(英語)
                            language = "English";
                            break;
                        case 1041:  //日本語
                            language = GLOBAL.Value_Japanese;
                            break;
                        case 2052:  //中国語(簡体)(簡体字を使用する国/地域)
                            language = GLOBAL.Value_Chinese;
                            break;
                        case 1028:  //中国語(繁体)(伝統的な漢字を使用する国/地域)
                            language = GLOBAL.Value_Chinese;
                            break;
                        default:
                            language = "English";
                            break;
                    }
                }

                // Replaces the ASCII profile, so every later value is decoded with the encoding of
                // the file's language.
                prof = new Profile {Encode = GetEncodingFromLanguage(language)};
                prof.Open(filePath);

                //言語環境が変わっても開くことができるようにするための処理
                bool sameLangFlag = false;
                string conparedLang = "";
                // Finds the index whose value equals the language read, so Korean gives 4; a value
                // that matches none leaves sameLangFlag false.
                for (int i = 0; i < languages.Count; i++)
                {
                    languages.TryGetValue(i, out conparedLang);
                    if (conparedLang == language)
                    {
                        LanguageIndex = i;
                        sameLangFlag = true;
                        break;
                    }
                }

                if (!sameLangFlag)
                {
                    // Uses the same mapping as GetDefaultLanguageIndex, but reads CurrentCulture
                    // rather than CurrentUICulture.
                    switch (CultureInfo.CurrentCulture.LCID)
                    {
                        case 1033:  //English(英語)
                            LanguageIndex = 1;
                            break;
                        case 1041:  //日本語
                            LanguageIndex = 0;
                            break;
                        case 2052:  //中国語(簡体)(簡体字を使用する国/地域)
                            LanguageIndex = 2;
                            break;
                        default:
                            LanguageIndex = 1;
                            break;
                    }
                }

                //コマンドの個数
                try
                {
                    // int.Parse throws on a missing or non-numeric value, which then gives all
                    // five commands; a count above five also gives five.
                    NumberOfCommand = Math.Min(int.Parse(prof.GetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_item)), GLOBAL.MaximumNumberOfCommands);
                }
                catch (Exception)
                {
                    NumberOfCommand = GLOBAL.MaximumNumberOfCommands;
                }

                //実行ボタン
                try
                {
                    // A missing or unrecognized value falls to the default, which keeps the
                    // execution buttons enabled.
                    string button_runcommand = prof.GetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_button_command);
                    switch (button_runcommand)
                    {
                        case GLOBAL.Value_Enable:
                            EnableExecutionButtons = true;
                            break;
                        case GLOBAL.Value_Disable:
                            EnableExecutionButtons = false;
                            break;
                        default:
                            EnableExecutionButtons = true;
                            break;
                    }
                }
                catch (Exception)
                {
                    EnableExecutionButtons = true;
                }

                //全実行ボタン
                try
                {
                    // Follows the same rule as the execution buttons: only Disable hides Run All.
                    string button_runall = prof.GetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_button_runall);
                    switch (button_runall)
                    {
                        case GLOBAL.Value_Enable:
                            ShowRunAll = true;
                            break;
                        case GLOBAL.Value_Disable:
                            ShowRunAll = false;
                            break;
                        default:
                            ShowRunAll = true;
                            break;
                    }
                }
                catch (Exception)
                {
                    ShowRunAll = true;
                }

                //コメント
                string comment = GLOBAL.ReduceEscapeChars(GLOBAL.ReduceDoubleQuotation(GLOBAL.TrimForReadIniFile(prof.GetProfileValue(GLOBAL.Section_COMMENT, GLOBAL.Key_comment))));
                // The chain above undoes WriteIniFile's escaping and quoting. A missing key passes
                // through all three helpers as null and becomes an empty comment here.
                if (comment == null)
                {
                    comment = "";
                }
                Comment = comment;

                //各コマンド
                for (int i = 0; i < GLOBAL.MaximumNumberOfCommands; i++)
                {
                    // Sections are numbered from 1, so slot i reads COMMAND_(i+1). All five are
                    // read, whatever the item count says.
                    string command_n = prof.GetProfileValue(GLOBAL.Section_COMMAND + (i + 1), GLOBAL.Key_command);
                    if ((command_n == GLOBAL.Value_PRO_DOWNLOAD) || (command_n == GLOBAL.Value_PRO_UPLOAD) || (command_n == GLOBAL.Value_FILE_COPY) || 
                        (command_n == GLOBAL.Value_LDR_DOWNLOAD) || (command_n == GLOBAL.Value_LDR_UPLOAD))
                    {
                        // Only the five known command names reach the factory with a name; any
                        // other or missing name leaves a placeholder in that slot.
                        Command command = CommandFactory.Create(command_n);

                        try
                        {
                            // A failure shows a format error and returns null. The settings and
                            // commands read so far stay in this instance.
                            Commands[i] = command.ReadIniFile(i + 1, prof);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show(Properties.Resources.FileFormatError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return null;
                        }
                    }
                    else
                    {
                        Commands[i] = CommandFactory.Create(null);
                    }
                }
            }

            return this;
        }

        public void WriteIniFile()
        {
            Profile prof = new Profile();

            // Uses the encoding of the current LanguageIndex, the same one ReadiniFile picks when
            // it reads this language back.
            prof.Encode = GetEncodingFromLanguage();//文字コーと変換する
            prof.Open(FilePath);

            prof.SetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_language, GetLanguageString());
            prof.SetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_button_runall, (ShowRunAll ? GLOBAL.Value_Enable : GLOBAL.Value_Disable));
            prof.SetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_button_command, (EnableExecutionButtons ? GLOBAL.Value_Enable : GLOBAL.Value_Disable));
            prof.SetProfileValue(GLOBAL.Section_AUTORUN, GLOBAL.Key_item, NumberOfCommand.ToString());

            // Command i writes section i, and each SetIniFile returns the profile that the next
            // step continues with. Commands beyond NumberOfCommand stay in memory but are not
            // written.
            for (int i = 1; i <= NumberOfCommand; i++)
            {
                prof = Commands[i - 1].SetIniFile(i, prof);
            }

            // Escapes before quoting, the reverse of the read order in ReadiniFile, so a comment
            // of a;b is stored as "a\;b".
            string comment = GLOBAL.AddEscapeChars(Comment);
            comment = GLOBAL.AddDoubleQuotation(comment);
            prof.SetProfileValue(GLOBAL.Section_COMMENT, GLOBAL.Key_comment, comment);

            try
            {
                prof.WriteProfile();
            }
            catch (Exception)
            {
                throw;
            }
        }

        string GetLanguageString()
        {
            return languages[LanguageIndex];
        }

        private Encoding GetEncodingFromLanguage(string language)
        {
            string webname = "";

            // An unknown language, such as the English that ReadiniFile uses when the key is
            // missing, falls back to iso-8859-1, the encoding of European.
            if (webnames.TryGetValue(language, out webname))
            {
                return Encoding.GetEncoding(webnames[language]);
            }
            else
            {
                return Encoding.GetEncoding("iso-8859-1");
            }
        }
    }
}
