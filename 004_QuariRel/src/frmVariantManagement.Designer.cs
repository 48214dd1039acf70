namespace QuariRel {
    partial class frmVariantManagement {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVariantManagement));
            this.pnlVariantManagement = new System.Windows.Forms.Panel();
            this.lblQtyOrd = new System.Windows.Forms.Label();
            this.lblQtyReq = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.dgvVariantMgtMainGrid = new System.Windows.Forms.DataGridView();
            this.dgvVariantMgtMainGridId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainSeriesCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainMainCvr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainStdVar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainCardVar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainEditVar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainPostSubIssue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridVoid = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvVariantMgtMainGridAuto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridVariant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridCustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridCustomerStoreId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridSKU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridIssueNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridQtyReq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridQtyOrd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVariantMgtMainGridEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAddByItem = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnVoidVarReq = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.cbShowQty = new System.Windows.Forms.ComboBox();
            this.cbOrderType = new System.Windows.Forms.ComboBox();
            this.cbVariantType = new System.Windows.Forms.ComboBox();
            this.cbSeries = new System.Windows.Forms.ComboBox();
            this.cbCustomers = new System.Windows.Forms.ComboBox();
            this.VariantMgtprintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.VariantMgtprintDocument = new System.Drawing.Printing.PrintDocument();
            this.pnlVariantManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariantMgtMainGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlVariantManagement
            // 
            this.pnlVariantManagement.BackColor = System.Drawing.Color.LightGray;
            this.pnlVariantManagement.Controls.Add(this.lblQtyOrd);
            this.pnlVariantManagement.Controls.Add(this.lblQtyReq);
            this.pnlVariantManagement.Controls.Add(this.lblTotal);
            this.pnlVariantManagement.Controls.Add(this.dgvVariantMgtMainGrid);
            this.pnlVariantManagement.Controls.Add(this.btnSave);
            this.pnlVariantManagement.Controls.Add(this.btnAddByItem);
            this.pnlVariantManagement.Controls.Add(this.btnSearch);
            this.pnlVariantManagement.Controls.Add(this.btnVoidVarReq);
            this.pnlVariantManagement.Controls.Add(this.btnPrint);
            this.pnlVariantManagement.Controls.Add(this.cbShowQty);
            this.pnlVariantManagement.Controls.Add(this.cbOrderType);
            this.pnlVariantManagement.Controls.Add(this.cbVariantType);
            this.pnlVariantManagement.Controls.Add(this.cbSeries);
            this.pnlVariantManagement.Controls.Add(this.cbCustomers);
            this.pnlVariantManagement.Location = new System.Drawing.Point(0, 0);
            this.pnlVariantManagement.Name = "pnlVariantManagement";
            this.pnlVariantManagement.Size = new System.Drawing.Size(1181, 558);
            this.pnlVariantManagement.TabIndex = 0;
            // 
            // lblQtyOrd
            // 
            this.lblQtyOrd.AutoSize = true;
            this.lblQtyOrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyOrd.Enabled = false;
            this.lblQtyOrd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtyOrd.Location = new System.Drawing.Point(1049, 232);
            this.lblQtyOrd.Name = "lblQtyOrd";
            this.lblQtyOrd.Size = new System.Drawing.Size(16, 15);
            this.lblQtyOrd.TabIndex = 13;
            this.lblQtyOrd.Text = "0";
            // 
            // lblQtyReq
            // 
            this.lblQtyReq.AutoSize = true;
            this.lblQtyReq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblQtyReq.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtyReq.Location = new System.Drawing.Point(979, 231);
            this.lblQtyReq.Name = "lblQtyReq";
            this.lblQtyReq.Size = new System.Drawing.Size(16, 15);
            this.lblQtyReq.TabIndex = 12;
            this.lblQtyReq.Text = "0";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotal.Location = new System.Drawing.Point(912, 231);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(40, 13);
            this.lblTotal.TabIndex = 11;
            this.lblTotal.Text = "Total:";
            // 
            // dgvVariantMgtMainGrid
            // 
            this.dgvVariantMgtMainGrid.AllowUserToAddRows = false;
            this.dgvVariantMgtMainGrid.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVariantMgtMainGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvVariantMgtMainGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVariantMgtMainGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvVariantMgtMainGridId,
            this.dgvVariantMgtMainSeriesCode,
            this.dgvVariantMgtMainMainCvr,
            this.dgvVariantMgtMainStdVar,
            this.dgvVariantMgtMainCardVar,
            this.dgvVariantMgtMainEditVar,
            this.dgvVariantMgtMainPostSubIssue,
            this.dgvVariantMgtMainGridVoid,
            this.dgvVariantMgtMainGridAuto,
            this.dgvVariantMgtMainGridVariant,
            this.dgvVariantMgtMainGridType,
            this.dgvVariantMgtMainGridCustomer,
            this.dgvVariantMgtMainGridCustomerId,
            this.dgvVariantMgtMainGridCustomerStoreId,
            this.dgvVariantMgtMainGridSKU,
            this.dgvVariantMgtMainGridDescription,
            this.dgvVariantMgtMainGridIssueNo,
            this.dgvVariantMgtMainGridQtyReq,
            this.dgvVariantMgtMainGridQtyOrd,
            this.dgvVariantMgtMainGridEdit});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVariantMgtMainGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvVariantMgtMainGrid.Location = new System.Drawing.Point(4, 250);
            this.dgvVariantMgtMainGrid.MultiSelect = false;
            this.dgvVariantMgtMainGrid.Name = "dgvVariantMgtMainGrid";
            this.dgvVariantMgtMainGrid.RowHeadersVisible = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVariantMgtMainGrid.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvVariantMgtMainGrid.Size = new System.Drawing.Size(1166, 296);
            this.dgvVariantMgtMainGrid.TabIndex = 10;
            this.dgvVariantMgtMainGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVariantMgtMainGrid_CellContentClick);
            // 
            // dgvVariantMgtMainGridId
            // 
            this.dgvVariantMgtMainGridId.Frozen = true;
            this.dgvVariantMgtMainGridId.HeaderText = "VariantId";
            this.dgvVariantMgtMainGridId.Name = "dgvVariantMgtMainGridId";
            this.dgvVariantMgtMainGridId.ReadOnly = true;
            this.dgvVariantMgtMainGridId.Visible = false;
            // 
            // dgvVariantMgtMainSeriesCode
            // 
            this.dgvVariantMgtMainSeriesCode.Frozen = true;
            this.dgvVariantMgtMainSeriesCode.HeaderText = "SeriesCode";
            this.dgvVariantMgtMainSeriesCode.Name = "dgvVariantMgtMainSeriesCode";
            this.dgvVariantMgtMainSeriesCode.ReadOnly = true;
            this.dgvVariantMgtMainSeriesCode.Visible = false;
            // 
            // dgvVariantMgtMainMainCvr
            // 
            this.dgvVariantMgtMainMainCvr.Frozen = true;
            this.dgvVariantMgtMainMainCvr.HeaderText = "Main Cvr";
            this.dgvVariantMgtMainMainCvr.Name = "dgvVariantMgtMainMainCvr";
            this.dgvVariantMgtMainMainCvr.ReadOnly = true;
            this.dgvVariantMgtMainMainCvr.Visible = false;
            // 
            // dgvVariantMgtMainStdVar
            // 
            this.dgvVariantMgtMainStdVar.Frozen = true;
            this.dgvVariantMgtMainStdVar.HeaderText = "Std Var";
            this.dgvVariantMgtMainStdVar.Name = "dgvVariantMgtMainStdVar";
            this.dgvVariantMgtMainStdVar.ReadOnly = true;
            this.dgvVariantMgtMainStdVar.Visible = false;
            // 
            // dgvVariantMgtMainCardVar
            // 
            this.dgvVariantMgtMainCardVar.Frozen = true;
            this.dgvVariantMgtMainCardVar.HeaderText = "Card Var";
            this.dgvVariantMgtMainCardVar.Name = "dgvVariantMgtMainCardVar";
            this.dgvVariantMgtMainCardVar.ReadOnly = true;
            this.dgvVariantMgtMainCardVar.Visible = false;
            // 
            // dgvVariantMgtMainEditVar
            // 
            this.dgvVariantMgtMainEditVar.Frozen = true;
            this.dgvVariantMgtMainEditVar.HeaderText = "Edit Var";
            this.dgvVariantMgtMainEditVar.Name = "dgvVariantMgtMainEditVar";
            this.dgvVariantMgtMainEditVar.ReadOnly = true;
            this.dgvVariantMgtMainEditVar.Visible = false;
            // 
            // dgvVariantMgtMainPostSubIssue
            // 
            this.dgvVariantMgtMainPostSubIssue.Frozen = true;
            this.dgvVariantMgtMainPostSubIssue.HeaderText = "PostSubIssue";
            this.dgvVariantMgtMainPostSubIssue.Name = "dgvVariantMgtMainPostSubIssue";
            this.dgvVariantMgtMainPostSubIssue.ReadOnly = true;
            this.dgvVariantMgtMainPostSubIssue.Visible = false;
            // 
            // dgvVariantMgtMainGridVoid
            // 
            this.dgvVariantMgtMainGridVoid.Frozen = true;
            this.dgvVariantMgtMainGridVoid.HeaderText = "Void";
            this.dgvVariantMgtMainGridVoid.Name = "dgvVariantMgtMainGridVoid";
            this.dgvVariantMgtMainGridVoid.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvVariantMgtMainGridVoid.Width = 40;
            // 
            // dgvVariantMgtMainGridAuto
            // 
            this.dgvVariantMgtMainGridAuto.Frozen = true;
            this.dgvVariantMgtMainGridAuto.HeaderText = "Auto";
            this.dgvVariantMgtMainGridAuto.Name = "dgvVariantMgtMainGridAuto";
            this.dgvVariantMgtMainGridAuto.Width = 40;
            // 
            // dgvVariantMgtMainGridVariant
            // 
            this.dgvVariantMgtMainGridVariant.HeaderText = "Variant";
            this.dgvVariantMgtMainGridVariant.Name = "dgvVariantMgtMainGridVariant";
            this.dgvVariantMgtMainGridVariant.Width = 50;
            // 
            // dgvVariantMgtMainGridType
            // 
            this.dgvVariantMgtMainGridType.HeaderText = "Type";
            this.dgvVariantMgtMainGridType.Name = "dgvVariantMgtMainGridType";
            this.dgvVariantMgtMainGridType.Width = 60;
            // 
            // dgvVariantMgtMainGridCustomer
            // 
            this.dgvVariantMgtMainGridCustomer.HeaderText = "Customer";
            this.dgvVariantMgtMainGridCustomer.Name = "dgvVariantMgtMainGridCustomer";
            this.dgvVariantMgtMainGridCustomer.Width = 160;
            // 
            // dgvVariantMgtMainGridCustomerId
            // 
            this.dgvVariantMgtMainGridCustomerId.HeaderText = "Customer Id";
            this.dgvVariantMgtMainGridCustomerId.Name = "dgvVariantMgtMainGridCustomerId";
            this.dgvVariantMgtMainGridCustomerId.ReadOnly = true;
            this.dgvVariantMgtMainGridCustomerId.Visible = false;
            // 
            // dgvVariantMgtMainGridCustomerStoreId
            // 
            this.dgvVariantMgtMainGridCustomerStoreId.HeaderText = "Customer Store Id";
            this.dgvVariantMgtMainGridCustomerStoreId.Name = "dgvVariantMgtMainGridCustomerStoreId";
            this.dgvVariantMgtMainGridCustomerStoreId.ReadOnly = true;
            this.dgvVariantMgtMainGridCustomerStoreId.Visible = false;
            // 
            // dgvVariantMgtMainGridSKU
            // 
            this.dgvVariantMgtMainGridSKU.HeaderText = "SKU";
            this.dgvVariantMgtMainGridSKU.Name = "dgvVariantMgtMainGridSKU";
            this.dgvVariantMgtMainGridSKU.Width = 160;
            // 
            // dgvVariantMgtMainGridDescription
            // 
            this.dgvVariantMgtMainGridDescription.HeaderText = "Description";
            this.dgvVariantMgtMainGridDescription.Name = "dgvVariantMgtMainGridDescription";
            this.dgvVariantMgtMainGridDescription.Width = 340;
            // 
            // dgvVariantMgtMainGridIssueNo
            // 
            this.dgvVariantMgtMainGridIssueNo.HeaderText = "Issue #";
            this.dgvVariantMgtMainGridIssueNo.Name = "dgvVariantMgtMainGridIssueNo";
            this.dgvVariantMgtMainGridIssueNo.Width = 70;
            // 
            // dgvVariantMgtMainGridQtyReq
            // 
            this.dgvVariantMgtMainGridQtyReq.HeaderText = "Qty Req";
            this.dgvVariantMgtMainGridQtyReq.Name = "dgvVariantMgtMainGridQtyReq";
            this.dgvVariantMgtMainGridQtyReq.ReadOnly = true;
            this.dgvVariantMgtMainGridQtyReq.Width = 75;
            // 
            // dgvVariantMgtMainGridQtyOrd
            // 
            this.dgvVariantMgtMainGridQtyOrd.HeaderText = "Qty Ord";
            this.dgvVariantMgtMainGridQtyOrd.Name = "dgvVariantMgtMainGridQtyOrd";
            this.dgvVariantMgtMainGridQtyOrd.ReadOnly = true;
            this.dgvVariantMgtMainGridQtyOrd.Width = 75;
            // 
            // dgvVariantMgtMainGridEdit
            // 
            this.dgvVariantMgtMainGridEdit.HeaderText = "Edit";
            this.dgvVariantMgtMainGridEdit.Name = "dgvVariantMgtMainGridEdit";
            this.dgvVariantMgtMainGridEdit.Text = "Edit";
            this.dgvVariantMgtMainGridEdit.ToolTipText = "Edit";
            this.dgvVariantMgtMainGridEdit.UseColumnTextForButtonValue = true;
            this.dgvVariantMgtMainGridEdit.Width = 70;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.LightGreen;
            this.btnSave.Location = new System.Drawing.Point(1050, 135);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 23);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAddByItem
            // 
            this.btnAddByItem.Location = new System.Drawing.Point(1050, 105);
            this.btnAddByItem.Name = "btnAddByItem";
            this.btnAddByItem.Size = new System.Drawing.Size(120, 23);
            this.btnAddByItem.TabIndex = 8;
            this.btnAddByItem.Text = "Add By Item";
            this.btnAddByItem.UseVisualStyleBackColor = true;
            this.btnAddByItem.Click += new System.EventHandler(this.btnAddByItem_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(1050, 75);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 23);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnVoidVarReq
            // 
            this.btnVoidVarReq.Location = new System.Drawing.Point(1050, 45);
            this.btnVoidVarReq.Name = "btnVoidVarReq";
            this.btnVoidVarReq.Size = new System.Drawing.Size(120, 23);
            this.btnVoidVarReq.TabIndex = 6;
            this.btnVoidVarReq.Text = "Void  Var Req";
            this.btnVoidVarReq.UseVisualStyleBackColor = true;
            this.btnVoidVarReq.Click += new System.EventHandler(this.btnVoidVarReq_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = System.Drawing.Color.LightSkyBlue;
            this.btnPrint.Location = new System.Drawing.Point(1050, 15);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(120, 23);
            this.btnPrint.TabIndex = 5;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // cbShowQty
            // 
            this.cbShowQty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbShowQty.FormattingEnabled = true;
            this.cbShowQty.Items.AddRange(new object[] {
            "All",
            "Qty Req only",
            "Qty Ord only"});
            this.cbShowQty.Location = new System.Drawing.Point(710, 10);
            this.cbShowQty.Name = "cbShowQty";
            this.cbShowQty.Size = new System.Drawing.Size(160, 21);
            this.cbShowQty.TabIndex = 4;
            this.cbShowQty.SelectedValueChanged += new System.EventHandler(this.cbShowQty_SelectedValueChanged);
            // 
            // cbOrderType
            // 
            this.cbOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOrderType.FormattingEnabled = true;
            this.cbOrderType.Items.AddRange(new object[] {
            "All",
            "Special Order",
            "Subscription"});
            this.cbOrderType.Location = new System.Drawing.Point(535, 10);
            this.cbOrderType.Name = "cbOrderType";
            this.cbOrderType.Size = new System.Drawing.Size(160, 21);
            this.cbOrderType.TabIndex = 3;
            this.cbOrderType.SelectedValueChanged += new System.EventHandler(this.cbOrderType_SelectedValueChanged);
            // 
            // cbVariantType
            // 
            this.cbVariantType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVariantType.FormattingEnabled = true;
            this.cbVariantType.Items.AddRange(new object[] {
            "All",
            "Standard",
            "CardStock",
            "Incentive"});
            this.cbVariantType.Location = new System.Drawing.Point(360, 10);
            this.cbVariantType.Name = "cbVariantType";
            this.cbVariantType.Size = new System.Drawing.Size(160, 21);
            this.cbVariantType.TabIndex = 2;
            this.cbVariantType.SelectedValueChanged += new System.EventHandler(this.cbVariantType_SelectedValueChanged);
            // 
            // cbSeries
            // 
            this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSeries.FormattingEnabled = true;
            this.cbSeries.Location = new System.Drawing.Point(185, 10);
            this.cbSeries.Name = "cbSeries";
            this.cbSeries.Size = new System.Drawing.Size(160, 21);
            this.cbSeries.TabIndex = 1;
            this.cbSeries.SelectedValueChanged += new System.EventHandler(this.cbSeries_SelectedValueChanged);
            // 
            // cbCustomers
            // 
            this.cbCustomers.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCustomers.FormattingEnabled = true;
            this.cbCustomers.Location = new System.Drawing.Point(10, 10);
            this.cbCustomers.Name = "cbCustomers";
            this.cbCustomers.Size = new System.Drawing.Size(160, 21);
            this.cbCustomers.TabIndex = 0;
            this.cbCustomers.SelectedValueChanged += new System.EventHandler(this.cbCustomers_SelectedValueChanged);
            // 
            // VariantMgtprintPreviewDialog
            // 
            this.VariantMgtprintPreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.VariantMgtprintPreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.VariantMgtprintPreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
            this.VariantMgtprintPreviewDialog.Document = this.VariantMgtprintDocument;
            this.VariantMgtprintPreviewDialog.Enabled = true;
            this.VariantMgtprintPreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("VariantMgtprintPreviewDialog.Icon")));
            this.VariantMgtprintPreviewDialog.Name = "VariantMgtprintPreviewDialog";
            this.VariantMgtprintPreviewDialog.Visible = false;
            // 
            // frmVariantManagement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 561);
            this.Controls.Add(this.pnlVariantManagement);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1200, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1200, 600);
            this.Name = "frmVariantManagement";
            this.Text = "Variant Management";
            this.pnlVariantManagement.ResumeLayout(false);
            this.pnlVariantManagement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVariantMgtMainGrid)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private System.Windows.Forms.Panel pnlVariantManagement;
        private System.Windows.Forms.ComboBox cbCustomers;
        private System.Windows.Forms.ComboBox cbSeries;
        private System.Windows.Forms.ComboBox cbVariantType;
        private System.Windows.Forms.ComboBox cbOrderType;
        private System.Windows.Forms.Button btnAddByItem;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnVoidVarReq;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ComboBox cbShowQty;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridView dgvVariantMgtMainGrid;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblQtyOrd;
        private System.Windows.Forms.Label lblQtyReq;
        private System.Windows.Forms.PrintPreviewDialog VariantMgtprintPreviewDialog;
        private System.Drawing.Printing.PrintDocument VariantMgtprintDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainSeriesCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainMainCvr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainStdVar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainCardVar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainEditVar;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainPostSubIssue;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvVariantMgtMainGridVoid;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridAuto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridVariant;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridCustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridCustomerStoreId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridSKU;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridIssueNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridQtyReq;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvVariantMgtMainGridQtyOrd;
        private System.Windows.Forms.DataGridViewButtonColumn dgvVariantMgtMainGridEdit;
    }
}
