/*
 * HelperMethods, windows and e-mail: placing and raising forms, a confirmation that needs a word
 * typed, a larger font for context menus, opening a text file in Notepad, and e-mail: sent
 * directly through the store's SMTP server (settings SMTP_HOST, SMTP_PORT, SMTP_USER, SMTP_PASS,
 * SMTP_SSL, EmailFrom; a copy goes to setting EmailCCto) or handed to the mail program.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace CustomControls
{
    public static partial class HelperMethods
    {
        /// <summary>Places form at (x, y) from the top-left corner of the main window (of the screen when there is none).</summary>
        public static void re_locate(Form form, int x, int y)
        {
            Point origin = Defaults.MainForm != null && !Defaults.MainForm.IsDisposed
                ? Defaults.MainForm.Location : Screen.PrimaryScreen.WorkingArea.Location;
            form.StartPosition = FormStartPosition.Manual;
            form.Location = new Point(origin.X + x, origin.Y + y);
        }

        /// <summary>Brings form to the front now, or as soon as it is shown.</summary>
        public static void SetForeground(Form form)
        {
            if (form.Visible)
            {
                form.BringToFront();
                form.Activate();
                return;
            }
            EventHandler onShown = null;
            onShown = (s, e) => { form.Shown -= onShown; form.BringToFront(); form.Activate(); };
            form.Shown += onShown;
        }

        /// <summary>Shows message and returns true only when the user types word (any case) and presses OK.</summary>
        public static bool confirmByTyping(string message, string word)
        {
            using (var form = new Form())
            {
                form.Text = Defaults.ProductShortName;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(360, 170);
                form.Controls.Add(new Label { Text = message, Location = new Point(12, 12), Size = new Size(336, 64) });
                form.Controls.Add(new Label { Text = "Type " + word + " to confirm:", Location = new Point(12, 80), AutoSize = true });
                var txt = new TextBox { Location = new Point(12, 100), Width = 336 };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 134) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 134) };
                form.Controls.AddRange(new Control[] { txt, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                return form.ShowDialog(Defaults.MainForm) == DialogResult.OK &&
                       string.Equals(txt.Text.Trim(), word, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>Draws the menu's items with a font half as large again as the menu font.</summary>
        public static void enlargeContextMenuFont(ContextMenu menu)
        {
            var font = new Font(SystemFonts.MenuFont.FontFamily, SystemFonts.MenuFont.Size * 1.5f);
            foreach (MenuItem item in menu.MenuItems)
            {
                if (item.OwnerDraw) continue;
                item.OwnerDraw = true;
                item.MeasureItem += (s, e) =>
                {
                    SizeF size = e.Graphics.MeasureString(((MenuItem)s).Text, font);
                    e.ItemWidth = (int)size.Width + 20;
                    e.ItemHeight = (int)size.Height + 6;
                };
                item.DrawItem += (s, e) =>
                {
                    bool selected = (e.State & DrawItemState.Selected) != 0;
                    e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, e.Bounds);
                    e.Graphics.DrawString(((MenuItem)s).Text, font, selected ? SystemBrushes.HighlightText : SystemBrushes.MenuText, e.Bounds.X + 10, e.Bounds.Y + 3);
                };
            }
        }

        /// <summary>Opens the file in Notepad, or in the system's program for it where there is no Notepad.</summary>
        public static void openFileInNotePad(string path)
        {
            try
            {
                Process.Start("notepad.exe", "\"" + path + "\"");
            }
            catch (Exception)
            {
                Process.Start(new ProcessStartInfo(path) { UseShellExecute = true });
            }
        }

        /// <summary>Sends an HTML e-mail through the store's SMTP server; false (and a log entry) when it fails.</summary>
        public static bool SendStoreEmailDirectly(string to, string subject, string body, string[] attachments)
        {
            string status = "";
            return SendStoreEmailDirectly(to, subject, body, attachments, true, ref status, "");
        }

        /// <summary>
        /// Sends an e-mail through the store's SMTP server to to (and cc, and setting EmailCCto), with
        /// the files in attachments. status receives "Sent" or the error.
        /// </summary>
        public static bool SendStoreEmailDirectly(string to, string subject, string body, string[] attachments, bool isHtml, ref string status, string cc)
        {
            try
            {
                string from = getLocalSettings("EmailFrom");
                if (from.Length == 0) from = getLocalSettings("SMTP_USER");
                using (var mail = new MailMessage(from, to.Trim(), subject, body ?? ""))
                using (var smtp = new SmtpClient(getLocalSettings("SMTP_HOST"), ConvertToInt(getLocalSettings("SMTP_PORT")) > 0 ? ConvertToInt(getLocalSettings("SMTP_PORT")) : 25))
                {
                    mail.IsBodyHtml = isHtml;
                    foreach (string copy in new[] { cc, getLocalSettings("EmailCCto") })
                        if (!string.IsNullOrWhiteSpace(copy)) mail.CC.Add(copy.Trim());
                    if (attachments != null)
                        foreach (string file in attachments) mail.Attachments.Add(new Attachment(file));
                    smtp.EnableSsl = string.Equals(getLocalSettings("SMTP_SSL"), bool.TrueString, StringComparison.OrdinalIgnoreCase);
                    if (getLocalSettings("SMTP_USER").Length > 0)
                        smtp.Credentials = new NetworkCredential(getLocalSettings("SMTP_USER"), getLocalSettings("SMTP_PASS"));
                    smtp.Send(mail);
                }
                status = "Sent";
                addActionLog("E-mail sent to " + to + ": " + subject);
                return true;
            }
            catch (Exception ex)
            {
                status = ex.Message;
                addErrorLog("SendStoreEmailDirectly to " + to + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Opens a new message in the system's mail program (a mailto: link) with recipient, subject,
        /// body and cc filled in; a mailto link carries no attachments. False when no mail program opens.
        /// </summary>
        public static bool SendEmailManually(string to, string subject, string body, string[] attachments, string cc)
        {
            string link = "mailto:" + Uri.EscapeDataString(to ?? "") + "?subject=" + Uri.EscapeDataString(subject ?? "") +
                          "&body=" + Uri.EscapeDataString(body ?? "");
            if (!string.IsNullOrWhiteSpace(cc)) link += "&cc=" + Uri.EscapeDataString(cc);
            try
            {
                Process.Start(new ProcessStartInfo(link) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                addErrorLog("SendEmailManually: " + ex.Message);
                return false;
            }
        }
    }
}
