/*
 * Declares the fields of a CustomForm-based settings window. Group panels for stock export, web
 * order import, SKU import, store inventory and API options each hold their own labels, check
 * boxes, inputs and buttons, and the form also has a sync delay box, a marketplace list and a
 * settable WebStoreID.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CustomControls;
using ShoppingCarts;

namespace PosSub
{
    public class frmSettingsAmazon : CustomForm
    {
		/// <summary>
		/// As a field it starts as null until something assigns it.
		/// </summary>
		private classAmazonMethods amazonMethods;

		private IContainer components;

		/// <summary>
		/// Public, like the other group panels and several inputs, so code outside the form can
		/// read them directly.
		/// </summary>
		public CustomPanel grbExportToWeb;

		private Label lblExport1;

		private Panel pnlCategories;

		private TriStateTreeView tvCategories;

		private CheckBox chkExport1;

		private Label lblExport2;

		private CheckBox chkExport2;

		public InputBoxInteger txtMinOutOfStock;

		private Label lblExport3;

		private CheckBox chkExport3;

		private CheckBox chkExport4;

		private CustomButton btnExport;

		public CustomPanel grbImportWebOrder;

		private CheckBox chkImportOrder1;

		private CheckBox chkImportOrder2;

		private Label lblImportOrder1;

		private CheckBox chkImportOrder3;

		private Label lblImportOrder2;

		private DateTimePicker dtpImportOrder;

		private Label lblImportOrder3;

		public CustomPanel grbImportWebSku;

		private CustomButton btnImportSku;

		private CheckBox chkImportSku1;

		private Label lblImportSku1;

		private CheckBox chkImportSku2;

		private InputBoxDecimal txtImportSkuValue;

		private Label lblImportSku2;

		public InputBoxInteger txtDefaultMargin;

		public CustomPanel grbWebStoreInventory;

		private Label lblInventory1;

		private Label lblInventory2;

		private Label lblInventory3;

		private Label lblInventory4;

		private Label lblInventory5;

		/// <summary>
		/// If rbInventory1 and rbInventory2 share a container and keep the default AutoCheck,
		/// checking one clears the other.
		/// </summary>
		private RadioButton rbInventory1;

		public InputBoxInteger txtWebStoreID;

		private RadioButton rbInventory2;

		private CustomComboBox cboInventory;

		public CustomPanel grbWooCommerceAPI;

		private Label lblApi1;

		private Label lblApi2;

		private Label lblApi3;

		private Label lblApi4;

		private Label lblApi5;

		private CustomButton btnApi1;

		private CustomButton btnApi2;

		private ToolTip toolTip;

		private Label lblSyncDelay;

		public InputBoxDecimal txtSyncDelay;

		private Label lblMarketplaces;

		/// <summary>
		/// A CheckedListBox, so any number of marketplaces can be checked at the same time.
		/// </summary>
		private CheckedListBox lstMarketplaces;

		private CustomButton btnApi3;

		/// <summary>
		/// This auto-property does no validation, so it stores any int as given, including zero or
		/// a negative value.
		/// </summary>
		public int WebStoreID
        {
            get;
            set;
        }
    }
}
