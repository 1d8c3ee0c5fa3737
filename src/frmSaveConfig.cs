/*
 * Reads a trimmed name and loads Config.xml from the program's folder. It adds a Config element
 * with that name only when the root has none, then sets Config.ConfigName and returns OK.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace MiriNix
{
    /// <summary>
    /// Names a new entry of Config.xml, which Config.SaveConfig then fills; OK sets
    /// Config.ConfigName.
    /// </summary>
    public partial class frmSaveConfig : Form
    {
        public frmSaveConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds &lt;Config Name="..."/&gt; under the root unless that entry exists.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            // A blank or whitespace-only name stops here and leaves the dialog open.
            if (name.Length == 0)
            {
                MessageBox.Show("Must Enter a Name.");
                return;
            }

            string path = Application.StartupPath + "/Config.xml";
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load fetches no external DTDs or entities that the file refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
            bool exists = false;
            foreach (XmlElement xn in xmlDoc.DocumentElement.SelectNodes("Config"))
            {
                // The match is exact and case-sensitive, and only direct Config children of the
                // root are checked.
                if (xn.GetAttribute("Name") == name) exists = true;
            }
            // An existing name is not added again, but it still becomes Config.ConfigName, so the
            // dialog returns OK either way.
            if (!exists)
            {
                XmlElement elem = xmlDoc.CreateElement("Config");
                elem.SetAttribute("Name", name);
                xmlDoc.DocumentElement.AppendChild(elem);
                xmlDoc.Save(path);
            }

            Config.ConfigName = name;
            DialogResult = DialogResult.OK;
        }
    }
}
