using DataProvider;

namespace MiriNix
{
    /// <summary>
    /// The SQL Server source and the Oracle target, made by frmSet from the connection strings
    /// the user types.
    /// </summary>
    public static class Db
    {
        public static DataSource dataSourceSql;
        public static DataSource dataSourceOracle;
    }
}
