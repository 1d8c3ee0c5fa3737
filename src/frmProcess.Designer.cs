namespace MiriNix
{
    partial class frmProcess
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
            this.label1 = new System.Windows.Forms.Label();
            this.pbDepart = new System.Windows.Forms.ProgressBar();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pbTotal = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbList = new System.Windows.Forms.CheckedListBox();
            this.btnPre = new System.Windows.Forms.Button();
            this.lblObjectName = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.lblp2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "正在转换数据：";
            // 
            // pbDepart
            // 
            this.pbDepart.Location = new System.Drawing.Point(77, 123);
            this.pbDepart.Name = "pbDepart";
            this.pbDepart.Size = new System.Drawing.Size(421, 19);
            this.pbDepart.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(303, 182);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "停止";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pbTotal
            // 
            this.pbTotal.Location = new System.Drawing.Point(77, 58);
            this.pbTotal.Name = "pbTotal";
            this.pbTotal.Size = new System.Drawing.Size(421, 19);
            this.pbTotal.Step = 1;
            this.pbTotal.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "总进度:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 126);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(47, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "子进度：";
            // 
            // cbList
            // 
            this.cbList.BackColor = System.Drawing.SystemColors.Menu;
            this.cbList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cbList.ColumnWidth = 80;
            this.cbList.Enabled = false;
            this.cbList.FormattingEnabled = true;
            this.cbList.Location = new System.Drawing.Point(112, 20);
            this.cbList.MultiColumn = true;
            this.cbList.Name = "cbList";
            this.cbList.Size = new System.Drawing.Size(384, 16);
            this.cbList.TabIndex = 8;
            // 
            // btnPre
            // 
            this.btnPre.Location = new System.Drawing.Point(194, 182);
            this.btnPre.Name = "btnPre";
            this.btnPre.Size = new System.Drawing.Size(75, 23);
            this.btnPre.TabIndex = 9;
            this.btnPre.Text = "返回上一步";
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new System.EventHandler(this.btnPre_Click);
            // 
            // lblObjectName
            // 
            this.lblObjectName.AutoSize = true;
            this.lblObjectName.Location = new System.Drawing.Point(75, 99);
            this.lblObjectName.Name = "lblObjectName";
            this.lblObjectName.Size = new System.Drawing.Size(53, 12);
            this.lblObjectName.TabIndex = 10;
            this.lblObjectName.Text = "label4";
            // 
            // lblTotal
            // 
            this.lblTotal.AutoSize = true;
            this.lblTotal.Location = new System.Drawing.Point(515, 62);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(29, 12);
            this.lblTotal.TabIndex = 11;
            this.lblTotal.Text = "0/0";
            // 
            // lblp2
            // 
            this.lblp2.AutoSize = true;
            this.lblp2.Location = new System.Drawing.Point(515, 126);
            this.lblp2.Name = "lblp2";
            this.lblp2.Size = new System.Drawing.Size(41, 12);
            this.lblp2.TabIndex = 12;
            this.lblp2.Text = "label9";
            // 
            // frmProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 247);
            this.Controls.Add(this.lblp2);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.lblObjectName);
            this.Controls.Add(this.btnPre);
            this.Controls.Add(this.cbList);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbTotal);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pbDepart);
            this.Controls.Add(this.label1);
            this.Name = "frmProcess";
            this.ShowIcon = false;
            this.Text = "转换数据";
            this.Load += new System.EventHandler(this.frmProcess_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmProcess_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar pbDepart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ProgressBar pbTotal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox cbList;
        private System.Windows.Forms.Button btnPre;
        private System.Windows.Forms.Label lblObjectName;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblp2;

    }
}
