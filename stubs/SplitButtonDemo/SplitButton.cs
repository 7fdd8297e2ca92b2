// Stand-in for the third-party SplitButton control (namespace SplitButtonDemo), which no package
// registry serves: a Button that, with AlwaysDropDown set, drops its ContextMenuStrip below itself
// when clicked. It has only the members that the program sets on it.
using System;
using System.Windows.Forms;

namespace SplitButtonDemo
{
    public class SplitButton : Button
    {
        private bool _alwaysDropDown;

        public bool AlwaysDropDown
        {
            get { return _alwaysDropDown; }
            set { _alwaysDropDown = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (_alwaysDropDown && ContextMenuStrip != null)
            {
                ContextMenuStrip.Show(this, 0, Height);
            }
        }
    }
}
