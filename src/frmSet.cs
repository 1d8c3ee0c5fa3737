using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataProvider;

namespace MiriNix
{
    /// <summary>
    /// First wizard step: the two connections, what to convert and what happens to a table that
    /// already exists in Oracle. It is the main form, so closing it ends the program.
    /// </summary>
    public partial class frmSet : Form
    {
        public frmSet()
        {
            InitializeComponent();
            cbExistsType.SelectedIndex = 0;
        }

        /// <summary>
        /// Sets what the later steps read, then opens the table step when Table is ticked, else
        /// the view step, and hides itself.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (!chkTable.Checked && !chkView.Checked)
            {
                MessageBox.Show("Must Select Table or View.");
                return;
            }

            Db.dataSourceSql = new SqlServerDataSource(txtSqlConnection.Text);
            Db.dataSourceOracle = new OracleDataSource(txtOracleConnection.Text);
            Config.OralceDbName = txtOracleDbName.Text;
            // The items in cbExistsType are in the order of ExistsType 1 to 4.
            Config.ExistsType = cbExistsType.SelectedIndex + 1;
            List<string> items = new List<string>();
            if (chkTable.Checked) items.Add("Table");
            if (chkView.Checked) items.Add("View");
            Config.ChangeItems = items;

            Form next;
            if (chkTable.Checked)
            {
                frmSelectTables tables = new frmSelectTables();
                tables._frmSet = this;
                next = tables;
            }
            else
            {
                frmSelectView view = new frmSelectView();
                view._frmSet = this;
                next = view;
            }
            next.Show();
            next.WindowState = FormWindowState.Maximized;
            next.MdiParent = this.MdiParent;
            this.Hide();
        }
    }
}
