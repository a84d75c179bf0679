using System.Collections.Generic;

namespace PelteLio.ZalteVan.Database
{
    /// 
    /// Class DatabaseTransactionDetails
    /// Holds a statement that changes the database, with the values of its parameters
    
    public class DatabaseTransactionDetails
    {
        /// 
        /// The kinds of statement
        
        public enum QueryTypes
        {
            Execute
        }

        /// 
        /// The kind of statement
        
        public readonly QueryTypes QueryType;

        /// 
        /// The statement, and the values of its parameters by name
        
        public string Sql;
        public Dictionary<string, object> Parameters = new Dictionary<string, object>();

        /// 
        /// Constructor
        /// Sets the kind of statement
        
        public DatabaseTransactionDetails(QueryTypes queryType)
        {
            QueryType = queryType;
        }

        /// 
        /// Adds the value of a parameter
        
        public void addParameter(string name, object value)
        {
            Parameters.Add(name, value);
        }
    }
}
