/*
 * Edits one button's command in a modal dialog. The combo box picks one of five command types, and
 * each index maps to a user control, only one of which is visible at a time. The constructor loads
 * the given Command's title and type into the controls. OK validates the title and the visible
 * control, builds a new Command from that control and hands it to the owning MainWindow under the
 * same button index. Both OK and AccessFolder cast Owner to MainWindow, so the dialog must be
 * shown with a MainWindow owner.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using USBAutorunDefinitionFileCreationTool;
using USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    public partial class CommandSettings : Form
    {
        /// <summary>
        /// MyUserControl を格納した Dictionary
        /// Command に対応した設定画面を表示したいとき、この Dictionary から MyUserControl を取り出して Visible を切り替える
        /// </summary>
        private System.Collections.Generic.Dictionary<int, MyUserControl> myUserControls;

        /// <summary>
        /// 設定対象のボタンのインデックス
        /// </summary>
        private int commandIndex;

        /// <summary>
        /// GUI表示のもとになるCommand
        /// </summary>
        private Command command;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="cmdIndex"></param>
        /// <param name="cmd"></param>
        public CommandSettings(int cmdIndex, Command cmd)
        {
            // The order matters. The combo needs its items before RestoreToGUI selects one,
            // InitCaption reads the commandIndex that InitMember sets, and the dictionary must
            // exist before RestoreToGUI, whose selection change runs
            // cmbCommand_SelectedIndexChanged.
            InitializeComponent();
            InitCommandCombo();
            InitMember(cmdIndex, cmd);
            InitCaption();
            InitMyUserControls();
            RestoreToGUI();
        }

        /// <summary>
        /// メンバ変数にデータをセット
        /// インデックスとコマンドはあとで使う
        /// </summary>
        /// <param name="cmdIndex"></param>
        /// <param name="cmd"></param>
        private void InitMember(int cmdIndex, Command cmd)
        {
            command = cmd;
            commandIndex = cmdIndex;
        }

        /// <summary>
        /// Resource.***を使ってテキストをセット
        /// </summary>
        private void InitCaption()
        {
            this.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.CommandSettings;
            // Buttons are numbered from 1 on screen, so commandIndex 0 gives the Button resource
            // followed by 1.
            this.lblButton.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Button + " " + (commandIndex + 1).ToString();
            this.lblTitle.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Title;
            this.lblCommand.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Command;
            this.btnOK.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.OK;
            this.btnCancel.Text = USBAutorunDefinitionFileCreationTool.Properties.Resources.Cancel;
        }

        /// <summary>
        /// Resource.cmd***に対応したものをコマンド選択ボックスに追加
        /// </summary>
        private void InitCommandCombo()
        {
            // Item order defines the indexes used everywhere else and must match the keys in
            // InitMyUserControls, where index 0 is the NV project download control and 4 the PLC
            // program upload control.
            cmbCommand.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdDLNVProject);
            cmbCommand.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdULNVProject);
            cmbCommand.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdCopyData);
            cmbCommand.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdDLPLCProgram);
            cmbCommand.Items.Add(USBAutorunDefinitionFileCreationTool.Properties.Resources.cmdULPLCProgram);
        }

        /// <summary>
        /// Dictionary&lt;int, MyUserControl&gt; を作成
        /// </summary>
        private void InitMyUserControls()
        {
            this.myUserControls = new System.Collections.Generic.Dictionary<int, MyUserControl>();
            // Keys must run from 0 to Count-1 with no gaps, because VisibleCommandUC and
            // cmbCommand_SelectedIndexChanged walk them with a counting loop.
            this.myUserControls.Add(0, this.downloadNVProjectCommandUC);
            this.myUserControls.Add(1, this.uploadNVProjectCommandUC);
            this.myUserControls.Add(2, this.copyDataCommandUC);
            this.myUserControls.Add(3, this.downloadPLCProgramUC);
            this.myUserControls.Add(4, this.uploadPLCProgramCommandUC);
        }

        /// <summary>
        /// Commandオブジェクトからデータを読み込み、GUIにセット
        /// </summary>
        private void RestoreToGUI()
        {
            // command.CommandName must equal one of the five combo items, because the selection is
            // made by that text and its index then picks the control that receives the command.
            this.tbTitle.Text = command.Title;

            //コマンド選択ボックスのSelectedIndexをcommandにあわせてセット
            this.cmbCommand.SelectedItem = command.CommandName;
            //GUIにコマンドの情報を書き込む
            myUserControls[cmbCommand.SelectedIndex].RestoreToGUI(command);
            //Visibleを初期状態にセット
            cmbCommand_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// 画面上に表示されているMyUserControl派生クラスのインスタンスを取得する
        /// </summary>
        /// <returns></returns>
        private MyUserControl VisibleCommandUC()
        {
            // Returns the first control whose Visible is true; cmbCommand_SelectedIndexChanged
            // leaves exactly one visible, and if none is visible a plain Exception is thrown.
            for (int i = 0; i < myUserControls.Count; i++)
            {
                if (myUserControls[i].Visible)
                {
                    return myUserControls[i];
                }
            }

            throw new Exception();
        }
        public string AccessFolder
        {
            get
            {
                // Reads through the owner, so it only works while the dialog has a MainWindow as
                // Owner.
                return ((MainWindow)Owner).AccessFolder;
            }
        }

        private void cmbCommand_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hides every control, then shows only the one for the selected index, so the OK path
            // can find the active editor by its visibility.
            for (int i = 0; i < myUserControls.Count; i++)
            {
                myUserControls[i].Visible = false;
            }

            myUserControls[cmbCommand.SelectedIndex].Visible = true;
        }

        /// <summary>
        /// Each check returns early and leaves the dialog open, so nothing reaches MainWindow until
        /// both the title and the visible control's inputs pass.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            //表示名が妥当か確認
            if (!Validator.ValidateTitle(this.tbTitle.Text, ((MainWindow)Owner).Encode, this))
            {
                this.tbTitle.Focus();
                return;
            }

            //ユーザコントロールの入力値が妥当か確認
            if (VisibleCommandUC().OnValidate() == false)
            {
                //妥当じゃなかったらはじく
                return;
            }

            //ユーザコントロールからCommand作成
            Command cmd = VisibleCommandUC().CreateCommand();
            // An empty title falls back to the command's default title, so the saved command does
            // not get a blank title from this dialog.
            if (tbTitle.Text != String.Empty)
            {
                cmd.Title = tbTitle.Text;
            }
            else
            {
                cmd.Title = cmd.GetDefaultTitle();
            }
            //Commandに制御データをセット
            cmd.SetData(VisibleCommandUC());
            //Modifiedを強制的にTrueにする
            //以前の工程でCommand.Modified=Falseになっていると上書きされないため
            //必ず上書きしてもらいたい
            if (!cmd.Modified)
            {
                cmd.Modified = true;
            }
            //親ウィンドウで管理されているCommandにセット
            ((MainWindow)Owner).SaveCommand(commandIndex, cmd);
            ((MainWindow)Owner).UpdateCaptionOfButtons();
            // Close runs only after SaveCommand and UpdateCaptionOfButtons, so the main window
            // already shows the new caption when the dialog goes away.
            this.Close();
        }

    }
}
