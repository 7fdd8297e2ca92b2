using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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

        public static void Set(object owner, string name, object value)
        {
            owner.GetType().GetField(name, Any).SetValue(owner, value);
        }

        public static ToolStripItem MenuItem(Form window, int menu, int item)
        {
            return ((ToolStripMenuItem)Get<MenuStrip>(window, "menu").Items[menu]).DropDown.Items[item];
        }
    }

    /// <summary>
    /// While it lives, every modal window that opens is handled: a message box has its text
    /// recorded and is answered with Answer; any other form goes to onForm. A window still open
    /// after twenty seconds is cancelled, so that a test fails instead of hanging.
    /// </summary>
    internal sealed class ModalWatch : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<Form> Forms = new List<Form>();
        public DialogResult Answer = DialogResult.OK;

        private readonly Action<Form> onForm;
        private readonly HashSet<Form> seen = new HashSet<Form>();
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
                if (clock.Elapsed.TotalSeconds > 20)
                {
                    Messages.Add("timed out: " + form.GetType().Name);
                    form.DialogResult = DialogResult.Cancel;
                }
                else if (seen.Add(form) && form.GetType().Name == "MessageBoxForm")
                {
                    Messages.Add(Ui.Get<string>(form, "msgbox_text"));
                    form.DialogResult = Answer;
                }
                else if (form.GetType().Name != "MessageBoxForm" && !Forms.Contains(form))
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
