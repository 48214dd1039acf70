/*
 * CustomListView: the total line (row count, sums of money columns only) and column sorting
 * (numbers as numbers, the total line kept last, a second click reversing).
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CustomControls;
using Xunit;

namespace Tests.CustomControls
{
    public class ListViewTests
    {
        /// <summary>
        /// ClickableList exposes the protected OnColumnClick so the test can sort exactly as a
        /// header click would.
        /// </summary>
        private class ClickableList : CustomListView
        {
            public void ClickColumn(int c) { OnColumnClick(new ColumnClickEventArgs(c)); }
        }

        private static ClickableList Fill()
        {
            var list = new ClickableList { View = View.Details };
            list.Columns.Add("Sku");
            list.Columns.Add("Qty");
            list.Columns.Add("Price");
            list.Items.Add(new ListViewItem(new[] { "A", "10", "10.50" }));
            list.Items.Add(new ListViewItem(new[] { "B", "9", "2.25" }));
            // Row C's Price cell is blank, so it adds nothing to the Price total.
            list.Items.Add(new ListViewItem(new[] { "C", "100", "" }));
            return list;
        }

        [Fact]
        public void TotalLineCountsRowsAndSumsOnlyMoneyColumns()
        {
            CultureInfo old = Thread.CurrentThread.CurrentCulture;
            // en-US is set so the Price total is formatted with a point and a comma group
            // separator, and matches "12.75".
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
            try
            {
                var list = Fill();
                list.addTotalLine();
                ListViewItem total = list.Items[3];
                // The first cell counts the three rows. Qty stays blank even though its cells are
                // numbers, while Price sums to 10.50 + 2.25 = 12.75.
                Assert.Equal(new[] { "Total (3)", "", "12.75" }, total.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
            finally { Thread.CurrentThread.CurrentCulture = old; }
        }

        [Fact]
        public void ColumnClickSortsNumbersAsNumbersWithTheTotalLineLast()
        {
            var list = Fill();
            list.CreateControl();
            System.IntPtr handle = list.Handle; // sorting acts on the window's rows, as on a shown form
            list.addTotalLine();
            list.ClickColumn(1);
            // Qty sorted as numbers gives 9, 10, 100, which is B, A, C. As text it would be "10",
            // "100", "9", which is A, C, B. The total line stays last.
            Assert.Equal(new[] { "B", "A", "C", "Total (3)" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            list.ClickColumn(1);
            // A second click on the same column reverses the order to C, A, B, and the total line
            // is still kept last.
            Assert.Equal(new[] { "C", "A", "B", "Total (3)" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}
