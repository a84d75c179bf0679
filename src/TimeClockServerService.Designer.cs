namespace PelteLio.ZalteVan.TimeClockServer
{
    class TimeClockServerService : System.ServiceProcess.ServiceBase
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.ServiceName = "Service1";
        }

        #endregion

        public TimeClockServerService()
        {
            this.InitializeComponent();

            // Set the Service name
            this.ServiceName = "ZalteVan TimeClock Server";
            this.CanStop = true;
            this.CanPauseAndContinue = true;
            this.CanHandleSessionChangeEvent = true;
            this.AutoLog = true;
        }

        protected override void OnStart(string[] args)
        {
            // Start remoting
            System.Runtime.Remoting.Channels.Tcp.TcpChannel channel = new
                System.Runtime.Remoting.Channels.Tcp.TcpChannel(9999);
            System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(channel,false);

            System.Runtime.Remoting.RemotingConfiguration.RegisterWellKnownServiceType(
                            System.Type.GetType("PelteLio.ZalteVan.TimeClockServer.ClockWatcher"),
                            "ClockWatcher",
                            System.Runtime.Remoting.WellKnownObjectMode.Singleton);
        }

        protected override void OnStop()
        {
        }
    }

}
