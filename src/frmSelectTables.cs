/*
 * Lets the user pick table names from a list filled by a database query and stores the picked
 * names in Config before moving to the next window. lbSql holds the names still available and
 * lbOracle the chosen ones. The add and remove handlers copy items across, then strip the
 * destination's items from the source, so each name sits in one list only. check turns lbOracle
 * into Config.Tables and gates both saving and moving on. IsBack and _frmSet tie this window to
 * the previous one, which stays open when leaving through Next or Previous and closes on any other
 * close.
 */
namespace MiriNix
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class frmSelectTables : Form
    {
        private Button btnAdd1;
        private Button btnAddAll;
        private Button btnDel1;
        private Button btnDelAll;
        private Button btnLoadConfig;
        private Button btnNext;
        private Button btnPre;
        private Button btnSaveConfig;
        private IContainer components;
        /// <summary>
        /// Set just before leaving through Next or Previous; while false, closing this form also
        /// closes _frmSet.
        /// </summary>
        private bool IsBack;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private ListBox lbOracle;
        private ListBox lbSql;
        /// <summary>
        /// Not assigned in this class; when null, Previous does nothing and FormClosing has no
        /// window to close.
        /// </summary>
        public frmSet _frmSet;
        private SplitContainer splitContainer1;

        public frmSelectTables()
        {
            this.InitializeComponent();
        }

        private void btnAdd1_Click(object sender, EventArgs e)
        {
            // Count is read once, and adding to lbOracle leaves lbSql's selection unchanged, so i
            // stays valid. Example: lbSql holds A, B, C with B and C selected and lbOracle is
            // empty; afterwards lbOracle holds B, C and lbSql holds only A.
            int count = this.lbSql.SelectedItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (!this.lbOracle.Items.Contains(this.lbSql.SelectedItems[i]))
                {
                    this.lbOracle.Items.Add(this.lbSql.SelectedItems[i]);
                }
            }
            // Removes from lbSql every name now in lbOracle; only lbSql shrinks here, so j keeps
            // indexing lbOracle correctly.
            for (int j = 0; j < this.lbOracle.Items.Count; j++)
            {
                if (this.lbOracle.Items.Contains(this.lbOracle.Items[j]))
                {
                    this.lbSql.Items.Remove(this.lbOracle.Items[j]);
                }
            }
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // Same two-step move as btnAdd1_Click, but over every item of lbSql instead of the
            // selection.
            int count = this.lbSql.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (!this.lbOracle.Items.Contains(this.lbSql.Items[i]))
                {
                    this.lbOracle.Items.Add(this.lbSql.Items[i]);
                }
            }
            for (int j = 0; j < this.lbOracle.Items.Count; j++)
            {
                if (this.lbOracle.Items.Contains(this.lbOracle.Items[j]))
                {
                    this.lbSql.Items.Remove(this.lbOracle.Items[j]);
                }
            }
        }

        private bool check()
        {
            // An empty choice shows a message and leaves Config.Tables as it was.
            if (this.lbOracle.Items.Count == 0)
            {
                MessageBox.Show(Language.OpenEntity("LABEL_119"));
                return false;
            }
            // Builds a fresh list of the displayed strings, in lbOracle's sorted order, and
            // replaces Config.Tables with it.
            List<string> tables = new List<string>();
            for (int i = 0; i < this.lbOracle.Items.Count; i++)
            {
                tables.Add(this.lbOracle.Items[i].ToString());
            }
            Config.Tables = tables;
            return true;
        }

        private void btnDel1_Click(object sender, EventArgs e)
        {
            // Mirror of btnAdd1_Click: selected names go back to lbSql, then everything in lbSql
            // is removed from lbOracle.
            int count = this.lbOracle.SelectedItems.Count;
            for (int i = 0; i < count; i++)
            {
                if (!this.lbSql.Items.Contains(this.lbOracle.SelectedItems[i]))
                {
                    this.lbSql.Items.Add(this.lbOracle.SelectedItems[i]);
                }
            }
            for (int j = 0; j < this.lbSql.Items.Count; j++)
            {
                if (this.lbSql.Items.Contains(this.lbSql.Items[j]))
                {
                    this.lbOracle.Items.Remove(this.lbSql.Items[j]);
                }
            }
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            this.RemoveAll();
        }

        /// <summary>
        /// Moves every chosen name back to lbSql, leaving lbOracle empty; shared by Remove All and
        /// config loading.
        /// </summary>
        private void RemoveAll()
        {
            int count = this.lbOracle.Items.Count;
            for (int i = 0; i < count; i++)
            {
                if (!this.lbSql.Items.Contains(this.lbOracle.Items[i]))
                {
                    this.lbSql.Items.Add(this.lbOracle.Items[i]);
                }
            }
            for (int j = 0; j < this.lbSql.Items.Count; j++)
            {
                if (this.lbSql.Items.Contains(this.lbSql.Items[j]))
                {
                    this.lbOracle.Items.Remove(this.lbSql.Items[j]);
                }
            }
        }

        private void btnLoadConfig_Click(object sender, EventArgs e)
        {
            frmConfig config = new frmConfig();
            if (config.ShowDialog() == DialogResult.OK)
            {
                // Emptying lbOracle first means it afterwards holds only what Config.LoadConfig
                // puts into it.
                this.RemoveAll();
                Config.LoadConfig(Language.OpenEntity("LABEL_120"), ref this.lbOracle);
                // Loaded names are removed from lbSql to keep each name in one list; a loaded name
                // absent from lbSql just stays in lbOracle.
                for (int i = 0; i < this.lbOracle.Items.Count; i++)
                {
                    if (this.lbOracle.Items.Contains(this.lbOracle.Items[i]))
                    {
                        this.lbSql.Items.Remove(this.lbOracle.Items[i]);
                    }
                }
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Once IsBack is true, FormClosing no longer closes _frmSet. The flag is set only when
            // check passes and the next step opens.
            if (this.check())
            {
                this.IsBack = true;
                // When Config.IsChangeView() is true the next step is frmSelectView, otherwise
                // frmProcess; either one gets a reference back to this form.
                if (Config.IsChangeView())
                {
                    frmSelectView view = new frmSelectView();
                    view.Show();
                    view.WindowState = FormWindowState.Maximized;
                    view.MdiParent = base.MdiParent;
                    view._frmSelectTables = this;
                }
                else
                {
                    frmProcess process = new frmProcess();
                    process.Show();
                    process.WindowState = FormWindowState.Maximized;
                    process.MdiParent = base.MdiParent;
                    process._frmSelectTables = this;
                }
                // Hidden rather than closed, so FormClosing does not run and both lists keep their
                // contents.
                base.Hide();
            }
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            if (this._frmSet != null)
            {
                // Set before Close so FormClosing does not close the _frmSet that was just shown.
                this.IsBack = true;
                this._frmSet.Show();
                base.Close();
            }
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            if (this.check())
            {
                // check has already refreshed Config.Tables. With no config name yet,
                // frmSaveConfig is shown and nothing is saved unless it returns OK; a named config
                // is saved at once with a different message.
                if (Config.ConfigName.Length == 0)
                {
                    if (new frmSaveConfig().ShowDialog() == DialogResult.OK)
                    {
                        Config.SaveConfig();
                        MessageBox.Show(Language.OpenEntity("LABEL_150"));
                    }
                }
                else
                {
                    Config.SaveConfig();
                    MessageBox.Show(Language.OpenEntity("LABEL_151"));
                }
            }
        }

        private void frmSelectTables_Load(object sender, EventArgs e)
        {
            string sql = Language.OpenEntity("LABEL_121");
            System.Data.DataSet ds = new System.Data.DataSet();
            // The query text comes from Language.OpenEntity, and only the first column of the
            // first result table is used.
            Db.dataSourceSql.FillDataset(sql, ds);
            System.Data.DataTable table = ds.Tables[0];
            int count = table.Rows.Count;
            // When Config.IsReg is false only five rows are listed: a query giving 12 rows puts
            // rows 0 to 4 in lbSql, shown alphabetically because lbSql is sorted.
            if (!Config.IsReg && (count > 5))
            {
                count = 5;
            }
            for (int i = 0; i < count; i++)
            {
                this.lbSql.Items.Add(table.Rows[i][0].ToString());
            }
            if (Config.IsChangeView())
            {
                this.btnSaveConfig.Visible = false;
            }
        }

        private void frmSelectTables_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close that came from neither Next nor Previous also closes _frmSet.
            if (!this.IsBack && (this._frmSet != null))
            {
                this._frmSet.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts lbSql on the left and lbOracle on the right of the top panel with the four move
        /// buttons between them, and the config and navigation buttons in the bottom panel. Both
        /// lists allow extended multi-selection and keep their items sorted; control names and
        /// captions come from Language.OpenEntity.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.btnDelAll = new Button();
            this.btnAddAll = new Button();
            this.btnDel1 = new Button();
            this.btnAdd1 = new Button();
            this.groupBox2 = new GroupBox();
            this.lbOracle = new ListBox();
            this.groupBox1 = new GroupBox();
            this.lbSql = new ListBox();
            this.btnLoadConfig = new Button();
            this.btnSaveConfig = new Button();
            this.btnNext = new Button();
            this.btnPre = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = Language.OpenEntity("LABEL_128");
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnDelAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnAddAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnDel1);
            this.splitContainer1.Panel1.Controls.Add(this.btnAdd1);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.btnLoadConfig);
            this.splitContainer1.Panel2.Controls.Add(this.btnSaveConfig);
            this.splitContainer1.Panel2.Controls.Add(this.btnNext);
            this.splitContainer1.Panel2.Controls.Add(this.btnPre);
            this.splitContainer1.Size = new System.Drawing.Size(0x253, 0x152);
            this.splitContainer1.SplitterDistance = 0x11e;
            this.splitContainer1.TabIndex = 0;
            this.btnDelAll.Location = new System.Drawing.Point(0x10f, 0xa3);
            this.btnDelAll.Name = Language.OpenEntity("LABEL_111");
            this.btnDelAll.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnDelAll.TabIndex = 5;
            this.btnDelAll.Text = Language.OpenEntity("LABEL_127");
            this.btnDelAll.UseVisualStyleBackColor = true;
            this.btnDelAll.Click += new EventHandler(this.btnDelAll_Click);
            this.btnAddAll.Location = new System.Drawing.Point(0x10f, 0x7d);
            this.btnAddAll.Name = Language.OpenEntity("LABEL_122");
            this.btnAddAll.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnAddAll.TabIndex = 4;
            this.btnAddAll.Text = Language.OpenEntity("LABEL_125");
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new EventHandler(this.btnAddAll_Click);
            this.btnDel1.Location = new System.Drawing.Point(0x10f, 0x57);
            this.btnDel1.Name = Language.OpenEntity("LABEL_109");
            this.btnDel1.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnDel1.TabIndex = 3;
            this.btnDel1.Text = Language.OpenEntity("LABEL_116");
            this.btnDel1.UseVisualStyleBackColor = true;
            this.btnDel1.Click += new EventHandler(this.btnDel1_Click);
            this.btnAdd1.Location = new System.Drawing.Point(0x10f, 0x2f);
            this.btnAdd1.Name = Language.OpenEntity("LABEL_112");
            this.btnAdd1.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnAdd1.TabIndex = 2;
            this.btnAdd1.Text = Language.OpenEntity("LABEL_129");
            this.btnAdd1.UseVisualStyleBackColor = true;
            this.btnAdd1.Click += new EventHandler(this.btnAdd1_Click);
            this.groupBox2.Controls.Add(this.lbOracle);
            this.groupBox2.Dock = DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(0x160, 0);
            this.groupBox2.Name = Language.OpenEntity("LABEL_108");
            this.groupBox2.Size = new System.Drawing.Size(0xf3, 0x11e);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = Language.OpenEntity("LABEL_117");
            this.lbOracle.Dock = DockStyle.Fill;
            this.lbOracle.FormattingEnabled = true;
            this.lbOracle.ItemHeight = 0xc;
            this.lbOracle.Location = new System.Drawing.Point(3, 0x11);
            this.lbOracle.Name = Language.OpenEntity("LABEL_110");
            this.lbOracle.SelectionMode = SelectionMode.MultiExtended;
            this.lbOracle.Size = new System.Drawing.Size(0xed, 0x10a);
            this.lbOracle.Sorted = true;
            this.lbOracle.TabIndex = 0;
            this.groupBox1.Controls.Add(this.lbSql);
            this.groupBox1.Dock = DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = Language.OpenEntity("LABEL_124");
            this.groupBox1.Size = new System.Drawing.Size(0x103, 0x11e);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = Language.OpenEntity("LABEL_123");
            this.lbSql.Dock = DockStyle.Fill;
            this.lbSql.FormattingEnabled = true;
            this.lbSql.ItemHeight = 0xc;
            this.lbSql.Location = new System.Drawing.Point(3, 0x11);
            this.lbSql.Name = Language.OpenEntity("LABEL_113");
            this.lbSql.SelectionMode = SelectionMode.MultiExtended;
            this.lbSql.Size = new System.Drawing.Size(0xfd, 0x10a);
            this.lbSql.Sorted = true;
            this.lbSql.TabIndex = 0;
            this.btnLoadConfig.Location = new System.Drawing.Point(12, 13);
            this.btnLoadConfig.Name = Language.OpenEntity("LABEL_118");
            this.btnLoadConfig.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnLoadConfig.TabIndex = 3;
            this.btnLoadConfig.Text = Language.OpenEntity("LABEL_115");
            this.btnLoadConfig.UseVisualStyleBackColor = true;
            this.btnLoadConfig.Click += new EventHandler(this.btnLoadConfig_Click);
            this.btnSaveConfig.Location = new System.Drawing.Point(0x1df, 13);
            this.btnSaveConfig.Name = Language.OpenEntity("LABEL_133");
            this.btnSaveConfig.Size = new System.Drawing.Size(0x68, 0x17);
            this.btnSaveConfig.TabIndex = 2;
            this.btnSaveConfig.Text = Language.OpenEntity("LABEL_146");
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new EventHandler(this.btnSaveConfig_Click);
            this.btnNext.Location = new System.Drawing.Point(0x13b, 13);
            this.btnNext.Name = Language.OpenEntity("LABEL_128");
            this.btnNext.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = Language.OpenEntity("LABEL_132");
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            this.btnPre.Location = new System.Drawing.Point(0xea, 13);
            this.btnPre.Name = Language.OpenEntity("LABEL_134");
            this.btnPre.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnPre.TabIndex = 0;
            this.btnPre.Text = Language.OpenEntity("LABEL_147");
            this.btnPre.UseVisualStyleBackColor = true;
            this.btnPre.Click += new EventHandler(this.btnPre_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x253, 0x152);
            base.Controls.Add(this.splitContainer1);
            base.Name = Language.OpenEntity("LABEL_130");
            base.ShowIcon = false;
            this.Text = Language.OpenEntity("LABEL_149");
            base.FormClosing += new FormClosingEventHandler(this.frmSelectTables_FormClosing);
            base.Load += new EventHandler(this.frmSelectTables_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
