/*
 * Builds a scrolling stack of per-issue cycle sheets inside pnlMain for one series, or empties it
 * when no series code is given. One stored procedure yields the issue SKUs for the series, then a
 * second procedure is run once per SKU to fill a CycleSheetData record, whose totals and
 * percentages are derived here before any control is created. Each record is then drawn as five
 * bordered panels (two header strips and three body blocks) placed by the shared labelCount field,
 * which sets each sheet's vertical offset and suffixes every control name. All Panel children of
 * pnlMain are removed before drawing, so each call replaces the previous display.
 */
#define TRACE
using CustomControls;
using QuariRel.Shared;
using QuariRel.Shared.RestHelperEntity;
using PosFront;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Http;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using Newtonsoft.Json;
using System.IO.Compression;

namespace QuariRel
{
    public partial class frmQuariRel : Form
    {
		/// <summary>
		/// Rebuilds the cycle-sheet display for seriesCode. The SKU list is read and the connection
		/// released before any panel is touched, and only then are the old panels removed and new
		/// ones added, so a database failure during the first query leaves the previous display in
		/// place.
		/// </summary>
		private void LoadCycleSheet(string seriesCode)
		{
			// A null, empty or all-whitespace code goes to the else branch, which only clears the
			// display; nothing is queried.
			if (!string.IsNullOrWhiteSpace(seriesCode))
			{
				// Holds the SKU and description of every issue in the series in the order the
				// procedure returns them, which is the top-to-bottom order of the sheets drawn
				// below.
				List<SkuDetails> list = new List<SkuDetails>();
				using (SQLCtrl sql = new SQLCtrl())
				{
					// The series code is the procedure's only input; the SKU list is whatever rows
					// it returns.
					sql.AddParam(seriesCode, "@SeriesCode");
					sql.RunProc("db_getSkuBySeriesCode");
					// Each row becomes one SkuDetails; duplicate SKUs are not filtered, so a SKU
					// returned twice is drawn as two identical sheets.
					while (sql.sqlReader.Read())
					{
						SkuDetails item = new SkuDetails
						{
							_Sku = sql.sqlReader["Sku"].ToString(),
							_Description = sql.sqlReader["Description"].ToString()
						};
						list.Add(item);
					}
					sql.Close();
				}
				// ToList takes a snapshot first, because removing items while enumerating
				// pnlMain.Controls directly would change the collection being iterated. Only Panel
				// children are removed; any other control placed in pnlMain stays.
				foreach (Panel panel in pnlMain.Controls.OfType<Panel>().ToList())
				{
					RemoveSheetPanel(panel);
				}
				// Restarts the sheet counter so the first sheet is drawn at the top offset and
				// control names begin again at suffix 0.
				labelCount = 0;
				// One pass per issue: query its figures, derive totals and percentages, build the
				// labels and panels, add them, then advance labelCount.
				foreach (SkuDetails skuDetails in list)
				{
					// A fresh record per SKU, so figures from the previous issue never carry over
					// into this one.
					CycleSheetData data = new CycleSheetData();
					using (SQLCtrl sql = new SQLCtrl())
					{
						// Guarantees the call carries only the @Sku parameter.
						sql.Parameters.Clear();
						sql.AddParam(skuDetails._Sku, "@Sku");
						sql.RunProc("db_GetCycleSheetData");
						// Every field is reassigned on each row, so if the procedure returns
						// several rows the last one wins; with no rows, data keeps whatever values
						// a new CycleSheetData starts with and the sheet is still drawn.
						while (sql.sqlReader.Read())
						{
							// A database NULL comes back as DBNull, whose ToString is an empty
							// string, so the IsNullOrWhiteSpace test is what maps NULL or blank
							// columns to a default here and in every line below.
							data._IssueNumber = ((string.IsNullOrWhiteSpace(sql.sqlReader["IssueNumber"].ToString())) ? string.Empty : sql.sqlReader["IssueNumber"].ToString());
							// The item number shown on the sheet is read from the sku column of
							// this second result, not taken from skuDetails.
							data._ItemNumber = ((string.IsNullOrWhiteSpace(sql.sqlReader["sku"].ToString())) ? string.Empty : sql.sqlReader["sku"].ToString());
							// A missing receive date is shown as the text N/A rather than left
							// blank.
							data._RecDate = ((string.IsNullOrWhiteSpace(sql.sqlReader["RecDate"].ToString())) ? "N/A" : sql.sqlReader["RecDate"].ToString());
							// Numeric columns follow one pattern: NULL or blank becomes 0,
							// anything else goes through Convert.ToInt32, which throws for text
							// that is not a whole number or a value outside the Int32 range.
							data._QtyOrd = ((string.IsNullOrWhiteSpace(sql.sqlReader["QtyOrd"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["QtyOrd"]));
							data._QtyRec = ((string.IsNullOrWhiteSpace(sql.sqlReader["QtyRec"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["QtyRec"]));
							data._SubQty = ((string.IsNullOrWhiteSpace(sql.sqlReader["SubQty"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["SubQty"]));
							data._BackIssue = ((string.IsNullOrWhiteSpace(sql.sqlReader["BackIssue"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["BackIssue"]));
							data._RackQty = ((string.IsNullOrWhiteSpace(sql.sqlReader["RackQty"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["RackQty"]));
							// Off-rack sales, read as five weekly buckets plus an Other bucket;
							// the same six-bucket shape repeats for subscription, S/O,
							// transfer-out and on-hand figures.
							data._Week1OffRackSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week1OffRackSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week1OffRackSold"]));
							data._Week2OffRackSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week2OffRackSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week2OffRackSold"]));
							data._Week3OffRackSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week3OffRackSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week3OffRackSold"]));
							data._Week4OffRackSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week4OffRackSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week4OffRackSold"]));
							data._Week5OffRackSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week5OffRackSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week5OffRackSold"]));
							data._OtherOffRackSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["OtherOffRackSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["OtherOffRackSold"]));
							// Subscription sales per week; summed into _SubSalesValue below.
							data._Week1SubSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week1SubSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week1SubSold"]));
							data._Week2SubSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week2SubSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week2SubSold"]));
							data._Week3SubSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week3SubSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week3SubSold"]));
							data._Week4SubSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week4SubSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week4SubSold"]));
							data._Week5SubSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week5SubSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week5SubSold"]));
							data._OtherSubSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["OtherSubSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["OtherSubSold"]));
							// S/O sales per week; summed into _SOSalesValue below.
							data._Week1SOSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week1SOSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week1SOSold"]));
							data._Week2SOSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week2SOSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week2SOSold"]));
							data._Week3SOSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week3SOSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week3SOSold"]));
							data._Week4SOSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week4SOSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week4SOSold"]));
							data._Week5SOSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week5SOSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week5SOSold"]));
							data._OtherSOSold = ((string.IsNullOrWhiteSpace(sql.sqlReader["OtherSOSold"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["OtherSOSold"]));
							// Transfers out per week; these are summed into _TransOutValue but are
							// not part of total sales.
							data._Week1TransOut = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week1TransOut"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week1TransOut"]));
							data._Week2TransOut = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week2TransOut"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week2TransOut"]));
							data._Week3TransOut = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week3TransOut"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week3TransOut"]));
							data._Week4TransOut = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week4TransOut"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week4TransOut"]));
							data._Week5TransOut = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week5TransOut"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week5TransOut"]));
							data._OtherTransOut = ((string.IsNullOrWhiteSpace(sql.sqlReader["OtherTransOut"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["OtherTransOut"]));
							// Stock on hand per week; only the week 1 value feeds a derived figure
							// (_UnsoldValue).
							data._Week1InvOnHand = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week1InvOnHand"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week1InvOnHand"]));
							data._Week2InvOnHand = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week2InvOnHand"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week2InvOnHand"]));
							data._Week3InvOnHand = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week3InvOnHand"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week3InvOnHand"]));
							data._Week4InvOnHand = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week4InvOnHand"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week4InvOnHand"]));
							data._Week5InvOnHand = ((string.IsNullOrWhiteSpace(sql.sqlReader["Week5InvOnHand"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["Week5InvOnHand"]));
							data._OtherInvOnHand = ((string.IsNullOrWhiteSpace(sql.sqlReader["OtherInvOnHand"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["OtherInvOnHand"]));
							// Channel totals are plain sums of the six buckets, e.g. weekly rack
							// sales 2, 1, 1, 0, 0 and other 2 give 6.
							data._RackSalesValue = data._Week1OffRackSold + data._Week2OffRackSold + data._Week3OffRackSold + data._Week4OffRackSold + data._Week5OffRackSold + data._OtherOffRackSold;
							data._SubSalesValue = data._Week1SubSold + data._Week2SubSold + data._Week3SubSold + data._Week4SubSold + data._Week5SubSold + data._OtherSubSold;
							data._SOSalesValue = data._Week1SOSold + data._Week2SOSold + data._Week3SOSold + data._Week4SOSold + data._Week5SOSold + data._OtherSOSold;
							// Total sales is rack plus subscription plus S/O; transfers out and
							// adjustments are not included.
							data._TotalSalesValue = data._RackSalesValue + data._SubSalesValue + data._SOSalesValue;
							// Sum of the six transfer-out buckets, shown in the Sales Totals
							// block.
							data._TransOutValue = data._Week1TransOut + data._Week2TransOut + data._Week3TransOut + data._Week4TransOut + data._Week5TransOut + data._OtherTransOut;
							// The inventory adjustment is read directly from its own column, not
							// derived from the weekly figures.
							data._InvAdjValue = ((string.IsNullOrWhiteSpace(sql.sqlReader["InvAdj"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["InvAdj"]));
							// Unsold is taken as the week 1 on-hand count and is also the extra
							// term in every percentage denominator below.
							data._UnsoldValue = data._Week1InvOnHand;
							// Committed quantity comes straight from the ComtdQty column; it plays
							// no part in the totals or percentages.
							data._ComtdQtyValue = ((string.IsNullOrWhiteSpace(sql.sqlReader["ComtdQty"].ToString())) ? 0 : Convert.ToInt32(sql.sqlReader["ComtdQty"]));
							// Percentages are of total sales plus unsold, rounded to 2 places with
							// decimal banker's rounding. Example: rack 6, sub 3, S/O 1, unsold 5
							// gives a denominator of 15, so rack is 600/15 = 40.00. Zero total
							// sales short-circuits to 0 for all four.
							data._RackSalesPercentValue = ((data._TotalSalesValue == 0) ? 0m : Math.Round((decimal)(100 * data._RackSalesValue) / (decimal)(data._TotalSalesValue + data._UnsoldValue), 2));
							// With the same example, subscription is 300/15 = 20.00.
							data._SubSalesPercentValue = ((data._TotalSalesValue == 0) ? 0m : Math.Round((decimal)(100 * data._SubSalesValue) / (decimal)(data._TotalSalesValue + data._UnsoldValue), 2));
							// With the same example, S/O is 100/15 = 6.666..., shown as 6.67.
							data._SOSalesPercentValue = ((data._TotalSalesValue == 0) ? 0m : Math.Round((decimal)(100 * data._SOSalesValue) / (decimal)(data._TotalSalesValue + data._UnsoldValue), 2));
							// Total sales against sales plus unsold, i.e. the sell-through share:
							// 1000/15 = 66.67 in the example, and 100 whenever unsold is 0 and
							// sales are positive.
							data._TotalSalesPercentValue = ((data._TotalSalesValue == 0) ? 0m : Math.Round((decimal)(100 * data._TotalSalesValue) / (decimal)(data._TotalSalesValue + data._UnsoldValue), 2));
						}
						sql.Close();
					}
					// Every control name gets the labelCount suffix so names stay distinct across
					// sheets; TabIndex is also labelCount, so all controls of one sheet share a
					// tab index.
					Label lblNotes = new Label
					{
						AutoSize = true,
						Location = new Point(556, 2),
						Name = "lblNotes" + labelCount,
						Size = new Size(38, 13),
						TabIndex = labelCount,
						Text = "Notes:",
						TextAlign = ContentAlignment.MiddleRight
					};
					// The header strip shows the description from the series query, not a field
					// from the cycle-sheet record.
					Label lblHeader = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
						Location = new Point(3, 2),
						Name = "lblHeader" + labelCount,
						Size = new Size(86, 13),
						TabIndex = labelCount,
						Text = skuDetails._Description,
						TextAlign = ContentAlignment.MiddleLeft
					};
					// Left header strip, 650 wide from x 18, so it ends at 668 and overlaps the
					// right header at 667 by one pixel, letting the two FixedSingle borders meet
					// as one line. Each sheet is 182 pixels tall; sheet 2 puts this strip at y 79
					// + 364 = 443.
					Panel headerPnlLeft = new Panel
					{
						BorderStyle = BorderStyle.FixedSingle,
						Controls =
						{
							lblHeader,
							lblNotes
						},
						Location = new Point(18, 79 + labelCount * 182),
						Name = "headerPnlLeft" + labelCount,
						Size = new Size(650, 23),
						TabIndex = labelCount
					};
					// Fixed caption over the right-hand Sales Totals block; it carries no data.
					Label lblSalesTotals = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
						Location = new Point(63, 2),
						Name = "lblSalesTotals" + labelCount,
						Size = new Size(77, 13),
						TabIndex = labelCount,
						Text = "Sales Totals",
						TextAlign = ContentAlignment.MiddleCenter
					};
					// Right header strip, aligned over footerLeftPnl at x 667 and the same 200
					// width.
					Panel headerPnlRight = new Panel
					{
						BorderStyle = BorderStyle.FixedSingle,
						Controls =
						{
							lblSalesTotals
						},
						Location = new Point(667, 79 + labelCount * 182),
						Name = "headerPnlRight" + labelCount,
						Size = new Size(200, 23),
						TabIndex = labelCount
					};
					// In the left body block, each column is a caption label at about y 19–21 with
					// its value label beneath at y 57.
					Label lblRackQty = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(249, 19),
						Name = "lblRackQty" + labelCount,
						Size = new Size(45, 38),
						TabIndex = labelCount,
						Text = "Rack Qty",
						TextAlign = ContentAlignment.TopRight
					};
					// Rack quantity as read from the RackQty column; unlike rack sales it is not a
					// sum of the weekly buckets.
					Label lblRackQtyValue = new Label
					{
						AutoSize = true,
						Location = new Point(279, 57),
						Name = "lblRackQtyValue" + labelCount,
						Size = new Size(13, 15),
						TabIndex = labelCount,
						Text = data._RackQty.ToString()
					};
					// Back-issue quantity, shown as read with NULL mapped to 0.
					Label lblBackIssue = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(206, 19),
						Name = "lblBackIssue" + labelCount,
						Size = new Size(32, 38),
						TabIndex = labelCount,
						Text = "Back Issue"
					};
					Label lblBackIssueValue = new Label
					{
						AutoSize = true,
						Location = new Point(225, 57),
						Name = "lblBackIssueValue" + labelCount,
						Size = new Size(13, 15),
						TabIndex = labelCount,
						Text = data._BackIssue.ToString()
					};
					Label lblSubQty = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(158, 21),
						Name = "lblSubQty" + labelCount,
						Size = new Size(32, 38),
						TabIndex = labelCount,
						Text = "Sub Qty",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblSubQtyValue = new Label
					{
						AutoSize = true,
						Location = new Point(177, 57),
						Name = "lblSubQtyValue" + labelCount,
						Size = new Size(13, 15),
						TabIndex = labelCount,
						Text = data._SubQty.ToString()
					};
					// Quantity received, shown as read; no comparison with quantity ordered is
					// made.
					Label lblQtyRec = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(117, 21),
						Name = "lblQtyRec" + labelCount,
						Size = new Size(32, 38),
						TabIndex = labelCount,
						Text = "Qty Rec",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblQtyRecValue = new Label
					{
						AutoSize = true,
						Location = new Point(136, 57),
						Name = "lblQtyRecValue" + labelCount,
						Size = new Size(13, 15),
						TabIndex = labelCount,
						Text = data._QtyRec.ToString()
					};
					Label lblQtyOrd = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(69, 21),
						Name = "lblQtyOrd" + labelCount,
						Size = new Size(32, 38),
						TabIndex = labelCount,
						Text = "Qty Ord",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblQtyOrdValue = new Label
					{
						AutoSize = true,
						Location = new Point(82, 57),
						Name = "lblQtyOrdValue" + labelCount,
						Size = new Size(13, 15),
						TabIndex = labelCount,
						Text = data._QtyOrd.ToString()
					};
					// Rec Date is the leftmost column; its value label sits slightly lower (y 55)
					// than the numeric values.
					Label lblRecDate = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(13, 19),
						Name = "lblRecDate" + labelCount,
						Size = new Size(32, 38),
						TabIndex = labelCount,
						Text = "Rec Date"
					};
					// The null test covers a record whose date was never set, which happens when
					// the cycle-sheet procedure returns no rows; a date that was read is already
					// N/A or the column text.
					Label lblRecDateValue = new Label
					{
						AutoSize = true,
						Location = new Point(2, 55),
						Name = "lblRecDateValue" + labelCount,
						Size = new Size(27, 15),
						TabIndex = labelCount,
						Text = ((data._RecDate == null) ? "N/A" : data._RecDate)
					};
					// Item # caption sits on the block's top line next to Issue #, with its value
					// in bold.
					Label lblItemNumber = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(158, -3),
						Name = "lblItemNumber" + labelCount,
						Size = new Size(49, 24),
						TabIndex = labelCount,
						Text = "Item #:",
						TextAlign = ContentAlignment.MiddleLeft
					};
					Label lblItemNumberValue = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
						Location = new Point(206, 3),
						Name = "lblItemNumberValue" + labelCount,
						Size = new Size(71, 13),
						TabIndex = labelCount,
						Text = data._ItemNumber
					};
					Label lblIssueNumber = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(3, 0),
						Name = "lblIssueNumber" + labelCount,
						Size = new Size(49, 24),
						TabIndex = labelCount,
						Text = "Issue #:",
						TextAlign = ContentAlignment.MiddleLeft
					};
					// The issue number is shown in bold at the top-left of the body block.
					Label lblIssueNumberValue = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
						Location = new Point(51, 6),
						Name = "lblIssueNumberValue" + labelCount,
						Size = new Size(21, 13),
						TabIndex = labelCount,
						Text = data._IssueNumber
					};
					// Left body block (named footerRightPnl), x 18 to 320, directly under the
					// header at y 101 + labelCount × 182; 156 tall, so it ends 4 pixels above the
					// next sheet's header at 261.
					Panel footerRightPnl = new Panel
					{
						BorderStyle = BorderStyle.FixedSingle,
						Controls =
						{
							lblRackQty,
							lblRackQtyValue,
							lblBackIssue,
							lblBackIssueValue,
							lblSubQty,
							lblSubQtyValue,
							lblQtyRec,
							lblQtyRecValue,
							lblQtyOrd,
							lblQtyOrdValue,
							lblRecDate,
							lblRecDateValue,
							lblItemNumber,
							lblItemNumberValue,
							lblIssueNumber,
							lblIssueNumberValue
						},
						Location = new Point(18, 101 + labelCount * 182),
						Name = "footerRightPnl" + labelCount,
						Size = new Size(302, 156),
						TabIndex = labelCount
					};
					// The middle block is a grid: rows Week 1–5 and Other step down about 20
					// pixels from y 39, and columns for off-rack, sub, S/O, transfer out and on
					// hand sit at x 80, 131, 190, 241 and 304.
					Label lblWeek1 = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(6, 39),
						Name = "lblWeek1" + labelCount,
						Size = new Size(45, 13),
						TabIndex = labelCount,
						Text = "Week 1",
						TextAlign = ContentAlignment.TopCenter
					};
					// Week 1 off-rack value; the OffRec spelling in these control names refers to
					// the OffRack fields.
					Label lblWeek1OffRecSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(80, 40),
						Name = "lblWeek1OffRecSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week1OffRackSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek1SubSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(131, 40),
						Name = "lblWeek1SubSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week1SubSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek1SOSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(190, 40),
						Name = "lblWeek1SOSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week1SOSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek1TransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(241, 40),
						Name = "lblWeek1TransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week1TransOut.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek1InvOnHandValue = new Label
					{
						AutoSize = true,
						Location = new Point(304, 40),
						Name = "lblWeek1InvOnHandValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week1InvOnHand.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					// Week 2 row starts here; rows for weeks 3–5 and Other are built further down
					// with the same column positions.
					Label lblWeek2 = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(5, 59),
						Name = "lblWeek2" + labelCount,
						Size = new Size(45, 13),
						TabIndex = labelCount,
						Text = "Week 2",
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek2OffRecSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(80, 60),
						Name = "lblWeek2OffRecSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week2OffRackSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek2SubSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(131, 60),
						Name = "lblWeek2SubSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week2SubSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek2SOSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(190, 60),
						Name = "lblWeek2SOSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week2SOSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek2TransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(241, 60),
						Name = "lblWeek2TransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week2TransOut.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek2InvOnHandValue = new Label
					{
						AutoSize = true,
						Location = new Point(304, 60),
						Name = "lblWeek2InvOnHandValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week2InvOnHand.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					// Remaining row captions; their value labels are created after the column
					// captions below.
					Label lblWeek3 = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(6, 79),
						Name = "lblWeek3" + labelCount,
						Size = new Size(45, 13),
						TabIndex = labelCount,
						Text = "Week 3",
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek4 = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(6, 99),
						Name = "lblWeek4" + labelCount,
						Size = new Size(45, 13),
						TabIndex = labelCount,
						Text = "Week 4",
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek5 = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(6, 119),
						Name = "lblWeek5" + labelCount,
						Size = new Size(45, 13),
						TabIndex = labelCount,
						Text = "Week 5",
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblOther = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(6, 139),
						Name = "lblOther" + labelCount,
						Size = new Size(33, 13),
						TabIndex = labelCount,
						Text = "Other",
						TextAlign = ContentAlignment.TopCenter
					};
					// Column captions across the top of the grid, each 38 pixels tall so two-word
					// text wraps onto a second line.
					Label lbOffRackSold = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(33, 3),
						Name = "lbOffRackSold" + labelCount,
						Size = new Size(68, 38),
						TabIndex = labelCount,
						Text = "Off Rack Sold",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblSubSold = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(107, 3),
						Name = "lblSubSold" + labelCount,
						Size = new Size(47, 38),
						TabIndex = labelCount,
						Text = "Sub Sold",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblSOSold = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(165, 3),
						Name = "lblSOSold" + labelCount,
						Size = new Size(38, 38),
						TabIndex = labelCount,
						Text = "S/O Sold",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblTransOutSold = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(209, 3),
						Name = "lblTransOutSold" + labelCount,
						Size = new Size(51, 38),
						TabIndex = labelCount,
						Text = "Trans Out",
						TextAlign = ContentAlignment.TopRight
					};
					Label lblInvOnHand = new Label
					{
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Underline, GraphicsUnit.Point, 0),
						Location = new Point(260, 3),
						Name = "lblInvOnHand" + labelCount,
						Size = new Size(63, 38),
						TabIndex = labelCount,
						Text = "Inv On Hand",
						TextAlign = ContentAlignment.TopRight
					};
					// Week 3–5 and Other values for each column follow, grouped by column rather
					// than by row.
					Label lblWeek3OffRecSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(80, 78),
						Name = "lblWeek3OffRecSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week3OffRackSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek4OffRecSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(80, 97),
						Name = "lblWeek4OffRecSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week4OffRackSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek5OffRecSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(80, 117),
						Name = "lblWeek5OffRecSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week5OffRackSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblOtherOffRecSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(80, 136),
						Name = "lblOtherOffRecSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._OtherOffRackSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek3SubSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(131, 78),
						Name = "lblWeek3SubSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week3SubSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek4SubSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(131, 97),
						Name = "lblWeek4SubSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week4SubSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek5SubSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(131, 117),
						Name = "lblWeek5SubSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week5SubSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblOtherSubSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(131, 136),
						Name = "lblOtherSubSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._OtherSubSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek3SOSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(190, 78),
						Name = "lblWeek3SOSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week3SOSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek4SOSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(190, 97),
						Name = "lblWeek4SOSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week4SOSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek5SOSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(190, 117),
						Name = "lblWeek5SOSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week5SOSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblOtherSOSoldValue = new Label
					{
						AutoSize = true,
						Location = new Point(190, 136),
						Name = "lblOtherSOSoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._OtherSOSold.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek3TransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(241, 78),
						Name = "lblWeek3TransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week3TransOut.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek4TransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(241, 97),
						Name = "lblWeek4TransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week4TransOut.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek5TransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(241, 117),
						Name = "lblWeek5TransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week5TransOut.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblOtherTransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(241, 136),
						Name = "lblOtherTransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._OtherTransOut.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek3InvOnHandValue = new Label
					{
						AutoSize = true,
						Location = new Point(304, 78),
						Name = "lblWeek3InvOnHandValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week3InvOnHand.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek4InvOnHandValue = new Label
					{
						AutoSize = true,
						Location = new Point(304, 97),
						Name = "lblWeek4InvOnHandValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week4InvOnHand.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblWeek5InvOnHandValue = new Label
					{
						AutoSize = true,
						Location = new Point(304, 117),
						Name = "lblWeek5InvOnHandValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._Week5InvOnHand.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblOtherInvOnHandValue = new Label
					{
						AutoSize = true,
						Location = new Point(304, 136),
						Name = "lblOtherInvOnHandValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._OtherInvOnHand.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					// Middle block from x 319 to 668, overlapping the left block at 319–320 and
					// the right block at 667–668 by one pixel so borders coincide.
					Panel footerPnlMiddle = new Panel
					{
						BorderStyle = BorderStyle.FixedSingle,
						Controls =
						{
							lblWeek1,
							lblWeek2,
							lblWeek3,
							lblWeek4,
							lblWeek5,
							lblOther,
							lbOffRackSold,
							lblSubSold,
							lblSOSold,
							lblTransOutSold,
							lblInvOnHand,
							lblWeek1OffRecSoldValue,
							lblWeek2OffRecSoldValue,
							lblWeek3OffRecSoldValue,
							lblWeek4OffRecSoldValue,
							lblWeek5OffRecSoldValue,
							lblOtherOffRecSoldValue,
							lblWeek1SubSoldValue,
							lblWeek2SubSoldValue,
							lblWeek3SubSoldValue,
							lblWeek4SubSoldValue,
							lblWeek5SubSoldValue,
							lblOtherSubSoldValue,
							lblWeek1SOSoldValue,
							lblWeek2SOSoldValue,
							lblWeek3SOSoldValue,
							lblWeek4SOSoldValue,
							lblWeek5SOSoldValue,
							lblOtherSOSoldValue,
							lblWeek1TransOutValue,
							lblWeek2TransOutValue,
							lblWeek3TransOutValue,
							lblWeek4TransOutValue,
							lblWeek5TransOutValue,
							lblOtherTransOutValue,
							lblWeek1InvOnHandValue,
							lblWeek2InvOnHandValue,
							lblWeek3InvOnHandValue,
							lblWeek4InvOnHandValue,
							lblWeek5InvOnHandValue,
							lblOtherInvOnHandValue
						},
						Location = new Point(319, 101 + labelCount * 182),
						Name = "footerPnlMiddle" + labelCount,
						Size = new Size(349, 156),
						TabIndex = labelCount
					};
					// In the right block, rows run upward from committed quantity at y 135 to rack
					// sales at y 3, with values at x 108 and percentages at x 169.
					Label lblComtdQty = new Label
					{
						AutoSize = true,
						Location = new Point(5, 135),
						Name = "lblComtdQty" + labelCount,
						Size = new Size(61, 13),
						TabIndex = labelCount,
						Text = "Comt'd Qty:"
					};
					Label lblComtdQtyValue = new Label
					{
						AutoSize = true,
						Location = new Point(108, 135),
						Name = "lblComtdQtyValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._ComtdQtyValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					// Unsold shows _UnsoldValue, which equals the week 1 on-hand count, not a
					// separate column.
					Label lblUnsold = new Label
					{
						AutoSize = true,
						Location = new Point(7, 116),
						Name = "lblUnsold" + labelCount,
						Size = new Size(40, 13),
						TabIndex = labelCount,
						Text = "Unsold"
					};
					// Unlike its neighbours this value label is not AutoSize, so it keeps its
					// fixed 13-pixel width.
					Label lblUnsoldValue = new Label
					{
						Location = new Point(108, 118),
						Name = "lblUnsoldValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._UnsoldValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblInvAdj = new Label
					{
						AutoSize = true,
						Location = new Point(7, 98),
						Name = "lblInvAdj" + labelCount,
						Size = new Size(43, 13),
						TabIndex = labelCount,
						Text = "Inv Adj:"
					};
					Label lblInvAdjValue = new Label
					{
						AutoSize = true,
						Location = new Point(108, 101),
						Name = "lblInvAdjValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._InvAdjValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblTransOut = new Label
					{
						AutoSize = true,
						Location = new Point(4, 80),
						Name = "lblTransOut" + labelCount,
						Size = new Size(57, 13),
						TabIndex = labelCount,
						Text = "Trans Out:"
					};
					// Sum of all six transfer-out buckets, while the grid shows each bucket
					// separately.
					Label lblTransOutValue = new Label
					{
						AutoSize = true,
						Location = new Point(108, 84),
						Name = "lblTransOutValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._TransOutValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblTotalSales = new Label
					{
						AutoSize = true,
						Location = new Point(3, 57),
						Name = "lblTotalSales" + labelCount,
						Size = new Size(63, 13),
						TabIndex = labelCount,
						Text = "Total Sales:"
					};
					// Total sales and its percentage are the only figures drawn bold and blue.
					Label lblTotalSalesValue = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
						ForeColor = Color.Blue,
						Location = new Point(108, 58),
						Name = "lblTotalSalesValue" + labelCount,
						Size = new Size(14, 13),
						TabIndex = labelCount,
						Text = data._TotalSalesValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					// Percent labels are the rounded decimal followed by a space and %, e.g. 66.67
					// %, or 0 % when total sales are zero.
					Label lblTotalSalesPercentValue = new Label
					{
						AutoSize = true,
						Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0),
						ForeColor = Color.Blue,
						Location = new Point(169, 57),
						Name = "lblTotalSalesPercentValue" + labelCount,
						Size = new Size(27, 13),
						TabIndex = labelCount,
						Text = data._TotalSalesPercentValue.ToString() + " %",
						TextAlign = ContentAlignment.MiddleRight
					};
					Label lblSOSales = new Label
					{
						AutoSize = true,
						Location = new Point(5, 38),
						Name = "lblSOSales" + labelCount,
						Size = new Size(59, 13),
						TabIndex = labelCount,
						Text = "S/O Sales:"
					};
					Label lblSOSalesValue = new Label
					{
						AutoSize = true,
						Location = new Point(108, 40),
						Name = "lblSOSalesValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._SOSalesValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblSOSalesPercentValue = new Label
					{
						AutoSize = true,
						Location = new Point(169, 39),
						Name = "lblSOSalesPercentValue" + labelCount,
						Size = new Size(24, 13),
						TabIndex = labelCount,
						Text = data._SOSalesPercentValue.ToString() + " %",
						TextAlign = ContentAlignment.MiddleRight
					};
					Label lblSubSales = new Label
					{
						AutoSize = true,
						Location = new Point(5, 20),
						Name = "lblSubSales" + labelCount,
						Size = new Size(58, 13),
						TabIndex = labelCount,
						Text = "Sub Sales:"
					};
					Label lblSubSalesValue = new Label
					{
						AutoSize = true,
						Location = new Point(108, 21),
						Name = "lblSubSalesValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._SubSalesValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblSubSalesPercentValue = new Label
					{
						AutoSize = true,
						Location = new Point(169, 20),
						Name = "lblSubSalesPercentValue" + labelCount,
						Size = new Size(24, 13),
						TabIndex = labelCount,
						Text = data._SubSalesPercentValue.ToString() + " %",
						TextAlign = ContentAlignment.MiddleRight
					};
					Label lblRackSales = new Label
					{
						AutoSize = true,
						Location = new Point(6, 3),
						Name = "lblRackSales" + labelCount,
						Size = new Size(65, 13),
						TabIndex = labelCount,
						Text = "Rack Sales:"
					};
					Label lblRackSalesValue = new Label
					{
						AutoSize = true,
						Location = new Point(108, 5),
						Name = "lblRackSalesValue" + labelCount,
						Size = new Size(13, 13),
						TabIndex = labelCount,
						Text = data._RackSalesValue.ToString(),
						TextAlign = ContentAlignment.TopCenter
					};
					Label lblRackSalesPercentValue = new Label
					{
						AutoSize = true,
						Location = new Point(169, 4),
						Name = "lblRackSalesPercentValue" + labelCount,
						Size = new Size(24, 13),
						TabIndex = labelCount,
						Text = data._RackSalesPercentValue.ToString() + " %",
						TextAlign = ContentAlignment.MiddleRight
					};
					// Right body block (named footerLeftPnl), below the right header at the same x
					// 667 and width 200.
					Panel footerLeftPnl = new Panel
					{
						BorderStyle = BorderStyle.FixedSingle,
						Controls =
						{
							lblComtdQty,
							lblComtdQtyValue,
							lblUnsold,
							lblUnsoldValue,
							lblInvAdj,
							lblInvAdjValue,
							lblTransOut,
							lblTransOutValue,
							lblTotalSales,
							lblTotalSalesValue,
							lblTotalSalesPercentValue,
							lblSOSales,
							lblSOSalesValue,
							lblSOSalesPercentValue,
							lblSubSales,
							lblSubSalesValue,
							lblSubSalesPercentValue,
							lblRackSales,
							lblRackSalesValue,
							lblRackSalesPercentValue
						},
						Location = new Point(667, 101 + labelCount * 182),
						Name = "footerLeftPnl" + labelCount,
						Size = new Size(200, 156),
						TabIndex = labelCount
					};
					// Each sheet adds its five panels in this order; earlier-added panels sit
					// higher in pnlMain's z-order, which decides which border is drawn on top
					// where panels overlap.
					pnlMain.Controls.Add(headerPnlRight);
					pnlMain.Controls.Add(headerPnlLeft);
					pnlMain.Controls.Add(footerRightPnl);
					pnlMain.Controls.Add(footerPnlMiddle);
					pnlMain.Controls.Add(footerLeftPnl);
					// Advancing the counter moves the next sheet down 182 pixels and gives its
					// controls the next name suffix.
					labelCount++;
				}
				// The rebuilt display is complete; the else branch below is only for a blank
				// series code.
				return;
			}
			else
			{
				// Clears the display the same way as the populated path, again via a snapshot;
				// labelCount is left unchanged until the next load resets it.
				foreach (Control control in pnlMain.Controls.OfType<Panel>().ToList())
				{
					RemoveSheetPanel(control);
				}
			}
		}

		// Removes a sheet panel from pnlMain and releases it, its child labels and any font
		// given to those labels directly; inherited fonts are left alone.
		private void RemoveSheetPanel(Control panel)
		{
			List<Font> fonts = panel.Controls.Cast<Control>().Select(c => c.Font).Where(f => !ReferenceEquals(f, panel.Font)).ToList();
			pnlMain.Controls.Remove(panel);
			panel.Dispose();
			foreach (Font font in fonts)
			{
				font.Dispose();
			}
		}
	}
}
