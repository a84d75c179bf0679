using System.Collections.Generic;

using MySqlConnector;

namespace PelteLio.ZalteVan.Database
{
    /// 
    /// Class DatabaseTransactions
    /// Runs queries and statements against the database
    
    public static class DatabaseTransactions
    {
        /// 
        /// Tells whether a query finds any row
        
        public static bool ExecuteHasRows(DatabaseConnectionSettings dcs, DatabaseQueryDetails dqd)
        {
            using (MySqlConnection connection = Open(dcs))
            {
                return new MySqlCommand(dqd.Sql, connection).ExecuteReader().HasRows;
            }
        }

        /// 
        /// Gives the first value that a query finds, or "" where it finds no row
        
        public static string ExecuteSingleValueQuery(DatabaseConnectionSettings dcs, DatabaseQueryDetails dqd)
        {
            using (MySqlConnection connection = Open(dcs))
            {
                object value = new MySqlCommand(dqd.Sql, connection).ExecuteScalar();
                return value == null ? "" : value.ToString();
            }
        }

        /// 
        /// Runs a statement with the values of its parameters
        
        public static void ExecuteTransaction(DatabaseConnectionSettings dcs, DatabaseTransactionDetails dtd)
        {
            using (MySqlConnection connection = Open(dcs))
            {
                MySqlCommand command = new MySqlCommand(dtd.Sql, connection);
                foreach (KeyValuePair<string, object> parameter in dtd.Parameters)
                {
                    command.Parameters.AddWithValue(parameter.Key, parameter.Value);
                }
                command.ExecuteNonQuery();
            }
        }

        private static MySqlConnection Open(DatabaseConnectionSettings dcs)
        {
            MySqlConnection connection = new MySqlConnection(new MySqlConnectionStringBuilder
            {
                Server = dcs.Server, Database = dcs.Database, UserID = dcs.UserID, Password = dcs.Password
            }.ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
