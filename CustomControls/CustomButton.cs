/*
 * CustomButton: the program's button. PermissionCode: a click only goes through when the current
 * user holds that permission (Users.GetPermission), else a message says so. Switch: a non-zero
 * feature switch number hides the button unless that switch is on (Defaults.Switch). QuickClick
 * false ignores a second click that comes within half a second of the first.
 */
using System;
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomButton : Button
    {
        private DateTime lastClick = DateTime.MinValue;

        public string PermissionCode { get; set; } = "";
        public bool QuickClick { get; set; }
        public int Switch { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Switch != 0 && !Defaults.Switch(Switch, false)) Visible = false;
        }

        protected override void OnClick(EventArgs e)
        {
            DateTime now = DateTime.Now;
            if (!QuickClick && (now - lastClick).TotalMilliseconds < 500) return;
            lastClick = now;
            if (!Users.GetPermission(PermissionCode))
            {
                CustomMessageBox.Show("You do not have permission for this function (" + PermissionCode + ").",
                    Defaults.ProductShortName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            base.OnClick(e);
        }
    }
}
