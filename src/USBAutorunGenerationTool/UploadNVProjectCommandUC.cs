using System;
using System.Windows.Forms;
using USBAutorunDefinitionFileCreationTool;

namespace USBAutorunGenerationTool
{
    //--------------------------------------------------------------------------
    // クラス名：UploadNVProjectCommandUC
    // 概　　要：NVデータのアップロードするコマンドのユーザーコントロールのクラス
    //--------------------------------------------------------------------------

    public partial class UploadNVProjectCommandUC : MyUserControl
    {

        //--------------------------------------------------------------
        // 関 数 名：UploadNVProjectCommandUC
        // 処　　理：コンストラクタ
        // 引　　数：なし
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        public UploadNVProjectCommandUC()
        {
            InitializeComponent();
            // The combo is filled before the captions are set. Index 0 is selected, so a new
            // command never has an empty drive.
            InitDstDriveCombo();
            InitCaption();
        }

        //--------------------------------------------------------------
        // 関 数 名：InitCaption
        // 処　　理：キャプションを初期化
        // 引　　数：なし
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        private void InitCaption()
        {
            lblDestination.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Destination;
            lblFolderPath.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.FolderPath;
            btnInsAccessFolder.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.InsertAccessFolder2;
            lblSource.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.SourceMICROI;
            lblMICROI.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.MICROI;
        }

        //--------------------------------------------------------------
        // 関 数 名：InitDstDriveCombo
        // 処　　理：コンボボックスを初期化
        // 引　　数：なし
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        private void InitDstDriveCombo()
        {
            cmbDstDrive.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.driveUSBFlashDrive);
            cmbDstDrive.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.driveSDCard);
            // Index 0 is the USB flash drive item.
            cmbDstDrive.SelectedIndex = 0;

        }

        //--------------------------------------------------------------
        // 参照
        //--------------------------------------------------------------

        public string DstDrive
        {
            // The drive is exchanged as the item's display text, so values loaded from the INI
            // must match these resource strings.
            get { return cmbDstDrive.Text; }
            set { cmbDstDrive.Text = value; }
        }

        public string DstFolderPath
        {
            get { return tbDstFolderPath.Text; }
            set { tbDstFolderPath.Text = value; }
        }

        //--------------------------------------------------------------
        // 関 数 名：CreateCommand
        // 処　　理：コマンドを生成する
        // 引　　数：なし
        // 戻 り 値：作成したコマンド
        // 備　　考：なし
        //--------------------------------------------------------------

        public override Command CreateCommand()
        {
            //UploadNVProjectCommand クラスのインスタンスを生成
            // The command starts empty. SetData fills it from this control.

            return new UploadNVProjectCommand();
        }

        //--------------------------------------------------------------
        // 関 数 名：RestoreToGUI
        // 処　　理：指定したコマンドを GUI に反映する
        // 引　　数：command ：コマンド
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        public override void RestoreToGUI(Command command)
        {
            // Assumes an UploadNVProjectCommand. Any other type throws InvalidCastException.
            DstDrive = ((UploadNVProjectCommand)command).DstDrive;
            DstFolderPath = ((UploadNVProjectCommand)command).DstFolderPath;
        }

        //--------------------------------------------------------------
        // 関 数 名：OnValidate
        // 処　　理：入力された文字列が正しいかをチェックする
        // 引　　数：なし
        // 戻 り 値：
        //          true : 文字列は正しい
        //          false: 文字列が間違っている
        // 備　　考：なし
        //--------------------------------------------------------------

        public override bool OnValidate()
        {
            // Validation runs on the trimmed path.
            string strTmpDst = GLOBAL.TrimForPathValidation(DstFolderPath);
            // Parent must be a CommandSettings whose Owner is a MainWindow, or these casts throw.
            if (!Validator.ValidateFolderPath(strTmpDst, (CommandSettings)this.Parent, ((MainWindow)((CommandSettings)this.Parent).Owner).Language))
            {
                // Moves the caret to the bad field so the user can correct it.
                tbDstFolderPath.Focus();
                return false;
            }

            // On success the trimmed text is written back, so SetData later reads the trimmed
            // value.
            DstFolderPath = strTmpDst;

            return true;
        }

        private void btnInsAccessFolder_Click(object sender, EventArgs e)
        {
            //アクセスフォルダを挿入

            this.tbDstFolderPath.Text = ((CommandSettings)Parent).AccessFolder + "\\NVDATA\\" + this.tbDstFolderPath.Text;

            //テキストフィールドに入力状態に

            this.tbDstFolderPath.Focus();
            // Places the caret at the end with no selection. MaxLength limits only typing, not
            // text set here.
            this.tbDstFolderPath.Select(this.tbDstFolderPath.Text.Length, 0);
        }
    }
}
