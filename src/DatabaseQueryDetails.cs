using System.Collections.Generic;

namespace PelteLio.ZalteVan.Database
{
    /// 
    /// Class DatabaseQueryDetails
    /// Holds the parts of a SELECT query
    
    public class DatabaseQueryDetails
    {
        private List<string> selectItems = new List<string>();

        /// 
        /// The table to select from, and the condition that the rows meet
        
        public string Table, WhereClause;

        /// 
        /// The SELECT statement built from the parts
        
        public string Sql
        {
            get { return "SELECT " + string.Join(", ", selectItems) + " FROM " + Table + " WHERE " + WhereClause; }
        }

        /// 
        /// Adds an item to the select list
        
        public void addSelectItem(string item)
        {
            selectItems.Add(item);
        }

        /// 
        /// Empties the query so that it can be used again
        
        public void Clear()
        {
            selectItems.Clear();
            Table = null;
            WhereClause = null;
        }
    }
}
