// Stand-in for the Microsoft.Samples TaskDialog wrapper (comctl32 v6 task dialogs, Windows only): a
// plain Windows Forms dialog with the main instruction, the content, one button per TaskDialogButton
// and the verification check box. Windows shows a task dialog on any thread; Mono's Windows Forms is safe
// on one thread only, so a call from another thread shows the dialog on the thread of the open windows.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Samples
{
    public class ActiveTaskDialog
    {
    }

    public class TaskDialogNotificationArgs
    {
    }

    public delegate bool TaskDialogCallback(ActiveTaskDialog taskDialog, TaskDialogNotificationArgs args, object callbackData);

    public struct TaskDialogButton
    {
        public int ButtonId { get; set; }
        public string ButtonText { get; set; }
    }

    public class TaskDialog
    {
        public bool AllowDialogCancellation { get; set; }
        public string WindowTitle { get; set; }
        public string MainInstruction { get; set; }
        public string Content { get; set; }
        public string VerificationText { get; set; }
        public TaskDialogCallback Callback { get; set; }
        public TaskDialogButton[] Buttons { get; set; }
        public int DefaultButton { get; set; }

        /// <summary>Shows the dialog and returns the ButtonId clicked, or 0 when it is closed without one.</summary>
        public int Show(IWin32Window owner, out bool verificationChecked)
        {
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (window != null && window.InvokeRequired)
            {
                bool isChecked = false;
                int id = (int)window.Invoke(new Func<int>(() => Show(owner, out isChecked)));
                verificationChecked = isChecked;
                return id;
            }

            int clicked = 0;
            using (var form = new Form { Text = WindowTitle, ControlBox = AllowDialogCancellation, AutoSize = true,
                       AutoSizeMode = AutoSizeMode.GrowAndShrink, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent })
            {
                var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
                layout.Controls.Add(new Label { Text = MainInstruction, AutoSize = true, Font = new Font(form.Font.FontFamily, 11f) });
                layout.Controls.Add(new Label { Text = Content, AutoSize = true, MaximumSize = new Size(420, 0) });
                var buttons = new FlowLayoutPanel { AutoSize = true };
                foreach (TaskDialogButton taskButton in Buttons ?? new TaskDialogButton[0])
                {
                    var button = new Button { Text = taskButton.ButtonText, AutoSize = true, Tag = taskButton.ButtonId };
                    button.Click += (sender, e) => { clicked = (int)((Button)sender).Tag; form.Close(); };
                    buttons.Controls.Add(button);
                    if (taskButton.ButtonId == DefaultButton)
                    {
                        form.AcceptButton = button;
                    }
                }
                layout.Controls.Add(buttons);
                var verification = new CheckBox { Text = VerificationText, AutoSize = true, Visible = !string.IsNullOrEmpty(VerificationText) };
                layout.Controls.Add(verification);
                form.Controls.Add(layout);
                form.ShowDialog(owner);
                verificationChecked = verification.Checked;
            }
            return clicked;
        }
    }
}
