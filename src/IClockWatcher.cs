namespace PelteLio.ZalteVan.ClientInterfaces
{
    /// 
    /// Interface IClockWatcher
    /// The remote object that clients call to clock in and out
    
    public interface IClockWatcher
    {
        /// 
        /// Records a clocking and answers with its status
        
        Objects.TimeClocking.ClockingStatus RecordClocking(Objects.TimeClocking clocking);
    }
}
