/*
 * MessageBoxEx family: a message box with caller-defined buttons (each returns its Value, and
 * shows its HelpText as a tool tip), an icon, and an optional "don't ask again" box. When that box
 * is ticked the answer is saved in the settings under the box's name (MessageBoxEx.<name>), and
 * later Show calls return it without asking. A Cancel answer is never saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public enum MessageBoxExIcon
    {
        None,
        Question
    }

    public class MessageBoxExButton
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public string HelpText { get; set; }
    }

    public static class MessageBoxExManager
    {
        public static MessageBoxEx CreateMessageBox(string name)
        {
            return new MessageBoxEx(name);
        }
    }

    public class MessageBoxEx
    {
        private readonly string _name;
        private readonly List<MessageBoxExButton> _buttons = new List<MessageBoxExButton>();

        internal MessageBoxEx(string name)
        {
            _name = name;
        }

        public string Caption { get; set; }
        public string Text { get; set; }
        public MessageBoxExIcon Icon { get; set; }
        public bool AllowSaveResponse { get; set; }
        public string SaveResponseText { get; set; }

        public void AddButton(MessageBoxExButton button)
        {
            _buttons.Add(button);
        }

        /// <summary>The Value of the button pressed (or the saved answer); "" when the box is closed otherwise.</summary>
        public string Show()
        {
            string saveKey = "MessageBoxEx." + _name;
            string saved = AllowSaveResponse ? HelperMethods.getLocalSettings(saveKey) : "";
            if (saved.Length > 0) return saved;

            string answer = "";
            using (var form = new Form())
            using (var tips = new ToolTip())
            {
                form.Text = Caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(Math.Max(360, _buttons.Count * 90 + 20), 140);
                int left = 12;
                if (Icon == MessageBoxExIcon.Question)
                {
                    form.Controls.Add(new PictureBox { Image = SystemIcons.Question.ToBitmap(), Location = new Point(12, 16), Size = new Size(32, 32) });
                    left = 56;
                }
                form.Controls.Add(new Label { Text = Text, Location = new Point(left, 16), Size = new Size(form.ClientSize.Width - left - 12, 50) });
                var save = new CheckBox { Text = SaveResponseText, Visible = AllowSaveResponse, Location = new Point(12, 70), AutoSize = true };
                form.Controls.Add(save);
                int x = form.ClientSize.Width - _buttons.Count * 90 - 2;
                foreach (MessageBoxExButton b in _buttons)
                {
                    var button = new Button { Text = b.Text, Location = new Point(x, 100), Size = new Size(80, 26) };
                    string value = b.Value;
                    button.Click += (s, e) => { answer = value; form.Close(); };
                    tips.SetToolTip(button, b.HelpText);
                    form.Controls.Add(button);
                    x += 90;
                }
                form.ShowDialog(Defaults.MainForm);
                if (save.Checked && answer.Length > 0 && answer != "Cancel")
                    HelperMethods.setLocalSettings(saveKey, answer);
            }
            return answer;
        }
    }
}
