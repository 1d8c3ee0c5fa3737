// Stand-in (see DataSource.cs): the Oracle target, run on MariaDB in Oracle mode with the
// dictionary views of stubs/oracle.sql.
using System.Text.RegularExpressions;
using MySqlConnector;

namespace DataProvider
{
    public class OracleDataSource : DataSource
    {
        public OracleDataSource(string connectionString)
            : base(MySqlConnectorFactory.Instance, connectionString)
        {
        }

        /// <summary>
        /// A sequence MAXVALUE past MariaDB's range becomes its largest, and INSERTING in a
        /// trigger body, which MariaDB does not know, becomes TRUE: the triggers here are all
        /// BEFORE INSERT. ?NAME is MySqlConnector's own placeholder.
        /// </summary>
        protected override string Rewrite(string sql, bool hasParameters)
        {
            sql = Regex.Replace(sql, @"\bmaxvalue\s+\d{20,}", "maxvalue 9223372036854775806", RegexOptions.IgnoreCase);
            if (Regex.IsMatch(sql, @"^\s*create\s+(or\s+replace\s+)?trigger\b", RegexOptions.IgnoreCase))
                sql = Regex.Replace(sql, @"\bINSERTING\b", "TRUE", RegexOptions.IgnoreCase);
            return sql;
        }
    }
}
