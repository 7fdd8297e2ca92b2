using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using USBAutorunGenerationTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace USBAutorunDefinitionFileCreationTool.Tests
{
    /// <summary>
    /// Reaches the forms' private controls and handlers, as a user reaches them on the screen.
    /// </summary>
    internal static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, Any);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static ToolStripItem MenuItem(Form window, int menu, int item)
        {
            return ((ToolStripMenuItem)Get<MenuStrip>(window, "menu").Items[menu]).DropDown.Items[item];
        }

        /// <summary>
        /// The main window as Program.Main starts it.
        /// </summary>
        public static MainWindow Start()
        {
            MainWindow window = new MainWindow();
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>
        /// The settings dialog of a button, built as MainWindow.OpenCommandSettings builds it but
        /// shown without a modal loop, with the given entry of its command list chosen.
        /// </summary>
        public static CommandSettings OpenSettings(MainWindow window, int slot, int command)
        {
            CommandSettings dialog = new CommandSettings(slot, window.GetCommandSetting(slot));
            dialog.Show(window);
            Get<ComboBox>(dialog, "cmbCommand").SelectedIndex = command;
            Application.DoEvents();
            return dialog;
        }

        public static T Panel<T>(CommandSettings dialog) where T : MyUserControl
        {
            return dialog.Controls.OfType<T>().Single();
        }

        /// <summary>
        /// Clicks OK and gives the messages it showed.
        /// </summary>
        public static List<string> Ok(CommandSettings dialog, string title)
        {
            Get<TextBox>(dialog, "tbTitle").Text = title;
            using (ModalWatch watch = new ModalWatch())
            {
                Get<Button>(dialog, "btnOK").PerformClick();
                Application.DoEvents();
                return watch.Messages;
            }
        }

        /// <summary>
        /// Registers a command on a button through its settings dialog.
        /// </summary>
        public static void Register<T>(MainWindow window, int slot, int command, string title, Action<T> fill) where T : MyUserControl
        {
            CommandSettings dialog = OpenSettings(window, slot, command);
            fill(Panel<T>(dialog));
            Assert.Empty(Ok(dialog, title));
            Assert.True(dialog.IsDisposed || !dialog.Visible);
        }

        /// <summary>
        /// File > Save onto path, which is made first, as after an earlier Save As.
        /// </summary>
        public static List<string> Save(MainWindow window, string path)
        {
            File.WriteAllText(path, "");
            Get<IniFileManager>(window, "iniFileManager").FilePath = path;
            Get<SaveFileDialog>(window, "saveFileDialog").FileName = path;
            using (ModalWatch watch = new ModalWatch())
            {
                MenuItem(window, 0, 3).PerformClick();
                return watch.Messages;
            }
        }

        /// <summary>
        /// File > Open of path, answering every message box with OK; gives the messages shown.
        /// </summary>
        public static List<string> Open(MainWindow window, string path)
        {
            OpenFileDialog open = Get<OpenFileDialog>(window, "openFileDialog");
            open.FileName = path;
            using (ModalWatch watch = new ModalWatch(form => Get<Button>(open, "openSaveButton").PerformClick()))
            {
                MenuItem(window, 0, 1).PerformClick();
                return watch.Messages;
            }
        }

        public static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
        }

        /// <summary>
        /// Types keys into the focused field of a control as the keyboard does: key down, the
        /// character, key up.
        /// </summary>
        public static void Type(Control control, string keys)
        {
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", Any);
            foreach (char key in keys)
            {
                Control field = control.Controls.Cast<Control>().Single(c => c.Focused);
                IntPtr code = (IntPtr)(key == '.' ? (int)Keys.OemPeriod : key == '\b' ? (int)Keys.Back : key);
                wndProc.Invoke(field, new object[] { Message.Create(field.Handle, 0x100, code, IntPtr.Zero) });
                wndProc.Invoke(field, new object[] { Message.Create(field.Handle, 0x102, (IntPtr)key, IntPtr.Zero) });
                wndProc.Invoke(field, new object[] { Message.Create(field.Handle, 0x101, code, IntPtr.Zero) });
                Application.DoEvents();
            }
        }
    }

    /// <summary>
    /// While it lives, every modal window that opens is handled: a message box has its text
    /// recorded and is answered with Answer; any other form goes to onForm once it has been open
    /// for half a second (a file dialog clicked sooner hangs under Mono, still listing its
    /// folder). A window still open after twenty seconds is cancelled, so that a test fails
    /// instead of hanging.
    /// </summary>
    internal sealed class ModalWatch : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Forms = new List<Form>();
        public DialogResult Answer = DialogResult.OK;

        private readonly Action<Form> onForm;
        private readonly Dictionary<Form, int> ticks = new Dictionary<Form, int>();
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private readonly Timer timer = new Timer { Interval = 50 };

        public ModalWatch(Action<Form> onForm = null)
        {
            this.onForm = onForm;
            timer.Tick += Tick;
            timer.Start();
        }

        private void Tick(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!form.Visible || !form.Modal)
                {
                    continue;
                }
                int count;
                ticks.TryGetValue(form, out count);
                ticks[form] = ++count;
                if (clock.Elapsed.TotalSeconds > 20)
                {
                    Messages.Add("timed out: " + form.GetType().Name);
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (form.GetType().Name == "MessageBoxForm")
                {
                    if (count == 1)
                    {
                        Messages.Add(Ui.Get<string>(form, "msgbox_text"));
                        form.DialogResult = Answer;
                    }
                }
                else if (count == 10)
                {
                    Forms.Add(form);
                    if (onForm != null)
                    {
                        // Posted, so that a window it opens is handled by a later tick.
                        form.BeginInvoke(onForm, form);
                    }
                }
            }
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
