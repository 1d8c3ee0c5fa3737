using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataProvider;
using MiriNix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiriNix.Tests
{
    [CollectionDefinition("program")]
    public class ProgramCollection : ICollectionFixture<ProgramFiles>
    {
    }

    /// <summary>
    /// The program reads dtype.xml and Config.xml beside itself (Application.StartupPath), which
    /// in a test run is the test host's folder: they are put there for the run.
    /// </summary>
    public class ProgramFiles : IDisposable
    {
        private static readonly string[] Files = { "dtype.xml", "Config.xml" };

        public ProgramFiles()
        {
            foreach (string file in Files)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
        }

        public void Dispose()
        {
            foreach (string file in Files)
                File.Delete(Path.Combine(Application.StartupPath, file));
        }
    }

    /// <summary>
    /// The stand-in servers that stubs/servers.sh starts, and the wizard's state as a fresh start
    /// leaves it.
    /// </summary>
    public static class StandIns
    {
        public const string SqlServer = "Host=127.0.0.1;Port=15432;Username=postgres;Database=miri_source";
        public const string Oracle = "Server=127.0.0.1;Port=13306;User ID=miri;Password=miri;Database=miri_target";
        public const string OracleDbName = "miri_target";

        public static void Connect(int existsType = 1)
        {
            Db.dataSourceSql = new SqlServerDataSource(SqlServer);
            Db.dataSourceOracle = new OracleDataSource(Oracle);
            Config.OralceDbName = OracleDbName;
            Config.ExistsType = existsType;
            Config.ChangeItems = new List<string>();
            Config.Tables = new List<string>();
            Config.Views = new List<string>();
            Config.ConfigName = string.Empty;
        }

        /// <summary>
        /// Runs SQL on the source; values bind to ?A, ?B, ... in turn.
        /// </summary>
        public static void Source(string sql, params string[] values)
        {
            Run(Db.dataSourceSql, sql, values);
        }

        public static void Target(string sql, params string[] values)
        {
            Run(Db.dataSourceOracle, sql, values);
        }

        public static DataTable TargetRows(string sql)
        {
            DataSet ds = new DataSet();
            Db.dataSourceOracle.FillDataset(sql, ds);
            return ds.Tables[0];
        }

        private static void Run(DataSource source, string sql, string[] values)
        {
            string[] names = values.Select((v, i) => ((char)('A' + i)).ToString()).ToArray();
            source.Open();
            try
            {
                source.ExecuteNonQuery(sql, source.CreateParameterS(values, names, values.Select(v => "varchar").ToArray()));
            }
            finally
            {
                source.Close();
            }
        }
    }
}
