/*
 * Shows the variant search form with a grid of fixed sample rows. The constructor builds the
 * controls and then loads the rows, New Search reloads the same rows, Find empties the grid and
 * Cancel closes the form. Every handler works on the one grid that InitializeComponent creates, so
 * that call must come before any binding.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Windows.Forms;

namespace QuariRel
{
    public partial class VariantManagementSearchPopUp : Form
    {
        public VariantManagementSearchPopUp()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because until then the grid field is null and
            // adding rows would throw.
            BindVarientManagementSearchGridData();
        }

        public void BindVarientManagementSearchGridData()
        {
            // Clearing first keeps repeated New Search presses from stacking copies; without it a
            // second press would show 32 rows instead of 16.
            dataGridViewVMS.Rows.Clear();
            // Values are matched to columns by position: Description, Lookup Code, Price, Diamond
            // No. Prices are display text, not numbers.
            dataGridViewVMS.Rows.Add("Batman #111 Cvr D Sucide Squad Movie Var", "DCD122959", "$235.00", "JUL121646");
            dataGridViewVMS.Rows.Add("Beta Ray Bill #5 (of 5) Dragotta Var", "DCD192076", "$257.00", "JUL121647");
            dataGridViewVMS.Rows.Add("", "DCD192076", "$257.00", "JUL121647");
            dataGridViewVMS.Rows.Add("Beta Ray Bill #5 (of 5) Dragotta Var", "DCD192076", "$257.00", "JUL121647");
            dataGridViewVMS.Rows.Add("Amazing Spider-Man", "DCD122959", "$235.00", "JUL121646");
            dataGridViewVMS.Rows.Add("Peter Parker, The Spectacular Spider-Man", "DCD122959", "$235.00", "JUL121646");
            dataGridViewVMS.Rows.Add("Web of Spider-Man", "DCD122959", "$235.00", "JUL121647");
            dataGridViewVMS.Rows.Add("Spectacular Spider-Man", "DCD122959", "$235.00", "JUL121686");
            dataGridViewVMS.Rows.Add("Spider-Man", "DCD122959", "$235.00", "JUL121636");
            dataGridViewVMS.Rows.Add("Sensational Spider-Man", "DCD122959", "$235.00", "JUL131646");
            dataGridViewVMS.Rows.Add("Amazing Spider-Man", "DCD122659", "$235.00", "JUL121676");
            dataGridViewVMS.Rows.Add("Peter Parker: Spider-Man", "DCD122229", "$235.00", "JUL321646");
            dataGridViewVMS.Rows.Add("Spectacular Spider-Man Vol 2", "DCD122989", "$235.00", "JUL321646");
            dataGridViewVMS.Rows.Add("Friendly Neighborhood Spider-Man", "DCD142959", "$235.00", "JUL124646");
            dataGridViewVMS.Rows.Add("Marvel Knights: Spider-Man", "DCD122959", "$235.00", "JUL121746");
            dataGridViewVMS.Rows.Add("Sensational Spider-Man Vol 2", "DCD122659", "$235.00", "JUL124646");
        }

        private void btnVMSFind_Click(object sender, EventArgs e)
        {
            // This only empties the grid; rows come back only when New Search rebinds the sample
            // data.
            dataGridViewVMS.Rows.Clear();
        }

        private void btnVMSSelect_Click(object sender, EventArgs e)
        {

        }

        private void btnVMSPicture_Click(object sender, EventArgs e)
        {

        }

        private void btnVMSStockCheck_Click(object sender, EventArgs e)
        {

        }

        private void btnVMSCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnVMSNewSearch_Click(object sender, EventArgs e)
        {
            BindVarientManagementSearchGridData();
        }
    }
}
