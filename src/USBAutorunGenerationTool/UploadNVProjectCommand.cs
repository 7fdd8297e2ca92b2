/*
 * Holds the destination of an NV data upload, a drive name and a folder path, and moves it between
 * the GUI and a numbered COMMAND_ section of the ini profile. SetData copies both values from an
 * UploadNVProjectCommandUC. SetIniFile joins them into a quoted dst_path and tags the section
 * PRO_UPLOAD, and ReadIniFile splits dst_path back into drive and folder. Each override also runs
 * the base Command logic: SetIniFile calls base first, while ReadIniFile calls it after parsing
 * and then fills an empty Title.
 */
using System;
using USBAutorunDefinitionFileCreationTool;
using System.IO;

namespace USBAutorunGenerationTool
{
    //--------------------------------------------------------------------------
    // クラス名：UploadNVProjectCommand
    // 概　　要：NVデータのアップロードするコマンドのクラス
    //--------------------------------------------------------------------------

    class UploadNVProjectCommand : Command
    {
        /// <summary>
        /// Empty until SetData or ReadIniFile fills it.
        /// </summary>
        string _dstDrive;
        string _dstFolderPath;

        //----------------------------------
        // コンストラクタ
        //----------------------------------

        public UploadNVProjectCommand()
        {
            _dstDrive = "";
            _dstFolderPath = "";
        }

        //----------------------------------
        // 参照
        //----------------------------------

        public string DstDrive
        {
            get { return _dstDrive; }
            set { _dstDrive = value; }
        }

        public string DstFolderPath
        {
            get { return _dstFolderPath; }
            set { _dstFolderPath = value; }
        }

        //--------------------------------------------------------------
        // 関 数 名：CommandName
        // 処　　理：コマンドのデフォルトの名前を返す
        // 引　　数：なし
        // 戻 り 値：コマンドの名前
        // 備　　考：こちらでの Title プロパティは、USBAutorun.ini ファイルに保存するときの名前である
        //           Title プロパティと異なるので注意
        //--------------------------------------------------------------

        public override string CommandName
        {
            get { return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdULNVProject; }
        }

        //--------------------------------------------------------------
        // 関 数 名：SetData
        // 処　　理：GUI で設定されているデータをコマンドにセットする 
        // 引　　数：userControl : ユーザーコントロール
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        public override void SetData(MyUserControl userControl)
        {
            // The cast throws InvalidCastException unless the control passed in is an
            // UploadNVProjectCommandUC.
            DstDrive = ((UploadNVProjectCommandUC)userControl).DstDrive;
            DstFolderPath = ((UploadNVProjectCommandUC)userControl).DstFolderPath;
        }

        //--------------------------------------------------------------
        // 関 数 名：SetIniFile
        // 処　　理：USBAutorun.ini にコマンドで指定したデータをセットする
        // 引　　数：num  ：セクションの番号
        //           prof : USBAutorun.ini クラスのプロパティ
        // 戻 り 値：prof : USBAutorun.ini クラスのプロパティ
        // 備　　考：なし
        //--------------------------------------------------------------

        public override Profile SetIniFile(int num, Profile prof)
        {
            // Base keys are written first; the keys below go into the same COMMAND_n section.
            base.SetIniFile(num, prof);

            String sectionCommand = "COMMAND_" + num.ToString();

            // Drive root and folder are concatenated before quoting, so ReadIniFile has to strip
            // the quotes and then split the root off again.
            prof.SetProfileValue(sectionCommand, "dst_path", GLOBAL.AddDoubleQuotation(GLOBAL.GetRootDirectory(DstDrive) + DstFolderPath));
            prof.SetProfileValue(sectionCommand, "command", "PRO_UPLOAD");

            return prof;
        }

        //--------------------------------------------------------------
        // 関 数 名：ReadIniFile
        // 処　　理：USBAutorun.ini で指定したセクションをコマンドに読み込む
        // 引　　数：num  ：セクションの番号
        //           prof : USBAutorun.ini クラスのプロパティ
        // 戻 り 値：読み込んだコマンド
        // 備　　考：なし
        //--------------------------------------------------------------

        public override Command ReadIniFile(int num, Profile prof)
        {

            //第1引数のセクションの番号を取得

            String sectionCommand = "COMMAND_" + num.ToString();

            //ドライブ、フォルダパス

            String str_dstPath = prof.GetProfileValue(sectionCommand, "dst_path");
            str_dstPath = GLOBAL.TrimForReadIniFile(str_dstPath);

            // Removes the quotes added by SetIniFile before the path is split.
            str_dstPath = GLOBAL.ReduceDoubleQuotation(str_dstPath);
            // Strips leading ASCII spaces and full-width U+3000 spaces.
            str_dstPath = str_dstPath.TrimStart(new Char[] { ' ', '　' });
            // A missing, blank or rootless dst_path falls back to the drive GLOBAL.GetDrive gives
            // for null, with an empty folder.
            if (str_dstPath == null || str_dstPath == "" || GLOBAL.GetPathRoot(str_dstPath) == "")
            {
                DstDrive = GLOBAL.GetDrive(null);
                DstFolderPath = "";
            }
            else
            {
                DstDrive = GLOBAL.GetDrive(GLOBAL.GetPathRoot(str_dstPath));
                // The folder is whatever follows the root. For a 3-character root in a
                // 10-character path, Substring(3) keeps the last 7 characters, then ASCII spaces
                // are trimmed from both ends.
                DstFolderPath = str_dstPath.Substring(GLOBAL.GetPathRoot(str_dstPath).Length).Trim(new char[] { ' ' });
            }

            //共通の読込処理

            base.ReadIniFile(num, prof);

            //Titleにデフォルトのタイトルを代入する
            if (Title == "")
            {
                // Runs after base.ReadIniFile, so a Title still empty at that point becomes the
                // same resource name that CommandName returns.
                Title = GetDefaultTitle();
            }
            
            return this;
        }

        //--------------------------------------------------------------
        // 関 数 名：GetDefaultTitle
        // 処　　理：デフォルトのタイトルを取得する
        // 引　　数：なし
        // 戻 り 値：デフォルトのタイトル
        // 備　　考：HL記生使用時とDB記生使用時で読み取っていた空のTitleをデフォルトタイトルに変えたため，
        //           保存してたプロファイルを読み込むと，無条件に空だったタイトルが
        //           デフォルトタイトルで呼ばれてしまう．
        //--------------------------------------------------------------

        public override string GetDefaultTitle()
        {
            return USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdULNVProject;
        }
    }
}
