/*
 * Lets the user move database view names between an available list (lbSql) and a selected list
 * (lbOracle), then stores the selection in Config.Views for the next step. On load it fills the
 * available list from information_schema. If a config name is already set, it also moves the saved
 * views across through Config.LoadConfig. Each move adds names to one box and then removes them
 * from the other, keeping the lists disjoint. Previous and Next set IsBack before leaving, so
 * FormClosing closes the earlier forms only when this window is closed another way.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataProvider;

namespace MiriNix
{
    public partial class frmSelectView : Form
    {
        /// <summary>
        /// Form to return to on Previous; it is checked before _frmSelectTables, so it wins when
        /// both are set.
        /// </summary>
        public frmSet _frmSet;
        public frmSelectTables _frmSelectTables;
        /// <summary>
        /// While false, closing this form also closes the forms held in _frmSet and
        /// _frmSelectTables.
        /// </summary>
        private bool IsBack;

        public frmSelectView()
        {
            InitializeComponent();
        }

        private void frmSelectView_Load(object sender, EventArgs e)
        {
            // Lists views in the public schema whose names contain no '$'; only the first column
            // of the first result table is read.
            string strSql = "SELECT table_name FROM information_schema.tables WHERE table_type = 'VIEW' AND table_schema='public' AND charindex('$',table_name)=0";
            DataSet ds = new DataSet();
            Db.dataSourceSql.FillDataset(strSql, ds);
            DataTable dt = ds.Tables[0];

            int count = dt.Rows.Count;
            // When IsReg is false at most the first five rows are listed, e.g. 12 views gives 5
            // entries.
            if (!Config.IsReg)
            {
                if (count > 5)
                {
                    count = 5;
                }
            }
            for (int i = 0; i < count; i++)
            {
                lbSql.Items.Add(dt.Rows[i][0].ToString());

            }
            // Load Config is hidden when ChangeItems contains "Table".
            if (Config.IsChangeTable())
            {
                btnLoadConfig.Visible = false;
            }

            // A name already in Config.ConfigName preloads its saved views.
            if (Config.ConfigName.Length > 0)
            {
                LoadConfig();
            }
        }

        /// <summary>
        /// Copies selected names not already on the right, then removes every right-hand name from
        /// the left. The selection count is read before lbSql changes.
        /// </summary>
        private void btnAdd1_Click(object sender, EventArgs e)
        {
            int count = lbSql.SelectedItems.Count;

            for (int i = 0; i < count; i++)
            {
                if (!lbOracle.Items.Contains(lbSql.SelectedItems[i]))
                {
                    lbOracle.Items.Add(lbSql.SelectedItems[i]);

                }
            }
            // Removing a name lbSql lacks leaves it unchanged, so this pass removes exactly the
            // names now in lbOracle.
            for (int i = 0; i < lbOracle.Items.Count; i++)
            {
                if (lbOracle.Items.Contains(lbOracle.Items[i]))
                {
                    lbSql.Items.Remove(lbOracle.Items[i]);
                }
            }
        }

        /// <summary>
        /// Mirror of btnAdd1_Click, moving selected names from right to left.
        /// </summary>
        private void btnDel1_Click(object sender, EventArgs e)
        {
            int count = lbOracle.SelectedItems.Count;

            for (int i = 0; i < count; i++)
            {
                if (!lbSql.Items.Contains(lbOracle.SelectedItems[i]))
                {
                    lbSql.Items.Add(lbOracle.SelectedItems[i]);

                }
            }
            for (int i = 0; i < lbSql.Items.Count; i++)
            {
                if (lbSql.Items.Contains(lbSql.Items[i]))
                {
                    lbOracle.Items.Remove(lbSql.Items[i]);
                }
            }
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            int count = lbSql.Items.Count;

            for (int i = 0; i < count; i++)
            {
                if (!lbOracle.Items.Contains(lbSql.Items[i]))
                {
                    lbOracle.Items.Add(lbSql.Items[i]);

                }
            }
            for (int i = 0; i < lbOracle.Items.Count; i++)
            {
                if (lbOracle.Items.Contains(lbOracle.Items[i]))
                {
                    lbSql.Items.Remove(lbOracle.Items[i]);
                }
            }
        }

        private void btnDelAll_Click(object sender, EventArgs e)
        {
            RemoveAll();
        }

        /// <summary>
        /// Moves every selected name back to the available list and leaves lbOracle empty. Both
        /// boxes are sorted, so the result is alphabetical.
        /// </summary>
        private void RemoveAll()
        {
            int count = lbOracle.Items.Count;

            for (int i = 0; i < count; i++)
            {
                if (!lbSql.Items.Contains(lbOracle.Items[i]))
                {
                    lbSql.Items.Add(lbOracle.Items[i]);

                }
            }
            for (int i = 0; i < lbSql.Items.Count; i++)
            {
                if (lbSql.Items.Contains(lbSql.Items[i]))
                {
                    lbOracle.Items.Remove(lbSql.Items[i]);
                }
            }
        }

        /// <summary>
        /// Refuses an empty selection with a message. Otherwise it replaces Config.Views with a new
        /// list of the selected names, which SaveConfig reads.
        /// </summary>
        private bool check()
        {
            if (lbOracle.Items.Count == 0)
            {
                MessageBox.Show("Must Select at least 1 View.");
                return false;
            }
            else
            {
                List<string> views = new List<string>();
                for (int i = 0; i < lbOracle.Items.Count; i++)
                {
                    views.Add(lbOracle.Items[i].ToString());
                }
                Config.Views = views;
            }
            return true;
        }
        /// <summary>
        /// Opens frmProcess maximized under the same MDI parent, gives it a back reference, and
        /// hides this form rather than closing it.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!check())
                return;
            IsBack = true;
            frmProcess frm_prog = new frmProcess();
            frm_prog.Show();
            frm_prog.WindowState = FormWindowState.Maximized;
            frm_prog.MdiParent = this.MdiParent;
            frm_prog._frmSelectView = this;
            this.Hide();
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            // Set before Close so FormClosing leaves the form being shown open.
            IsBack = true;
            if (_frmSet != null)
            {
                _frmSet.Show();
                this.Close();
            }
            else if (_frmSelectTables != null)
            {
                _frmSelectTables.Show();
                this.Close();
            }
        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // check runs first so Config.Views holds the current selection before it is written.
            if (!check())
                return;

            // With no config name the save dialog is shown, and saving happens only when it
            // returns OK.
            if (Config.ConfigName.Length == 0)
            {
                frmSaveConfig frm = new frmSaveConfig();

                DialogResult result = frm.ShowDialog();

                if (result == DialogResult.OK)
                {
                    Config.SaveConfig();

                    MessageBox.Show("Saved Successfully.");
                }
            }
            else
            {
                Config.SaveConfig();

                MessageBox.Show("Saved Successfully.");
            }
        }

        private void btnLoadConfig_Click(object sender, EventArgs e)
        {
            frmConfig frm = new frmConfig();

            DialogResult result = frm.ShowDialog();

            if (result == DialogResult.OK)
            {
                LoadConfig();
            }
        }

        /// <summary>
        /// RemoveAll runs first because Config.LoadConfig appends. The loop then takes the loaded
        /// names out of lbSql, and saved names absent from lbSql still appear on the right.
        /// </summary>
        private void LoadConfig()
        {
            RemoveAll();
            Config.LoadConfig("Views", ref lbOracle);

            for (int i = 0; i < lbOracle.Items.Count; i++)
            {
                if (lbOracle.Items.Contains(lbOracle.Items[i]))
                {
                    lbSql.Items.Remove(lbOracle.Items[i]);
                }
            }
        }

        private void frmSelectView_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IsBack)
            {
                if (_frmSelectTables != null)
                {
                    _frmSelectTables.Close();
                }
                if (_frmSet != null)
                {
                    _frmSet.Close();
                }
            }
        }
    }
}
