// Stand-in for FreeSql (the ORM is not served by NuGet here): only the members the SQL steps and
// the SQL settings dialog call. Each DataType hands on to an ADO.NET client that loads on
// net48/Mono: MySqlConnector, Npgsql, System.Data.SqlClient, Mono.Data.Sqlite, and
// System.Data.Odbc with the MDB Tools driver for Access files. Types with no such client throw
// NotSupportedException.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Linq;
using FreeSql;

/// <summary>
/// A database client built by FreeSqlBuilder.
/// </summary>
public interface IFreeSql : IDisposable
{
    IAdo Ado { get; }
}

/// <summary>
/// FreeSql's extension methods used by the designer.
/// </summary>
public static class FreeSqlGlobalExtensions
{
    /// <summary>
    /// The value's [Description], else its name.
    /// </summary>
    public static string ToDescriptionOrString(this Enum item)
    {
        string name = item.ToString();
        var description = item.GetType().GetField(name)?.GetCustomAttributes(typeof(DescriptionAttribute), false).FirstOrDefault() as DescriptionAttribute;
        return description?.Description ?? name;
    }
}

namespace FreeSql
{
    public enum DataType
    {
        MySql, SqlServer, PostgreSQL, Oracle, Sqlite, MsAccess, Dameng, ShenTong, KingbaseES
    }

    /// <summary>
    /// Plain SQL on one connection string.
    /// </summary>
    public interface IAdo
    {
        /// <summary>
        /// Runs the SQL; parms is an object whose properties (or an IDictionary&lt;string, object&gt;)
        /// give the @name parameters.
        /// </summary>
        DataSet ExecuteDataSet(string cmdText, object parms = null);
        int ExecuteNonQuery(string cmdText, object parms = null);
        /// <summary>
        /// True when a connection opens and answers; false on any failure.
        /// </summary>
        bool ExecuteConnectTest(int commandTimeout = 0);
    }

    public class FreeSqlBuilder
    {
        DataType dataType;
        string connectionString;

        public FreeSqlBuilder UseConnectionString(DataType dataType, string connectionString, Type providerType = null)
        {
            this.dataType = dataType;
            this.connectionString = connectionString;
            return this;
        }

        public IFreeSql Build()
        {
            return new AdoProvider(dataType, connectionString);
        }
    }

    class AdoProvider : IFreeSql, IAdo
    {
        readonly DbProviderFactory factory;
        readonly string connectionString;
        readonly char prefix = '@';

        public AdoProvider(DataType dataType, string connectionString)
        {
            this.connectionString = connectionString;
            switch (dataType)
            {
                case DataType.MySql: factory = MySqlConnector.MySqlConnectorFactory.Instance; break;
                case DataType.SqlServer: factory = System.Data.SqlClient.SqlClientFactory.Instance; break;
                case DataType.PostgreSQL: factory = Npgsql.NpgsqlFactory.Instance; break;
                case DataType.Sqlite: factory = Mono.Data.Sqlite.SqliteFactory.Instance; break;
                case DataType.MsAccess:
                    // The Access step gives an OLE DB style "Data Source=file"; ODBC wants the driver and DBQ
                    factory = OdbcFactory.Instance;
                    var source = new DbConnectionStringBuilder { ConnectionString = connectionString };
                    this.connectionString = "Driver={MDBTools};DBQ=" + (source.TryGetValue("Data Source", out object file) ? file : "");
                    prefix = '?';
                    break;
                default:
                    throw new NotSupportedException("FreeSql stand-in: no " + dataType + " client loads on this machine (net48/Mono).");
            }
        }

        public IAdo Ado => this;

        public DataSet ExecuteDataSet(string cmdText, object parms = null)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, cmdText, parms))
            using (DbDataAdapter adapter = factory.CreateDataAdapter())
            {
                var ds = new DataSet();
                adapter.SelectCommand = command;
                adapter.Fill(ds);
                return ds;
            }
        }

        public int ExecuteNonQuery(string cmdText, object parms = null)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = Command(connection, cmdText, parms))
            {
                return command.ExecuteNonQuery();
            }
        }

        public bool ExecuteConnectTest(int commandTimeout = 0)
        {
            try
            {
                using (DbConnection connection = Open())
                using (DbCommand command = Command(connection, "SELECT 1", null))
                {
                    if (commandTimeout > 0) command.CommandTimeout = commandTimeout;
                    command.ExecuteScalar();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        DbConnection Open()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            try
            {
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        DbCommand Command(DbConnection connection, string cmdText, object parms)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = cmdText;
            if (parms == null) return command;
            var values = parms as IDictionary<string, object>
                ?? parms.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(parms));
            foreach (var value in values)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@:?$".IndexOf(value.Key[0]) >= 0 ? value.Key : prefix + value.Key;
                parameter.Value = value.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        public void Dispose()
        {
        }
    }
}
