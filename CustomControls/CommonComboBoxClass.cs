/*
 * CommonComboBoxClass: a key/value pair bound to combo boxes (ValueMember Key, DisplayMember Value).
 */
namespace CustomControls
{
    public class CommonComboBoxClass
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
