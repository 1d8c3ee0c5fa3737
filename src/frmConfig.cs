/*
 * Lists the saved entries of Config.xml beside the program by name and, on OK, stores the chosen
 * name in Config.ConfigName and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MiriNix
{
    /// <summary>
    /// Chooses a saved entry of Config.xml; OK sets Config.ConfigName.
    /// </summary>
    public partial class frmConfig : Form
    {
        public frmConfig()
        {
            InitializeComponent();
        }

        private void frmConfig_Load(object sender, EventArgs e)
        {
            string path = Application.StartupPath + "/Config.xml";

            // Without the file the list stays empty, so OK can only show the message.
            if (System.IO.File.Exists(path))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                // Only direct Config children of the root element are listed.
                foreach (XmlElement xn in xmlDoc.DocumentElement.SelectNodes("Config"))
                {
                    lbConfig.Items.Add(xn.GetAttribute("Name"));
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (lbConfig.SelectedItem == null)
            {
                MessageBox.Show("Must Select a Config.");
                return;
            }
            Config.ConfigName = lbConfig.SelectedItem.ToString();
            // Setting DialogResult closes the modal dialog; the early return above leaves it open.
            DialogResult = DialogResult.OK;
        }
    }
}
