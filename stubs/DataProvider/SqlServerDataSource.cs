// Stand-in (see DataSource.cs): the SQL Server source, run on PostgreSQL with the catalog of
// stubs/sqlserver.sql.
using System.Text.RegularExpressions;
using Npgsql;

namespace DataProvider
{
    public class SqlServerDataSource : DataSource
    {
        public SqlServerDataSource(string connectionString)
            : base(NpgsqlFactory.Instance, connectionString)
        {
        }

        /// <summary>
        /// T-SQL's "Select top N ..." becomes "Select ... limit N", and ?NAME becomes @NAME.
        /// </summary>
        protected override string Rewrite(string sql, bool hasParameters)
        {
            Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (top.Success) sql = "Select " + top.Groups[2].Value + " limit " + top.Groups[1].Value;
            if (hasParameters) sql = Regex.Replace(sql, @"\?(\w+)", "@$1");
            return sql;
        }
    }
}
