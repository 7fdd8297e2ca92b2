using System.Windows.Forms;
using USBAutorunDefinitionFileCreationTool;
using USBAutorunDefinitionFileCreationTool.Properties;

namespace USBAutorunGenerationTool
{
    //--------------------------------------------------------------------------
    // クラス名：MyUserControl
    // 概　　要：ユーザーコントロールの基底クラス
    //--------------------------------------------------------------------------

    public class MyUserControl : UserControl
    {

        //--------------------------------------------------------------
        // 関 数 名：RestoreToGUI
        // 処　　理：指定したコマンドを GUI に反映する
        // 引　　数：command ：コマンド
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------

        public virtual void RestoreToGUI(Command command)
        {
        }

        //--------------------------------------------------------------
        // 関 数 名：CreateCommand
        // 処　　理：コマンドを生成する
        // 引　　数：なし
        // 戻 り 値：作成したコマンド
        // 備　　考：なし
        //--------------------------------------------------------------

        public virtual Command CreateCommand()
        {
            // The base returns null; each command's control overrides this to return its own
            // command type.
            return null;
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

        public virtual bool OnValidate()
        {
            // The base accepts any input. Subclasses return false to reject their fields.
            return true;
        }

    }
}
