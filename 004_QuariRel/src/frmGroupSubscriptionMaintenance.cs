/*
 * Lets staff edit which series belong to a chosen series group, with the form's two list views
 * serving as the working copy of that membership. The group combo box is filled first, and its
 * selected key drives every query, so both series loaders need a group to be selected. Searching,
 * the move buttons and changing groups only alter the lists on screen. The database changes only
 * when OK walks the in-group list, adds each series, and then issues one delete call carrying all
 * the codes it kept. Each database call opens its own SQLCtrl inside a using block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CustomControls;
using System.Data.SqlClient;
using System.Resources;
using ShoppingCarts;

namespace QuariRel
{
    partial class frmGroupSubscriptionMaintenance : Form
    {
        /// <summary>
        /// Loads the group list before either series list, since both series loaders read the group
        /// key from the selected combo item; the wait cursor is cleared only after all three loads
        /// finish.
        /// </summary>
        public frmGroupSubscriptionMaintenance(string group)
        {
            InitializeComponent();
            loadUserDefinedSeriesGroups(group);
            loadAvailableSeries();
            loadSeriesAlreadyInGroup();
            Utils.HideLoader();
        }

        //Load user defined series groups in combo
        public void loadUserDefinedSeriesGroups(string group)
        {
            // Clears the search text so the available list reloads unfiltered.
            this.txtGSMJumpTo.Text = string.Empty;

            // Maps each group code to its description; a duplicate code from the procedure would
            // make Add throw.
            Dictionary<string, string> groupDescriptionsByCode = new Dictionary<string, string>();
            // The old data source is detached before Items is cleared, because Items cannot be
            // modified while a data source is bound.
            this.cbxGSMSeriesGroup.DataSource = null;
            this.cbxGSMSeriesGroup.Items.Clear();
            using (SQLCtrl sc = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME,false, 1))
            {
                sc.RunProc("db_getUserDefinedSeriesGroups");
                while (sc.sqlReader.Read())
                {
                    #region Fill Collection Dictionary for ComboBox
                    groupDescriptionsByCode.Add(sc.sqlReader["Code"].ToString(), sc.sqlReader["Description"].ToString());
                    #endregion
                }
                sc.Close();
            }
            // Binding a BindingSource over the dictionary makes each combo item a KeyValuePair,
            // which the loaders and the OK handler cast SelectedItem back to. The description
            // (Value) is shown and the code (Key) is the value.
            this.cbxGSMSeriesGroup.DataSource = new BindingSource(groupDescriptionsByCode, null);

            this.cbxGSMSeriesGroup.DisplayMember = "Value";
            this.cbxGSMSeriesGroup.ValueMember = "Key";

            // Index 0 is the default; a passed group is matched by exact display text, so it is
            // compared against descriptions first, then against them as the group list shows them
            // (Utils.HtmlToText), and the default is kept when neither matches.
            int selIndex = 0;
            if (!string.IsNullOrWhiteSpace(group))
            {
                selIndex = this.cbxGSMSeriesGroup.FindStringExact(group);
                if (selIndex < 0)
                    selIndex = new List<string>(groupDescriptionsByCode.Values).FindIndex(d => Utils.HtmlToText(d) == group);
                if (selIndex < 0)
                    selIndex = 0;
            }

            // When the index changes, SelectedValueChanged fires and its handler reloads both
            // lists for that group.
            this.cbxGSMSeriesGroup.SelectedIndex = selIndex;
        }

        //Load available series based upon context
        public void loadAvailableSeries()
        {
            // Grid lines are turned off and BeginUpdate holds repainting while rows are added;
            // both are restored once the reader is done.
            ltvAvailSeries.Items.Clear();
            this.ltvAvailSeries.GridLines = false;
            this.ltvAvailSeries.BeginUpdate();
            using (SQLCtrl sc = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME,false, 1))
            {
                // The search text is sent along with the group code, so Jump To narrows only this
                // list; an empty box sends an empty string.
                sc.AddParam(((KeyValuePair<string, string>)this.cbxGSMSeriesGroup.SelectedItem).Key.ToString(), "@GroupCode", SqlDbType.NVarChar);
                sc.AddParam(this.txtGSMJumpTo.Text, "@SearchText", SqlDbType.NVarChar);
                sc.RunProc("db_getAvailableSeriesByGroup");
                while (sc.sqlReader.Read())
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = sc.sqlReader["Description"].ToString();
                    // Column 1 holds the series code that the OK handler later reads from
                    // SubItems[1]; the text passes through Utils.HtmlToText before it is shown.
                    lvi.SubItems.Add(Utils.HtmlToText(sc.sqlReader["SeriesCode"].ToString()));
                    ltvAvailSeries.Items.Add(lvi);
                }
                sc.Close();
            }
            //Grid
            this.ltvAvailSeries.GridLines = true;
            this.ltvAvailSeries.EndUpdate();
        }

        //Load already in group series based upon context
        public void loadSeriesAlreadyInGroup()
        {
            // Same loading pattern as loadAvailableSeries but with no search parameter, so this
            // list always shows the group's whole stored membership.
            ltvSeriesInGroup.Items.Clear();
            this.ltvSeriesInGroup.GridLines = false;
            this.ltvSeriesInGroup.BeginUpdate();
            using (SQLCtrl sc = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME,false, 1))
            {
                sc.AddParam(((KeyValuePair<string, string>)this.cbxGSMSeriesGroup.SelectedItem).Key.ToString(), "@GroupCode", SqlDbType.NVarChar);
                sc.RunProc("db_getUserDefinedSeriesAlreadyInGroup");
                while (sc.sqlReader.Read())
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = sc.sqlReader["Description"].ToString();
                    lvi.SubItems.Add(Utils.HtmlToText(sc.sqlReader["SeriesCode"].ToString()));
                    ltvSeriesInGroup.Items.Add(lvi);
                }
                sc.Close();
            }
            //Grid
            this.ltvSeriesInGroup.GridLines = true;
            this.ltvSeriesInGroup.EndUpdate();
        }

        private void btnGSMOK_Click(object sender, EventArgs e)
        {
            try
            {
                Utils.ShowLoader();
                // Collects the saved codes as a comma-separated list of quoted codes; for example,
                // codes A1 and B2 give "'A1', 'B2'".
                string sAlreadySavedCodeIds = string.Empty;

                // With an empty in-group list no procedure runs at all, so the stored membership
                // is left as it was.
                if (ltvSeriesInGroup.Items.Count > 0)
                {
                    if (!string.IsNullOrWhiteSpace(((KeyValuePair<string, string>)this.cbxGSMSeriesGroup.SelectedItem).Key.ToString()))
                    {
                        foreach (ListViewItem lvi in ltvSeriesInGroup.Items)
                        {
                            // Each series is added over its own connection; if one add throws, the
                            // catch below ends the loop and the delete never runs, so earlier adds
                            // stay in place.
                            using (SQLCtrl sc = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                            {
                                sc.AddParam(((KeyValuePair<string, string>)this.cbxGSMSeriesGroup.SelectedItem).Key.ToString(), "@GroupCode", SqlDbType.NVarChar);
                                sc.AddParam(lvi.SubItems[1].Text, "@SeriesCode", SqlDbType.NVarChar);
                                sc.RunProc("db_AddSeriesToGroup");
                                sc.Close();

                                // The first code gets no leading separator; each later one is
                                // appended after ", ".
                                if (string.IsNullOrWhiteSpace(sAlreadySavedCodeIds))
                                    sAlreadySavedCodeIds = "'" + lvi.SubItems[1].Text + "'";
                                else
                                    sAlreadySavedCodeIds = sAlreadySavedCodeIds + ", " + "'" + lvi.SubItems[1].Text + "'";
                            }
                        }

                        // The delete runs only after every add has succeeded, and it receives the
                        // full list of codes just saved together with the group code.
                        using (SQLCtrl sc = new SQLCtrl(DBConnections.DB_IP, DBConnections.DB_USER, DBConnections.DB_PASS, DBConnections.DB_NAME, false, 9999))
                        {
                            sc.AddParam(((KeyValuePair<string, string>)this.cbxGSMSeriesGroup.SelectedItem).Key.ToString(), "@GroupCode", SqlDbType.NVarChar);
                            sc.AddParam(sAlreadySavedCodeIds, "@SeriesCodeIds", SqlDbType.NVarChar);
                            sc.RunProc("db_DeleteSeriesToGroup");
                            sc.Close();

                            sAlreadySavedCodeIds = string.Empty;
                        }

                        CustomMessageBox.Show("Records updated successfully.", "Success", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        CustomMessageBox.Show("Please select a series from drop-down.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    CustomMessageBox.Show("No record exits.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception msg)
            {
                // The wait cursor is reset here and again after the try block, so it is cleared
                // whether or not the save succeeds.
                Utils.HideLoader();
                HelperMethods.addActionLog("frmGroupSubscriptionMaintenance btnGSMOK_Click error " + msg.Message);
                CustomMessageBox.Show(msg.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
            Utils.HideLoader();
        }

        private void btnGSMJumpTo_Click(object sender, EventArgs e)
        {
            // Only the available list is rebuilt from the database with the current search text,
            // so any rows moved into it by hand are replaced. Rows already in the group list are
            // then taken out of it.
            loadAvailableSeries();
            foreach (ListViewItem inGroup in ltvSeriesInGroup.Items)
                for (int i = ltvAvailSeries.Items.Count - 1; i >= 0; i--)
                    if (ltvAvailSeries.Items[i].SubItems[1].Text == inGroup.SubItems[1].Text)
                        ltvAvailSeries.Items.RemoveAt(i);
        }

        private void btnGSMCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnGSMForward_Click(object sender, EventArgs e)
        {
            // Only the first selected row moves, even when several are selected. The copy is built
            // from SelectedItems[0] before Remove, because after removal that index points at a
            // different row or none.
            if (ltvAvailSeries.SelectedItems.Count > 0)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = ltvAvailSeries.SelectedItems[0].Text;
                lvi.SubItems.Add(ltvAvailSeries.SelectedItems[0].SubItems[1].Text);
                ltvSeriesInGroup.Items.Add(lvi);

                ltvAvailSeries.SelectedItems[0].Remove();
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnGSMBackward_Click(object sender, EventArgs e)
        {
            try
            {
                if (ltvSeriesInGroup.Items.Count > 0)
                {
                    // Each row is copied to the available list and then removed from this one. An
                    // error in the loop is logged and shown, leaving the rows already moved where
                    // they are. The loop walks a copy, as Mono's live item list skips the row after
                    // each one removed.
                    foreach (ListViewItem lvi in new System.Collections.ArrayList(ltvSeriesInGroup.Items))
                    {
                        ListViewItem item = new ListViewItem();
                        item.Text = lvi.SubItems[0].Text;
                        item.SubItems.Add(lvi.SubItems[1].Text);
                        ltvAvailSeries.Items.Add(item);

                        ltvSeriesInGroup.Items[lvi.Index].Remove();
                    }
                }
                else
                {
                    CustomMessageBox.Show("No record exists.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception msg)
            {
                HelperMethods.addActionLog("frmGroupSubscriptionMaintenance btnGSMBackward_Click error " + msg.Message);
                CustomMessageBox.Show(msg.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnGSMSingleBackward_Click(object sender, EventArgs e)
        {
            // Mirrors the single forward move: only the first selected row goes back to the
            // available list.
            if (ltvSeriesInGroup.SelectedItems.Count > 0)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = ltvSeriesInGroup.SelectedItems[0].Text;
                lvi.SubItems.Add(ltvSeriesInGroup.SelectedItems[0].SubItems[1].Text);
                ltvAvailSeries.Items.Add(lvi);

                ltvSeriesInGroup.SelectedItems[0].Remove();
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void cbxGSMSeriesGroup_SelectedValueChanged(object sender, EventArgs e)
        {
            // Both lists are reloaded from the database for the newly selected group, so unsaved
            // moves made for the previous group are discarded.
            loadAvailableSeries();
            loadSeriesAlreadyInGroup();
        }

        private void btnGSMForwardAll_Click(object sender, EventArgs e)
        {
            // Copies the description and code of every available row into the group list and
            // removes each from the available list (walking a copy, as in the move back); an
            // empty list only shows a message.
            if (ltvAvailSeries.Items.Count > 0)
            {
                foreach (ListViewItem lvi in new System.Collections.ArrayList(ltvAvailSeries.Items))
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = lvi.SubItems[0].Text;
                    item.SubItems.Add(lvi.SubItems[1].Text);
                    ltvSeriesInGroup.Items.Add(item);

                    ltvAvailSeries.Items[lvi.Index].Remove();
                }
            }
            else
            {
                CustomMessageBox.Show("Please select atleast one record.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
