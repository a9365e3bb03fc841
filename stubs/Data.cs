// Stand-in for the framework's connection manager: each required data source is a PostgreSQL
// database on this machine.
using System.Collections.Generic;
using Npgsql;

namespace MicroFour.StrataFrame.Data
{
    public enum DataSourceTypeOptions
    {
        SqlConnection
    }

    public static class ConnectionManager
    {
        private static readonly Dictionary<string, string> requiredDatabases = new Dictionary<string, string>();
        private static readonly Dictionary<string, string> connectionStrings = new Dictionary<string, string>();

        public static string ApplicationKey { get; set; }
        public static string ApplicationDefaultTitle { get; set; }
        public static string ApplicationDefaultDescription { get; set; }

        public static void AddRequiredDataSourceItem(string dataSourceKey, string title, DataSourceTypeOptions type, string database, string description)
        {
            requiredDatabases[dataSourceKey] = database;
        }

        /// <summary>
        /// Gives each required data source its connection.
        /// </summary>
        public static void SetConnections()
        {
            foreach (var item in requiredDatabases)
            {
                var builder = new NpgsqlConnectionStringBuilder { Host = "localhost", Database = item.Value, Username = "postgres", Password = "postgres" };
                connectionStrings[item.Key] = builder.ConnectionString;
            }
        }

        internal static NpgsqlConnection CreateConnection(string dataSourceKey)
        {
            return new NpgsqlConnection(connectionStrings[dataSourceKey]);
        }
    }
}
