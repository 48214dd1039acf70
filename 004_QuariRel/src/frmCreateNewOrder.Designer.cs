namespace QuariRel
{
    partial class frmCreateNewOrder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateNewOrder));
            this.pnlCNO = new System.Windows.Forms.Panel();
            this.txtCNOAvailable = new System.Windows.Forms.TextBox();
            this.txtCNOReserved = new System.Windows.Forms.TextBox();
            this.txtCNOOrdered = new System.Windows.Forms.TextBox();
            this.lblCNOReserved = new System.Windows.Forms.Label();
            this.lblCNOAvailable = new System.Windows.Forms.Label();
            this.lblCNOOrdered = new System.Windows.Forms.Label();
            this.dtpCNO = new System.Windows.Forms.DateTimePicker();
            this.txtCNOPoNumber = new System.Windows.Forms.TextBox();
            this.txtCNOText = new System.Windows.Forms.TextBox();
            this.lblCNOSentToSup = new System.Windows.Forms.Label();
            this.lblCNOPoNumber = new System.Windows.Forms.Label();
            this.pnlCNO.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCNO
            // 
            this.pnlCNO.BackColor = System.Drawing.Color.DarkGray;
            this.pnlCNO.Controls.Add(this.txtCNOAvailable);
            this.pnlCNO.Controls.Add(this.txtCNOReserved);
            this.pnlCNO.Controls.Add(this.txtCNOOrdered);
            this.pnlCNO.Controls.Add(this.lblCNOReserved);
            this.pnlCNO.Controls.Add(this.lblCNOAvailable);
            this.pnlCNO.Controls.Add(this.lblCNOOrdered);
            this.pnlCNO.Controls.Add(this.dtpCNO);
            this.pnlCNO.Controls.Add(this.txtCNOPoNumber);
            this.pnlCNO.Controls.Add(this.txtCNOText);
            this.pnlCNO.Controls.Add(this.lblCNOSentToSup);
            this.pnlCNO.Controls.Add(this.lblCNOPoNumber);
            this.pnlCNO.Location = new System.Drawing.Point(2, 1);
            this.pnlCNO.Name = "pnlCNO";
            this.pnlCNO.Size = new System.Drawing.Size(688, 125);
            this.pnlCNO.TabIndex = 0;
            // 
            // txtCNOAvailable
            // 
            this.txtCNOAvailable.BackColor = System.Drawing.Color.DarkGray;
            this.txtCNOAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNOAvailable.Location = new System.Drawing.Point(540, 70);
            this.txtCNOAvailable.Name = "txtCNOAvailable";
            this.txtCNOAvailable.Size = new System.Drawing.Size(70, 20);
            this.txtCNOAvailable.TabIndex = 10;
            // 
            // txtCNOReserved
            // 
            this.txtCNOReserved.BackColor = System.Drawing.Color.DarkGray;
            this.txtCNOReserved.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNOReserved.Location = new System.Drawing.Point(464, 70);
            this.txtCNOReserved.Name = "txtCNOReserved";
            this.txtCNOReserved.Size = new System.Drawing.Size(70, 20);
            this.txtCNOReserved.TabIndex = 9;
            // 
            // txtCNOOrdered
            // 
            this.txtCNOOrdered.BackColor = System.Drawing.Color.DarkGray;
            this.txtCNOOrdered.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNOOrdered.Location = new System.Drawing.Point(388, 70);
            this.txtCNOOrdered.Name = "txtCNOOrdered";
            this.txtCNOOrdered.Size = new System.Drawing.Size(70, 20);
            this.txtCNOOrdered.TabIndex = 8;
            // 
            // lblCNOReserved
            // 
            this.lblCNOReserved.AutoSize = true;
            this.lblCNOReserved.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNOReserved.Location = new System.Drawing.Point(465, 12);
            this.lblCNOReserved.Name = "lblCNOReserved";
            this.lblCNOReserved.Size = new System.Drawing.Size(61, 13);
            this.lblCNOReserved.TabIndex = 7;
            this.lblCNOReserved.Text = "Reserved";
            // 
            // lblCNOAvailable
            // 
            this.lblCNOAvailable.AutoSize = true;
            this.lblCNOAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNOAvailable.Location = new System.Drawing.Point(541, 12);
            this.lblCNOAvailable.Name = "lblCNOAvailable";
            this.lblCNOAvailable.Size = new System.Drawing.Size(59, 13);
            this.lblCNOAvailable.TabIndex = 6;
            this.lblCNOAvailable.Text = "Available";
            // 
            // lblCNOOrdered
            // 
            this.lblCNOOrdered.AutoSize = true;
            this.lblCNOOrdered.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNOOrdered.Location = new System.Drawing.Point(399, 12);
            this.lblCNOOrdered.Name = "lblCNOOrdered";
            this.lblCNOOrdered.Size = new System.Drawing.Size(52, 13);
            this.lblCNOOrdered.TabIndex = 5;
            this.lblCNOOrdered.Text = "Ordered";
            // 
            // dtpCNO
            // 
            this.dtpCNO.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpCNO.Location = new System.Drawing.Point(182, 70);
            this.dtpCNO.Name = "dtpCNO";
            this.dtpCNO.Size = new System.Drawing.Size(200, 20);
            this.dtpCNO.TabIndex = 4;
            // 
            // txtCNOPoNumber
            // 
            this.txtCNOPoNumber.BackColor = System.Drawing.Color.DarkGray;
            this.txtCNOPoNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNOPoNumber.Location = new System.Drawing.Point(28, 70);
            this.txtCNOPoNumber.Name = "txtCNOPoNumber";
            this.txtCNOPoNumber.Size = new System.Drawing.Size(133, 20);
            this.txtCNOPoNumber.TabIndex = 3;
            this.txtCNOPoNumber.Text = "I:20585202104";
            // 
            // txtCNOText
            // 
            this.txtCNOText.BackColor = System.Drawing.Color.DarkGray;
            this.txtCNOText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCNOText.Location = new System.Drawing.Point(28, 39);
            this.txtCNOText.Name = "txtCNOText";
            this.txtCNOText.Size = new System.Drawing.Size(133, 20);
            this.txtCNOText.TabIndex = 2;
            this.txtCNOText.Text = "Create New Order";
            // 
            // lblCNOSentToSup
            // 
            this.lblCNOSentToSup.AutoSize = true;
            this.lblCNOSentToSup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNOSentToSup.Location = new System.Drawing.Point(178, 12);
            this.lblCNOSentToSup.Name = "lblCNOSentToSup";
            this.lblCNOSentToSup.Size = new System.Drawing.Size(98, 13);
            this.lblCNOSentToSup.TabIndex = 1;
            this.lblCNOSentToSup.Text = "Sent to Supplier";
            // 
            // lblCNOPoNumber
            // 
            this.lblCNOPoNumber.AutoSize = true;
            this.lblCNOPoNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCNOPoNumber.Location = new System.Drawing.Point(25, 12);
            this.lblCNOPoNumber.Name = "lblCNOPoNumber";
            this.lblCNOPoNumber.Size = new System.Drawing.Size(77, 13);
            this.lblCNOPoNumber.TabIndex = 0;
            this.lblCNOPoNumber.Text = "P/O Number";
            // 
            // frmCreateNewOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 128);
            this.Controls.Add(this.pnlCNO);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmCreateNewOrder";
            this.Text = "Create New Order";
            this.Load += new System.EventHandler(this.frmCreateNewOrder_Load);
            this.pnlCNO.ResumeLayout(false);
            this.pnlCNO.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlCNO;
        private System.Windows.Forms.Label lblCNOPoNumber;
        private System.Windows.Forms.DateTimePicker dtpCNO;
        private System.Windows.Forms.TextBox txtCNOPoNumber;
        private System.Windows.Forms.TextBox txtCNOText;
        private System.Windows.Forms.Label lblCNOSentToSup;
        private System.Windows.Forms.TextBox txtCNOAvailable;
        private System.Windows.Forms.TextBox txtCNOReserved;
        private System.Windows.Forms.TextBox txtCNOOrdered;
        private System.Windows.Forms.Label lblCNOReserved;
        private System.Windows.Forms.Label lblCNOAvailable;
        private System.Windows.Forms.Label lblCNOOrdered;
    }
}
