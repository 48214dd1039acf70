/*
 * Adds a special order for the customer chosen on the dashboard: the user searches the series
 * list, picks a series and a quantity, and Add registers the series for the customer with the
 * special-order status through Utils.manageSeriesCodes, then refreshes the dashboard's
 * special-order postings.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    public partial class frmPopupAddSpecialOrders : Form
    {
        public frmPopupAddSpecialOrders()
        {
            InitializeComponent();
        }

        private void frmPopupAddSpecialOrders_Load(object sender, EventArgs e)
        {
            BindSeriesGridView();
        }

        /// <summary>
        /// Lists the series matching the search text; errors are logged and leave the grid empty.
        /// </summary>
        private void BindSeriesGridView()
        {
            // Clearing first means a failed or empty search leaves an empty grid, not the previous
            // results.
            dgvSpecialOrders.Rows.Clear();
            try
            {
                using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    sql.AddParam(HelperMethods.ConvertToInt(CustomerInfo.CustomerAcctNo), "@CustomerID", SqlDbType.Int);
                    sql.AddParam(txtSearchFor.Text, "@SearchFor", SqlDbType.NVarChar);
                    sql.AddParam(true, "@IsActive", SqlDbType.Bit);
                    // The customer and the special-order status are sent along with the search
                    // text, the same pair that btnAdd_Click later passes to manageSeriesCodes.
                    sql.AddParam(Convert.ToInt32(CustomerInfo.TransactionType.Special_Order), "@StatusTypeId", SqlDbType.Int);
                    sql.AddParam(string.Empty, "@Category", SqlDbType.NVarChar);
                    sql.RunProc("db_GetSeriesList");
                    while (sql.sqlReader.Read())
                    {
                        // Rows with a blank _Id or SeriesCode are skipped, because btnAdd_Click
                        // reads both cells from the selected row.
                        if (!string.IsNullOrWhiteSpace(sql.sqlReader["_Id"].ToString()) && !string.IsNullOrWhiteSpace(sql.sqlReader["SeriesCode"].ToString()))
                        {
                            dgvSpecialOrders.Rows.Add(sql.sqlReader["_Id"].ToString(), sql.sqlReader["SeriesCode"].ToString(),
                                Utils.HtmlToText(sql.sqlReader["Description"].ToString()), sql.sqlReader["CategoryName"].ToString());
                        }
                    }
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and the user sees nothing; rows added before the
                // exception stay in the grid.
                HelperMethods.addActionLog("frmPopupAddSpecialOrders BindSeriesGridView error " + ex.Message);
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            BindSeriesGridView();
        }

        /// <summary>
        /// Enter runs the same search as the Find button.
        /// </summary>
        private void txtSearchFor_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter keystroke from also reaching the text
                // box after the search runs.
                e.SuppressKeyPress = true;
                BindSeriesGridView();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Nothing is registered without a selection; the user is told and the method returns.
            if (dgvSpecialOrders.SelectedRows.Count == 0)
            {
                CustomMessageBox.Show("Please select a series first.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // MultiSelect is off and selection is by full row, so index 0 is the one chosen
            // series.
            DataGridViewRow row = dgvSpecialOrders.SelectedRows[0];
            // The quantity box is limited to 1 through 999 with no decimals, so the cast is exact;
            // a true result is shown as "already has this series", false as added.
            bool alreadyThere = Utils.manageSeriesCodes(0, row.Cells["ColumnSO_Id"].Value.ToString(), false,
                row.Cells["ColumnSOSeriesCode"].Value.ToString(), row.Cells["ColumnSODescription"].Value.ToString(), (int)nudQty.Value, 0, 0, 1,
                Convert.ToInt32(CustomerInfo.IsStdVar), Convert.ToInt32(CustomerInfo.IsCardVar), 0, Convert.ToInt32(CustomerInfo.PostSubIssues),
                HelperMethods.ConvertToInt(CustomerInfo.CustomerAcctNo), Convert.ToInt32(CustomerInfo.TransactionType.Special_Order), CustomerInfo.StoreID, 0);
            // The dashboard is found among the open forms; if it has been closed, the refresh is
            // skipped but the message below is still shown.
            frmCustomerDashboard dashboard = Application.OpenForms.OfType<frmCustomerDashboard>().FirstOrDefault();
            if (dashboard != null)
                dashboard.loadSpecialOrderPostings();
            CustomMessageBox.Show(alreadyThere ? "The customer already has this series." : "Special order added.", "Special Orders", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// AllowUserToAddRows is off, so the grid has no blank new row that could be selected and
        /// passed to btnAdd_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSearchFor = new System.Windows.Forms.Label();
            this.txtSearchFor = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.dgvSpecialOrders = new System.Windows.Forms.DataGridView();
            this.lblQty = new System.Windows.Forms.Label();
            this.nudQty = new System.Windows.Forms.NumericUpDown();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSearchFor
            // 
            this.lblSearchFor.AutoSize = true;
            this.lblSearchFor.Location = new System.Drawing.Point(12, 14);
            this.lblSearchFor.Name = "lblSearchFor";
            this.lblSearchFor.Text = "Search For";
            // 
            // txtSearchFor
            // 
            this.txtSearchFor.Location = new System.Drawing.Point(80, 10);
            this.txtSearchFor.Name = "txtSearchFor";
            this.txtSearchFor.Size = new System.Drawing.Size(300, 20);
            this.txtSearchFor.TabIndex = 0;
            this.txtSearchFor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchFor_KeyDown);
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(388, 8);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(80, 24);
            this.btnFind.TabIndex = 1;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // dgvSpecialOrders
            // 
            this.dgvSpecialOrders.AllowUserToAddRows = false;
            this.dgvSpecialOrders.Columns.Add("ColumnSO_Id", "Id");
            this.dgvSpecialOrders.Columns.Add("ColumnSOSeriesCode", "Series Code");
            this.dgvSpecialOrders.Columns.Add("ColumnSODescription", "Description");
            this.dgvSpecialOrders.Columns.Add("ColumnSOCategory", "Category");
            this.dgvSpecialOrders.Columns["ColumnSO_Id"].Visible = false;
            this.dgvSpecialOrders.Location = new System.Drawing.Point(12, 40);
            this.dgvSpecialOrders.MultiSelect = false;
            this.dgvSpecialOrders.Name = "dgvSpecialOrders";
            this.dgvSpecialOrders.ReadOnly = true;
            this.dgvSpecialOrders.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSpecialOrders.Size = new System.Drawing.Size(660, 300);
            this.dgvSpecialOrders.TabIndex = 2;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(12, 356);
            this.lblQty.Name = "lblQty";
            this.lblQty.Text = "Qty";
            // 
            // nudQty
            // 
            this.nudQty.Location = new System.Drawing.Point(44, 352);
            this.nudQty.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.nudQty.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudQty.Name = "nudQty";
            this.nudQty.Size = new System.Drawing.Size(60, 20);
            this.nudQty.TabIndex = 3;
            this.nudQty.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(446, 348);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(120, 28);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add Special Order";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(572, 348);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPopupAddSpecialOrders
            // 
            this.ClientSize = new System.Drawing.Size(684, 388);
            this.Controls.Add(this.lblSearchFor);
            this.Controls.Add(this.txtSearchFor);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.dgvSpecialOrders);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.nudQty);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(700, 426);
            this.Name = "frmPopupAddSpecialOrders";
            this.Text = "Add Special Order";
            this.Load += new System.EventHandler(this.frmPopupAddSpecialOrders_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSpecialOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudQty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblSearchFor;
        private System.Windows.Forms.TextBox txtSearchFor;
        private System.Windows.Forms.Button btnFind;
        /// <summary>
        /// Holds four columns; the hidden ColumnSO_Id carries the _Id that btnAdd_Click sends.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSpecialOrders;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.NumericUpDown nudQty;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
    }
}
