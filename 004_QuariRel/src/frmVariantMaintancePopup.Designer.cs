namespace QuariRel
{
    partial class frmVariantMaintancePopup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVariantMaintancePopup));
            this.lblVMPHeader = new System.Windows.Forms.Label();
            this.lblVMPSeries = new System.Windows.Forms.Label();
            this.lblVMPCustomer = new System.Windows.Forms.Label();
            this.lblVMPSeriesValue = new System.Windows.Forms.Label();
            this.lblVMPCustomerValue = new System.Windows.Forms.Label();
            this.dgvMVPGrid = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlVMPButtons = new System.Windows.Forms.Panel();
            this.btnVMPExit = new System.Windows.Forms.Button();
            this.btnVMPSave = new System.Windows.Forms.Button();
            this.ColumnVMPVariantId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPVariant_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPVariantNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPVariantType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPSku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPLastItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPLastIssueNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPQtyReq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPOldQtyOrd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPQtyOrd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPFocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVMPShipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMVPGrid)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlVMPButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVMPHeader
            // 
            this.lblVMPHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVMPHeader.AutoSize = true;
            this.lblVMPHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVMPHeader.Location = new System.Drawing.Point(160, 8);
            this.lblVMPHeader.Name = "lblVMPHeader";
            this.lblVMPHeader.Size = new System.Drawing.Size(312, 24);
            this.lblVMPHeader.TabIndex = 0;
            this.lblVMPHeader.Text = "Maintain Variant Request/Orders";
            // 
            // lblVMPSeries
            // 
            this.lblVMPSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVMPSeries.AutoSize = true;
            this.lblVMPSeries.Location = new System.Drawing.Point(41, 42);
            this.lblVMPSeries.Name = "lblVMPSeries";
            this.lblVMPSeries.Size = new System.Drawing.Size(39, 13);
            this.lblVMPSeries.TabIndex = 1;
            this.lblVMPSeries.Text = "Series:";
            // 
            // lblVMPCustomer
            // 
            this.lblVMPCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVMPCustomer.AutoSize = true;
            this.lblVMPCustomer.Location = new System.Drawing.Point(24, 57);
            this.lblVMPCustomer.Name = "lblVMPCustomer";
            this.lblVMPCustomer.Size = new System.Drawing.Size(54, 13);
            this.lblVMPCustomer.TabIndex = 2;
            this.lblVMPCustomer.Text = "Customer:";
            // 
            // lblVMPSeriesValue
            // 
            this.lblVMPSeriesValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVMPSeriesValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVMPSeriesValue.Location = new System.Drawing.Point(84, 42);
            this.lblVMPSeriesValue.Name = "lblVMPSeriesValue";
            this.lblVMPSeriesValue.Size = new System.Drawing.Size(488, 13);
            this.lblVMPSeriesValue.TabIndex = 3;
            this.lblVMPSeriesValue.Text = "136113 - Batman";
            // 
            // lblVMPCustomerValue
            // 
            this.lblVMPCustomerValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVMPCustomerValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVMPCustomerValue.Location = new System.Drawing.Point(84, 57);
            this.lblVMPCustomerValue.Name = "lblVMPCustomerValue";
            this.lblVMPCustomerValue.Size = new System.Drawing.Size(488, 13);
            this.lblVMPCustomerValue.TabIndex = 4;
            this.lblVMPCustomerValue.Text = "Doe, John";
            // 
            // dgvMVPGrid
            // 
            this.dgvMVPGrid.AllowUserToAddRows = false;
            this.dgvMVPGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvMVPGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMVPGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnVMPVariantId,
            this.ColumnVMPVariant_Id,
            this.ColumnVMPVariantNo,
            this.ColumnVMPVariantType,
            this.ColumnVMPSku,
            this.ColumnVMPLastItem,
            this.ColumnVMPLastIssueNo,
            this.ColumnVMPQtyReq,
            this.ColumnVMPOldQtyOrd,
            this.ColumnVMPQtyOrd,
            this.ColumnVMPPrice,
            this.ColumnVMPFocDate,
            this.ColumnVMPShipDate});
            this.dgvMVPGrid.Location = new System.Drawing.Point(20, 73);
            this.dgvMVPGrid.Name = "dgvMVPGrid";
            this.dgvMVPGrid.RowHeadersVisible = false;
            this.dgvMVPGrid.Size = new System.Drawing.Size(877, 217);
            this.dgvMVPGrid.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.LightGray;
            this.panel1.Controls.Add(this.dgvMVPGrid);
            this.panel1.Controls.Add(this.lblVMPCustomerValue);
            this.panel1.Controls.Add(this.lblVMPHeader);
            this.panel1.Controls.Add(this.lblVMPSeriesValue);
            this.panel1.Controls.Add(this.lblVMPSeries);
            this.panel1.Controls.Add(this.lblVMPCustomer);
            this.panel1.Location = new System.Drawing.Point(12, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(910, 301);
            this.panel1.TabIndex = 6;
            // 
            // pnlVMPButtons
            // 
            this.pnlVMPButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlVMPButtons.BackColor = System.Drawing.Color.LightGray;
            this.pnlVMPButtons.Controls.Add(this.btnVMPExit);
            this.pnlVMPButtons.Controls.Add(this.btnVMPSave);
            this.pnlVMPButtons.Location = new System.Drawing.Point(12, 312);
            this.pnlVMPButtons.Name = "pnlVMPButtons";
            this.pnlVMPButtons.Size = new System.Drawing.Size(910, 42);
            this.pnlVMPButtons.TabIndex = 7;
            // 
            // btnVMPExit
            // 
            this.btnVMPExit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVMPExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVMPExit.Location = new System.Drawing.Point(787, 3);
            this.btnVMPExit.Name = "btnVMPExit";
            this.btnVMPExit.Size = new System.Drawing.Size(120, 34);
            this.btnVMPExit.TabIndex = 1;
            this.btnVMPExit.Text = "Exit";
            this.btnVMPExit.UseVisualStyleBackColor = true;
            this.btnVMPExit.Click += new System.EventHandler(this.btnVMPExit_Click);
            // 
            // btnVMPSave
            // 
            this.btnVMPSave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVMPSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnVMPSave.Location = new System.Drawing.Point(3, 3);
            this.btnVMPSave.Name = "btnVMPSave";
            this.btnVMPSave.Size = new System.Drawing.Size(120, 34);
            this.btnVMPSave.TabIndex = 0;
            this.btnVMPSave.Text = "Save";
            this.btnVMPSave.UseVisualStyleBackColor = true;
            this.btnVMPSave.Click += new System.EventHandler(this.btnVMPSave_Click);
            // 
            // ColumnVMPVariantId
            // 
            this.ColumnVMPVariantId.HeaderText = "Id";
            this.ColumnVMPVariantId.Name = "ColumnVMPVariantId";
            this.ColumnVMPVariantId.ReadOnly = true;
            this.ColumnVMPVariantId.Visible = false;
            this.ColumnVMPVariantId.Width = 5;
            // 
            // ColumnVMPVariant_Id
            // 
            this.ColumnVMPVariant_Id.HeaderText = "_Id";
            this.ColumnVMPVariant_Id.Name = "ColumnVMPVariant_Id";
            this.ColumnVMPVariant_Id.ReadOnly = true;
            this.ColumnVMPVariant_Id.Visible = false;
            // 
            // ColumnVMPVariantNo
            // 
            this.ColumnVMPVariantNo.HeaderText = "Variant#";
            this.ColumnVMPVariantNo.Name = "ColumnVMPVariantNo";
            this.ColumnVMPVariantNo.ReadOnly = true;
            this.ColumnVMPVariantNo.Width = 70;
            // 
            // ColumnVMPVariantType
            // 
            this.ColumnVMPVariantType.HeaderText = "VariantType";
            this.ColumnVMPVariantType.Name = "ColumnVMPVariantType";
            this.ColumnVMPVariantType.ReadOnly = true;
            this.ColumnVMPVariantType.Width = 80;
            // 
            // ColumnVMPSku
            // 
            this.ColumnVMPSku.HeaderText = "Sku";
            this.ColumnVMPSku.Name = "ColumnVMPSku";
            this.ColumnVMPSku.ReadOnly = true;
            this.ColumnVMPSku.Width = 150;
            // 
            // ColumnVMPLastItem
            // 
            this.ColumnVMPLastItem.HeaderText = "Item Soliciated for this Variant #";
            this.ColumnVMPLastItem.Name = "ColumnVMPLastItem";
            this.ColumnVMPLastItem.ReadOnly = true;
            this.ColumnVMPLastItem.Width = 330;
            // 
            // ColumnVMPLastIssueNo
            // 
            this.ColumnVMPLastIssueNo.HeaderText = "Issue #";
            this.ColumnVMPLastIssueNo.Name = "ColumnVMPLastIssueNo";
            this.ColumnVMPLastIssueNo.ReadOnly = true;
            this.ColumnVMPLastIssueNo.ToolTipText = "Issue #";
            this.ColumnVMPLastIssueNo.Width = 70;
            // 
            // ColumnVMPQtyReq
            // 
            this.ColumnVMPQtyReq.HeaderText = "Qty Req";
            this.ColumnVMPQtyReq.Name = "ColumnVMPQtyReq";
            this.ColumnVMPQtyReq.ReadOnly = true;
            this.ColumnVMPQtyReq.ToolTipText = "Qty Req";
            this.ColumnVMPQtyReq.Width = 80;
            // 
            // ColumnVMPOldQtyOrd
            // 
            this.ColumnVMPOldQtyOrd.HeaderText = "Old Qty Ord";
            this.ColumnVMPOldQtyOrd.Name = "ColumnVMPOldQtyOrd";
            this.ColumnVMPOldQtyOrd.ReadOnly = true;
            this.ColumnVMPOldQtyOrd.Visible = false;
            this.ColumnVMPOldQtyOrd.Width = 5;
            // 
            // ColumnVMPQtyOrd
            // 
            this.ColumnVMPQtyOrd.HeaderText = "Qty Ord";
            this.ColumnVMPQtyOrd.Name = "ColumnVMPQtyOrd";
            this.ColumnVMPQtyOrd.ToolTipText = "Qty Ord";
            this.ColumnVMPQtyOrd.Width = 80;
            // 
            // ColumnVMPPrice
            // 
            this.ColumnVMPPrice.HeaderText = "Price";
            this.ColumnVMPPrice.Name = "ColumnVMPPrice";
            this.ColumnVMPPrice.ReadOnly = true;
            this.ColumnVMPPrice.Visible = false;
            this.ColumnVMPPrice.Width = 5;
            // 
            // ColumnVMPFocDate
            // 
            this.ColumnVMPFocDate.HeaderText = "FOC Date";
            this.ColumnVMPFocDate.Name = "ColumnVMPFocDate";
            this.ColumnVMPFocDate.ReadOnly = true;
            this.ColumnVMPFocDate.Visible = false;
            this.ColumnVMPFocDate.Width = 5;
            // 
            // ColumnVMPShipDate
            // 
            this.ColumnVMPShipDate.HeaderText = "Ship Date";
            this.ColumnVMPShipDate.Name = "ColumnVMPShipDate";
            this.ColumnVMPShipDate.ReadOnly = true;
            this.ColumnVMPShipDate.Visible = false;
            this.ColumnVMPShipDate.Width = 5;
            // 
            // frmVariantMaintancePopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(934, 361);
            this.Controls.Add(this.pnlVMPButtons);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(950, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(950, 400);
            this.Name = "frmVariantMaintancePopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Variant Maintance";
            this.Load += new System.EventHandler(this.frmVariantMaintancePopup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMVPGrid)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlVMPButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblVMPHeader;
        private System.Windows.Forms.Label lblVMPSeries;
        private System.Windows.Forms.Label lblVMPCustomer;
        private System.Windows.Forms.Label lblVMPSeriesValue;
        private System.Windows.Forms.Label lblVMPCustomerValue;
        private System.Windows.Forms.DataGridView dgvMVPGrid;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlVMPButtons;
        private System.Windows.Forms.Button btnVMPExit;
        private System.Windows.Forms.Button btnVMPSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPVariantId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPVariant_Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPVariantNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPVariantType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPSku;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPLastItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPLastIssueNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPQtyReq;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPOldQtyOrd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPQtyOrd;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPFocDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnVMPShipDate;
    }
}
