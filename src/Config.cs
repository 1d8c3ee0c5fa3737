/*
 * Static fields hold the wizard's shared state, and the chosen table and view names are saved to
 * Config.xml in the application's startup folder. Forms fill Tables and Views and set ConfigName.
 * SaveConfig then rewrites the Tables and Views children of the Config element whose Name
 * attribute equals ConfigName. LoadConfig reads one such child back into a list box, so ConfigName
 * must be set before either call. IsChangeView and IsChangeTable scan ChangeItems for exact
 * entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace MiriNix
{
    public static class Config
    {
        public static bool IsReg=false;

        public static string OralceDbName=string.Empty;

        //control form by this values
        public static List<string> ChangeItems = new List<string>();
        public static int ExistsType = 0;

        public static List<string> Tables = new List<string>();
        public static List<string> Views = new List<string>();

        public static string ConfigName = string.Empty;

        /// <summary>
        /// Exact, case-sensitive match: true only if some entry equals "View", and an empty list
        /// gives false.
        /// </summary>
        public static bool IsChangeView()
        {
            bool b = false;
            for (int i = 0; i < ChangeItems.Count; i++)
            {
                if (ChangeItems[i] == "View")
                {
                    b = true;
                    break;
                }
            }
            return b;
        }
        /// <summary>
        /// Same scan as IsChangeView, for the entry "Table".
        /// </summary>
        public static bool IsChangeTable()
        {
            bool b = false;
            for (int i = 0; i < ChangeItems.Count; i++)
            {
                if (ChangeItems[i] == "Table")
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Does nothing if Config.xml is missing or has no Config element named ConfigName; it
        /// never creates the file or that element.
        /// </summary>
        public static void SaveConfig()
        {
            string path = Application.StartupPath + "/Config.xml";

            if (System.IO.File.Exists(path))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(path);
                XmlNode xn = xmlDoc.DocumentElement.SelectSingleNode("Config[@Name='" + ConfigName  + "']");
                if (xn != null)
                {
                    string tableNames=string.Empty;
                    // Each name is followed by a comma, so tables A and B become "A,B," and an
                    // empty list becomes an empty string.
                    for (int i= 0;i<Tables.Count;i++)
                    {
                        tableNames += Tables[i] + ",";
                    }

                    string viewNames = string.Empty;
                    for (int i = 0; i < Views.Count; i++)
                    {
                        viewNames += Views[i] + ",";
                    }

                    // Reuses the existing Tables child or appends one when absent, so repeated
                    // saves overwrite rather than duplicate it.
                    XmlNode xnTable = xn.SelectSingleNode("Tables");
                    if (xnTable != null)
                    {
                        xnTable.InnerText = tableNames;
                    }
                    else
                    {
                        XmlElement elem = xmlDoc.CreateElement("Tables");
                        elem.InnerText = tableNames;

                        xn.AppendChild(elem);
                    }

                    XmlNode xnView = xn.SelectSingleNode("Views");
                    if (xnView != null)
                    {
                        xnView.InnerText = viewNames;
                    }
                    else
                    {
                        XmlElement elem = xmlDoc.CreateElement("Views");
                        elem.InnerText = viewNames;

                        xn.AppendChild(elem);
                    }

                    xmlDoc.Save(path);
                }
            }
        }

        /// <summary>
        /// Appends, without clearing, each non-empty name from the child element named by
        /// configType to lb, so callers clear the box first. Nothing is added when ConfigName is
        /// empty or the file, element or child is missing.
        /// </summary>
        public static void LoadConfig(string configType, ref ListBox lb)
        {
            if (ConfigName.Length > 0)
            {
                string path = Application.StartupPath + "/Config.xml";

                if (System.IO.File.Exists(path))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.XmlResolver = null;
                    xmlDoc.Load(path);
                    XmlNode xn = xmlDoc.DocumentElement.SelectSingleNode("Config[@Name='" + ConfigName + "']");
                    if (xn != null)
                    {
                        XmlNode xnTable = xn.SelectSingleNode(configType);
                        if (xnTable != null)
                        {
                            string tableNames = xnTable.InnerText;

                            // Splitting "A,B," gives A, B and an empty string; the length check
                            // below drops the empty piece left by the trailing comma.
                            string[] tables = tableNames.Split(new char[] { ',' });

                            for (int i = 0; i < tables.Length; i++)
                            {
                                if (tables[i].Length > 0)
                                {
                                    lb.Items.Add(tables[i]);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
