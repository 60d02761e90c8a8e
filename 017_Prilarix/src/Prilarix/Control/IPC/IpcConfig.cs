/*
 * Constant IPC server names, grouped by naming scheme V1 and V2.
 */
namespace Prilarix.Control.IPC
{
    public class IpcConfig
    {
        public class ServerNamesV1
        {
            public const string DataServerName = "PrivonexIpc.Server.Platform";
            public const string InnerServerName = "PrivonexIpc.Server.Platform";
        }

        /// <summary>
        /// V2 gives the data and inner servers distinct names, while V1 uses one name for both.
        /// </summary>
        public class ServerNamesV2
        {
            public const string DataServerName = "IPC.Privonex.Platform.V2";
            public const string InnerServerName = "IPC.Privonex.Inner.V2";
        }
    }
}
