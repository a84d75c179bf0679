using System;

namespace PelteLio.ZalteVan.Objects
{
    /// 
    /// Class TimeClocking
    /// A clock in or out that a client sends
    
    [Serializable]
    public class TimeClocking
    {
        /// 
        /// The status of a clock in or out attempt
        
        public enum ClockingStatus
        {
            Success,
            InvalidPassword
        }

        /// 
        /// The employee who clocks, and the employee's password
        
        public string EmployeeID, Password;
    }
}
