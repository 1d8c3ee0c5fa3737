namespace MiriNix
{
    partial class frmSet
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
            this.lblSqlConnection = new System.Windows.Forms.Label();
            this.txtSqlConnection = new System.Windows.Forms.TextBox();
            this.lblOracleConnection = new System.Windows.Forms.Label();
            this.txtOracleConnection = new System.Windows.Forms.TextBox();
            this.lblOracleDbName = new System.Windows.Forms.Label();
            this.txtOracleDbName = new System.Windows.Forms.TextBox();
            this.lblConvert = new System.Windows.Forms.Label();
            this.chkTable = new System.Windows.Forms.CheckBox();
            this.chkView = new System.Windows.Forms.CheckBox();
            this.lblExistsType = new System.Windows.Forms.Label();
            this.cbExistsType = new System.Windows.Forms.ComboBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSqlConnection
            // 
            this.lblSqlConnection.AutoSize = true;
            this.lblSqlConnection.Location = new System.Drawing.Point(12, 15);
            this.lblSqlConnection.Name = "lblSqlConnection";
            this.lblSqlConnection.Size = new System.Drawing.Size(160, 12);
            this.lblSqlConnection.TabIndex = 0;
            this.lblSqlConnection.Text = "SQL Server connection:";
            // 
            // txtSqlConnection
            // 
            this.txtSqlConnection.Location = new System.Drawing.Point(180, 12);
            this.txtSqlConnection.Name = "txtSqlConnection";
            this.txtSqlConnection.Size = new System.Drawing.Size(376, 21);
            this.txtSqlConnection.TabIndex = 1;
            // 
            // lblOracleConnection
            // 
            this.lblOracleConnection.AutoSize = true;
            this.lblOracleConnection.Location = new System.Drawing.Point(12, 45);
            this.lblOracleConnection.Name = "lblOracleConnection";
            this.lblOracleConnection.Size = new System.Drawing.Size(160, 12);
            this.lblOracleConnection.TabIndex = 2;
            this.lblOracleConnection.Text = "Oracle connection:";
            // 
            // txtOracleConnection
            // 
            this.txtOracleConnection.Location = new System.Drawing.Point(180, 42);
            this.txtOracleConnection.Name = "txtOracleConnection";
            this.txtOracleConnection.Size = new System.Drawing.Size(376, 21);
            this.txtOracleConnection.TabIndex = 3;
            // 
            // lblOracleDbName
            // 
            this.lblOracleDbName.AutoSize = true;
            this.lblOracleDbName.Location = new System.Drawing.Point(12, 75);
            this.lblOracleDbName.Name = "lblOracleDbName";
            this.lblOracleDbName.Size = new System.Drawing.Size(160, 12);
            this.lblOracleDbName.TabIndex = 4;
            this.lblOracleDbName.Text = "Oracle database name:";
            // 
            // txtOracleDbName
            // 
            this.txtOracleDbName.Location = new System.Drawing.Point(180, 72);
            this.txtOracleDbName.Name = "txtOracleDbName";
            this.txtOracleDbName.Size = new System.Drawing.Size(150, 21);
            this.txtOracleDbName.TabIndex = 5;
            // 
            // lblConvert
            // 
            this.lblConvert.AutoSize = true;
            this.lblConvert.Location = new System.Drawing.Point(12, 105);
            this.lblConvert.Name = "lblConvert";
            this.lblConvert.Size = new System.Drawing.Size(160, 12);
            this.lblConvert.TabIndex = 6;
            this.lblConvert.Text = "Convert:";
            // 
            // chkTable
            // 
            this.chkTable.AutoSize = true;
            this.chkTable.Location = new System.Drawing.Point(180, 103);
            this.chkTable.Name = "chkTable";
            this.chkTable.Size = new System.Drawing.Size(80, 16);
            this.chkTable.TabIndex = 7;
            this.chkTable.Text = "Table";
            this.chkTable.UseVisualStyleBackColor = true;
            // 
            // chkView
            // 
            this.chkView.AutoSize = true;
            this.chkView.Location = new System.Drawing.Point(270, 103);
            this.chkView.Name = "chkView";
            this.chkView.Size = new System.Drawing.Size(80, 16);
            this.chkView.TabIndex = 8;
            this.chkView.Text = "View";
            this.chkView.UseVisualStyleBackColor = true;
            // 
            // lblExistsType
            // 
            this.lblExistsType.AutoSize = true;
            this.lblExistsType.Location = new System.Drawing.Point(12, 135);
            this.lblExistsType.Name = "lblExistsType";
            this.lblExistsType.Size = new System.Drawing.Size(160, 12);
            this.lblExistsType.TabIndex = 9;
            this.lblExistsType.Text = "If the table exists in Oracle:";
            // 
            // cbExistsType
            // 
            this.cbExistsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExistsType.Items.AddRange(new object[] {
            "Stop",
            "Truncate",
            "Drop and recreate",
            "Delete the rows"});
            this.cbExistsType.Location = new System.Drawing.Point(180, 132);
            this.cbExistsType.Name = "cbExistsType";
            this.cbExistsType.Size = new System.Drawing.Size(150, 20);
            this.cbExistsType.TabIndex = 10;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(481, 170);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 11;
            this.btnNext.Text = "Next";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // frmSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(568, 205);
            this.Controls.Add(this.lblSqlConnection);
            this.Controls.Add(this.txtSqlConnection);
            this.Controls.Add(this.lblOracleConnection);
            this.Controls.Add(this.txtOracleConnection);
            this.Controls.Add(this.lblOracleDbName);
            this.Controls.Add(this.txtOracleDbName);
            this.Controls.Add(this.lblConvert);
            this.Controls.Add(this.chkTable);
            this.Controls.Add(this.chkView);
            this.Controls.Add(this.lblExistsType);
            this.Controls.Add(this.cbExistsType);
            this.Controls.Add(this.btnNext);
            this.Name = "frmSet";
            this.Text = "Set Up";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSqlConnection;
        private System.Windows.Forms.TextBox txtSqlConnection;
        private System.Windows.Forms.Label lblOracleConnection;
        private System.Windows.Forms.TextBox txtOracleConnection;
        private System.Windows.Forms.Label lblOracleDbName;
        private System.Windows.Forms.TextBox txtOracleDbName;
        private System.Windows.Forms.Label lblConvert;
        private System.Windows.Forms.CheckBox chkTable;
        private System.Windows.Forms.CheckBox chkView;
        private System.Windows.Forms.Label lblExistsType;
        private System.Windows.Forms.ComboBox cbExistsType;
        private System.Windows.Forms.Button btnNext;
    }
}
