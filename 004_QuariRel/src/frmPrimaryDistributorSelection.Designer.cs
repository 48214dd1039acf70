using System;
using System.Windows.Forms;

namespace QuariRel
{
    partial class frmPrimaryDistributorSelection
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrimaryDistributorSelection));
            this.dgvPrimaryDistributorSelection = new System.Windows.Forms.DataGridView();
            this.clmManufacturerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmManufacturerPublisher = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPreferredDistributor = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnSave = new CustomControls.CustomButton();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrimaryDistributorSelection)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPrimaryDistributorSelection
            // 
            this.dgvPrimaryDistributorSelection.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvPrimaryDistributorSelection.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPrimaryDistributorSelection.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmManufacturerId,
            this.clmManufacturerPublisher,
            this.clmPreferredDistributor});
            this.dgvPrimaryDistributorSelection.Location = new System.Drawing.Point(3, 2);
            this.dgvPrimaryDistributorSelection.Name = "dgvPrimaryDistributorSelection";
            this.dgvPrimaryDistributorSelection.Size = new System.Drawing.Size(647, 413);
            this.dgvPrimaryDistributorSelection.TabIndex = 0;
            // 
            // clmManufacturerId
            // 
            this.clmManufacturerId.DataPropertyName = "clmManufacturerId";
            this.clmManufacturerId.HeaderText = "ManufacturerId";
            this.clmManufacturerId.Name = "clmManufacturerId";
            this.clmManufacturerId.Visible = false;
            // 
            // clmManufacturerPublisher
            // 
            this.clmManufacturerPublisher.DataPropertyName = "clmManufacturerPublisher";
            this.clmManufacturerPublisher.HeaderText = "Manufacturer/Publisher";
            this.clmManufacturerPublisher.Name = "clmManufacturerPublisher";
            this.clmManufacturerPublisher.ToolTipText = "Manufacturer/Publisher";
            // 
            // clmPreferredDistributor
            // 
            this.clmPreferredDistributor.DataPropertyName = "clmPreferredDistributor";
            this.clmPreferredDistributor.HeaderText = "Preferred Distributor";
            this.clmPreferredDistributor.Name = "clmPreferredDistributor";
            this.clmPreferredDistributor.ToolTipText = "Preferred Distributor";
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.LightGreen;
            this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSave.Location = new System.Drawing.Point(573, 421);
            this.btnSave.Name = "btnSave";
            this.btnSave.PermissionCode = "";
            this.btnSave.QuickClick = false;
            this.btnSave.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnSave.Size = new System.Drawing.Size(77, 24);
            this.btnSave.Switch = 0;
            this.btnSave.TabIndex = 278;
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmPrimaryDistributorSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 450);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvPrimaryDistributorSelection);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPrimaryDistributorSelection";
            this.Text = "Primary Distributor Selection";
            this.Load += new System.EventHandler(this.frmPrimaryDistributorSelection_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPrimaryDistributorSelection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private DataGridView dgvPrimaryDistributorSelection;
        private DataGridViewTextBoxColumn clmManufacturerId;
        private DataGridViewTextBoxColumn clmManufacturerPublisher;
        private DataGridViewComboBoxColumn clmPreferredDistributor;
        private CustomControls.CustomButton btnSave;
    }
}
