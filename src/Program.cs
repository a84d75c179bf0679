using System.ServiceProcess;

namespace PelteLio.ZalteVan.TimeClockServer
{
    /// 
    /// Class Program
    /// The main program
    
    static class Program
    {
        /// 
        /// The entry point for the application
        
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] { new TimeClockServerService() };
            // Blocks until the service stops, and works only when started by the service control
            // manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
