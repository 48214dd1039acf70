/*
 * Over/short/damaged report for one receiving set: after a weekly invoice has been received, lists
 * each received SKU of the set whose short, damaged or over quantity is not zero, with the
 * quantity received beside them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    public partial class frmOSDReport : Form
    {
        public frmOSDReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller creates the form and then calls this with a receiving set id. Each call
        /// rebuilds the grid from the database and puts the id in the window title.
        /// </summary>
        public void BindOSDRDataGridView(int receivingSetID)
        {
            Text = "Over / Short / Damaged Report - Receiving Set " + receivingSetID;
            // Rows are cleared so a second call replaces the grid's contents instead of adding to
            // them.
            dgvOSDR.Rows.Clear();
            try
            {
                using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    // The set id is bound as an int parameter rather than concatenated into the
                    // SQL text.
                    sql.AddParam(receivingSetID, "@InventoryOrderReceivingSetID", SqlDbType.Int);
                    // The left join keeps receiving rows whose Sku has no match in Skus. Their
                    // Description comes back as DBNull, and ToString turns that into an empty
                    // cell. Rows where short, damaged and over are all zero are filtered out here,
                    // so they never reach the grid.
                    sql.ReaderQuery("select r.Sku, s.[Description], r.QtyReceived, r.QtyShort, r.QtyDamaged, r.QtyOver from InventoryOrderReceiving r with (nolock) " +
                        "left join Skus s with (nolock) on r.Sku = s.Sku where r.InventoryOrderReceivingSetID = @InventoryOrderReceivingSetID " +
                        "and (r.QtyShort <> 0 or r.QtyDamaged <> 0 or r.QtyOver <> 0) order by r.Sku");
                    while (sql.sqlReader.Read())
                    {
                        // Values are added in the same order as the six columns the designer
                        // creates. The "0.##" format drops trailing zeros, so 3.50 shows as "3.5"
                        // and 2.00 as "2".
                        dgvOSDR.Rows.Add(sql.sqlReader["Sku"].ToString(), sql.sqlReader["Description"].ToString(),
                            HelperMethods.ConvertToDecimal(sql.sqlReader["QtyReceived"]).ToString("0.##"),
                            HelperMethods.ConvertToDecimal(sql.sqlReader["QtyShort"]).ToString("0.##"),
                            HelperMethods.ConvertToDecimal(sql.sqlReader["QtyDamaged"]).ToString("0.##"),
                            HelperMethods.ConvertToDecimal(sql.sqlReader["QtyOver"]).ToString("0.##"));
                    }
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, never shown. The grid keeps any rows read before the
                // failure.
                HelperMethods.addActionLog("frmOSDReport BindOSDRDataGridView error " + ex.Message);
            }
            // The count is set even after an error. Because AllowUserToAddRows is false,
            // Rows.Count counts only data rows, so an empty result reads "0 line(s) with
            // discrepancies".
            lblOSDRCount.Text = dgvOSDR.Rows.Count + " line(s) with discrepancies";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.dgvOSDR = new System.Windows.Forms.DataGridView();
            this.pnlOSDRBottom = new System.Windows.Forms.Panel();
            this.lblOSDRCount = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOSDR)).BeginInit();
            this.pnlOSDRBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvOSDR
            // 
            this.dgvOSDR.AllowUserToAddRows = false;
            this.dgvOSDR.Columns.Add("ColumnOSDRSku", "Sku");
            this.dgvOSDR.Columns.Add("ColumnOSDRDescription", "Description");
            this.dgvOSDR.Columns.Add("ColumnOSDRQtyReceived", "Received");
            this.dgvOSDR.Columns.Add("ColumnOSDRQtyShort", "Short");
            this.dgvOSDR.Columns.Add("ColumnOSDRQtyDamaged", "Damaged");
            this.dgvOSDR.Columns.Add("ColumnOSDRQtyOver", "Over");
            this.dgvOSDR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOSDR.Name = "dgvOSDR";
            this.dgvOSDR.ReadOnly = true;
            this.dgvOSDR.TabIndex = 0;
            // 
            // pnlOSDRBottom
            // 
            this.pnlOSDRBottom.Controls.Add(this.lblOSDRCount);
            this.pnlOSDRBottom.Controls.Add(this.btnClose);
            this.pnlOSDRBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOSDRBottom.Name = "pnlOSDRBottom";
            this.pnlOSDRBottom.Size = new System.Drawing.Size(700, 40);
            // 
            // lblOSDRCount
            // 
            this.lblOSDRCount.AutoSize = true;
            this.lblOSDRCount.Location = new System.Drawing.Point(8, 12);
            this.lblOSDRCount.Name = "lblOSDRCount";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(592, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOSDReport
            // 
            this.ClientSize = new System.Drawing.Size(700, 480);
            this.Controls.Add(this.dgvOSDR);
            this.Controls.Add(this.pnlOSDRBottom);
            this.Name = "frmOSDReport";
            this.Text = "Over / Short / Damaged Report";
            ((System.ComponentModel.ISupportInitialize)(this.dgvOSDR)).EndInit();
            this.pnlOSDRBottom.ResumeLayout(false);
            this.pnlOSDRBottom.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataGridView dgvOSDR;
        private System.Windows.Forms.Panel pnlOSDRBottom;
        private System.Windows.Forms.Label lblOSDRCount;
        private System.Windows.Forms.Button btnClose;
    }
}
