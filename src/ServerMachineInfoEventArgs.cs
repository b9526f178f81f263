namespace EvveVex.Executive
{

    /// <summary>
    /// Server machine information event parameters.
    /// </summary>
    public class ServerMachineInfoEventArgs : EventArgsEx
    {
        /// <summary>
        /// Server machine information.
        /// </summary>
        public readonly ServerMachineInfo Info;

        /// <summary>
        /// Indicates if the client should print logs based on the log level configuration.
        /// </summary>
        public readonly bool PrintLogs;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="printLogs"></param>
        public ServerMachineInfoEventArgs(ServerMachineInfo info, bool printLogs)
        {
            Info = info;
            PrintLogs = printLogs;
        }
    }
}
