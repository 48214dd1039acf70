/*
 * Designer part of the comic screen: the constructor and InitializeComponent, which build the
 * tabComic tabs with the grids, lists, boxes and buttons the other frmQuariRel parts use and wire
 * their handlers. The tab captions end in four spaces because tabComic_SelectedIndexChanged picks
 * each tab's loader by its exact caption. Dispose is in frmQuariRel.ReportQueryColumns.
 */
namespace QuariRel
{
    partial class frmQuariRel
    {
        public frmQuariRel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabComic = new System.Windows.Forms.TabControl();
            this.tpSubscriptions = new System.Windows.Forms.TabPage();
            this.tpSeriesMaintenance = new System.Windows.Forms.TabPage();
            this.tpAuthorizedReturns = new System.Windows.Forms.TabPage();
            this.tpMSBS = new System.Windows.Forms.TabPage();
            this.tpCycleSheet = new System.Windows.Forms.TabPage();
            this.tpFOC = new System.Windows.Forms.TabPage();
            this.tpRecEntry = new System.Windows.Forms.TabPage();
            this.tpUsrDefSerGrp = new System.Windows.Forms.TabPage();
            this.tpReconcileInvoice = new System.Windows.Forms.TabPage();
            this.tpIO = new System.Windows.Forms.TabPage();
            this.tpPullReports = new System.Windows.Forms.TabPage();
            this.ltvFinder1 = new CustomControls.ListViewFinder();
            this.ltvSeries = new CustomControls.CustomListView();
            this.ltvIssues = new CustomControls.CustomListView();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.lblSeriesCode = new System.Windows.Forms.Label();
            this.txtSeriesCode = new System.Windows.Forms.TextBox();
            this.lblCustomerName = new System.Windows.Forms.Label();
            this.cbxCustomerName = new System.Windows.Forms.ComboBox();
            this.btnSearchSubscriptions = new System.Windows.Forms.Button();
            this.ltvFinder2 = new CustomControls.ListViewFinder();
            this.ltvSubsription = new CustomControls.CustomListView();
            this.ltvTransactionList = new CustomControls.CustomListView();
            this.btnItemDetails = new System.Windows.Forms.Button();
            this.btnViewTransaction = new System.Windows.Forms.Button();
            this.lblFindSearch = new System.Windows.Forms.Label();
            this.txtFindSearch = new System.Windows.Forms.TextBox();
            this.lblSMCategory = new System.Windows.Forms.Label();
            this.CbxSMCategory = new System.Windows.Forms.ComboBox();
            this.rbSMActiveOnly = new System.Windows.Forms.RadioButton();
            this.rbSMInactiveOnly = new System.Windows.Forms.RadioButton();
            this.rbSMActiveOverride = new System.Windows.Forms.RadioButton();
            this.dgvSM = new System.Windows.Forms.DataGridView();
            this.SMActiveColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMActiveColumnOld = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SMOverrideColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnSMGridSave = new System.Windows.Forms.Button();
            this.btnARImport = new System.Windows.Forms.Button();
            this.lblARReturnDate = new System.Windows.Forms.Label();
            this.lblARReturnDateText = new System.Windows.Forms.Label();
            this.dgvAR = new System.Windows.Forms.DataGridView();
            this.ColumnARStrippedCover = new frmQuariRel.DataGridViewCheckBoxWithTextColumn();
            this.btnARSave = new System.Windows.Forms.Button();
            this.btnARCommit = new System.Windows.Forms.Button();
            this.lblMSBSSeries = new System.Windows.Forms.Label();
            this.txtMSBSsearch = new System.Windows.Forms.TextBox();
            this.btnMSBSsearch = new System.Windows.Forms.Button();
            this.cbxMSBSFindSeries = new System.Windows.Forms.ComboBox();
            this.lblMSBSAvailable = new System.Windows.Forms.Label();
            this.dgvMSBSAvailableCustomer = new System.Windows.Forms.DataGridView();
            this.btnMSBSForward = new System.Windows.Forms.Button();
            this.btnMSBSRemove = new System.Windows.Forms.Button();
            this.btnMSBSBackward = new System.Windows.Forms.Button();
            this.lblMSBSSubscribed = new System.Windows.Forms.Label();
            this.dgvMSBSSubscribeCustomer = new System.Windows.Forms.DataGridView();
            this.ColumnMSBSSCAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMSBSJumpTo = new System.Windows.Forms.Label();
            this.txtMSBSJumpTo = new System.Windows.Forms.TextBox();
            this.btnFindSeries = new System.Windows.Forms.Button();
            this.btnMSBSSort = new System.Windows.Forms.Button();
            this.btnMSBSPrint = new System.Windows.Forms.Button();
            this.btnMSBSSave = new System.Windows.Forms.Button();
            this.pdocQuariRel = new System.Drawing.Printing.PrintDocument();
            this.MSSprintPreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.contextMenuStripLCS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.UploadImage = new System.Windows.Forms.ToolStripMenuItem();
            this.lblCSFindSeries = new System.Windows.Forms.Label();
            this.txtCSFindSeries = new System.Windows.Forms.TextBox();
            this.btnCSFindSeriesSearch = new System.Windows.Forms.Button();
            this.btnCSFindSeriesClear = new System.Windows.Forms.Button();
            this.cbCSFindSeries = new System.Windows.Forms.ComboBox();
            this.lblCSSeries = new System.Windows.Forms.Label();
            this.lblCSSeriesText = new System.Windows.Forms.Label();
            this.lblCSDescription = new System.Windows.Forms.Label();
            this.lblCSDescriptionValue = new System.Windows.Forms.Label();
            this.lblFOCFileType = new System.Windows.Forms.Label();
            this.cbFOCFileType = new System.Windows.Forms.ComboBox();
            this.btnFOCSelectFile = new System.Windows.Forms.Button();
            this.lblFOCPublisher = new System.Windows.Forms.Label();
            this.lblFOCPublisherName = new System.Windows.Forms.Label();
            this.dataGridViewFOC = new System.Windows.Forms.DataGridView();
            this.btnFOCPopupComciDetails = new System.Windows.Forms.Button();
            this.btnFOCExport = new System.Windows.Forms.Button();
            this.btnFOCCommit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblRecEntryDistributor = new System.Windows.Forms.Label();
            this.cmbRecEntryDistributores = new System.Windows.Forms.ComboBox();
            this.btnRecEntryImportFileBrowse = new System.Windows.Forms.Button();
            this.dgvRecEntryWeeklyInv = new System.Windows.Forms.DataGridView();
            this.ColumnREWIClosed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lblREWITotals = new System.Windows.Forms.Label();
            this.txtREWIQty = new System.Windows.Forms.TextBox();
            this.txtREWISubRem = new System.Windows.Forms.TextBox();
            this.txtREWISpecRem = new System.Windows.Forms.TextBox();
            this.txtREWIQtyRec = new System.Windows.Forms.TextBox();
            this.txtREWIQtyShort = new System.Windows.Forms.TextBox();
            this.txtREWIDamaged = new System.Windows.Forms.TextBox();
            this.txtREWIOverShip = new System.Windows.Forms.TextBox();
            this.lblREWITitle = new System.Windows.Forms.Label();
            this.lblREWIRecievedToDate = new System.Windows.Forms.Label();
            this.txtREWIRecievedToDate = new System.Windows.Forms.TextBox();
            this.lblREWIDamagedRecToDate = new System.Windows.Forms.Label();
            this.txtREWIDamagedRecToDate = new System.Windows.Forms.TextBox();
            this.lblREWISubImage = new System.Windows.Forms.Label();
            this.lblREWISOImage = new System.Windows.Forms.Label();
            this.btnREWIUpdate = new System.Windows.Forms.Button();
            this.btnRecEntryWeeklyInvDetails = new System.Windows.Forms.Button();
            this.btnRecEntryWeeklyInvSave = new System.Windows.Forms.Button();
            this.lblUsrDefSerGrp = new System.Windows.Forms.Label();
            this.ltvUserDefinedSeriesGroup = new CustomControls.CustomListView();
            this.lblUsrDefSerGrpCount = new System.Windows.Forms.Label();
            this.lblUsrDefSerGrpName = new System.Windows.Forms.Label();
            this.txtUsrDefSerGrpName = new System.Windows.Forms.TextBox();
            this.btnUsrDefSerGrpAddGroup = new System.Windows.Forms.Button();
            this.btnUsrDefSerGrpEditGroup = new System.Windows.Forms.Button();
            this.lblUserDefSeriesInGroup = new System.Windows.Forms.Label();
            this.ltvUsrDefSeriesInGroup = new CustomControls.CustomListView();
            this.lblRecInvDistributor = new System.Windows.Forms.Label();
            this.cmbRecInvDistributores = new System.Windows.Forms.ComboBox();
            this.btnReconcileInvoiceOpenFile = new System.Windows.Forms.Button();
            this.dgvReconcileInvoice = new System.Windows.Forms.DataGridView();
            this.btnReconcileInvoiceView = new System.Windows.Forms.Button();
            this.btnReinvoiceAcceptAll = new System.Windows.Forms.Button();
            this.btnReinvoiceDenyAll = new System.Windows.Forms.Button();
            this.btnReinvoiceSaveChanges = new System.Windows.Forms.Button();
            this.btnReinvoicePost = new System.Windows.Forms.Button();
            this.contextMenuStripIO = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.multiImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btnIOImport = new System.Windows.Forms.Button();
            this.btnIOExport = new System.Windows.Forms.Button();
            this.btnIOViewKeysScanned = new System.Windows.Forms.Button();
            this.btnIOSaveLayout = new System.Windows.Forms.Button();
            this.btnIOLoadLayout = new System.Windows.Forms.Button();
            this.dataGridViewIO = new System.Windows.Forms.DataGridView();
            this.lblPullReports = new System.Windows.Forms.Label();
            this.tabComic.SuspendLayout();
            this.tpSubscriptions.SuspendLayout();
            this.tpSeriesMaintenance.SuspendLayout();
            this.tpAuthorizedReturns.SuspendLayout();
            this.tpMSBS.SuspendLayout();
            this.tpCycleSheet.SuspendLayout();
            this.tpFOC.SuspendLayout();
            this.tpRecEntry.SuspendLayout();
            this.tpUsrDefSerGrp.SuspendLayout();
            this.tpReconcileInvoice.SuspendLayout();
            this.tpIO.SuspendLayout();
            this.tpPullReports.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSBSAvailableCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSBSSubscribeCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFOC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecEntryWeeklyInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReconcileInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIO)).BeginInit();
            this.pnlMain.SuspendLayout();
            this.contextMenuStripLCS.SuspendLayout();
            this.contextMenuStripIO.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabComic
            // 
            this.tabComic.Controls.Add(this.tpSubscriptions);
            this.tabComic.Controls.Add(this.tpSeriesMaintenance);
            this.tabComic.Controls.Add(this.tpAuthorizedReturns);
            this.tabComic.Controls.Add(this.tpMSBS);
            this.tabComic.Controls.Add(this.tpCycleSheet);
            this.tabComic.Controls.Add(this.tpFOC);
            this.tabComic.Controls.Add(this.tpRecEntry);
            this.tabComic.Controls.Add(this.tpUsrDefSerGrp);
            this.tabComic.Controls.Add(this.tpReconcileInvoice);
            this.tabComic.Controls.Add(this.tpIO);
            this.tabComic.Controls.Add(this.tpPullReports);
            this.tabComic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabComic.Location = new System.Drawing.Point(0, 0);
            this.tabComic.Name = "tabComic";
            this.tabComic.SelectedIndex = 0;
            this.tabComic.Size = new System.Drawing.Size(1300, 760);
            this.tabComic.TabIndex = 0;
            this.tabComic.SelectedIndexChanged += new System.EventHandler(this.tabComic_SelectedIndexChanged);
            // 
            // tpSubscriptions
            // 
            this.tpSubscriptions.Controls.Add(this.ltvFinder1);
            this.tpSubscriptions.Controls.Add(this.ltvSeries);
            this.tpSubscriptions.Controls.Add(this.ltvIssues);
            this.tpSubscriptions.Controls.Add(this.lblFrom);
            this.tpSubscriptions.Controls.Add(this.dtpFrom);
            this.tpSubscriptions.Controls.Add(this.lblTo);
            this.tpSubscriptions.Controls.Add(this.dtpTo);
            this.tpSubscriptions.Controls.Add(this.lblSeriesCode);
            this.tpSubscriptions.Controls.Add(this.txtSeriesCode);
            this.tpSubscriptions.Controls.Add(this.lblCustomerName);
            this.tpSubscriptions.Controls.Add(this.cbxCustomerName);
            this.tpSubscriptions.Controls.Add(this.btnSearchSubscriptions);
            this.tpSubscriptions.Controls.Add(this.ltvFinder2);
            this.tpSubscriptions.Controls.Add(this.ltvSubsription);
            this.tpSubscriptions.Controls.Add(this.ltvTransactionList);
            this.tpSubscriptions.Controls.Add(this.btnItemDetails);
            this.tpSubscriptions.Controls.Add(this.btnViewTransaction);
            this.tpSubscriptions.Name = "tpSubscriptions";
            this.tpSubscriptions.Text = "Subscriptions    ";
            // 
            // ltvFinder1
            // 
            this.ltvFinder1.Location = new System.Drawing.Point(8, 6);
            this.ltvFinder1.Name = "ltvFinder1";
            this.ltvFinder1.Size = new System.Drawing.Size(300, 24);
            this.ltvFinder1.TabIndex = 0;
            // 
            // ltvSeries
            // 
            this.ltvSeries.Columns.Add("Series Code", 100);
            this.ltvSeries.Columns.Add("Description", 180);
            this.ltvSeries.FullRowSelect = true;
            this.ltvSeries.HideSelection = false;
            this.ltvSeries.Location = new System.Drawing.Point(8, 36);
            this.ltvSeries.MultiSelect = false;
            this.ltvSeries.Name = "ltvSeries";
            this.ltvSeries.Size = new System.Drawing.Size(300, 290);
            this.ltvSeries.TabIndex = 1;
            this.ltvSeries.View = System.Windows.Forms.View.Details;
            this.ltvSeries.SelectedIndexChanged += new System.EventHandler(this.ltvSeries_SelectedIndexChanged);
            this.ltvSeries.Enter += new System.EventHandler(this.ltvSeries_Enter);
            // 
            // ltvIssues
            // 
            this.ltvIssues.Columns.Add("Sku", 110);
            this.ltvIssues.Columns.Add("Description", 300);
            this.ltvIssues.Columns.Add("Product Number", 110);
            this.ltvIssues.Columns.Add("Department", 120);
            this.ltvIssues.Columns.Add("Price", 80);
            this.ltvIssues.Columns.Add("List Cost", 80);
            this.ltvIssues.FullRowSelect = true;
            this.ltvIssues.HideSelection = false;
            this.ltvIssues.Location = new System.Drawing.Point(316, 36);
            this.ltvIssues.Name = "ltvIssues";
            this.ltvIssues.Size = new System.Drawing.Size(966, 290);
            this.ltvIssues.TabIndex = 2;
            this.ltvIssues.View = System.Windows.Forms.View.Details;
            this.ltvIssues.Enter += new System.EventHandler(this.ltvIssues_Enter);
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(8, 342);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From";
            // 
            // dtpFrom
            // 
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFrom.Location = new System.Drawing.Point(50, 338);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(110, 20);
            this.dtpFrom.TabIndex = 3;
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(170, 342);
            this.lblTo.Name = "lblTo";
            this.lblTo.Text = "To";
            // 
            // dtpTo
            // 
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTo.Location = new System.Drawing.Point(200, 338);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(110, 20);
            this.dtpTo.TabIndex = 4;
            // 
            // lblSeriesCode
            // 
            this.lblSeriesCode.AutoSize = true;
            this.lblSeriesCode.Location = new System.Drawing.Point(322, 342);
            this.lblSeriesCode.Name = "lblSeriesCode";
            this.lblSeriesCode.Text = "Series Code";
            // 
            // txtSeriesCode
            // 
            this.txtSeriesCode.Location = new System.Drawing.Point(400, 338);
            this.txtSeriesCode.Name = "txtSeriesCode";
            this.txtSeriesCode.Size = new System.Drawing.Size(120, 20);
            this.txtSeriesCode.TabIndex = 5;
            // 
            // lblCustomerName
            // 
            this.lblCustomerName.AutoSize = true;
            this.lblCustomerName.Location = new System.Drawing.Point(532, 342);
            this.lblCustomerName.Name = "lblCustomerName";
            this.lblCustomerName.Text = "Customer";
            // 
            // cbxCustomerName
            // 
            this.cbxCustomerName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCustomerName.Location = new System.Drawing.Point(596, 338);
            this.cbxCustomerName.Name = "cbxCustomerName";
            this.cbxCustomerName.Size = new System.Drawing.Size(220, 21);
            this.cbxCustomerName.TabIndex = 6;
            // MouseDown: Mono raises no MouseClick on a drop-down list.
            this.cbxCustomerName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cbxCustomerName_MouseClick);
            // 
            // btnSearchSubscriptions
            // 
            this.btnSearchSubscriptions.Location = new System.Drawing.Point(826, 336);
            this.btnSearchSubscriptions.Name = "btnSearchSubscriptions";
            this.btnSearchSubscriptions.Size = new System.Drawing.Size(90, 24);
            this.btnSearchSubscriptions.TabIndex = 7;
            this.btnSearchSubscriptions.Text = "Search";
            this.btnSearchSubscriptions.Click += new System.EventHandler(this.btnSearchSubscriptions_Click);
            // 
            // ltvFinder2
            // 
            this.ltvFinder2.Location = new System.Drawing.Point(982, 336);
            this.ltvFinder2.Name = "ltvFinder2";
            this.ltvFinder2.Size = new System.Drawing.Size(300, 24);
            this.ltvFinder2.TabIndex = 8;
            // 
            // ltvSubsription
            // 
            this.ltvSubsription.Columns.Add("Sku", 90);
            this.ltvSubsription.Columns.Add("Description", 160);
            this.ltvSubsription.Columns.Add("Transaction #", 80);
            this.ltvSubsription.Columns.Add("Store", 45);
            this.ltvSubsription.Columns.Add("Transaction #", 80);
            this.ltvSubsription.Columns.Add("Company", 100);
            this.ltvSubsription.Columns.Add("Name", 110);
            this.ltvSubsription.Columns.Add("Email", 130);
            this.ltvSubsription.Columns.Add("Time", 120);
            this.ltvSubsription.Columns.Add("Memo", 100);
            this.ltvSubsription.Columns.Add("Invoice Note", 100);
            this.ltvSubsription.Columns.Add("Phone", 100);
            this.ltvSubsription.FullRowSelect = true;
            this.ltvSubsription.HideSelection = false;
            this.ltvSubsription.Location = new System.Drawing.Point(8, 368);
            this.ltvSubsription.MultiSelect = false;
            this.ltvSubsription.Name = "ltvSubsription";
            this.ltvSubsription.Size = new System.Drawing.Size(636, 340);
            this.ltvSubsription.TabIndex = 9;
            this.ltvSubsription.View = System.Windows.Forms.View.Details;
            this.ltvSubsription.SelectedIndexChanged += new System.EventHandler(this.ltvSubsription_SelectedIndexChanged);
            this.ltvSubsription.Enter += new System.EventHandler(this.ltvSubsription_Enter);
            // 
            // ltvTransactionList
            // 
            this.ltvTransactionList.Columns.Add("Type", 90);
            this.ltvTransactionList.Columns.Add("Store", 45);
            this.ltvTransactionList.Columns.Add("Transaction #", 80);
            this.ltvTransactionList.Columns.Add("Customer #", 80);
            this.ltvTransactionList.Columns.Add("Company", 100);
            this.ltvTransactionList.Columns.Add("Name", 110);
            this.ltvTransactionList.Columns.Add("Email", 130);
            this.ltvTransactionList.Columns.Add("Time", 120);
            this.ltvTransactionList.Columns.Add("Web Status", 80);
            this.ltvTransactionList.Columns.Add("Total", 70);
            this.ltvTransactionList.Columns.Add("Payment", 70);
            this.ltvTransactionList.Columns.Add("Pmt Type", 70);
            this.ltvTransactionList.Columns.Add("Total Paid", 70);
            this.ltvTransactionList.Columns.Add("Total Owing", 70);
            this.ltvTransactionList.FullRowSelect = true;
            this.ltvTransactionList.HideSelection = false;
            this.ltvTransactionList.Location = new System.Drawing.Point(652, 368);
            this.ltvTransactionList.MultiSelect = false;
            this.ltvTransactionList.Name = "ltvTransactionList";
            this.ltvTransactionList.Size = new System.Drawing.Size(630, 306);
            this.ltvTransactionList.TabIndex = 10;
            this.ltvTransactionList.View = System.Windows.Forms.View.Details;
            this.ltvTransactionList.Enter += new System.EventHandler(this.ltvTransactionList_Enter);
            // 
            // btnItemDetails
            // 
            this.btnItemDetails.Location = new System.Drawing.Point(652, 682);
            this.btnItemDetails.Name = "btnItemDetails";
            this.btnItemDetails.Size = new System.Drawing.Size(110, 26);
            this.btnItemDetails.TabIndex = 11;
            this.btnItemDetails.Text = "Item Details";
            this.btnItemDetails.Click += new System.EventHandler(this.btnItemDetails_Click);
            // 
            // btnViewTransaction
            // 
            this.btnViewTransaction.Location = new System.Drawing.Point(770, 682);
            this.btnViewTransaction.Name = "btnViewTransaction";
            this.btnViewTransaction.Size = new System.Drawing.Size(130, 26);
            this.btnViewTransaction.TabIndex = 12;
            this.btnViewTransaction.Text = "View Transaction";
            this.btnViewTransaction.Click += new System.EventHandler(this.btnViewTransaction_Click);
            // 
            // tpSeriesMaintenance
            // 
            this.tpSeriesMaintenance.Controls.Add(this.lblFindSearch);
            this.tpSeriesMaintenance.Controls.Add(this.txtFindSearch);
            this.tpSeriesMaintenance.Controls.Add(this.lblSMCategory);
            this.tpSeriesMaintenance.Controls.Add(this.CbxSMCategory);
            this.tpSeriesMaintenance.Controls.Add(this.rbSMActiveOnly);
            this.tpSeriesMaintenance.Controls.Add(this.rbSMInactiveOnly);
            this.tpSeriesMaintenance.Controls.Add(this.rbSMActiveOverride);
            this.tpSeriesMaintenance.Controls.Add(this.dgvSM);
            this.tpSeriesMaintenance.Controls.Add(this.btnSMGridSave);
            this.tpSeriesMaintenance.Name = "tpSeriesMaintenance";
            this.tpSeriesMaintenance.Text = "Series Maintenance    ";
            // 
            // lblFindSearch
            // 
            this.lblFindSearch.AutoSize = true;
            this.lblFindSearch.Location = new System.Drawing.Point(8, 12);
            this.lblFindSearch.Name = "lblFindSearch";
            this.lblFindSearch.Text = "Search";
            // 
            // txtFindSearch
            // 
            this.txtFindSearch.Location = new System.Drawing.Point(60, 8);
            this.txtFindSearch.Name = "txtFindSearch";
            this.txtFindSearch.Size = new System.Drawing.Size(220, 20);
            this.txtFindSearch.TabIndex = 0;
            this.txtFindSearch.TextChanged += new System.EventHandler(this.txtFindSearch_TextChanged);
            this.txtFindSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFindSearch_KeyDown);
            // 
            // lblSMCategory
            // 
            this.lblSMCategory.AutoSize = true;
            this.lblSMCategory.Location = new System.Drawing.Point(296, 12);
            this.lblSMCategory.Name = "lblSMCategory";
            this.lblSMCategory.Text = "Category";
            // 
            // CbxSMCategory
            // 
            this.CbxSMCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbxSMCategory.Location = new System.Drawing.Point(356, 8);
            this.CbxSMCategory.Name = "CbxSMCategory";
            this.CbxSMCategory.Size = new System.Drawing.Size(200, 21);
            this.CbxSMCategory.TabIndex = 1;
            // 
            // rbSMActiveOnly
            // 
            this.rbSMActiveOnly.AutoSize = true;
            this.rbSMActiveOnly.Location = new System.Drawing.Point(576, 9);
            this.rbSMActiveOnly.Name = "rbSMActiveOnly";
            this.rbSMActiveOnly.TabIndex = 2;
            this.rbSMActiveOnly.Text = "Active Only";
            this.rbSMActiveOnly.Click += new System.EventHandler(this.rbSMActiveOnly_Click);
            // 
            // rbSMInactiveOnly
            // 
            this.rbSMInactiveOnly.AutoSize = true;
            this.rbSMInactiveOnly.Location = new System.Drawing.Point(676, 9);
            this.rbSMInactiveOnly.Name = "rbSMInactiveOnly";
            this.rbSMInactiveOnly.TabIndex = 3;
            this.rbSMInactiveOnly.Text = "Inactive Only";
            this.rbSMInactiveOnly.Click += new System.EventHandler(this.rbSMInactiveOnly_Click);
            // 
            // rbSMActiveOverride
            // 
            this.rbSMActiveOverride.AutoSize = true;
            this.rbSMActiveOverride.Checked = true;
            this.rbSMActiveOverride.Location = new System.Drawing.Point(786, 9);
            this.rbSMActiveOverride.Name = "rbSMActiveOverride";
            this.rbSMActiveOverride.TabIndex = 4;
            this.rbSMActiveOverride.TabStop = true;
            this.rbSMActiveOverride.Text = "Active Override";
            this.rbSMActiveOverride.Click += new System.EventHandler(this.rbSMActiveOverride_Click);
            // 
            // dgvSM
            // 
            this.dgvSM.AllowUserToAddRows = false;
            this.dgvSM.Columns.Add("SM_IdColumn", "Id");
            this.dgvSM.Columns.Add("SMSeriesCodeColumn", "Series Code");
            this.dgvSM.Columns.Add("SMDescriptionColumn", "Description");
            this.dgvSM.Columns.Add("SMPublisherColumn", "Publisher");
            this.dgvSM.Columns.Add("SMProductTypeColumn", "Product Type");
            this.dgvSM.Columns.Add("SMFrequencyColumn", "Frequency");
            this.dgvSM.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SMActiveColumn,
            this.SMActiveColumnOld,
            this.SMOverrideColumn});
            this.dgvSM.Location = new System.Drawing.Point(8, 38);
            this.dgvSM.Name = "dgvSM";
            this.dgvSM.Size = new System.Drawing.Size(1274, 636);
            this.dgvSM.TabIndex = 5;
            // 
            // SMActiveColumn
            // 
            this.SMActiveColumn.HeaderText = "Active";
            this.SMActiveColumn.Name = "SMActiveColumn";
            // 
            // SMActiveColumnOld
            // 
            this.SMActiveColumnOld.HeaderText = "Active (Old)";
            this.SMActiveColumnOld.Name = "SMActiveColumnOld";
            this.SMActiveColumnOld.Visible = false;
            // 
            // SMOverrideColumn
            // 
            this.SMOverrideColumn.HeaderText = "Override";
            this.SMOverrideColumn.Name = "SMOverrideColumn";
            this.SMOverrideColumn.ReadOnly = true;
            // 
            // btnSMGridSave
            // 
            this.btnSMGridSave.Location = new System.Drawing.Point(1182, 682);
            this.btnSMGridSave.Name = "btnSMGridSave";
            this.btnSMGridSave.Size = new System.Drawing.Size(100, 26);
            this.btnSMGridSave.TabIndex = 6;
            this.btnSMGridSave.Text = "Save";
            this.btnSMGridSave.Click += new System.EventHandler(this.btnSMGridSave_Click);
            // 
            // tpAuthorizedReturns
            // 
            this.tpAuthorizedReturns.Controls.Add(this.btnARImport);
            this.tpAuthorizedReturns.Controls.Add(this.lblARReturnDate);
            this.tpAuthorizedReturns.Controls.Add(this.lblARReturnDateText);
            this.tpAuthorizedReturns.Controls.Add(this.dgvAR);
            this.tpAuthorizedReturns.Controls.Add(this.btnARSave);
            this.tpAuthorizedReturns.Controls.Add(this.btnARCommit);
            this.tpAuthorizedReturns.Name = "tpAuthorizedReturns";
            this.tpAuthorizedReturns.Text = "Authorized Returns    ";
            // 
            // btnARImport
            // 
            this.btnARImport.Location = new System.Drawing.Point(8, 6);
            this.btnARImport.Name = "btnARImport";
            this.btnARImport.Size = new System.Drawing.Size(100, 26);
            this.btnARImport.TabIndex = 0;
            this.btnARImport.Text = "Import";
            this.btnARImport.Click += new System.EventHandler(this.btnARImport_Click);
            // 
            // lblARReturnDate
            // 
            this.lblARReturnDate.AutoSize = true;
            this.lblARReturnDate.Location = new System.Drawing.Point(126, 12);
            this.lblARReturnDate.Name = "lblARReturnDate";
            this.lblARReturnDate.Text = "Return Date:";
            // 
            // lblARReturnDateText
            // 
            this.lblARReturnDateText.AutoSize = true;
            this.lblARReturnDateText.Location = new System.Drawing.Point(200, 12);
            this.lblARReturnDateText.Name = "lblARReturnDateText";
            // 
            // dgvAR
            // 
            this.dgvAR.AllowUserToAddRows = false;
            this.dgvAR.Columns.Add("ColumnARPoNumber", "PO Number");
            this.dgvAR.Columns.Add("ColumnARInvoiceDate", "Invoice Date");
            this.dgvAR.Columns.Add("ColumnARSTKNumber", "STK Number");
            this.dgvAR.Columns.Add("ColumnARDiamondNumber", "Diamond Number");
            this.dgvAR.Columns.Add("ColumnARTitle", "Title");
            this.dgvAR.Columns.Add("ColumnARQtyAllow", "Qty Allow");
            this.dgvAR.Columns.Add("ColumnARReturnQty", "Return Qty");
            this.dgvAR.Columns.Add("ColumnARQtyRTD", "Qty RTD");
            this.dgvAR.Columns.Add("ColumnAROnHand", "On Hand");
            this.dgvAR.Columns.Add("ColumnARCommitQty", "Commit Qty");
            this.dgvAR.Columns.Add("ColumnARQtyAvaialable", "Qty Available");
            this.dgvAR.Columns.Add(this.ColumnARStrippedCover);
            this.dgvAR.Location = new System.Drawing.Point(8, 38);
            this.dgvAR.Name = "dgvAR";
            this.dgvAR.Size = new System.Drawing.Size(1274, 636);
            this.dgvAR.TabIndex = 1;
            this.dgvAR.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAR_CellContentClick);
            this.dgvAR.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAR_CellValueChanged);
            // 
            // ColumnARStrippedCover
            // 
            this.ColumnARStrippedCover.HeaderText = "Stripped Cover";
            this.ColumnARStrippedCover.Name = "ColumnARStrippedCover";
            this.ColumnARStrippedCover.Width = 130;
            // 
            // btnARSave
            // 
            this.btnARSave.Enabled = false;
            this.btnARSave.Location = new System.Drawing.Point(1074, 682);
            this.btnARSave.Name = "btnARSave";
            this.btnARSave.Size = new System.Drawing.Size(100, 26);
            this.btnARSave.TabIndex = 2;
            this.btnARSave.Text = "Save";
            this.btnARSave.Click += new System.EventHandler(this.btnARSave_Click);
            // 
            // btnARCommit
            // 
            this.btnARCommit.Enabled = false;
            this.btnARCommit.Location = new System.Drawing.Point(1182, 682);
            this.btnARCommit.Name = "btnARCommit";
            this.btnARCommit.Size = new System.Drawing.Size(100, 26);
            this.btnARCommit.TabIndex = 3;
            this.btnARCommit.Text = "Commit";
            this.btnARCommit.Click += new System.EventHandler(this.btnARCommit_Click);
            // 
            // tpMSBS
            // 
            this.tpMSBS.Controls.Add(this.lblMSBSSeries);
            this.tpMSBS.Controls.Add(this.txtMSBSsearch);
            this.tpMSBS.Controls.Add(this.btnMSBSsearch);
            this.tpMSBS.Controls.Add(this.cbxMSBSFindSeries);
            this.tpMSBS.Controls.Add(this.lblMSBSAvailable);
            this.tpMSBS.Controls.Add(this.dgvMSBSAvailableCustomer);
            this.tpMSBS.Controls.Add(this.btnMSBSForward);
            this.tpMSBS.Controls.Add(this.btnMSBSRemove);
            this.tpMSBS.Controls.Add(this.btnMSBSBackward);
            this.tpMSBS.Controls.Add(this.lblMSBSSubscribed);
            this.tpMSBS.Controls.Add(this.dgvMSBSSubscribeCustomer);
            this.tpMSBS.Controls.Add(this.lblMSBSJumpTo);
            this.tpMSBS.Controls.Add(this.txtMSBSJumpTo);
            this.tpMSBS.Controls.Add(this.btnFindSeries);
            this.tpMSBS.Controls.Add(this.btnMSBSSort);
            this.tpMSBS.Controls.Add(this.btnMSBSPrint);
            this.tpMSBS.Controls.Add(this.btnMSBSSave);
            this.tpMSBS.Name = "tpMSBS";
            this.tpMSBS.Text = "Maintain Subscription By Series    ";
            // 
            // lblMSBSSeries
            // 
            this.lblMSBSSeries.AutoSize = true;
            this.lblMSBSSeries.Location = new System.Drawing.Point(8, 12);
            this.lblMSBSSeries.Name = "lblMSBSSeries";
            this.lblMSBSSeries.Text = "Series";
            // 
            // txtMSBSsearch
            // 
            this.txtMSBSsearch.Location = new System.Drawing.Point(56, 8);
            this.txtMSBSsearch.Name = "txtMSBSsearch";
            this.txtMSBSsearch.Size = new System.Drawing.Size(160, 20);
            this.txtMSBSsearch.TabIndex = 0;
            this.txtMSBSsearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMSBSsearch_KeyDown);
            // 
            // btnMSBSsearch
            // 
            this.btnMSBSsearch.Location = new System.Drawing.Point(222, 6);
            this.btnMSBSsearch.Name = "btnMSBSsearch";
            this.btnMSBSsearch.Size = new System.Drawing.Size(80, 24);
            this.btnMSBSsearch.TabIndex = 1;
            this.btnMSBSsearch.Text = "Search";
            this.btnMSBSsearch.Click += new System.EventHandler(this.btnMSBSsearch_Click);
            // 
            // cbxMSBSFindSeries
            // 
            this.cbxMSBSFindSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMSBSFindSeries.Location = new System.Drawing.Point(312, 8);
            this.cbxMSBSFindSeries.Name = "cbxMSBSFindSeries";
            this.cbxMSBSFindSeries.Size = new System.Drawing.Size(400, 21);
            this.cbxMSBSFindSeries.TabIndex = 2;
            this.cbxMSBSFindSeries.SelectedIndexChanged += new System.EventHandler(this.cbxMSBSFindSeries_SelectedIndexChanged);
            // 
            // lblMSBSAvailable
            // 
            this.lblMSBSAvailable.AutoSize = true;
            this.lblMSBSAvailable.Location = new System.Drawing.Point(8, 40);
            this.lblMSBSAvailable.Name = "lblMSBSAvailable";
            this.lblMSBSAvailable.Text = "Available Customers";
            // 
            // dgvMSBSAvailableCustomer
            // 
            this.dgvMSBSAvailableCustomer.AllowUserToAddRows = false;
            this.dgvMSBSAvailableCustomer.Columns.Add("ColumnMSBSACAccount", "Account");
            this.dgvMSBSAvailableCustomer.Columns.Add("ColumnMSBSACCustomer", "Customer");
            this.dgvMSBSAvailableCustomer.Columns.Add("ColumnMSBSACAddress", "Address");
            this.dgvMSBSAvailableCustomer.Columns.Add("ColumnMSBSACEmailId", "Email");
            this.dgvMSBSAvailableCustomer.Columns.Add("ColumnMSBSACPhone", "Phone");
            this.dgvMSBSAvailableCustomer.Location = new System.Drawing.Point(8, 60);
            this.dgvMSBSAvailableCustomer.Name = "dgvMSBSAvailableCustomer";
            this.dgvMSBSAvailableCustomer.ReadOnly = true;
            this.dgvMSBSAvailableCustomer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMSBSAvailableCustomer.Size = new System.Drawing.Size(600, 614);
            this.dgvMSBSAvailableCustomer.TabIndex = 3;
            // 
            // btnMSBSForward
            // 
            this.btnMSBSForward.Location = new System.Drawing.Point(618, 240);
            this.btnMSBSForward.Name = "btnMSBSForward";
            this.btnMSBSForward.Size = new System.Drawing.Size(56, 30);
            this.btnMSBSForward.TabIndex = 4;
            this.btnMSBSForward.Text = ">";
            this.btnMSBSForward.Click += new System.EventHandler(this.btnMSBSForward_Click);
            // 
            // btnMSBSRemove
            // 
            this.btnMSBSRemove.Location = new System.Drawing.Point(618, 280);
            this.btnMSBSRemove.Name = "btnMSBSRemove";
            this.btnMSBSRemove.Size = new System.Drawing.Size(56, 30);
            this.btnMSBSRemove.TabIndex = 5;
            this.btnMSBSRemove.Text = "<";
            this.btnMSBSRemove.Click += new System.EventHandler(this.btnMSBSRemove_Click);
            // 
            // btnMSBSBackward
            // 
            this.btnMSBSBackward.Location = new System.Drawing.Point(618, 320);
            this.btnMSBSBackward.Name = "btnMSBSBackward";
            this.btnMSBSBackward.Size = new System.Drawing.Size(56, 30);
            this.btnMSBSBackward.TabIndex = 6;
            this.btnMSBSBackward.Text = "<<";
            this.btnMSBSBackward.Click += new System.EventHandler(this.btnMSBSBackward_Click);
            // 
            // lblMSBSSubscribed
            // 
            this.lblMSBSSubscribed.AutoSize = true;
            this.lblMSBSSubscribed.Location = new System.Drawing.Point(682, 40);
            this.lblMSBSSubscribed.Name = "lblMSBSSubscribed";
            this.lblMSBSSubscribed.Text = "Subscribed Customers";
            // 
            // dgvMSBSSubscribeCustomer
            // 
            this.dgvMSBSSubscribeCustomer.AllowUserToAddRows = false;
            this.dgvMSBSSubscribeCustomer.Columns.Add("ColumnMSBSSCQty", "Qty");
            this.dgvMSBSSubscribeCustomer.Columns.Add(this.ColumnMSBSSCAccount);
            this.dgvMSBSSubscribeCustomer.Columns.Add("ColumnMSBSSCCustomer", "Customer");
            this.dgvMSBSSubscribeCustomer.Columns.Add("ColumnMSBSSCAddress", "Address");
            this.dgvMSBSSubscribeCustomer.Columns.Add("ColumnMSBSSCEmailId", "Email");
            this.dgvMSBSSubscribeCustomer.Columns.Add("ColumnMSBSSCPhone", "Phone");
            this.dgvMSBSSubscribeCustomer.Location = new System.Drawing.Point(682, 60);
            this.dgvMSBSSubscribeCustomer.Name = "dgvMSBSSubscribeCustomer";
            this.dgvMSBSSubscribeCustomer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvMSBSSubscribeCustomer.Size = new System.Drawing.Size(600, 580);
            this.dgvMSBSSubscribeCustomer.TabIndex = 7;
            // 
            // ColumnMSBSSCAccount
            // 
            this.ColumnMSBSSCAccount.HeaderText = "Account";
            this.ColumnMSBSSCAccount.Name = "ColumnMSBSSCAccount";
            this.ColumnMSBSSCAccount.ReadOnly = true;
            // 
            // lblMSBSJumpTo
            // 
            this.lblMSBSJumpTo.AutoSize = true;
            this.lblMSBSJumpTo.Location = new System.Drawing.Point(682, 652);
            this.lblMSBSJumpTo.Name = "lblMSBSJumpTo";
            this.lblMSBSJumpTo.Text = "Jump To";
            // 
            // txtMSBSJumpTo
            // 
            this.txtMSBSJumpTo.Location = new System.Drawing.Point(736, 648);
            this.txtMSBSJumpTo.Name = "txtMSBSJumpTo";
            this.txtMSBSJumpTo.Size = new System.Drawing.Size(150, 20);
            this.txtMSBSJumpTo.TabIndex = 8;
            this.txtMSBSJumpTo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMSBSJumpTo_KeyDown);
            // 
            // btnFindSeries
            // 
            this.btnFindSeries.Location = new System.Drawing.Point(892, 646);
            this.btnFindSeries.Name = "btnFindSeries";
            this.btnFindSeries.Size = new System.Drawing.Size(60, 24);
            this.btnFindSeries.TabIndex = 9;
            this.btnFindSeries.Text = "Find";
            this.btnFindSeries.Click += new System.EventHandler(this.btnFindSeries_keydown);
            // 
            // btnMSBSSort
            // 
            this.btnMSBSSort.Location = new System.Drawing.Point(970, 682);
            this.btnMSBSSort.Name = "btnMSBSSort";
            this.btnMSBSSort.Size = new System.Drawing.Size(100, 26);
            this.btnMSBSSort.TabIndex = 10;
            this.btnMSBSSort.Text = "Sort";
            this.btnMSBSSort.Click += new System.EventHandler(this.btnMSBSSort_Click);
            // 
            // btnMSBSPrint
            // 
            this.btnMSBSPrint.Location = new System.Drawing.Point(1076, 682);
            this.btnMSBSPrint.Name = "btnMSBSPrint";
            this.btnMSBSPrint.Size = new System.Drawing.Size(100, 26);
            this.btnMSBSPrint.TabIndex = 11;
            this.btnMSBSPrint.Text = "Print";
            this.btnMSBSPrint.Click += new System.EventHandler(this.btnMSBSPrint_Click);
            // 
            // btnMSBSSave
            // 
            this.btnMSBSSave.Location = new System.Drawing.Point(1182, 682);
            this.btnMSBSSave.Name = "btnMSBSSave";
            this.btnMSBSSave.Size = new System.Drawing.Size(100, 26);
            this.btnMSBSSave.TabIndex = 12;
            this.btnMSBSSave.Text = "Save";
            this.btnMSBSSave.Click += new System.EventHandler(this.btnMSBSSave_Click);
            // 
            // pdocQuariRel
            // 
            this.pdocQuariRel.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pdocQuariRel_PrintPage);
            // 
            // MSSprintPreviewDialog
            // 
            this.MSSprintPreviewDialog.ClientSize = new System.Drawing.Size(800, 600);
            this.MSSprintPreviewDialog.Document = this.pdocQuariRel;
            this.MSSprintPreviewDialog.Name = "MSSprintPreviewDialog";
            this.MSSprintPreviewDialog.Visible = false;
            // 
            // tpCycleSheet
            // 
            this.tpCycleSheet.Controls.Add(this.pnlMain);
            this.tpCycleSheet.Name = "tpCycleSheet";
            this.tpCycleSheet.Text = "Cycle Sheet    ";
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.ContextMenuStrip = this.contextMenuStripLCS;
            this.pnlMain.Controls.Add(this.lblCSFindSeries);
            this.pnlMain.Controls.Add(this.txtCSFindSeries);
            this.pnlMain.Controls.Add(this.btnCSFindSeriesSearch);
            this.pnlMain.Controls.Add(this.btnCSFindSeriesClear);
            this.pnlMain.Controls.Add(this.cbCSFindSeries);
            this.pnlMain.Controls.Add(this.lblCSSeries);
            this.pnlMain.Controls.Add(this.lblCSSeriesText);
            this.pnlMain.Controls.Add(this.lblCSDescription);
            this.pnlMain.Controls.Add(this.lblCSDescriptionValue);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.TabIndex = 0;
            // 
            // contextMenuStripLCS
            // 
            this.contextMenuStripLCS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UploadImage});
            this.contextMenuStripLCS.Name = "contextMenuStripLCS";
            this.contextMenuStripLCS.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLCS_Opening);
            // 
            // UploadImage
            // 
            this.UploadImage.Name = "UploadImage";
            this.UploadImage.Text = "Upload Image";
            this.UploadImage.Click += new System.EventHandler(this.UploadImage_Click);
            // 
            // lblCSFindSeries
            // 
            this.lblCSFindSeries.AutoSize = true;
            this.lblCSFindSeries.Location = new System.Drawing.Point(18, 14);
            this.lblCSFindSeries.Name = "lblCSFindSeries";
            this.lblCSFindSeries.Text = "Find Series";
            // 
            // txtCSFindSeries
            // 
            this.txtCSFindSeries.Location = new System.Drawing.Point(90, 10);
            this.txtCSFindSeries.Name = "txtCSFindSeries";
            this.txtCSFindSeries.Size = new System.Drawing.Size(160, 20);
            this.txtCSFindSeries.TabIndex = 0;
            this.txtCSFindSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCSFindSeries_KeyDown);
            // 
            // btnCSFindSeriesSearch
            // 
            this.btnCSFindSeriesSearch.Location = new System.Drawing.Point(256, 8);
            this.btnCSFindSeriesSearch.Name = "btnCSFindSeriesSearch";
            this.btnCSFindSeriesSearch.Size = new System.Drawing.Size(70, 24);
            this.btnCSFindSeriesSearch.TabIndex = 1;
            this.btnCSFindSeriesSearch.Text = "Search";
            this.btnCSFindSeriesSearch.Click += new System.EventHandler(this.btnCSFindSeriesSearch_Click);
            // 
            // btnCSFindSeriesClear
            // 
            this.btnCSFindSeriesClear.Location = new System.Drawing.Point(332, 8);
            this.btnCSFindSeriesClear.Name = "btnCSFindSeriesClear";
            this.btnCSFindSeriesClear.Size = new System.Drawing.Size(70, 24);
            this.btnCSFindSeriesClear.TabIndex = 2;
            this.btnCSFindSeriesClear.Text = "Clear";
            this.btnCSFindSeriesClear.Click += new System.EventHandler(this.btnCSFindSeriesClear_Click);
            // 
            // cbCSFindSeries
            // 
            this.cbCSFindSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCSFindSeries.Location = new System.Drawing.Point(410, 10);
            this.cbCSFindSeries.Name = "cbCSFindSeries";
            this.cbCSFindSeries.Size = new System.Drawing.Size(400, 21);
            this.cbCSFindSeries.TabIndex = 3;
            this.cbCSFindSeries.SelectionChangeCommitted += new System.EventHandler(this.cbCSFindSeries_SelectionChangeCommitted);
            this.cbCSFindSeries.SelectedIndexChanged += new System.EventHandler(this.cbCSFindSeries_SelectedIndexChanged);
            // 
            // lblCSSeries
            // 
            this.lblCSSeries.AutoSize = true;
            this.lblCSSeries.Location = new System.Drawing.Point(18, 46);
            this.lblCSSeries.Name = "lblCSSeries";
            this.lblCSSeries.Text = "Series:";
            // 
            // lblCSSeriesText
            // 
            this.lblCSSeriesText.AutoSize = true;
            this.lblCSSeriesText.Location = new System.Drawing.Point(90, 46);
            this.lblCSSeriesText.Name = "lblCSSeriesText";
            // 
            // lblCSDescription
            // 
            this.lblCSDescription.AutoSize = true;
            this.lblCSDescription.Location = new System.Drawing.Point(256, 46);
            this.lblCSDescription.Name = "lblCSDescription";
            this.lblCSDescription.Text = "Description:";
            // 
            // lblCSDescriptionValue
            // 
            this.lblCSDescriptionValue.AutoSize = true;
            this.lblCSDescriptionValue.Location = new System.Drawing.Point(330, 46);
            this.lblCSDescriptionValue.Name = "lblCSDescriptionValue";
            // 
            // tpFOC
            // 
            this.tpFOC.Controls.Add(this.lblFOCFileType);
            this.tpFOC.Controls.Add(this.cbFOCFileType);
            this.tpFOC.Controls.Add(this.btnFOCSelectFile);
            this.tpFOC.Controls.Add(this.lblFOCPublisher);
            this.tpFOC.Controls.Add(this.lblFOCPublisherName);
            this.tpFOC.Controls.Add(this.dataGridViewFOC);
            this.tpFOC.Controls.Add(this.btnFOCPopupComciDetails);
            this.tpFOC.Controls.Add(this.btnFOCExport);
            this.tpFOC.Controls.Add(this.btnFOCCommit);
            this.tpFOC.Controls.Add(this.btnClose);
            this.tpFOC.Name = "tpFOC";
            this.tpFOC.Text = "Final Order CutOff    ";
            // 
            // lblFOCFileType
            // 
            this.lblFOCFileType.AutoSize = true;
            this.lblFOCFileType.Location = new System.Drawing.Point(8, 12);
            this.lblFOCFileType.Name = "lblFOCFileType";
            this.lblFOCFileType.Text = "File Type";
            // 
            // cbFOCFileType
            // 
            this.cbFOCFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFOCFileType.Location = new System.Drawing.Point(70, 8);
            this.cbFOCFileType.Name = "cbFOCFileType";
            this.cbFOCFileType.Size = new System.Drawing.Size(200, 21);
            this.cbFOCFileType.TabIndex = 0;
            // 
            // btnFOCSelectFile
            // 
            this.btnFOCSelectFile.Location = new System.Drawing.Point(280, 6);
            this.btnFOCSelectFile.Name = "btnFOCSelectFile";
            this.btnFOCSelectFile.Size = new System.Drawing.Size(100, 24);
            this.btnFOCSelectFile.TabIndex = 1;
            this.btnFOCSelectFile.Text = "Select File";
            this.btnFOCSelectFile.Click += new System.EventHandler(this.btnFOCSelectFile_Click);
            // 
            // lblFOCPublisher
            // 
            this.lblFOCPublisher.AutoSize = true;
            this.lblFOCPublisher.Location = new System.Drawing.Point(396, 12);
            this.lblFOCPublisher.Name = "lblFOCPublisher";
            this.lblFOCPublisher.Text = "Publisher:";
            // 
            // lblFOCPublisherName
            // 
            this.lblFOCPublisherName.AutoSize = true;
            this.lblFOCPublisherName.Location = new System.Drawing.Point(460, 12);
            this.lblFOCPublisherName.Name = "lblFOCPublisherName";
            // 
            // dataGridViewFOC
            // 
            this.dataGridViewFOC.AllowUserToAddRows = false;
            this.dataGridViewFOC.Columns.Add("ColumnFOCItem", "Item");
            this.dataGridViewFOC.Columns.Add("ColumnFOCDescription", "Description");
            this.dataGridViewFOC.Columns.Add("ColumnFOCDueDate", "FOC Due Date");
            this.dataGridViewFOC.Columns.Add("ColumnFOCReleaseDate", "Product Release Date");
            this.dataGridViewFOC.Columns.Add("ColumnFOCQty", "Qty");
            this.dataGridViewFOC.Columns.Add("ColumnFOCNew", "New");
            this.dataGridViewFOC.Columns.Add("ColumnFOCRetail", "Retail");
            this.dataGridViewFOC.Location = new System.Drawing.Point(8, 38);
            this.dataGridViewFOC.Name = "dataGridViewFOC";
            this.dataGridViewFOC.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewFOC.Size = new System.Drawing.Size(1274, 636);
            this.dataGridViewFOC.TabIndex = 2;
            this.dataGridViewFOC.SelectionChanged += new System.EventHandler(this.dataGridViewFOC_SelectionChanged);
            this.dataGridViewFOC.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewFOC_CellDoubleClick);
            // 
            // btnFOCPopupComciDetails
            // 
            this.btnFOCPopupComciDetails.Location = new System.Drawing.Point(862, 682);
            this.btnFOCPopupComciDetails.Name = "btnFOCPopupComciDetails";
            this.btnFOCPopupComciDetails.Size = new System.Drawing.Size(100, 26);
            this.btnFOCPopupComciDetails.TabIndex = 3;
            this.btnFOCPopupComciDetails.Text = "Details";
            this.btnFOCPopupComciDetails.Click += new System.EventHandler(this.btnFOCPopupComciDetails_Click);
            // 
            // btnFOCExport
            // 
            this.btnFOCExport.Location = new System.Drawing.Point(968, 682);
            this.btnFOCExport.Name = "btnFOCExport";
            this.btnFOCExport.Size = new System.Drawing.Size(100, 26);
            this.btnFOCExport.TabIndex = 4;
            this.btnFOCExport.Text = "Export";
            this.btnFOCExport.Click += new System.EventHandler(this.btnFOCExport_Click);
            // 
            // btnFOCCommit
            // 
            this.btnFOCCommit.Enabled = false;
            this.btnFOCCommit.Location = new System.Drawing.Point(1074, 682);
            this.btnFOCCommit.Name = "btnFOCCommit";
            this.btnFOCCommit.Size = new System.Drawing.Size(100, 26);
            this.btnFOCCommit.TabIndex = 5;
            this.btnFOCCommit.Text = "Commit";
            this.btnFOCCommit.Click += new System.EventHandler(this.btnFOCCommit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1182, 682);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 26);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tpRecEntry
            // 
            this.tpRecEntry.Controls.Add(this.lblRecEntryDistributor);
            this.tpRecEntry.Controls.Add(this.cmbRecEntryDistributores);
            this.tpRecEntry.Controls.Add(this.btnRecEntryImportFileBrowse);
            this.tpRecEntry.Controls.Add(this.dgvRecEntryWeeklyInv);
            this.tpRecEntry.Controls.Add(this.lblREWITotals);
            this.tpRecEntry.Controls.Add(this.txtREWIQty);
            this.tpRecEntry.Controls.Add(this.txtREWISubRem);
            this.tpRecEntry.Controls.Add(this.txtREWISpecRem);
            this.tpRecEntry.Controls.Add(this.txtREWIQtyRec);
            this.tpRecEntry.Controls.Add(this.txtREWIQtyShort);
            this.tpRecEntry.Controls.Add(this.txtREWIDamaged);
            this.tpRecEntry.Controls.Add(this.txtREWIOverShip);
            this.tpRecEntry.Controls.Add(this.lblREWITitle);
            this.tpRecEntry.Controls.Add(this.lblREWIRecievedToDate);
            this.tpRecEntry.Controls.Add(this.txtREWIRecievedToDate);
            this.tpRecEntry.Controls.Add(this.lblREWIDamagedRecToDate);
            this.tpRecEntry.Controls.Add(this.txtREWIDamagedRecToDate);
            this.tpRecEntry.Controls.Add(this.lblREWISubImage);
            this.tpRecEntry.Controls.Add(this.lblREWISOImage);
            this.tpRecEntry.Controls.Add(this.btnREWIUpdate);
            this.tpRecEntry.Controls.Add(this.btnRecEntryWeeklyInvDetails);
            this.tpRecEntry.Controls.Add(this.btnRecEntryWeeklyInvSave);
            this.tpRecEntry.Name = "tpRecEntry";
            this.tpRecEntry.Text = "Receiving Entry - Weekly Invoice    ";
            // 
            // lblRecEntryDistributor
            // 
            this.lblRecEntryDistributor.AutoSize = true;
            this.lblRecEntryDistributor.Location = new System.Drawing.Point(8, 12);
            this.lblRecEntryDistributor.Name = "lblRecEntryDistributor";
            this.lblRecEntryDistributor.Text = "Distributor";
            // 
            // cmbRecEntryDistributores
            // 
            this.cmbRecEntryDistributores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecEntryDistributores.Location = new System.Drawing.Point(76, 8);
            this.cmbRecEntryDistributores.Name = "cmbRecEntryDistributores";
            this.cmbRecEntryDistributores.Size = new System.Drawing.Size(200, 21);
            this.cmbRecEntryDistributores.TabIndex = 0;
            this.cmbRecEntryDistributores.SelectedIndexChanged += new System.EventHandler(this.cmbRecEntryDistributores_SelectedIndexChanged);
            // 
            // btnRecEntryImportFileBrowse
            // 
            this.btnRecEntryImportFileBrowse.Location = new System.Drawing.Point(286, 6);
            this.btnRecEntryImportFileBrowse.Name = "btnRecEntryImportFileBrowse";
            this.btnRecEntryImportFileBrowse.Size = new System.Drawing.Size(100, 24);
            this.btnRecEntryImportFileBrowse.TabIndex = 1;
            this.btnRecEntryImportFileBrowse.Text = "Import File";
            this.btnRecEntryImportFileBrowse.Click += new System.EventHandler(this.btnRecEntryImportFileBrowse_Click);
            // 
            // dgvRecEntryWeeklyInv
            // 
            this.dgvRecEntryWeeklyInv.AllowUserToAddRows = false;
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIPONumber", "PO #");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIItemNo", "Item #");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIItemDesc", "Description");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIQty", "Qty");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWISubRem", "Sub Rem");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWISpecRem", "Spec Rem");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIQtyRec", "Qty Rec");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIQtyShort", "Qty Short");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIDamaged", "Damaged");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIOverShip", "Over Ship");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWICost", "Cost");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIPrice", "Web Price");
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIRMSPrice", "Price");
            this.dgvRecEntryWeeklyInv.Columns.Add(this.ColumnREWIClosed);
            this.dgvRecEntryWeeklyInv.Columns.Add("ColumnREWIOrderMore", "Order More");
            this.dgvRecEntryWeeklyInv.Location = new System.Drawing.Point(8, 38);
            this.dgvRecEntryWeeklyInv.Name = "dgvRecEntryWeeklyInv";
            this.dgvRecEntryWeeklyInv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRecEntryWeeklyInv.Size = new System.Drawing.Size(1040, 600);
            this.dgvRecEntryWeeklyInv.TabIndex = 2;
            this.dgvRecEntryWeeklyInv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecEntryWeeklyInv_CellClick);
            this.dgvRecEntryWeeklyInv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecEntryWeeklyInv_CellContentClick);
            this.dgvRecEntryWeeklyInv.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRecEntryWeeklyInv_CellEndEdit);
            // 
            // ColumnREWIClosed
            // 
            this.ColumnREWIClosed.HeaderText = "Closed";
            this.ColumnREWIClosed.Name = "ColumnREWIClosed";
            // 
            // lblREWITotals
            // 
            this.lblREWITotals.AutoSize = true;
            this.lblREWITotals.Location = new System.Drawing.Point(8, 650);
            this.lblREWITotals.Name = "lblREWITotals";
            this.lblREWITotals.Text = "Totals  Qty / Sub Rem / Spec Rem / Qty Rec / Short / Damaged / Over Ship";
            // 
            // txtREWIQty
            // 
            this.txtREWIQty.Location = new System.Drawing.Point(8, 670);
            this.txtREWIQty.Name = "txtREWIQty";
            this.txtREWIQty.ReadOnly = true;
            this.txtREWIQty.Size = new System.Drawing.Size(60, 20);
            this.txtREWIQty.TabIndex = 3;
            // 
            // txtREWISubRem
            // 
            this.txtREWISubRem.Location = new System.Drawing.Point(74, 670);
            this.txtREWISubRem.Name = "txtREWISubRem";
            this.txtREWISubRem.ReadOnly = true;
            this.txtREWISubRem.Size = new System.Drawing.Size(60, 20);
            this.txtREWISubRem.TabIndex = 4;
            // 
            // txtREWISpecRem
            // 
            this.txtREWISpecRem.Location = new System.Drawing.Point(140, 670);
            this.txtREWISpecRem.Name = "txtREWISpecRem";
            this.txtREWISpecRem.ReadOnly = true;
            this.txtREWISpecRem.Size = new System.Drawing.Size(60, 20);
            this.txtREWISpecRem.TabIndex = 5;
            // 
            // txtREWIQtyRec
            // 
            this.txtREWIQtyRec.Location = new System.Drawing.Point(206, 670);
            this.txtREWIQtyRec.Name = "txtREWIQtyRec";
            this.txtREWIQtyRec.ReadOnly = true;
            this.txtREWIQtyRec.Size = new System.Drawing.Size(60, 20);
            this.txtREWIQtyRec.TabIndex = 6;
            // 
            // txtREWIQtyShort
            // 
            this.txtREWIQtyShort.Location = new System.Drawing.Point(272, 670);
            this.txtREWIQtyShort.Name = "txtREWIQtyShort";
            this.txtREWIQtyShort.ReadOnly = true;
            this.txtREWIQtyShort.Size = new System.Drawing.Size(60, 20);
            this.txtREWIQtyShort.TabIndex = 7;
            // 
            // txtREWIDamaged
            // 
            this.txtREWIDamaged.Location = new System.Drawing.Point(338, 670);
            this.txtREWIDamaged.Name = "txtREWIDamaged";
            this.txtREWIDamaged.ReadOnly = true;
            this.txtREWIDamaged.Size = new System.Drawing.Size(60, 20);
            this.txtREWIDamaged.TabIndex = 8;
            // 
            // txtREWIOverShip
            // 
            this.txtREWIOverShip.Location = new System.Drawing.Point(404, 670);
            this.txtREWIOverShip.Name = "txtREWIOverShip";
            this.txtREWIOverShip.ReadOnly = true;
            this.txtREWIOverShip.Size = new System.Drawing.Size(60, 20);
            this.txtREWIOverShip.TabIndex = 9;
            // 
            // lblREWITitle
            // 
            this.lblREWITitle.Location = new System.Drawing.Point(1060, 40);
            this.lblREWITitle.Name = "lblREWITitle";
            this.lblREWITitle.Size = new System.Drawing.Size(222, 60);
            // 
            // lblREWIRecievedToDate
            // 
            this.lblREWIRecievedToDate.AutoSize = true;
            this.lblREWIRecievedToDate.Location = new System.Drawing.Point(1060, 112);
            this.lblREWIRecievedToDate.Name = "lblREWIRecievedToDate";
            this.lblREWIRecievedToDate.Text = "Received To Date";
            // 
            // txtREWIRecievedToDate
            // 
            this.txtREWIRecievedToDate.Location = new System.Drawing.Point(1190, 108);
            this.txtREWIRecievedToDate.Name = "txtREWIRecievedToDate";
            this.txtREWIRecievedToDate.ReadOnly = true;
            this.txtREWIRecievedToDate.Size = new System.Drawing.Size(92, 20);
            this.txtREWIRecievedToDate.TabIndex = 10;
            // 
            // lblREWIDamagedRecToDate
            // 
            this.lblREWIDamagedRecToDate.AutoSize = true;
            this.lblREWIDamagedRecToDate.Location = new System.Drawing.Point(1060, 140);
            this.lblREWIDamagedRecToDate.Name = "lblREWIDamagedRecToDate";
            this.lblREWIDamagedRecToDate.Text = "Damaged To Date";
            // 
            // txtREWIDamagedRecToDate
            // 
            this.txtREWIDamagedRecToDate.Location = new System.Drawing.Point(1190, 136);
            this.txtREWIDamagedRecToDate.Name = "txtREWIDamagedRecToDate";
            this.txtREWIDamagedRecToDate.ReadOnly = true;
            this.txtREWIDamagedRecToDate.Size = new System.Drawing.Size(92, 20);
            this.txtREWIDamagedRecToDate.TabIndex = 11;
            // 
            // lblREWISubImage
            // 
            this.lblREWISubImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblREWISubImage.Location = new System.Drawing.Point(1060, 172);
            this.lblREWISubImage.Name = "lblREWISubImage";
            this.lblREWISubImage.Size = new System.Drawing.Size(110, 24);
            this.lblREWISubImage.Text = "Sub";
            this.lblREWISubImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblREWISOImage
            // 
            this.lblREWISOImage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblREWISOImage.Location = new System.Drawing.Point(1172, 172);
            this.lblREWISOImage.Name = "lblREWISOImage";
            this.lblREWISOImage.Size = new System.Drawing.Size(110, 24);
            this.lblREWISOImage.Text = "S/O";
            this.lblREWISOImage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnREWIUpdate
            // 
            this.btnREWIUpdate.Enabled = false;
            this.btnREWIUpdate.Location = new System.Drawing.Point(968, 682);
            this.btnREWIUpdate.Name = "btnREWIUpdate";
            this.btnREWIUpdate.Size = new System.Drawing.Size(100, 26);
            this.btnREWIUpdate.TabIndex = 12;
            this.btnREWIUpdate.Text = "Update";
            // 
            // btnRecEntryWeeklyInvDetails
            // 
            this.btnRecEntryWeeklyInvDetails.Location = new System.Drawing.Point(1074, 682);
            this.btnRecEntryWeeklyInvDetails.Name = "btnRecEntryWeeklyInvDetails";
            this.btnRecEntryWeeklyInvDetails.Size = new System.Drawing.Size(100, 26);
            this.btnRecEntryWeeklyInvDetails.TabIndex = 13;
            this.btnRecEntryWeeklyInvDetails.Text = "Details";
            this.btnRecEntryWeeklyInvDetails.Click += new System.EventHandler(this.btnRecEntryWeeklyInvDetails_Click);
            // 
            // btnRecEntryWeeklyInvSave
            // 
            this.btnRecEntryWeeklyInvSave.Location = new System.Drawing.Point(1182, 682);
            this.btnRecEntryWeeklyInvSave.Name = "btnRecEntryWeeklyInvSave";
            this.btnRecEntryWeeklyInvSave.Size = new System.Drawing.Size(100, 26);
            this.btnRecEntryWeeklyInvSave.TabIndex = 14;
            this.btnRecEntryWeeklyInvSave.Text = "Save";
            this.btnRecEntryWeeklyInvSave.Click += new System.EventHandler(this.btnRecEntryWeeklyInvSave_Click);
            // 
            // tpUsrDefSerGrp
            // 
            this.tpUsrDefSerGrp.Controls.Add(this.lblUsrDefSerGrp);
            this.tpUsrDefSerGrp.Controls.Add(this.ltvUserDefinedSeriesGroup);
            this.tpUsrDefSerGrp.Controls.Add(this.lblUsrDefSerGrpCount);
            this.tpUsrDefSerGrp.Controls.Add(this.lblUsrDefSerGrpName);
            this.tpUsrDefSerGrp.Controls.Add(this.txtUsrDefSerGrpName);
            this.tpUsrDefSerGrp.Controls.Add(this.btnUsrDefSerGrpAddGroup);
            this.tpUsrDefSerGrp.Controls.Add(this.btnUsrDefSerGrpEditGroup);
            this.tpUsrDefSerGrp.Controls.Add(this.lblUserDefSeriesInGroup);
            this.tpUsrDefSerGrp.Controls.Add(this.ltvUsrDefSeriesInGroup);
            this.tpUsrDefSerGrp.Name = "tpUsrDefSerGrp";
            this.tpUsrDefSerGrp.Text = "User Defined Series Group    ";
            // 
            // lblUsrDefSerGrp
            // 
            this.lblUsrDefSerGrp.AutoSize = true;
            this.lblUsrDefSerGrp.Location = new System.Drawing.Point(8, 12);
            this.lblUsrDefSerGrp.Name = "lblUsrDefSerGrp";
            this.lblUsrDefSerGrp.Text = "Series Groups";
            // 
            // ltvUserDefinedSeriesGroup
            // 
            this.ltvUserDefinedSeriesGroup.Columns.Add("Code", 80);
            this.ltvUserDefinedSeriesGroup.Columns.Add("Description", 300);
            this.ltvUserDefinedSeriesGroup.FullRowSelect = true;
            this.ltvUserDefinedSeriesGroup.HideSelection = false;
            this.ltvUserDefinedSeriesGroup.Location = new System.Drawing.Point(8, 32);
            this.ltvUserDefinedSeriesGroup.MultiSelect = false;
            this.ltvUserDefinedSeriesGroup.Name = "ltvUserDefinedSeriesGroup";
            this.ltvUserDefinedSeriesGroup.Size = new System.Drawing.Size(420, 610);
            this.ltvUserDefinedSeriesGroup.TabIndex = 0;
            this.ltvUserDefinedSeriesGroup.View = System.Windows.Forms.View.Details;
            this.ltvUserDefinedSeriesGroup.SelectedIndexChanged += new System.EventHandler(this.ltvUserDefinedSeriesGroup_SelectedIndexChanged);
            // 
            // lblUsrDefSerGrpCount
            // 
            this.lblUsrDefSerGrpCount.AutoSize = true;
            this.lblUsrDefSerGrpCount.Location = new System.Drawing.Point(8, 650);
            this.lblUsrDefSerGrpCount.Name = "lblUsrDefSerGrpCount";
            this.lblUsrDefSerGrpCount.Text = "0 Records";
            // 
            // lblUsrDefSerGrpName
            // 
            this.lblUsrDefSerGrpName.AutoSize = true;
            this.lblUsrDefSerGrpName.Location = new System.Drawing.Point(440, 36);
            this.lblUsrDefSerGrpName.Name = "lblUsrDefSerGrpName";
            this.lblUsrDefSerGrpName.Text = "Group Name";
            // 
            // txtUsrDefSerGrpName
            // 
            this.txtUsrDefSerGrpName.Location = new System.Drawing.Point(520, 32);
            this.txtUsrDefSerGrpName.Name = "txtUsrDefSerGrpName";
            this.txtUsrDefSerGrpName.Size = new System.Drawing.Size(260, 20);
            this.txtUsrDefSerGrpName.TabIndex = 1;
            // 
            // btnUsrDefSerGrpAddGroup
            // 
            this.btnUsrDefSerGrpAddGroup.Location = new System.Drawing.Point(790, 30);
            this.btnUsrDefSerGrpAddGroup.Name = "btnUsrDefSerGrpAddGroup";
            this.btnUsrDefSerGrpAddGroup.Size = new System.Drawing.Size(110, 24);
            this.btnUsrDefSerGrpAddGroup.TabIndex = 2;
            this.btnUsrDefSerGrpAddGroup.Text = "Add New Group";
            this.btnUsrDefSerGrpAddGroup.Click += new System.EventHandler(this.btnUsrDefSerGrpAddGroup_Click);
            // 
            // btnUsrDefSerGrpEditGroup
            // 
            this.btnUsrDefSerGrpEditGroup.Location = new System.Drawing.Point(906, 30);
            this.btnUsrDefSerGrpEditGroup.Name = "btnUsrDefSerGrpEditGroup";
            this.btnUsrDefSerGrpEditGroup.Size = new System.Drawing.Size(110, 24);
            this.btnUsrDefSerGrpEditGroup.TabIndex = 3;
            this.btnUsrDefSerGrpEditGroup.Text = "Edit Group";
            this.btnUsrDefSerGrpEditGroup.Click += new System.EventHandler(this.btnUsrDefSerGrpEditGroup_Click);
            // 
            // lblUserDefSeriesInGroup
            // 
            this.lblUserDefSeriesInGroup.AutoSize = true;
            this.lblUserDefSeriesInGroup.Location = new System.Drawing.Point(440, 72);
            this.lblUserDefSeriesInGroup.Name = "lblUserDefSeriesInGroup";
            this.lblUserDefSeriesInGroup.Text = "Series in Group";
            this.lblUserDefSeriesInGroup.Visible = false;
            // 
            // ltvUsrDefSeriesInGroup
            // 
            this.ltvUsrDefSeriesInGroup.Columns.Add("Description", 300);
            this.ltvUsrDefSeriesInGroup.Columns.Add("Series Code", 120);
            this.ltvUsrDefSeriesInGroup.FullRowSelect = true;
            this.ltvUsrDefSeriesInGroup.Location = new System.Drawing.Point(440, 92);
            this.ltvUsrDefSeriesInGroup.Name = "ltvUsrDefSeriesInGroup";
            this.ltvUsrDefSeriesInGroup.Size = new System.Drawing.Size(576, 550);
            this.ltvUsrDefSeriesInGroup.TabIndex = 4;
            this.ltvUsrDefSeriesInGroup.View = System.Windows.Forms.View.Details;
            this.ltvUsrDefSeriesInGroup.Visible = false;
            // 
            // tpReconcileInvoice
            // 
            this.tpReconcileInvoice.Controls.Add(this.lblRecInvDistributor);
            this.tpReconcileInvoice.Controls.Add(this.cmbRecInvDistributores);
            this.tpReconcileInvoice.Controls.Add(this.btnReconcileInvoiceOpenFile);
            this.tpReconcileInvoice.Controls.Add(this.dgvReconcileInvoice);
            this.tpReconcileInvoice.Controls.Add(this.btnReconcileInvoiceView);
            this.tpReconcileInvoice.Controls.Add(this.btnReinvoiceAcceptAll);
            this.tpReconcileInvoice.Controls.Add(this.btnReinvoiceDenyAll);
            this.tpReconcileInvoice.Controls.Add(this.btnReinvoiceSaveChanges);
            this.tpReconcileInvoice.Controls.Add(this.btnReinvoicePost);
            this.tpReconcileInvoice.Name = "tpReconcileInvoice";
            this.tpReconcileInvoice.Text = "Reconcile Invoice    ";
            // 
            // lblRecInvDistributor
            // 
            this.lblRecInvDistributor.AutoSize = true;
            this.lblRecInvDistributor.Location = new System.Drawing.Point(8, 12);
            this.lblRecInvDistributor.Name = "lblRecInvDistributor";
            this.lblRecInvDistributor.Text = "Distributor";
            // 
            // cmbRecInvDistributores
            // 
            this.cmbRecInvDistributores.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRecInvDistributores.Location = new System.Drawing.Point(76, 8);
            this.cmbRecInvDistributores.Name = "cmbRecInvDistributores";
            this.cmbRecInvDistributores.Size = new System.Drawing.Size(200, 21);
            this.cmbRecInvDistributores.TabIndex = 0;
            this.cmbRecInvDistributores.SelectedIndexChanged += new System.EventHandler(this.cmbRecInvDistributores_SelectedIndexChanged);
            // 
            // btnReconcileInvoiceOpenFile
            // 
            this.btnReconcileInvoiceOpenFile.Location = new System.Drawing.Point(286, 6);
            this.btnReconcileInvoiceOpenFile.Name = "btnReconcileInvoiceOpenFile";
            this.btnReconcileInvoiceOpenFile.Size = new System.Drawing.Size(100, 24);
            this.btnReconcileInvoiceOpenFile.TabIndex = 1;
            this.btnReconcileInvoiceOpenFile.Text = "Open File";
            this.btnReconcileInvoiceOpenFile.Click += new System.EventHandler(this.reconcileInvoiceOpenFile_Button);
            // 
            // dgvReconcileInvoice
            // 
            this.dgvReconcileInvoice.AllowUserToAddRows = false;
            this.dgvReconcileInvoice.Location = new System.Drawing.Point(8, 38);
            this.dgvReconcileInvoice.Name = "dgvReconcileInvoice";
            this.dgvReconcileInvoice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReconcileInvoice.Size = new System.Drawing.Size(1274, 636);
            this.dgvReconcileInvoice.TabIndex = 2;
            this.dgvReconcileInvoice.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvReconcileInvoice_CellEndEdit);
            // 
            // btnReconcileInvoiceView
            // 
            this.btnReconcileInvoiceView.Location = new System.Drawing.Point(756, 682);
            this.btnReconcileInvoiceView.Name = "btnReconcileInvoiceView";
            this.btnReconcileInvoiceView.Size = new System.Drawing.Size(100, 26);
            this.btnReconcileInvoiceView.TabIndex = 3;
            this.btnReconcileInvoiceView.Text = "View";
            this.btnReconcileInvoiceView.Click += new System.EventHandler(this.btnReconcileInvoiceView_Click);
            // 
            // btnReinvoiceAcceptAll
            // 
            this.btnReinvoiceAcceptAll.Location = new System.Drawing.Point(862, 682);
            this.btnReinvoiceAcceptAll.Name = "btnReinvoiceAcceptAll";
            this.btnReinvoiceAcceptAll.Size = new System.Drawing.Size(100, 26);
            this.btnReinvoiceAcceptAll.TabIndex = 4;
            this.btnReinvoiceAcceptAll.Text = "Accept All";
            this.btnReinvoiceAcceptAll.Click += new System.EventHandler(this.btnReinvoiceAcceptAll_Click);
            // 
            // btnReinvoiceDenyAll
            // 
            this.btnReinvoiceDenyAll.Location = new System.Drawing.Point(968, 682);
            this.btnReinvoiceDenyAll.Name = "btnReinvoiceDenyAll";
            this.btnReinvoiceDenyAll.Size = new System.Drawing.Size(100, 26);
            this.btnReinvoiceDenyAll.TabIndex = 5;
            this.btnReinvoiceDenyAll.Text = "Deny All";
            this.btnReinvoiceDenyAll.Click += new System.EventHandler(this.btnReinvoiceDenyAll_Click);
            // 
            // btnReinvoiceSaveChanges
            // 
            this.btnReinvoiceSaveChanges.Location = new System.Drawing.Point(1074, 682);
            this.btnReinvoiceSaveChanges.Name = "btnReinvoiceSaveChanges";
            this.btnReinvoiceSaveChanges.Size = new System.Drawing.Size(100, 26);
            this.btnReinvoiceSaveChanges.TabIndex = 6;
            this.btnReinvoiceSaveChanges.Text = "Save Changes";
            this.btnReinvoiceSaveChanges.Click += new System.EventHandler(this.btnReinvoiceSaveChanges_Click);
            // 
            // btnReinvoicePost
            // 
            this.btnReinvoicePost.Location = new System.Drawing.Point(1182, 682);
            this.btnReinvoicePost.Name = "btnReinvoicePost";
            this.btnReinvoicePost.Size = new System.Drawing.Size(100, 26);
            this.btnReinvoicePost.TabIndex = 7;
            this.btnReinvoicePost.Text = "Post";
            this.btnReinvoicePost.Click += new System.EventHandler(this.btnReinvoicePost_Click);
            // 
            // tpIO
            // 
            this.tpIO.Controls.Add(this.btnIOImport);
            this.tpIO.Controls.Add(this.btnIOExport);
            this.tpIO.Controls.Add(this.btnIOViewKeysScanned);
            this.tpIO.Controls.Add(this.btnIOSaveLayout);
            this.tpIO.Controls.Add(this.btnIOLoadLayout);
            this.tpIO.Controls.Add(this.dataGridViewIO);
            this.tpIO.Name = "tpIO";
            this.tpIO.Text = "Import Invoice    ";
            // 
            // contextMenuStripIO
            // 
            this.contextMenuStripIO.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.multiImportToolStripMenuItem});
            this.contextMenuStripIO.Name = "contextMenuStripIO";
            // 
            // multiImportToolStripMenuItem
            // 
            this.multiImportToolStripMenuItem.Name = "multiImportToolStripMenuItem";
            this.multiImportToolStripMenuItem.Text = "Multi-Import";
            this.multiImportToolStripMenuItem.Click += new System.EventHandler(this.multiImportToolStripMenuItem_Click);
            // 
            // btnIOImport
            // 
            this.btnIOImport.ContextMenuStrip = this.contextMenuStripIO;
            this.btnIOImport.Location = new System.Drawing.Point(8, 6);
            this.btnIOImport.Name = "btnIOImport";
            this.btnIOImport.Size = new System.Drawing.Size(100, 24);
            this.btnIOImport.TabIndex = 0;
            this.btnIOImport.Text = "Import";
            this.btnIOImport.Click += new System.EventHandler(this.btnIOImport_Click);
            // 
            // btnIOExport
            // 
            this.btnIOExport.Location = new System.Drawing.Point(114, 6);
            this.btnIOExport.Name = "btnIOExport";
            this.btnIOExport.Size = new System.Drawing.Size(100, 24);
            this.btnIOExport.TabIndex = 1;
            this.btnIOExport.Text = "Export";
            this.btnIOExport.Click += new System.EventHandler(this.btnIOExport_Click);
            // 
            // btnIOViewKeysScanned
            // 
            this.btnIOViewKeysScanned.Location = new System.Drawing.Point(220, 6);
            this.btnIOViewKeysScanned.Name = "btnIOViewKeysScanned";
            this.btnIOViewKeysScanned.Size = new System.Drawing.Size(130, 24);
            this.btnIOViewKeysScanned.TabIndex = 2;
            this.btnIOViewKeysScanned.Text = "View Keys Scanned";
            this.btnIOViewKeysScanned.Click += new System.EventHandler(this.btnIOViewKeysScanned_Click);
            // 
            // btnIOSaveLayout
            // 
            this.btnIOSaveLayout.Location = new System.Drawing.Point(356, 6);
            this.btnIOSaveLayout.Name = "btnIOSaveLayout";
            this.btnIOSaveLayout.Size = new System.Drawing.Size(100, 24);
            this.btnIOSaveLayout.TabIndex = 3;
            this.btnIOSaveLayout.Text = "Save Layout";
            this.btnIOSaveLayout.Click += new System.EventHandler(this.btnIOSaveLayout_Click);
            // 
            // btnIOLoadLayout
            // 
            this.btnIOLoadLayout.Location = new System.Drawing.Point(462, 6);
            this.btnIOLoadLayout.Name = "btnIOLoadLayout";
            this.btnIOLoadLayout.Size = new System.Drawing.Size(100, 24);
            this.btnIOLoadLayout.TabIndex = 4;
            this.btnIOLoadLayout.Text = "Load Layout";
            this.btnIOLoadLayout.Click += new System.EventHandler(this.btnIOLoadLayout_Click);
            // 
            // dataGridViewIO
            // 
            this.dataGridViewIO.AllowUserToAddRows = false;
            this.dataGridViewIO.Location = new System.Drawing.Point(8, 38);
            this.dataGridViewIO.Name = "dataGridViewIO";
            this.dataGridViewIO.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewIO.Size = new System.Drawing.Size(1274, 670);
            this.dataGridViewIO.TabIndex = 5;
            // 
            // tpPullReports
            // 
            this.tpPullReports.Controls.Add(this.lblPullReports);
            this.tpPullReports.Name = "tpPullReports";
            this.tpPullReports.Text = "Pull Reports    ";
            // 
            // lblPullReports
            // 
            this.lblPullReports.AutoSize = true;
            this.lblPullReports.Location = new System.Drawing.Point(8, 12);
            this.lblPullReports.Name = "lblPullReports";
            this.lblPullReports.Text = "Choosing this tab opens the report options.";
            // 
            // frmQuariRel
            // 
            this.ClientSize = new System.Drawing.Size(1300, 760);
            this.Controls.Add(this.tabComic);
            this.Name = "frmQuariRel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Comic Module";
            this.Load += new System.EventHandler(this.frmQuariRel_Load);
            this.tabComic.ResumeLayout(false);
            this.tpSubscriptions.ResumeLayout(false);
            this.tpSubscriptions.PerformLayout();
            this.tpSeriesMaintenance.ResumeLayout(false);
            this.tpSeriesMaintenance.PerformLayout();
            this.tpAuthorizedReturns.ResumeLayout(false);
            this.tpAuthorizedReturns.PerformLayout();
            this.tpMSBS.ResumeLayout(false);
            this.tpMSBS.PerformLayout();
            this.tpCycleSheet.ResumeLayout(false);
            this.tpFOC.ResumeLayout(false);
            this.tpFOC.PerformLayout();
            this.tpRecEntry.ResumeLayout(false);
            this.tpRecEntry.PerformLayout();
            this.tpUsrDefSerGrp.ResumeLayout(false);
            this.tpUsrDefSerGrp.PerformLayout();
            this.tpReconcileInvoice.ResumeLayout(false);
            this.tpReconcileInvoice.PerformLayout();
            this.tpIO.ResumeLayout(false);
            this.tpPullReports.ResumeLayout(false);
            this.tpPullReports.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSBSAvailableCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMSBSSubscribeCustomer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFOC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRecEntryWeeklyInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReconcileInvoice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewIO)).EndInit();
            this.pnlMain.ResumeLayout(false);
            this.pnlMain.PerformLayout();
            this.contextMenuStripLCS.ResumeLayout(false);
            this.contextMenuStripIO.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabComic;
        private System.Windows.Forms.TabPage tpSubscriptions;
        private System.Windows.Forms.TabPage tpSeriesMaintenance;
        private System.Windows.Forms.TabPage tpAuthorizedReturns;
        private System.Windows.Forms.TabPage tpMSBS;
        private System.Windows.Forms.TabPage tpCycleSheet;
        private System.Windows.Forms.TabPage tpFOC;
        private System.Windows.Forms.TabPage tpRecEntry;
        private System.Windows.Forms.TabPage tpUsrDefSerGrp;
        private System.Windows.Forms.TabPage tpReconcileInvoice;
        private System.Windows.Forms.TabPage tpIO;
        private System.Windows.Forms.TabPage tpPullReports;
        private CustomControls.ListViewFinder ltvFinder1;
        private CustomControls.CustomListView ltvSeries;
        private CustomControls.CustomListView ltvIssues;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.Label lblSeriesCode;
        private System.Windows.Forms.TextBox txtSeriesCode;
        private System.Windows.Forms.Label lblCustomerName;
        private System.Windows.Forms.ComboBox cbxCustomerName;
        private System.Windows.Forms.Button btnSearchSubscriptions;
        private CustomControls.ListViewFinder ltvFinder2;
        private CustomControls.CustomListView ltvSubsription;
        private CustomControls.CustomListView ltvTransactionList;
        private System.Windows.Forms.Button btnItemDetails;
        private System.Windows.Forms.Button btnViewTransaction;
        private System.Windows.Forms.Label lblFindSearch;
        private System.Windows.Forms.TextBox txtFindSearch;
        private System.Windows.Forms.Label lblSMCategory;
        private System.Windows.Forms.ComboBox CbxSMCategory;
        private System.Windows.Forms.RadioButton rbSMActiveOnly;
        private System.Windows.Forms.RadioButton rbSMInactiveOnly;
        private System.Windows.Forms.RadioButton rbSMActiveOverride;
        private System.Windows.Forms.DataGridView dgvSM;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SMActiveColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SMActiveColumnOld;
        private System.Windows.Forms.DataGridViewCheckBoxColumn SMOverrideColumn;
        private System.Windows.Forms.Button btnSMGridSave;
        private System.Windows.Forms.Button btnARImport;
        private System.Windows.Forms.Label lblARReturnDate;
        private System.Windows.Forms.Label lblARReturnDateText;
        private System.Windows.Forms.DataGridView dgvAR;
        private frmQuariRel.DataGridViewCheckBoxWithTextColumn ColumnARStrippedCover;
        private System.Windows.Forms.Button btnARSave;
        private System.Windows.Forms.Button btnARCommit;
        private System.Windows.Forms.Label lblMSBSSeries;
        private System.Windows.Forms.TextBox txtMSBSsearch;
        private System.Windows.Forms.Button btnMSBSsearch;
        private System.Windows.Forms.ComboBox cbxMSBSFindSeries;
        private System.Windows.Forms.Label lblMSBSAvailable;
        private System.Windows.Forms.DataGridView dgvMSBSAvailableCustomer;
        private System.Windows.Forms.Button btnMSBSForward;
        private System.Windows.Forms.Button btnMSBSRemove;
        private System.Windows.Forms.Button btnMSBSBackward;
        private System.Windows.Forms.Label lblMSBSSubscribed;
        private System.Windows.Forms.DataGridView dgvMSBSSubscribeCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnMSBSSCAccount;
        private System.Windows.Forms.Label lblMSBSJumpTo;
        private System.Windows.Forms.TextBox txtMSBSJumpTo;
        private System.Windows.Forms.Button btnFindSeries;
        private System.Windows.Forms.Button btnMSBSSort;
        private System.Windows.Forms.Button btnMSBSPrint;
        private System.Windows.Forms.Button btnMSBSSave;
        private System.Drawing.Printing.PrintDocument pdocQuariRel;
        private System.Windows.Forms.PrintPreviewDialog MSSprintPreviewDialog;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLCS;
        private System.Windows.Forms.ToolStripMenuItem UploadImage;
        private System.Windows.Forms.Label lblCSFindSeries;
        private System.Windows.Forms.TextBox txtCSFindSeries;
        private System.Windows.Forms.Button btnCSFindSeriesSearch;
        private System.Windows.Forms.Button btnCSFindSeriesClear;
        private System.Windows.Forms.ComboBox cbCSFindSeries;
        private System.Windows.Forms.Label lblCSSeries;
        private System.Windows.Forms.Label lblCSSeriesText;
        private System.Windows.Forms.Label lblCSDescription;
        private System.Windows.Forms.Label lblCSDescriptionValue;
        private System.Windows.Forms.Label lblFOCFileType;
        private System.Windows.Forms.ComboBox cbFOCFileType;
        private System.Windows.Forms.Button btnFOCSelectFile;
        private System.Windows.Forms.Label lblFOCPublisher;
        private System.Windows.Forms.Label lblFOCPublisherName;
        private System.Windows.Forms.DataGridView dataGridViewFOC;
        private System.Windows.Forms.Button btnFOCPopupComciDetails;
        private System.Windows.Forms.Button btnFOCExport;
        private System.Windows.Forms.Button btnFOCCommit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblRecEntryDistributor;
        private System.Windows.Forms.ComboBox cmbRecEntryDistributores;
        private System.Windows.Forms.Button btnRecEntryImportFileBrowse;
        private System.Windows.Forms.DataGridView dgvRecEntryWeeklyInv;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnREWIClosed;
        private System.Windows.Forms.Label lblREWITotals;
        private System.Windows.Forms.TextBox txtREWIQty;
        private System.Windows.Forms.TextBox txtREWISubRem;
        private System.Windows.Forms.TextBox txtREWISpecRem;
        private System.Windows.Forms.TextBox txtREWIQtyRec;
        private System.Windows.Forms.TextBox txtREWIQtyShort;
        private System.Windows.Forms.TextBox txtREWIDamaged;
        private System.Windows.Forms.TextBox txtREWIOverShip;
        private System.Windows.Forms.Label lblREWITitle;
        private System.Windows.Forms.Label lblREWIRecievedToDate;
        private System.Windows.Forms.TextBox txtREWIRecievedToDate;
        private System.Windows.Forms.Label lblREWIDamagedRecToDate;
        private System.Windows.Forms.TextBox txtREWIDamagedRecToDate;
        private System.Windows.Forms.Label lblREWISubImage;
        private System.Windows.Forms.Label lblREWISOImage;
        private System.Windows.Forms.Button btnREWIUpdate;
        private System.Windows.Forms.Button btnRecEntryWeeklyInvDetails;
        private System.Windows.Forms.Button btnRecEntryWeeklyInvSave;
        private System.Windows.Forms.Label lblUsrDefSerGrp;
        private CustomControls.CustomListView ltvUserDefinedSeriesGroup;
        private System.Windows.Forms.Label lblUsrDefSerGrpCount;
        private System.Windows.Forms.Label lblUsrDefSerGrpName;
        private System.Windows.Forms.TextBox txtUsrDefSerGrpName;
        private System.Windows.Forms.Button btnUsrDefSerGrpAddGroup;
        private System.Windows.Forms.Button btnUsrDefSerGrpEditGroup;
        private System.Windows.Forms.Label lblUserDefSeriesInGroup;
        private CustomControls.CustomListView ltvUsrDefSeriesInGroup;
        private System.Windows.Forms.Label lblRecInvDistributor;
        private System.Windows.Forms.ComboBox cmbRecInvDistributores;
        private System.Windows.Forms.Button btnReconcileInvoiceOpenFile;
        private System.Windows.Forms.DataGridView dgvReconcileInvoice;
        private System.Windows.Forms.Button btnReconcileInvoiceView;
        private System.Windows.Forms.Button btnReinvoiceAcceptAll;
        private System.Windows.Forms.Button btnReinvoiceDenyAll;
        private System.Windows.Forms.Button btnReinvoiceSaveChanges;
        private System.Windows.Forms.Button btnReinvoicePost;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripIO;
        private System.Windows.Forms.ToolStripMenuItem multiImportToolStripMenuItem;
        private System.Windows.Forms.Button btnIOImport;
        private System.Windows.Forms.Button btnIOExport;
        private System.Windows.Forms.Button btnIOViewKeysScanned;
        private System.Windows.Forms.Button btnIOSaveLayout;
        private System.Windows.Forms.Button btnIOLoadLayout;
        private System.Windows.Forms.DataGridView dataGridViewIO;
        private System.Windows.Forms.Label lblPullReports;
    }
}
