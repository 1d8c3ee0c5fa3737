// Stand-in for the DataProvider library that MiriNix was written against, which cannot be had
// here: only the members the program calls. The SQL Server source runs on PostgreSQL (Npgsql),
// the Oracle source on MariaDB in Oracle mode (MySqlConnector); see stubs/servers.sh.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace DataProvider
{
    public abstract class DataSource
    {
        private readonly DbProviderFactory factory;
        private readonly DbConnection connection;

        protected DataSource(DbProviderFactory factory, string connectionString)
        {
            this.factory = factory;
            connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
        }

        public ConnectionState State
        {
            get { return connection.State; }
        }

        public void Open()
        {
            if (connection.State != ConnectionState.Open) connection.Open();
        }

        public void Close()
        {
            connection.Close();
        }

        public object ExecuteScalar(string sql)
        {
            return ExecuteScalar(sql, null);
        }

        public object ExecuteScalar(string sql, DbParameter[] parameters)
        {
            return Command(sql, parameters).ExecuteScalar();
        }

        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, null);
        }

        public int ExecuteNonQuery(string sql, DbParameter[] parameters)
        {
            return Command(sql, parameters).ExecuteNonQuery();
        }

        public IDataReader ExecuteReader(string sql)
        {
            return Command(sql, null).ExecuteReader();
        }

        /// <summary>
        /// The adapter opens a closed connection for the fill and closes it again.
        /// </summary>
        public void FillDataset(string sql, DataSet ds)
        {
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = Command(sql, null);
            adapter.Fill(ds);
        }

        /// <summary>
        /// One parameter for each ?NAME placeholder: "bit" binds "1"/"0" as a number, "image"
        /// binds Base64 text as bytes (an empty value of either is NULL), the rest bind as text.
        /// </summary>
        public DbParameter[] CreateParameterS(string[] values, string[] names, string[] typeNames)
        {
            DbParameter[] parameters = new DbParameter[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                object value = values[i];
                if ((typeNames[i] == "bit" || typeNames[i] == "image") && values[i].Length == 0)
                    value = DBNull.Value;
                else if (typeNames[i] == "bit")
                    value = int.Parse(values[i]);
                else if (typeNames[i] == "image")
                    value = Convert.FromBase64String(values[i]);
                parameters[i] = factory.CreateParameter();
                parameters[i].ParameterName = names[i];
                parameters[i].Value = value;
            }
            return parameters;
        }

        /// <summary>
        /// The ANSI timestamp literal, which both Oracle and the stand-in read.
        /// </summary>
        public string getDateSqlFormat(DateTime value)
        {
            return "TIMESTAMP '" + value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
        }

        /// <summary>
        /// Rewrites what the stand-in engine cannot parse; nothing else.
        /// </summary>
        protected abstract string Rewrite(string sql, bool hasParameters);

        private DbCommand Command(string sql, DbParameter[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = Rewrite(sql, parameters != null && parameters.Length > 0);
            if (parameters != null) command.Parameters.AddRange(parameters);
            return command;
        }
    }
}
