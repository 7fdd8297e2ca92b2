using System.Windows.Forms;

namespace USBAutorunGenerationTool
{
    /// <summary>
    /// Message boxes of the program, modal to the window that asks.
    /// </summary>
    public static class CenterParentMsgBox
    {
        /// <summary>
        /// The box is owned by owner, a Form or a control on one, and returns the button chosen.
        /// </summary>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
