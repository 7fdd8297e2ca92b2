/*
 * Holds the settings of a PRO_DOWNLOAD command: a source drive, a path relative to that drive's
 * root, four Enable/Disable initialize options and a ladder-run option. SetData copies them from a
 * DownloadNVProjectCommandUC, and SetIniFile writes them as keys of the COMMAND_n section of a
 * Profile. ReadIniFile parses that section back into the same instance. The drive and relative
 * path are stored apart and joined only when written, and ReadIniFile splits the stored path again
 * at its root.
 */
using System;
using USBAutorunDefinitionFileCreationTool;
using System.IO;

namespace USBAutorunGenerationTool
{
    class DownloadNVProjectCommand : Command
    {
        /// <summary>
        /// A new command starts with all four initialize options off and ladder execution on; these
        /// differ from the values ReadIniFile picks for unrecognised keys.
        /// </summary>
        public DownloadNVProjectCommand()
        {
            _srcDrive = "";
            _srcPath = "";
            _isInitKeep = false;
            _isInitAlarmLog = false;
            _isInitDataLog = false;
            _isInitOperationLog = false;
            _isLaddarExecute = true;
        }

        #region プロパティ
        private string _srcDrive;
        public string SrcDrive
        {
            get { return _srcDrive; }
            set { _srcDrive = value; }
        }

        private string _srcPath;
        public string SrcPath
        {
            get { return _srcPath; }
            set { _srcPath = value; }
        }

