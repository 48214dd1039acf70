namespace QuariRel
{
    partial class frmCreateSubscriptionOrder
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateSubscriptionOrder));
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblAccNo = new System.Windows.Forms.Label();
            this.lblAvlBeforeFoc = new System.Windows.Forms.Label();
            this.lblAvlBeforeArivalDate = new System.Windows.Forms.Label();
            this.lblAvlInStock = new System.Windows.Forms.Label();
            this.btnCSOPost = new System.Windows.Forms.Button();
            this.dgvAvlBefFocDate = new System.Windows.Forms.DataGridView();
            this.dgvBefArrivalDate = new System.Windows.Forms.DataGridView();
            this.dgvAvlInStock = new System.Windows.Forms.DataGridView();
            this.AvlBefFocDateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDate_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateChk = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AvlBefFocDateDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateSeriesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateSku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDatePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateFocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateShipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AvlBefFocDateOrdType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvBefArrivalDateId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDate_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateBlank = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvBefArrivalDateDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateSeriesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateSku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDatePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateFocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateShipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvBefArrivalDateOrdType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvAvlInStockId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStock_Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockBlank = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvAvlInStockDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockSeriesNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockSku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockFocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockShipDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvAvlInStockOrdType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ChkAllAvlBefFocDate = new System.Windows.Forms.CheckBox();
            this.ChkAlldgvBefArrivalDate = new System.Windows.Forms.CheckBox();
            this.ChkAlldgvAvlInStock = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvlBefFocDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBefArrivalDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvlInStock)).BeginInit();
            this.SuspendLayout();
            //
            // lblCustName
            //
            this.lblCustName.AutoSize = true;
            this.lblCustName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustName.Location = new System.Drawing.Point(18, 13);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.Size = new System.Drawing.Size(95, 13);
            this.lblCustName.TabIndex = 0;
            this.lblCustName.Text = "Customer Name";
            //
            // lblAccNo
            //
            this.lblAccNo.AutoSize = true;
            this.lblAccNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccNo.Location = new System.Drawing.Point(155, 13);
            this.lblAccNo.Name = "lblAccNo";
            this.lblAccNo.Size = new System.Drawing.Size(66, 13);
            this.lblAccNo.TabIndex = 1;
            this.lblAccNo.Text = "Account #";
            //
            // lblAvlBeforeFoc
            //
            this.lblAvlBeforeFoc.AutoSize = true;
            this.lblAvlBeforeFoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvlBeforeFoc.Location = new System.Drawing.Point(16, 34);
            this.lblAvlBeforeFoc.Name = "lblAvlBeforeFoc";
            this.lblAvlBeforeFoc.Size = new System.Drawing.Size(206, 15);
            this.lblAvlBeforeFoc.TabIndex = 2;
            this.lblAvlBeforeFoc.Text = "AVAILABLE BEFORE FOC DATE";
            //
            // lblAvlBeforeArivalDate
            //
            this.lblAvlBeforeArivalDate.AutoSize = true;
            this.lblAvlBeforeArivalDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvlBeforeArivalDate.Location = new System.Drawing.Point(16, 201);
            this.lblAvlBeforeArivalDate.Name = "lblAvlBeforeArivalDate";
            this.lblAvlBeforeArivalDate.Size = new System.Drawing.Size(235, 15);
            this.lblAvlBeforeArivalDate.TabIndex = 3;
            this.lblAvlBeforeArivalDate.Text = "AVAILABLE BEFORE ARRIVAL DATE";
            //
            // lblAvlInStock
            //
            this.lblAvlInStock.AutoSize = true;
            this.lblAvlInStock.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAvlInStock.Location = new System.Drawing.Point(16, 368);
            this.lblAvlInStock.Name = "lblAvlInStock";
            this.lblAvlInStock.Size = new System.Drawing.Size(145, 15);
            this.lblAvlInStock.TabIndex = 4;
            this.lblAvlInStock.Text = "AVAILABLE IN-STOCK";
            //
            // btnCSOPost
            //
            this.btnCSOPost.Location = new System.Drawing.Point(346, 535);
            this.btnCSOPost.Name = "btnCSOPost";
            this.btnCSOPost.Size = new System.Drawing.Size(75, 23);
            this.btnCSOPost.TabIndex = 5;
            this.btnCSOPost.Text = "POST";
            this.btnCSOPost.UseVisualStyleBackColor = true;
            this.btnCSOPost.Click += new System.EventHandler(this.btnCSOPost_Click);
            //
            // dgvAvlBefFocDate
            //
            this.dgvAvlBefFocDate.AllowUserToAddRows = false;
            this.dgvAvlBefFocDate.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvAvlBefFocDate.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvAvlBefFocDate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvlBefFocDate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.AvlBefFocDateId, this.AvlBefFocDateQty, this.AvlBefFocDate_Id, this.AvlBefFocDateChk, this.AvlBefFocDateDescription, this.AvlBefFocDateSeriesNo, this.AvlBefFocDateSku, this.AvlBefFocDatePrice, this.AvlBefFocDateFocDate, this.AvlBefFocDateShipDate, this.AvlBefFocDateOrdType});
            this.dgvAvlBefFocDate.EnableHeadersVisualStyles = false;
            this.dgvAvlBefFocDate.Location = new System.Drawing.Point(13, 52);
            this.dgvAvlBefFocDate.Name = "dgvAvlBefFocDate";
            this.dgvAvlBefFocDate.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvAvlBefFocDate.RowHeadersVisible = false;
            this.dgvAvlBefFocDate.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvAvlBefFocDate.ShowEditingIcon = false;
            this.dgvAvlBefFocDate.Size = new System.Drawing.Size(860, 140);
            this.dgvAvlBefFocDate.TabIndex = 6;
            this.dgvAvlBefFocDate.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAvlBefFocDate_EditingControlShowing);
            //
            // dgvBefArrivalDate
            //
            this.dgvBefArrivalDate.AllowUserToAddRows = false;
            this.dgvBefArrivalDate.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvBefArrivalDate.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvBefArrivalDate.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvBefArrivalDate.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dgvBefArrivalDateId, this.dgvBefArrivalDateQty, this.dgvBefArrivalDate_Id, this.dgvBefArrivalDateBlank, this.dgvBefArrivalDateDescription, this.dgvBefArrivalDateSeriesNo, this.dgvBefArrivalDateSku, this.dgvBefArrivalDatePrice, this.dgvBefArrivalDateFocDate, this.dgvBefArrivalDateShipDate, this.dgvBefArrivalDateOrdType});
            this.dgvBefArrivalDate.EnableHeadersVisualStyles = false;
            this.dgvBefArrivalDate.Location = new System.Drawing.Point(13, 219);
            this.dgvBefArrivalDate.Name = "dgvBefArrivalDate";
            this.dgvBefArrivalDate.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvBefArrivalDate.RowHeadersVisible = false;
            this.dgvBefArrivalDate.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvBefArrivalDate.ShowEditingIcon = false;
            this.dgvBefArrivalDate.Size = new System.Drawing.Size(860, 140);
            this.dgvBefArrivalDate.TabIndex = 7;
            this.dgvBefArrivalDate.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvBefArrivalDate_EditingControlShowing);
            //
            // dgvAvlInStock
            //
            this.dgvAvlInStock.AllowUserToAddRows = false;
            this.dgvAvlInStock.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgvAvlInStock.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvAvlInStock.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAvlInStock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.dgvAvlInStockId, this.dgvAvlInStockQty, this.dgvAvlInStock_Id, this.dgvAvlInStockBlank, this.dgvAvlInStockDescription, this.dgvAvlInStockSeriesNo, this.dgvAvlInStockSku, this.dgvAvlInStockPrice, this.dgvAvlInStockFocDate, this.dgvAvlInStockShipDate, this.dgvAvlInStockOrdType});
            this.dgvAvlInStock.EnableHeadersVisualStyles = false;
            this.dgvAvlInStock.Location = new System.Drawing.Point(13, 386);
            this.dgvAvlInStock.Name = "dgvAvlInStock";
            this.dgvAvlInStock.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvAvlInStock.RowHeadersVisible = false;
            this.dgvAvlInStock.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvAvlInStock.ShowEditingIcon = false;
            this.dgvAvlInStock.Size = new System.Drawing.Size(860, 140);
            this.dgvAvlInStock.TabIndex = 8;
            this.dgvAvlInStock.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvAvlInStock_EditingControlShowing);
            //
            // AvlBefFocDateId
            //
            this.AvlBefFocDateId.Frozen = true;
            this.AvlBefFocDateId.HeaderText = "Id";
            this.AvlBefFocDateId.Name = "AvlBefFocDateId";
            this.AvlBefFocDateId.ReadOnly = true;
            this.AvlBefFocDateId.Visible = false;
            this.AvlBefFocDateId.Width = 5;
            //
            // AvlBefFocDateQty
            //
            this.AvlBefFocDateQty.Frozen = true;
            this.AvlBefFocDateQty.HeaderText = "Qty";
            this.AvlBefFocDateQty.Name = "AvlBefFocDateQty";
            this.AvlBefFocDateQty.Visible = false;
            //
            // AvlBefFocDate_Id
            //
            this.AvlBefFocDate_Id.Frozen = true;
            this.AvlBefFocDate_Id.HeaderText = "_Id";
            this.AvlBefFocDate_Id.Name = "AvlBefFocDate_Id";
            this.AvlBefFocDate_Id.Visible = false;
            this.AvlBefFocDate_Id.Width = 5;
            //
            // AvlBefFocDateChk
            //
            this.AvlBefFocDateChk.Frozen = true;
            this.AvlBefFocDateChk.HeaderText = "";
            this.AvlBefFocDateChk.Name = "AvlBefFocDateChk";
            this.AvlBefFocDateChk.Width = 40;
            //
            // AvlBefFocDateDescription
            //
            this.AvlBefFocDateDescription.Frozen = true;
            this.AvlBefFocDateDescription.HeaderText = "Description";
            this.AvlBefFocDateDescription.Name = "AvlBefFocDateDescription";
            this.AvlBefFocDateDescription.Width = 200;
            //
            // AvlBefFocDateSeriesNo
            //
            this.AvlBefFocDateSeriesNo.Frozen = true;
            this.AvlBefFocDateSeriesNo.HeaderText = "Series #";
            this.AvlBefFocDateSeriesNo.Name = "AvlBefFocDateSeriesNo";
            //
            // AvlBefFocDateSku
            //
            this.AvlBefFocDateSku.Frozen = true;
            this.AvlBefFocDateSku.HeaderText = "Sku";
            this.AvlBefFocDateSku.Name = "AvlBefFocDateSku";
            this.AvlBefFocDateSku.Width = 150;
            //
            // AvlBefFocDatePrice
            //
            this.AvlBefFocDatePrice.Frozen = true;
            this.AvlBefFocDatePrice.HeaderText = "Price";
            this.AvlBefFocDatePrice.Name = "AvlBefFocDatePrice";
            //
            // AvlBefFocDateFocDate
            //
            this.AvlBefFocDateFocDate.Frozen = true;
            this.AvlBefFocDateFocDate.HeaderText = "FOC Date";
            this.AvlBefFocDateFocDate.Name = "AvlBefFocDateFocDate";
            this.AvlBefFocDateFocDate.Width = 80;
            //
            // AvlBefFocDateShipDate
            //
            this.AvlBefFocDateShipDate.Frozen = true;
            this.AvlBefFocDateShipDate.HeaderText = "Ship Date";
            this.AvlBefFocDateShipDate.Name = "AvlBefFocDateShipDate";
            this.AvlBefFocDateShipDate.Width = 80;
            //
            // AvlBefFocDateOrdType
            //
            this.AvlBefFocDateOrdType.Frozen = true;
            this.AvlBefFocDateOrdType.HeaderText = "";
            this.AvlBefFocDateOrdType.Name = "AvlBefFocDateOrdType";
            //
            // dgvBefArrivalDateId
            //
            this.dgvBefArrivalDateId.Frozen = true;
            this.dgvBefArrivalDateId.HeaderText = "Id";
            this.dgvBefArrivalDateId.Name = "dgvBefArrivalDateId";
            this.dgvBefArrivalDateId.Visible = false;
            //
            // dgvBefArrivalDateQty
            //
            this.dgvBefArrivalDateQty.HeaderText = "Qty";
            this.dgvBefArrivalDateQty.Name = "dgvBefArrivalDateQty";
            this.dgvBefArrivalDateQty.Visible = false;
            //
            // dgvBefArrivalDate_Id
            //
            this.dgvBefArrivalDate_Id.HeaderText = "_Id";
            this.dgvBefArrivalDate_Id.Name = "dgvBefArrivalDate_Id";
            this.dgvBefArrivalDate_Id.Visible = false;
            this.dgvBefArrivalDate_Id.Width = 5;
            //
            // dgvBefArrivalDateBlank
            //
            this.dgvBefArrivalDateBlank.HeaderText = "";
            this.dgvBefArrivalDateBlank.Name = "dgvBefArrivalDateBlank";
            this.dgvBefArrivalDateBlank.Width = 40;
            //
            // dgvBefArrivalDateDescription
            //
            this.dgvBefArrivalDateDescription.HeaderText = "Description";
            this.dgvBefArrivalDateDescription.Name = "dgvBefArrivalDateDescription";
            this.dgvBefArrivalDateDescription.Width = 200;
            //
            // dgvBefArrivalDateSeriesNo
            //
            this.dgvBefArrivalDateSeriesNo.HeaderText = "Series #";
            this.dgvBefArrivalDateSeriesNo.Name = "dgvBefArrivalDateSeriesNo";
            //
            // dgvBefArrivalDateSku
            //
            this.dgvBefArrivalDateSku.HeaderText = "Sku";
            this.dgvBefArrivalDateSku.Name = "dgvBefArrivalDateSku";
            this.dgvBefArrivalDateSku.Width = 150;
            //
            // dgvBefArrivalDatePrice
            //
            this.dgvBefArrivalDatePrice.HeaderText = "Price";
            this.dgvBefArrivalDatePrice.Name = "dgvBefArrivalDatePrice";
            //
            // dgvBefArrivalDateFocDate
            //
            this.dgvBefArrivalDateFocDate.HeaderText = "FOC Date";
            this.dgvBefArrivalDateFocDate.Name = "dgvBefArrivalDateFocDate";
            this.dgvBefArrivalDateFocDate.Width = 80;
            //
            // dgvBefArrivalDateShipDate
            //
            this.dgvBefArrivalDateShipDate.HeaderText = "Ship Date";
            this.dgvBefArrivalDateShipDate.Name = "dgvBefArrivalDateShipDate";
            this.dgvBefArrivalDateShipDate.Width = 80;
            //
            // dgvBefArrivalDateOrdType
            //
            this.dgvBefArrivalDateOrdType.HeaderText = "";
            this.dgvBefArrivalDateOrdType.Name = "dgvBefArrivalDateOrdType";
            //
            // dgvAvlInStockId
            //
            this.dgvAvlInStockId.Frozen = true;
            this.dgvAvlInStockId.HeaderText = "Id";
            this.dgvAvlInStockId.Name = "dgvAvlInStockId";
            this.dgvAvlInStockId.Visible = false;
            //
            // dgvAvlInStockQty
            //
            this.dgvAvlInStockQty.HeaderText = "Qty";
            this.dgvAvlInStockQty.Name = "dgvAvlInStockQty";
            this.dgvAvlInStockQty.Visible = false;
            //
            // dgvAvlInStock_Id
            //
            this.dgvAvlInStock_Id.HeaderText = "_Id";
            this.dgvAvlInStock_Id.Name = "dgvAvlInStock_Id";
            this.dgvAvlInStock_Id.Visible = false;
            this.dgvAvlInStock_Id.Width = 5;
            //
            // dgvAvlInStockBlank
            //
            this.dgvAvlInStockBlank.HeaderText = "";
            this.dgvAvlInStockBlank.Name = "dgvAvlInStockBlank";
            this.dgvAvlInStockBlank.Width = 40;
            //
            // dgvAvlInStockDescription
            //
            this.dgvAvlInStockDescription.HeaderText = "Description";
            this.dgvAvlInStockDescription.Name = "dgvAvlInStockDescription";
            this.dgvAvlInStockDescription.Width = 200;
            //
            // dgvAvlInStockSeriesNo
            //
            this.dgvAvlInStockSeriesNo.HeaderText = "Series #";
            this.dgvAvlInStockSeriesNo.Name = "dgvAvlInStockSeriesNo";
            //
            // dgvAvlInStockSku
            //
            this.dgvAvlInStockSku.HeaderText = "Sku";
            this.dgvAvlInStockSku.Name = "dgvAvlInStockSku";
            this.dgvAvlInStockSku.Width = 150;
            //
            // dgvAvlInStockPrice
            //
            this.dgvAvlInStockPrice.HeaderText = "Price";
            this.dgvAvlInStockPrice.Name = "dgvAvlInStockPrice";
            //
            // dgvAvlInStockFocDate
            //
            this.dgvAvlInStockFocDate.HeaderText = "FOC Date";
            this.dgvAvlInStockFocDate.Name = "dgvAvlInStockFocDate";
            this.dgvAvlInStockFocDate.Width = 80;
            //
            // dgvAvlInStockShipDate
            //
            this.dgvAvlInStockShipDate.HeaderText = "Ship Date";
            this.dgvAvlInStockShipDate.Name = "dgvAvlInStockShipDate";
            this.dgvAvlInStockShipDate.Width = 80;
            //
            // dgvAvlInStockOrdType
            //
            this.dgvAvlInStockOrdType.HeaderText = "";
            this.dgvAvlInStockOrdType.Name = "dgvAvlInStockOrdType";
            //
            // ChkAllAvlBefFocDate
            //
            this.ChkAllAvlBefFocDate.AutoSize = true;
            this.ChkAllAvlBefFocDate.BackColor = System.Drawing.SystemColors.Control;
            this.ChkAllAvlBefFocDate.Checked = true;
            this.ChkAllAvlBefFocDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAllAvlBefFocDate.Location = new System.Drawing.Point(27, 55);
            this.ChkAllAvlBefFocDate.Name = "ChkAllAvlBefFocDate";
            this.ChkAllAvlBefFocDate.Size = new System.Drawing.Size(15, 14);
            this.ChkAllAvlBefFocDate.TabIndex = 9;
            this.ChkAllAvlBefFocDate.UseVisualStyleBackColor = false;
            this.ChkAllAvlBefFocDate.CheckedChanged += new System.EventHandler(this.ChkAllAvlBefFocDate_CheckedChanged);
            //
            // ChkAlldgvBefArrivalDate
            //
            this.ChkAlldgvBefArrivalDate.AutoSize = true;
            this.ChkAlldgvBefArrivalDate.BackColor = System.Drawing.SystemColors.Control;
            this.ChkAlldgvBefArrivalDate.Checked = true;
            this.ChkAlldgvBefArrivalDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAlldgvBefArrivalDate.Location = new System.Drawing.Point(27, 222);
            this.ChkAlldgvBefArrivalDate.Name = "ChkAlldgvBefArrivalDate";
            this.ChkAlldgvBefArrivalDate.Size = new System.Drawing.Size(15, 14);
            this.ChkAlldgvBefArrivalDate.TabIndex = 10;
            this.ChkAlldgvBefArrivalDate.UseVisualStyleBackColor = false;
            this.ChkAlldgvBefArrivalDate.CheckedChanged += new System.EventHandler(this.ChkAlldgvBefArrivalDate_CheckedChanged);
            //
            // ChkAlldgvAvlInStock
            //
            this.ChkAlldgvAvlInStock.AutoSize = true;
            this.ChkAlldgvAvlInStock.BackColor = System.Drawing.SystemColors.Control;
            this.ChkAlldgvAvlInStock.Checked = true;
            this.ChkAlldgvAvlInStock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkAlldgvAvlInStock.Location = new System.Drawing.Point(27, 390);
            this.ChkAlldgvAvlInStock.Name = "ChkAlldgvAvlInStock";
            this.ChkAlldgvAvlInStock.Size = new System.Drawing.Size(15, 14);
            this.ChkAlldgvAvlInStock.TabIndex = 11;
            this.ChkAlldgvAvlInStock.UseVisualStyleBackColor = false;
            this.ChkAlldgvAvlInStock.CheckedChanged += new System.EventHandler(this.ChkAlldgvAvlInStock_CheckedChanged);
            //
            // frmCreateSubscriptionOrder
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(884, 561);
            this.Controls.Add(this.ChkAlldgvAvlInStock);
            this.Controls.Add(this.ChkAlldgvBefArrivalDate);
            this.Controls.Add(this.ChkAllAvlBefFocDate);
            this.Controls.Add(this.dgvAvlInStock);
            this.Controls.Add(this.dgvBefArrivalDate);
            this.Controls.Add(this.dgvAvlBefFocDate);
            this.Controls.Add(this.btnCSOPost);
            this.Controls.Add(this.lblAvlInStock);
            this.Controls.Add(this.lblAvlBeforeArivalDate);
            this.Controls.Add(this.lblAvlBeforeFoc);
            this.Controls.Add(this.lblAccNo);
            this.Controls.Add(this.lblCustName);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(900, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(900, 600);
            this.Name = "frmCreateSubscriptionOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Subscription Order";
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvlBefFocDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBefArrivalDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAvlInStock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblAccNo;
        private System.Windows.Forms.Label lblAvlBeforeFoc;
        private System.Windows.Forms.Label lblAvlBeforeArivalDate;
        private System.Windows.Forms.Label lblAvlInStock;
        private System.Windows.Forms.Button btnCSOPost;
        private System.Windows.Forms.DataGridView dgvAvlBefFocDate;
        private System.Windows.Forms.DataGridView dgvBefArrivalDate;
        private System.Windows.Forms.DataGridView dgvAvlInStock;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateId;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDate_Id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn AvlBefFocDateChk;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateSeriesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateSku;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDatePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateFocDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AvlBefFocDateShipDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn AvlBefFocDateOrdType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDate_Id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvBefArrivalDateBlank;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateSeriesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateSku;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDatePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateFocDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvBefArrivalDateShipDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvBefArrivalDateOrdType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockId;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStock_Id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgvAvlInStockBlank;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockSeriesNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockSku;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockFocDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvAvlInStockShipDate;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvAvlInStockOrdType;
        private System.Windows.Forms.CheckBox ChkAllAvlBefFocDate;
        private System.Windows.Forms.CheckBox ChkAlldgvBefArrivalDate;
        private System.Windows.Forms.CheckBox ChkAlldgvAvlInStock;
    }
}
