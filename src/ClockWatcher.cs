using System;
using System.IO;

using PelteLio.ZalteVan.ClientInterfaces;
using PelteLio.ZalteVan.Database;

namespace PelteLio.ZalteVan.TimeClockServer
{
    /// 
    /// Class ClockWatcher
    /// Watches for clock in and outs securely
    
    public class ClockWatcher : MarshalByRefObject, IClockWatcher
    {
        private DatabaseConnectionSettings DCS;
        private static int CLOCKED_ON = 1;
        private static int CLOCKED_OFF = 0;

        /// 
        /// Constructor
        /// Loads the database connection settings from a file
        
        public ClockWatcher()
        {
            // The path is built from the assembly's own folder, not the working directory, so the
            // settings file must sit beside the assembly.
            DCS = PelteLio.ZalteVan.Util.ObjectXMLSerializer<DatabaseConnectionSettings>.Load(Path.Combine(Path.GetDirectoryName(GetType().Assembly.Location), "DatabaseConnectionSettings.xml"));
        }

        /// 
        /// Records a clocking
        /// 
        /// Takes a clocking object from a client. Checks the employee's password and reads the employee's current clock state.
        /// A ClockingStatus element containing the status of the clock in or out attempt.
        /// 
        public Objects.TimeClocking.ClockingStatus RecordClocking(Objects.TimeClocking clocking)
        {
            //# Check the password is correct
            DatabaseQueryDetails dqdSearchPassword = new DatabaseQueryDetails();
            dqdSearchPassword.Table = "employee e";
            dqdSearchPassword.WhereClause = "e.EmployeeID = '" + EscapeSql(clocking.EmployeeID) + "' AND e.Password = '" + EscapeSql(clocking.Password) + "'";
            dqdSearchPassword.addSelectItem("e.FirstName");

            bool dataRead = DatabaseTransactions.ExecuteHasRows(DCS, dqdSearchPassword);

            //# Password was not correct
            if (!dataRead)
            {
                return Objects.TimeClocking.ClockingStatus.InvalidPassword;
            }

            //# Get the most current data status of the employee. This will be either 1 or 0 for if the employee is on the clock
            DatabaseQueryDetails dqs = dqdSearchPassword;
            // The password query object is reused, so Clear must run first or its table, where
            // clause and select item would carry over.
            dqs.Clear();
            dqs.Table = "currentemployeestate c";
            dqs.WhereClause = "c.EmployeeID = '" + EscapeSql(clocking.EmployeeID) + "'";
            dqs.addSelectItem("c.CurrentState");

            //# Store the result
            string result = DatabaseTransactions.ExecuteSingleValueQuery(DCS, dqs);

            //# No results
            dataRead = result != "";
            // An employee with no state row gets the same InvalidPassword status as a wrong
            // password.
            if (!dataRead)
            {
                return Objects.TimeClocking.ClockingStatus.InvalidPassword;
            }

            // Throws if the stored state is not an integer.
            int currentState = int.Parse(result);
            DatabaseTransactionDetails dtd = new DatabaseTransactionDetails(DatabaseTransactionDetails.QueryTypes.Execute);
            dtd.Sql = "INSERT INTO clocking (EmployeeID, State, ClockTime) VALUES (@EmployeeID, @State, @ClockTime)";
            dtd.addParameter("@EmployeeID", clocking.EmployeeID);
            // Toggles the state: a stored 1 records 0, and any other value, including 0, records
            // 1.
            dtd.addParameter("@State", currentState == CLOCKED_ON ? CLOCKED_OFF : CLOCKED_ON);
            // Local time of the server, not the client.
            dtd.addParameter("@ClockTime", DateTime.Now);
            DatabaseTransactions.ExecuteTransaction(DCS, dtd);

            return Objects.TimeClocking.ClockingStatus.Success;
        }

        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside its quoted literal, so a'b becomes a''b.
            // Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
