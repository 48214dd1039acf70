/*
 * Stand-in for the host point-of-sale program's recalled-transaction details window: shows each
 * column of the row selected in the source list as a caption and its value.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PosFront
{
    public class frmPointOfSaleRecallItemsDetails : Form
    {
        /// <summary>The list whose selected row is shown; set before the window is shown.</summary>
        public ListView SourcelistView;

        private readonly ListView ltvDetails = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };

        public frmPointOfSaleRecallItemsDetails()
        {
            Text = "Item Details";
            ClientSize = new Size(420, 300);
            ltvDetails.Columns.Add("Field", 150);
            ltvDetails.Columns.Add("Value", 250);
            Controls.Add(ltvDetails);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if (SourcelistView == null || SourcelistView.SelectedItems.Count == 0)
                return;
            ListViewItem row = SourcelistView.SelectedItems[0];
            for (int i = 0; i < row.SubItems.Count && i < SourcelistView.Columns.Count; i++)
                ltvDetails.Items.Add(new ListViewItem(new[] { SourcelistView.Columns[i].Text, row.SubItems[i].Text }));
        }
    }
}
