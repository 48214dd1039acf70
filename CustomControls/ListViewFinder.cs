/*
 * ListViewFinder: a search box for a CustomListView. Typing selects the first row, from the top,
 * in which any column contains the text (ignoring case); Enter moves to the next such row and
 * wraps to the top. SetListView chooses the list it searches, so one finder can serve several.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    public class ListViewFinder : UserControl
    {
        private readonly TextBox txtFind;
        private CustomListView listView;

        public ListViewFinder()
        {
            var label = new Label { Text = "Find:", AutoSize = true, Location = new Point(0, 4) };
            txtFind = new TextBox { Location = new Point(36, 0), Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top };
            Size = new Size(200, 22);
            txtFind.Width = Width - 36;
            Controls.Add(label);
            Controls.Add(txtFind);
            txtFind.TextChanged += (s, e) => Find(0);
            txtFind.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter) return;
                e.SuppressKeyPress = true;
                ListViewItem current = listView?.SelectedItem;
                Find(current == null ? 0 : current.Index + 1);
            };
        }

        public void SetListView(CustomListView list)
        {
            listView = list;
        }

        private void Find(int start)
        {
            string text = txtFind.Text.Trim();
            if (listView == null || text.Length == 0) return;
            int count = listView.Items.Count;
            for (int n = 0; n < count; n++)
            {
                ListViewItem item = listView.Items[(start + n) % count];
                foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                {
                    if (cell.Text.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) < 0) continue;
                    listView.SelectedItems.Clear();
                    item.Selected = true;
                    item.Focused = true;
                    item.EnsureVisible();
                    return;
                }
            }
        }
    }
}
