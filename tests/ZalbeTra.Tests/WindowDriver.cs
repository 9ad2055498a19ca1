using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace Welvanix.DisplayLink.Inputs.ZalbeTra.Tests
{
    /// <summary>Drives the windows in the window tests (Mono's Windows Forms under Xvfb).</summary>
    internal static class WindowDriver
    {
        /// <summary>The control of that name anywhere inside form.</summary>
        internal static T Ctl<T>(Control form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>Clicks the button of that name inside form.</summary>
        internal static void Click(Control form, string button) => Ctl<Button>(form, button).PerformClick();

        /// <summary>Runs start, which opens a modal dialog, and answers that dialog from a timer.</summary>
        internal static void Answer(Func<Form, bool> which, Action<Form> answer, Action start)
        {
            using (var timer = new Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(which);
                    if (dialog == null) return;
                    timer.Stop();
                    answer(dialog);
                };
                timer.Start();
                start();
            }
        }

        /// <summary>The text Mono's message box (a MessageBoxForm) shows.</summary>
        internal static string MessageOf(Form box) => (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);

        /// <summary>Runs start and closes the message box it shows; gives that box's text, or null if none showed.</summary>
        internal static string CloseMessage(Action start)
        {
            string message = null;
            Answer(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                message = MessageOf(f);
                f.Close();
            }, start);
            return message;
        }

        /// <summary>
        /// Picks a file in Mono's open/save dialog as its Open button ends (that button refuses here,
        /// as the start folder ~/Desktop does not exist): the form's "owner" is the FileDialog.
        /// </summary>
        internal static void PickFile(string path, Action start) => Answer(f => f.GetType().Name == "DialogForm", d =>
        {
            var dialog = (FileDialog)d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            dialog.FileName = path;
            typeof(FileDialog).GetField("disable_form_closed_event", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, true);
            d.DialogResult = DialogResult.OK;
        }, start);

        /// <summary>The grid's menu for row n, as a right-click asks for it (Mono's grid never does).</summary>
        internal static ContextMenuStrip RowMenu(DataGridView grid, int row)
        {
            var e = new DataGridViewRowContextMenuStripNeededEventArgs(row);
            typeof(DataGridView).GetMethod("OnRowContextMenuStripNeeded", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
            return e.ContextMenuStrip;
        }

        /// <summary>Presses key in the grid, as its own keyboard handling takes the key.</summary>
        internal static void Press(DataGridView grid, Keys key) =>
            typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(key) });

        /// <summary>Lets the window run (DoEvents) until done, or until ms have passed.</summary>
        internal static void Until(Func<bool> done, int ms = 8000)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }
    }
}
