using System;


using System.Windows.Forms;

namespace USBAutorunGenerationTool
{
    static class Program
    {
        //--------------------------------------------------------------
        // 関 数 名：Main
        // 処　　理：アプリケーションを起動する
        // 引　　数：なし
        // 戻 り 値：なし
        // 備　　考：なし
        //--------------------------------------------------------------
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main window closes.
            Application.Run(new MainWindow());
        }
    }
}