        /// <summary>
        /// Returns the same resource string that the settings dialog adds to its combo box, which
        /// is how CommandSettings finds this command's combo entry.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdDLNVProject;
            }
        }

        private bool _isInitKeep;
        public bool IsInitKeep
        {
            get { return _isInitKeep; }
            set { _isInitKeep = value; }
        }

        private bool _isInitAlarmLog;
        public bool IsInitAlarmLog
        {
            get { return _isInitAlarmLog; }
            set { _isInitAlarmLog = value; }
        }

        private bool _isInitDataLog;
        public bool IsInitDataLog
        {
            get { return _isInitDataLog; }
            set { _isInitDataLog = value; }
        }

        private bool _isInitOperationLog;
        public bool IsInitOperationLog
        {
            get { return _isInitOperationLog; }
            set { _isInitOperationLog = value; }
        }

        private bool _isLaddarExecute;
        public bool IsLaddarExecute
        {
            get { return _isLaddarExecute; }
            set { _isLaddarExecute = value; }
        }
        #endregion

        /// <summary>
        /// The casts require the control passed in to be a DownloadNVProjectCommandUC; any other
        /// control type throws InvalidCastException.
        /// </summary>
        public override void SetData(MyUserControl userControl)
        {
            this._srcDrive = ((DownloadNVProjectCommandUC)userControl).CmbSrcDrive;
            this._srcPath = ((DownloadNVProjectCommandUC)userControl).TbSrcPath;
            this._isInitKeep = ((DownloadNVProjectCommandUC)userControl).CkbInitializeKeep;
            this._isInitAlarmLog = ((DownloadNVProjectCommandUC)userControl).CkbInitializeAlarmLog;
            this._isInitDataLog = ((DownloadNVProjectCommandUC)userControl).CkbInitializeDataLog;
            this._isInitOperationLog = ((DownloadNVProjectCommandUC)userControl).CkbInitializeOperationLog;
            this._isLaddarExecute = ((DownloadNVProjectCommandUC)userControl).CkbLaddarExecute;
        }

        /// <summary>
        /// The base class writes its part first, then this method adds its keys to the same section
        /// and returns the same Profile it was given.
        /// </summary>
        public override Profile SetIniFile(int num, Profile prof)
        {
            base.SetIniFile(num, prof);

            // For num 2 the section name is COMMAND_2; ReadIniFile builds it the same way to find
            // these keys.
            string COMMAND_X = "COMMAND_" + num.ToString();

            prof.SetProfileValue(COMMAND_X, "plc_run", this._isLaddarExecute ? @"Enable" : @"Disable");
            prof.SetProfileValue(COMMAND_X, "clear_ope_log", this._isInitOperationLog ? @"Enable" : @"Disable");
            prof.SetProfileValue(COMMAND_X, "clear_data_log", this._isInitDataLog ? @"Enable" : @"Disable");
            prof.SetProfileValue(COMMAND_X, "clear_alarm_log", this._isInitAlarmLog ? @"Enable" : @"Disable");
            prof.SetProfileValue(COMMAND_X, "reset_keep_device", this._isInitKeep ? @"Enable" : @"Disable");
            // No separator is added between the drive root and _srcPath, so _srcPath is expected
            // to be relative to the root, as ReadIniFile stores it.
            prof.SetProfileValue(COMMAND_X, "src_path", GLOBAL.AddDoubleQuotation(GLOBAL.GetRootDirectory(_srcDrive) + this._srcPath));
            prof.SetProfileValue(COMMAND_X, "command", @"PRO_DOWNLOAD");

            return prof;
        }

        /// <summary>
        /// Fills this instance from the COMMAND_n section and returns it rather than a new object.
        /// </summary>
        public override Command ReadIniFile(int num, Profile prof)
        {
            string COMMAND_X = "COMMAND_" + num.ToString();

            //ソースパスを取得（ドライブ文字列＋相対パスがほしい）
            string srcPathWithDrive = prof.GetProfileValue(COMMAND_X, "src_path");
            srcPathWithDrive = GLOBAL.TrimForReadIniFile(srcPathWithDrive);
            srcPathWithDrive = GLOBAL.ReduceDoubleQuotation(srcPathWithDrive);
            // Leading half-width or full-width spaces would hide the root from GLOBAL.GetPathRoot: "
            // E:\proj" is not rooted but "E:\proj" is. For "E:\proj\a", GLOBAL.GetPathRoot gives
            // "E:\" and the stored relative path becomes "proj\a".
            srcPathWithDrive = srcPathWithDrive.TrimStart(new char[] { (char)0x20, (char)0x3000 });   //0x20=半角スペース,0x3000=全角スペース

            //ソースパスがnullなら
            if (srcPathWithDrive == null || srcPathWithDrive == "" || GLOBAL.GetPathRoot(srcPathWithDrive) == "")
            {
                //ドライブ名とパスに初期化値を代入
                this._srcDrive = GLOBAL.GetDrive(null);
                // When the path is empty or has no root, the drive falls back to
                // GLOBAL.GetDrive(null) and the relative path is cleared. The initialize options
                // are then not read, so they keep whatever values this instance already had.
                this._srcPath = "";
            }
            else //ソースパスが有効なソースパスをもっていたなら
            {
                //ソースパスが有効な文字列だったら

                //ドライブ文字列を決定
                //指定したドライブ名がなかったらリムーバブルメディアを選択して使う
                this._srcDrive = GLOBAL.GetDrive(GLOBAL.GetPathRoot(srcPathWithDrive));
                //ソースパスからルートパスの部分を切り落とした文字列を代入する
                this._srcPath = srcPathWithDrive.Substring(GLOBAL.GetPathRoot(srcPathWithDrive).Length).Trim(new char[] { ' ' });

                //初期化オプションを読み込む
                try
                {
                    // The part after the root has already been trimmed of ASCII spaces, so a
                    // stored E:\proj with a trailing space keeps proj. Each option key maps Enable
                    // to true and Disable to false; any other value uses a per-key default: off
                    // for reset_keep_device and plc_run, on for the three clear log keys.
                    switch (prof.GetProfileValue(COMMAND_X, "reset_keep_device"))
                    {
                        case "Enable":
                            this._isInitKeep = true;
                            break;
                        case "Disable":
                            this._isInitKeep = false;
                            break;
                        default:
                            this._isInitKeep = false;
                            break;
                    }
                    switch (prof.GetProfileValue(COMMAND_X, "clear_alarm_log"))
                    {
                        case "Enable":
                            this._isInitAlarmLog = true;
                            break;
                        case "Disable":
                            this._isInitAlarmLog = false;
                            break;
                        default:
                            this._isInitAlarmLog = true;
                            break;
                    }
                    switch (prof.GetProfileValue(COMMAND_X, "clear_data_log"))
                    {
                        case "Enable":
                            this._isInitDataLog = true;
                            break;
                        case "Disable":
                            this._isInitDataLog = false;
                            break;
                        default:
                            this._isInitDataLog = true;
                            break;
                    }
                    switch (prof.GetProfileValue(COMMAND_X, "clear_ope_log"))
                    {
                        case "Enable":
                            this._isInitOperationLog = true;
                            break;
                        case "Disable":
                            this._isInitOperationLog = false;
                            break;
                        default:
                            this._isInitOperationLog = true;
                            break;
                    }
                    switch (prof.GetProfileValue(COMMAND_X, "plc_run"))
                    {
                        case "Enable":
                            this._isLaddarExecute = true;
                            break;
                        case "Disable":
                            this._isLaddarExecute = false;
                            break;
                        default:
                            this._isLaddarExecute = false;
                            break;
                    }
                }
                catch
                {
                    // If reading any option throws, all five options are set off, including the
                    // three log options whose unknown-value default is on.
                    this._isInitKeep = false;
                    this._isInitAlarmLog = false;
                    this._isInitDataLog = false;
                    this._isInitOperationLog = false;
                    this._isLaddarExecute = false;
                }

            }

            // Title is tested only after the base read, so a title supplied there is kept and only
            // an empty one falls back to GetDefaultTitle.
            base.ReadIniFile(num, prof);

            if (Title == "")
            {
                Title = GetDefaultTitle();
            }

            return this;
        }

        public override string GetDefaultTitle()
        {
            // The default title is the same resource text as CommandName, so an untitled button
            // shows this command's combo entry text.
            return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdDLNVProject;
        }
    }
}
