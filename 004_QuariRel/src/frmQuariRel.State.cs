/*
 * The comic screen's form-level state that is not a control: the reconcile list shared by the
 * import, save and post handlers, the Pull Reports query setup, and the values the receiving,
 * cycle-sheet, print and series-group handlers carry between calls. The dimension aliases are
 * blank, as the comic SKUs have no dimensions, and receivingSets starts as a lone separator, which
 * is the "nothing received" value the OSD report check looks for.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuariRel.Shared.RestHelperEntity;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        private List<ReconCileGridEntity> _ReconCileGridEntity = new List<ReconCileGridEntity>();
        private List<string[]> QueryColumnList = new List<string[]>();
        private string QueryTable = string.Empty;
        private string WhereQuery = string.Empty;
        private int labelCount;
        private Bitmap bmp;
        private string poName = string.Empty;
        private string SkuOriginal = string.Empty;
        private int selectedCode;
        private int InventoryOrderID;
        private int InventoryOrderStoreID;
        private string receivingSets = ";";
        private string Dim1 = string.Empty;
        private string Dim2 = string.Empty;
        private string Dim3 = string.Empty;
        private string Dim4 = string.Empty;
    }
}
