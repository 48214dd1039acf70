/*
 * Shows one catalogue (GCID_Data) record with its SKU as a two-column list of field names and
 * values. The item number is matched on item_code for Lunar Distribution and on item_no for every
 * other distributor, the same columns the callers test before opening this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CustomControls;

namespace QuariRel
{
    public partial class frmComicDetail : Form
    {
        public frmComicDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists every column of the first matching row; nothing is listed when no row matches.
        /// </summary>
        public void LoadItemDetails(string itemNumber, string distributor)
        {
            // The caption and grid are reset before the query, so a failed or empty lookup leaves
            // an empty grid titled with the requested number, not rows from an earlier item.
            Text = "Comic Detail - " + itemNumber;
            dgvComicDetail.Rows.Clear();
            try
            {
                using (SQLCtrl sql = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                {
                    // Both query texts use the same @ProductNumber parameter. Only the column in
                    // the WHERE clause changes with the distributor.
                    sql.AddParam(itemNumber, "@ProductNumber", SqlDbType.NVarChar);
                    if (distributor == "Lunar Distribution")
                        sql.ReaderQuery("SELECT * FROM GCID_Data INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku where item_code = @ProductNumber");
                    else
                        sql.ReaderQuery("SELECT * FROM GCID_Data INNER JOIN Skus ON GCID_Data.gcid_sku = Skus.Sku where item_no = @ProductNumber");
                    // Read is called once, so when several rows match, only the first is listed.
                    // With SELECT * over the join, any column name the two tables share appears
                    // once per table.
                    if (sql.sqlReader.Read())
                    {
                        for (int i = 0; i < sql.sqlReader.FieldCount; i++)
                        {
                            // Each field becomes one grid row holding the column name and the
                            // value as text. A database NULL shows as an empty string.
                            dgvComicDetail.Rows.Add(sql.sqlReader.GetName(i), sql.sqlReader[i].ToString());
                        }
                    }
                    sql.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors only go to the action log. The user sees no message, just whatever rows
                // were added before the failure.
                HelperMethods.addActionLog("frmComicDetail LoadItemDetails error " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.dgvComicDetail = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComicDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvComicDetail
            // 
            this.dgvComicDetail.AllowUserToAddRows = false;
            this.dgvComicDetail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvComicDetail.Columns.Add("ColumnCDField", "Field");
            this.dgvComicDetail.Columns.Add("ColumnCDValue", "Value");
            this.dgvComicDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvComicDetail.Name = "dgvComicDetail";
            this.dgvComicDetail.ReadOnly = true;
            this.dgvComicDetail.RowHeadersVisible = false;
            this.dgvComicDetail.TabIndex = 0;
            // 
            // btnClose
            // 
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(560, 30);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmComicDetail
            // 
            this.ClientSize = new System.Drawing.Size(560, 520);
            this.Controls.Add(this.dgvComicDetail);
            this.Controls.Add(this.btnClose);
            this.Name = "frmComicDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Comic Detail";
            ((System.ComponentModel.ISupportInitialize)(this.dgvComicDetail)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataGridView dgvComicDetail;
        private System.Windows.Forms.Button btnClose;
    }
}
