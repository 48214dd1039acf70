/*
 * Shows the reconcile lines just posted to inventory for one distributor: the JSON list of
 * ReconCileGridEntity that the Reconcile Invoice tab posted, one grid row per line, with the
 * quantity and cost totals underneath.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomControls;
using Newtonsoft.Json;
using QuariRel.Shared.RestHelperEntity;

namespace QuariRel
{
    public partial class frmReceiving2Popup : Form
    {
        public frmReceiving2Popup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills the grid from the posted lines; a blank or unreadable list leaves it empty.
        /// </summary>
        public void loadDataBySeries(string json, string distributor)
        {
            // The title carries the distributor, so two popups opened for different distributors
            // can be told apart.
            Text = "Received Items - " + distributor;
            // The grid is cleared first, so a second call on the same popup replaces the earlier
            // lines instead of appending to them.
            dgvReceiving.Rows.Clear();
            int totalQty = 0;
            decimal totalCost = 0m;
            List<ReconCileGridEntity> lines = null;
            try
            {
                lines = JsonConvert.DeserializeObject<List<ReconCileGridEntity>>(json ?? string.Empty);
            }
            catch (JsonException ex)
            {
                // Malformed JSON is logged instead of thrown; lines stays null, so the grid ends
                // empty and the totals read zero.
                HelperMethods.addActionLog("frmReceiving2Popup loadDataBySeries error " + ex.Message);
            }
            // A null list is swapped for an empty one, so the loop is skipped rather than failing.
            foreach (ReconCileGridEntity line in lines ?? new List<ReconCileGridEntity>())
            {
                dgvReceiving.Rows.Add(line.PONumber, line.ItemNumber, line.Sku, line.Description, line.Qty, line.Cost, line.TotalCost);
                // Quantities add up as integers; lines with Qty 2 and 3 give "Qty: 5".
                totalQty += line.Qty;
                totalCost += HelperMethods.ConvertToDecimal(line.TotalCost);
            }
            // AllowUserToAddRows is false, so Rows.Count holds only the posted lines; the cost
            // total is printed with two decimals.
            lblReceivingTotals.Text = "Lines: " + dgvReceiving.Rows.Count + "    Qty: " + totalQty + "    Total Cost: " + totalCost.ToString("0.00");
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.dgvReceiving = new System.Windows.Forms.DataGridView();
            this.pnlReceivingBottom = new System.Windows.Forms.Panel();
            this.lblReceivingTotals = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiving)).BeginInit();
            this.pnlReceivingBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvReceiving
            // 
            this.dgvReceiving.AllowUserToAddRows = false;
            this.dgvReceiving.Columns.Add("ColumnR2PONumber", "PO #");
            this.dgvReceiving.Columns.Add("ColumnR2ItemNumber", "Item #");
            this.dgvReceiving.Columns.Add("ColumnR2Sku", "Sku");
            this.dgvReceiving.Columns.Add("ColumnR2Description", "Description");
            this.dgvReceiving.Columns.Add("ColumnR2Qty", "Qty");
            this.dgvReceiving.Columns.Add("ColumnR2Cost", "Cost");
            this.dgvReceiving.Columns.Add("ColumnR2TotalCost", "Total Cost");
            this.dgvReceiving.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReceiving.Name = "dgvReceiving";
            this.dgvReceiving.ReadOnly = true;
            this.dgvReceiving.TabIndex = 0;
            // 
            // pnlReceivingBottom
            // 
            this.pnlReceivingBottom.Controls.Add(this.lblReceivingTotals);
            this.pnlReceivingBottom.Controls.Add(this.btnClose);
            this.pnlReceivingBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlReceivingBottom.Name = "pnlReceivingBottom";
            this.pnlReceivingBottom.Size = new System.Drawing.Size(800, 40);
            // 
            // lblReceivingTotals
            // 
            this.lblReceivingTotals.AutoSize = true;
            this.lblReceivingTotals.Location = new System.Drawing.Point(8, 12);
            this.lblReceivingTotals.Name = "lblReceivingTotals";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(692, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 28);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmReceiving2Popup
            // 
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.dgvReceiving);
            this.Controls.Add(this.pnlReceivingBottom);
            this.Name = "frmReceiving2Popup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Received Items";
            ((System.ComponentModel.ISupportInitialize)(this.dgvReceiving)).EndInit();
            this.pnlReceivingBottom.ResumeLayout(false);
            this.pnlReceivingBottom.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.DataGridView dgvReceiving;
        private System.Windows.Forms.Panel pnlReceivingBottom;
        private System.Windows.Forms.Label lblReceivingTotals;
        private System.Windows.Forms.Button btnClose;
    }
}
