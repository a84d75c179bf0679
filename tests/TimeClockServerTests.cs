/*
 * Exercises the time clock service end to end and checks its installer. The first test adds an
 * employee straight to the database, clocks through a remoting proxy, then reads the resulting
 * rows back with the query helper. That flow needs the service to be already listening on local
 * TCP port 9999 and to use the same database as the shared settings. The second test finds the
 * installer and service types by reflection and compares their settings.
 */
using System;
using System.ComponentModel;
using System.Configuration.Install;
using System.Linq;
using System.ServiceProcess;

using PelteLio.ZalteVan.ClientInterfaces;
using PelteLio.ZalteVan.Database;
using PelteLio.ZalteVan.Objects;
using Xunit;

namespace PelteLio.ZalteVan.TimeClockServer
{
    /// 
    /// Class TimeClockServerTests
    /// Tests the running service over remoting, and its installer
    
    public class TimeClockServerTests
    {
        /// <summary>
        /// Read once for the class from the XML file beside the test binaries.
        /// </summary>
        private static DatabaseConnectionSettings DCS = Util.ObjectXMLSerializer<DatabaseConnectionSettings>.Load(
            AppDomain.CurrentDomain.BaseDirectory + "/DatabaseConnectionSettings.xml");

        /// <summary>
        /// Returns the first column of the first matching row as text, or "" when nothing matches.
        /// </summary>
        private static string Query(string select, string table, string employeeID)
        {
            DatabaseQueryDetails dqd = new DatabaseQueryDetails();
            dqd.Table = table;
            dqd.WhereClause = "EmployeeID = '" + employeeID + "'";
            dqd.addSelectItem(select);
            return DatabaseTransactions.ExecuteSingleValueQuery(DCS, dqd);
        }

        [Fact]
        public void RecordClockingChecksThePasswordAndClocksInAndOut()
        {
            // Keeps the last ten digits of the tick count, so ticks 638000001234567890 give
            // "T1234567890".
            string id = "T" + DateTime.Now.Ticks % 10000000000;
            DatabaseTransactionDetails dtd = new DatabaseTransactionDetails(DatabaseTransactionDetails.QueryTypes.Execute);
            dtd.Sql = "INSERT INTO employee VALUES (@ID, 'Test', 'secret')";
            dtd.addParameter("@ID", id);
            DatabaseTransactions.ExecuteTransaction(DCS, dtd);
            IClockWatcher watcher = (IClockWatcher)Activator.GetObject(typeof(IClockWatcher), "tcp://localhost:9999/ClockWatcher");
            Func<string, TimeClocking.ClockingStatus> clock = password =>
                watcher.RecordClocking(new TimeClocking { EmployeeID = id, Password = password });

            Assert.Equal(TimeClocking.ClockingStatus.InvalidPassword, clock("wrong"));
            // A password holding quotes and an OR condition must be refused too.
            Assert.Equal(TimeClocking.ClockingStatus.InvalidPassword, clock("x' OR '1'='1"));
            // Refused attempts must leave no clocking rows.
            Assert.Equal("0", Query("COUNT(*)", "clocking", id));
            Assert.Equal(TimeClocking.ClockingStatus.Success, clock("secret"));
            // Each successful clocking flips the state, 1 after the first and 0 after the second,
            // and adds one row.
            Assert.Equal("1", Query("CurrentState", "currentemployeestate", id));
            Assert.Equal(TimeClocking.ClockingStatus.Success, clock("secret"));
            Assert.Equal("0", Query("CurrentState", "currentemployeestate", id));
            Assert.Equal("2", Query("COUNT(*)", "clocking", id));
        }

        [Fact]
        public void InstallerInstallsTheServiceUnderItsOwnNameStartedAutomatically()
        {
            Type[] types = typeof(ClockWatcher).Assembly.GetTypes();
            // Single throws unless exactly one type matches.
            Installer installer = (Installer)Activator.CreateInstance(types.Single(t => t.IsDefined(typeof(RunInstallerAttribute), false)));
            // The true argument allows a non-public constructor.
            ServiceBase service = (ServiceBase)Activator.CreateInstance(types.Single(t => t.IsSubclassOf(typeof(ServiceBase))), true);
            ServiceInstaller serviceInstaller = installer.Installers.OfType<ServiceInstaller>().Single();

            Assert.Equal(service.ServiceName, serviceInstaller.ServiceName);
            Assert.Equal(ServiceStartMode.Automatic, serviceInstaller.StartType);
            Assert.Single(installer.Installers.OfType<ServiceProcessInstaller>());
        }
    }
}
