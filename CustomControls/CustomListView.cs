/*
 * CustomListView: the program's list view. A click on a column header sorts by that column
 * (numbers as numbers, dates as dates, else text; a second click reverses), while
 * ColumnSorterOff/On pause sorting during a refill. addTotalLine adds a bold last line with the
 * row count and the sum of each money column. SQLCommandQueue holds SQL statements to run later:
 * a timer on the thread that first used the queue runs them in order on the store database, one
 * per tick, after the work that queued them has returned to the message loop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CustomControls
{
    public class CustomListView : ListView
    {
        private const string TotalLineName = "CustomListView.TotalLine";
        private static readonly Queue<string> commandQueue = new Queue<string>();
        private static Timer queueTimer;
        private readonly ColumnSorter sorter = new ColumnSorter();
        private bool sorterOn = true;

        public CustomListView()
        {
            ColumnClick += (s, e) =>
            {
                sorter.Descending = sorter.Column == e.Column && !sorter.Descending;
                sorter.Column = e.Column;
                if (sorterOn) { ListViewItemSorter = sorter; Sort(); }
            };
        }

        public static Queue<string> SQLCommandQueue
        {
            get
            {
                if (queueTimer == null)
                {
                    queueTimer = new Timer { Interval = 500 };
                    queueTimer.Tick += (s, e) => RunQueuedCommand();
                    queueTimer.Start();
                }
                return commandQueue;
            }
        }

        private static void RunQueuedCommand()
        {
            if (commandQueue.Count == 0) return;
            string sql = commandQueue.Dequeue();
            try
            {
                using (var db = new SQLCtrl())
                {
                    db.ExecuteNonQuery(sql);
                    db.Close();
                }
            }
            catch (Exception ex)
            {
                HelperMethods.addErrorLog("SQLCommandQueue: " + sql + " : " + ex.Message);
            }
        }

        /// <summary>The first selected item, or null; the total line is no row to act on, so it gives null.</summary>
        public ListViewItem SelectedItem => SelectedItems.Count > 0 && SelectedItems[0].Name != TotalLineName ? SelectedItems[0] : null;

        public void ColumnSorterOff()
        {
            sorterOn = false;
            ListViewItemSorter = null;
        }

        /// <summary>Sorting resumes; rows are sorted again by the last clicked column, if any.</summary>
        public void ColumnSorterOn()
        {
            sorterOn = true;
            if (sorter.Column >= 0) ListViewItemSorter = sorter;
        }

        /// <summary>
        /// Adds the total line: "Total (n)" in the first column, and in every other column whose
        /// cells all hold money amounts (numbers with decimals) the sum of those amounts.
        /// </summary>
        public void addTotalLine()
        {
            var rows = new List<ListViewItem>();
            foreach (ListViewItem row in Items)
                if (row.Name != TotalLineName) rows.Add(row);
            var total = new ListViewItem("Total (" + rows.Count + ")") { Name = TotalLineName, Font = new Font(Font, FontStyle.Bold) };
            for (int c = 1; c < Columns.Count; c++)
            {
                decimal sum = 0;
                bool money = rows.Count > 0;
                foreach (ListViewItem row in rows)
                {
                    string text = c < row.SubItems.Count ? row.SubItems[c].Text.Trim() : "";
                    decimal value;
                    if (text.Length == 0) continue;
                    if (!text.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) ||
                        !decimal.TryParse(text, NumberStyles.Currency, CultureInfo.CurrentCulture, out value)) { money = false; break; }
                    sum += value;
                }
                total.SubItems.Add(money ? HelperMethods.ConvertToMoneyStringLTV(sum) : "");
            }
            Items.Add(total);
        }

        /// <summary>Orders rows by one column; the total line stays last.</summary>
        private class ColumnSorter : IComparer
        {
            public int Column = -1;
            public bool Descending;

            public int Compare(object x, object y)
            {
                var a = (ListViewItem)x;
                var b = (ListViewItem)y;
                if (a.Name == TotalLineName) return b.Name == TotalLineName ? 0 : 1;
                if (b.Name == TotalLineName) return -1;
                int result = CompareText(Cell(a), Cell(b));
                return Descending ? -result : result;
            }

            private string Cell(ListViewItem item)
            {
                return Column < item.SubItems.Count ? item.SubItems[Column].Text : "";
            }

            private static int CompareText(string a, string b)
            {
                decimal da, db;
                if (decimal.TryParse(a, NumberStyles.Any, CultureInfo.CurrentCulture, out da) &&
                    decimal.TryParse(b, NumberStyles.Any, CultureInfo.CurrentCulture, out db))
                    return da.CompareTo(db);
                DateTime ta, tb;
                if (DateTime.TryParse(a, out ta) && DateTime.TryParse(b, out tb))
                    return ta.CompareTo(tb);
                return string.Compare(a, b, StringComparison.CurrentCultureIgnoreCase);
            }
        }
    }
}
