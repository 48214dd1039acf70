/*
 * Stand-in for the host point-of-sale program's import window: matches the columns of a
 * comma-separated file (first line = headers) to the columns of a database table and, on OK,
 * inserts every data line into that table. Excel workbooks are not read by the stand-in.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CustomControls;

namespace PosFront
{
    public class frmImportMatchColumns : Form
    {
        private readonly string tableName;
        private readonly List<string[]> fileRows;
        private readonly List<string> tableColumns = new List<string>();
        private readonly List<ComboBox> matches = new List<ComboBox>();

        /// <summary>The host's import kind is not modelled by the stand-in.</summary>
        public frmImportMatchColumns(string tableName, int importKind, string filePath)
        {
            this.tableName = tableName;
            bool workbook = filePath.EndsWith(".xls", StringComparison.OrdinalIgnoreCase) || filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase);
            fileRows = workbook ? new List<string[]>() : File.ReadAllLines(filePath).Where(l => l.Trim().Length > 0).Select(SplitLine).ToList();
            string[] headers = fileRows.Count > 0 ? fileRows[0] : new string[0];
            using (SQLCtrl sql = new SQLCtrl())
            {
                sql.ReaderQuery("SELECT * FROM " + tableName + " WHERE 1 = 0");
                for (int i = 0; i < sql.sqlReader.FieldCount; i++)
                    tableColumns.Add(sql.sqlReader.GetName(i));
                sql.Close();
            }

            Text = "Match Columns - " + Path.GetFileName(filePath);
            ClientSize = new Size(360, 60 + tableColumns.Count * 30);
            for (int i = 0; i < tableColumns.Count; i++)
            {
                ComboBox match = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(150, 10 + i * 30), Width = 200 };
                match.Items.Add("(none)");
                match.Items.AddRange(headers);
                int found = Array.FindIndex(headers, h => string.Equals(h.Trim(), tableColumns[i], StringComparison.OrdinalIgnoreCase));
                match.SelectedIndex = found + 1;
                matches.Add(match);
                Controls.Add(new Label { Text = tableColumns[i], Location = new Point(10, 13 + i * 30), AutoSize = true });
                Controls.Add(match);
            }
            Button btnOK = new Button { Text = "Import", Location = new Point(194, ClientSize.Height - 35) };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(275, ClientSize.Height - 35) };
            btnOK.Click += (s, e) => { ImportRows(); DialogResult = DialogResult.OK; };
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        /// <summary>Inserts each data line, taking every matched column from its file column.</summary>
        private void ImportRows()
        {
            List<int> used = Enumerable.Range(0, matches.Count).Where(i => matches[i].SelectedIndex > 0).ToList();
            if (used.Count == 0)
                return;
            string insert = "INSERT INTO " + tableName + " (" + string.Join(", ", used.Select(i => "[" + tableColumns[i] + "]")) +
                ") VALUES (" + string.Join(", ", used.Select(i => "@p" + i)) + ")";
            using (SQLCtrl sql = new SQLCtrl())
            {
                foreach (string[] row in fileRows.Skip(1))
                {
                    sql.Parameters.Clear();
                    foreach (int i in used)
                    {
                        int column = matches[i].SelectedIndex - 1;
                        sql.AddParam(column < row.Length ? row[column].Trim() : "", "@p" + i);
                    }
                    sql.ExecuteNonQuery(insert);
                }
                sql.Close();
            }
        }

        /// <summary>Splits one comma-separated line; double quotes group a field and "" is a quote.</summary>
        private static string[] SplitLine(string line)
        {
            List<string> fields = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"') { field.Append('"'); i++; }
                else if (c == '"') quoted = !quoted;
                else if (c == ',' && !quoted) { fields.Add(field.ToString()); field.Clear(); }
                else field.Append(c);
            }
            fields.Add(field.ToString());
            return fields.ToArray();
        }
    }
}
