/*
 * frmRunning: the "please wait" window shown during long work: a title, a message and a progress
 * bar. The static show/close/message/UpdateProcessBar drive one shared window; an instance made
 * with new is used like any form (setText, Show, Close). The bar runs as a marquee until
 * UpdateProcessBar reports "n of m".
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace CustomControls
{
    public class frmRunning : Form
    {
        private static frmRunning shared;
        private readonly Label lblTitle;
        private readonly Label lblMessage;
        private readonly ProgressBar bar;

        public frmRunning()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 110);
            lblTitle = new Label { Location = new Point(12, 10), Size = new Size(356, 20), Font = new Font(Font, FontStyle.Bold) };
            lblMessage = new Label { Location = new Point(12, 34), Size = new Size(356, 40) };
            bar = new ProgressBar { Location = new Point(12, 78), Size = new Size(356, 18), Style = ProgressBarStyle.Marquee };
            Controls.AddRange(new Control[] { lblTitle, lblMessage, bar });
        }

        public void setText(string title, string message)
        {
            Text = title;
            lblTitle.Text = title;
            lblMessage.Text = message;
            Refresh();
        }

        /// <summary>Shows the shared window (making it when needed) with title and message.</summary>
        public static void show(string title, string message)
        {
            if (shared == null || shared.IsDisposed) shared = new frmRunning();
            shared.setText(title, message);
            if (!shared.Visible) shared.Show();
            shared.Refresh();
        }

        public static void close()
        {
            if (shared != null && !shared.IsDisposed) shared.Close();
            shared = null;
        }

        /// <summary>The message line of the shared window.</summary>
        public static string message
        {
            get { return shared == null ? "" : shared.lblMessage.Text; }
            set
            {
                if (shared == null || shared.IsDisposed) return;
                shared.lblMessage.Text = value;
                shared.Refresh();
            }
        }

        /// <summary>Moves the shared window's bar to the last "n of m" in text; other text leaves it as it is.</summary>
        public static void UpdateProcessBar(string text)
        {
            if (shared == null || shared.IsDisposed || text == null) return;
            MatchCollection found = Regex.Matches(text, @"(\d+)\s+of\s+(\d+)");
            if (found.Count == 0) return;
            Match m = found[found.Count - 1];
            int done = int.Parse(m.Groups[1].Value), total = int.Parse(m.Groups[2].Value);
            if (total <= 0) return;
            shared.bar.Style = ProgressBarStyle.Continuous;
            shared.bar.Maximum = total;
            shared.bar.Value = Math.Min(done, total);
            shared.Refresh();
        }
    }
}
