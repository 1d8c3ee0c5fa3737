using System;
using System.Text.RegularExpressions;

namespace MiriNix
{
    public class ConvertView
    {
        public string _Message;

        public ConvertView()
        {
            _Message = string.Empty;
        }

        /// <summary>
        /// Makes the SQL Server view's definition into an Oracle view of the same name.
        /// </summary>
        /// <param name="ViewName">view name</param>
        /// <returns>whether the view was created</returns>
        public bool ConvertViews(string ViewName)
        {
            _Message = string.Empty;
            bool ret = false;
            try
            {
                Db.dataSourceSql.Open();
                // syscomments holds the view's CREATE VIEW text; what follows its AS is the SELECT.
                string strSql = "SELECT m.text FROM syscomments m inner join sysobjects o on m.id=o.id WHERE o.xtype='V' and o.name=?NAME";
                object getValue = Db.dataSourceSql.ExecuteScalar(strSql,
                    Db.dataSourceSql.CreateParameterS(new string[] { ViewName }, new string[] { "NAME" }, new string[] { "varchar" }));
                Match definition = getValue == null ? Match.Empty
                    : Regex.Match(getValue.ToString(), @"^\s*create\s+view\s+.*?\bas\b(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (!definition.Success)
                {
                    _Message = "No view definition for " + ViewName;
                    return false;
                }

                Db.dataSourceOracle.Open();
                Db.dataSourceOracle.ExecuteNonQuery("CREATE OR REPLACE VIEW " + ViewName + " AS " + definition.Groups[1].Value.Trim());
                ret = true;
            }
            catch (Exception ex)
            {
                _Message = "Error converting view (" + ViewName + "): " + ex.Message;
            }
            finally
            {
                Db.dataSourceSql.Close();
                Db.dataSourceOracle.Close();
            }
            return ret;
        }
    }
}
