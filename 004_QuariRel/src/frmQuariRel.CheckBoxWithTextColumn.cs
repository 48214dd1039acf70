/*
 * Supplies a checkbox grid column whose cells paint the fixed text "Stripped Cover" beside the
 * standard checkbox. The column keeps a custom cell as its template, so every cell it
 * creates draws both the box and the label.
 */
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using CustomControls;
using QuariRel.Shared.RestHelperEntity;
using System.Drawing;
using System.Net.Http;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
        /// <summary>
        /// Fifteen header names packed into one comma-separated string.
        /// </summary>
        private static string _reconcileColumns = "Item #,Description,Qty,Cost,Price,Total Cost,PO #,RP Old,RP New,RL Old Min,RL Old Max,RL New Min,RL New Max,Sku,Accept";

        public class DataGridViewCheckBoxWithTextColumn : System.Windows.Forms.DataGridViewCheckBoxColumn
        {
            public DataGridViewCheckBoxWithTextColumn()
            {
                base.CellTemplate = new DataGridViewCheckBoxWithTextCell();
            }

            /// <summary>
            /// Returns the column's labelled template cell, so every cell the column creates paints the
            /// label.
            /// </summary>
            public override System.Windows.Forms.DataGridViewCell CellTemplate
            {
                get
                {
                    return base.CellTemplate;
                }
            }
        }


        public class DataGridViewCheckBoxWithTextCell : System.Windows.Forms.DataGridViewCheckBoxCell
        {
            protected override void Paint(Graphics graphics, Rectangle clipBounds,
                Rectangle cellBounds, int rowIndex,
                DataGridViewElementStates elementState, object value,
                object formattedValue, string errorText,
                DataGridViewCellStyle cellStyle,
                DataGridViewAdvancedBorderStyle advancedBorderStyle,
                DataGridViewPaintParts paintParts)
            {
                // Paint the standard checkbox
                base.Paint(graphics, clipBounds, cellBounds, rowIndex,
                    elementState, value, formattedValue, errorText,
                    cellStyle, advancedBorderStyle, paintParts);
                // Content bounds are relative to the cell, so the label's X adds the cell's X: a
                // cell at X=100 whose checkbox ends at 20 gets its text at X=122, 2 px below the
                // cell's top.
                Rectangle checkBounds = this.GetContentBounds(rowIndex);

                // Draw the label next to the checkbox
                graphics.DrawString("Stripped Cover", Control.DefaultFont, Brushes.Black,
                    new PointF(cellBounds.X + checkBounds.Right + 2, cellBounds.Y + 2));
            }
        }
    }
}
