/*
 * Static PostgreSQL helper. Every Execute method opens a new connection, builds a command with the
 * given parameters, runs it and disposes everything before returning. Opening a connection also
 * runs the embedded schema script against that database the first time the process sees a given
 * connection string; a lock and a set of prepared strings guard this. Connection strings for
 * project databases are built from a server text that may carry a port after a comma or a colon.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;

namespace NASA.PROCNASA.DataAccess
{
    /// <summary>
    /// Acceso a datos: las bases del producto (central y una eBook por proyecto) en PostgreSQL por Npgsql.
    /// El esquema (SATProcessCore/Database/schema.sql) se aplica una vez por cadena de conexión antes del primer uso.
    /// </summary>
    public static class SqlHelper
    {
        #region Fields

        /// <summary>
        /// Keyed by the exact connection-string text, so two different spellings for the same
        /// database each run the script once.
        /// </summary>
        private static readonly HashSet<string> preparedDatabases = new HashSet<string>();
        private static readonly object schemaLock = new object();

        #endregion

        #region Methods

        public static string BuildSQLConnectionString(string server, string user, string password, string database)
        {
            string host = server ?? "";
            string port = "5432";
            // Both "host,port" and "host:port" are accepted; with no separator the port stays
            // 5432. For example, "db,6543" gives host db and port 6543.
            int separator = host.IndexOfAny(new[] { ',', ':' });

            if (separator >= 0)
            {
                port = host.Substring(separator + 1).Trim();
                host = host.Substring(0, separator).Trim();
            }

            // Null arguments become empty values through interpolation, for example "Database=;".
            return $"Server={host};Port={port};Database={database};User Id={user};Password={password}";
        }

        public static NpgsqlConnection OpenConnection(string connectionString)
        {
            NpgsqlConnection connection = new NpgsqlConnection(connectionString);
            connection.Open();
            // Runs after Open because the schema script needs a live connection.
            PrepareDatabase(connection, connectionString);
            return connection;
        }

        public static DataTable ExecuteDataTable(string connectionString, string sql, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection connection = OpenConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, sql, parameters))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        public static int ExecuteNonQuery(string connectionString, string sql, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection connection = OpenConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        public static object ExecuteScalar(string connectionString, string sql, params NpgsqlParameter[] parameters)
        {
            using (NpgsqlConnection connection = OpenConnection(connectionString))
            using (NpgsqlCommand command = CreateCommand(connection, sql, parameters))
            {
                object value = command.ExecuteScalar();
                // Both SQL NULL and a query with no rows come back as null, so callers only test
                // for null.
                return value == DBNull.Value ? null : value;
            }
        }

        public static NpgsqlParameter Parameter(string name, object value)
        {
            // Null becomes DBNull.Value, which is how Npgsql sends SQL NULL.
            return new NpgsqlParameter(name, value ?? DBNull.Value);
        }

        private static NpgsqlCommand CreateCommand(NpgsqlConnection connection, string sql, NpgsqlParameter[] parameters)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection);

            foreach (NpgsqlParameter parameter in parameters)
            {
                // Repeats the null-to-DBNull step for parameters built without Parameter(). This
                // changes the caller's own parameter object.
                if (parameter.Value == null)
                    parameter.Value = DBNull.Value;
                command.Parameters.Add(parameter);
            }

            return command;
        }

        private static void PrepareDatabase(NpgsqlConnection connection, string connectionString)
        {
            // The lock makes the check, the script run and the registration a single step, so
            // concurrent first opens of one database run the script once. While a script runs, it
            // also holds back opens of other databases.
            lock (schemaLock)
            {
                if (preparedDatabases.Contains(connectionString))
                    return;

                // The script runs once per process for each connection string, so it must succeed
                // when run again against a database that is already built.
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("SATProcessCore.Database.schema.sql"))
                using (StreamReader reader = new StreamReader(stream))
                using (NpgsqlCommand command = new NpgsqlCommand(reader.ReadToEnd(), connection))
                    command.ExecuteNonQuery();

                // Recorded only after the script succeeds, so a failing script is tried again on
                // the next open with that connection string.
                preparedDatabases.Add(connectionString);
            }
        }

        #endregion
    }
}
