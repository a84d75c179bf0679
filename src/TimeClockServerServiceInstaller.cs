using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace PelteLio.ZalteVan.TimeClockServer
{
    /// 
    /// Class TimeClockServerServiceInstaller
    /// Installs the time clock server as a windows service
    
    [RunInstaller(true)]
    public class TimeClockServerServiceInstaller : Installer
    {
        /// 
        /// Constructor
        /// Configures the installer to install the server as a windows service
        
        public TimeClockServerServiceInstaller()
        {
            ServiceProcessInstaller serviceProcessInstaller =
                               new ServiceProcessInstaller();
            ServiceInstaller serviceInstaller = new ServiceInstaller();

            //# Service Account Information
            serviceProcessInstaller.Account = ServiceAccount.LocalSystem;

            //# Service Information
            serviceInstaller.DisplayName = "ZalteVan TimeClock Server";
            // Kept equal to the ServiceName the service sets in its constructor, so the installed
            // and running names agree.
            serviceInstaller.ServiceName = "ZalteVan TimeClock Server";
            serviceInstaller.Description = "ZalteVan TimeClock Server";
            serviceInstaller.StartType = ServiceStartMode.Automatic;

            //# Add installers to collection. Order is not important.
            Installers.Add(serviceInstaller);
            // The process installer supplies the account and the service installer supplies the
            // service entry, so both are needed.
            Installers.Add(serviceProcessInstaller);

        }
    }
}
