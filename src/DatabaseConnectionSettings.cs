namespace PelteLio.ZalteVan.Database
{
    /// 
    /// Class DatabaseConnectionSettings
    /// Where the database server is and how to log in to it
    
    public class DatabaseConnectionSettings
    {
        /// 
        /// The server's host, the database, and the user and password to log in with
        
        public string Server, Database, UserID, Password;
    }
}
