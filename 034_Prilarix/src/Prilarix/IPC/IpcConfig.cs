/*
 * Pipe names that the IPC classes connect to or listen on, grouped by protocol version.
 */
namespace Prilarix.IPC
{
    public class IpcConfig
    {
        public class V1
        {
            /// <summary>
            /// In V1 both constants hold the same name; V2 gives the data and inner channels
            /// different names.
            /// </summary>
            public const string DataServerName = "PrivonexIpc.Server.Platform";
            public const string InnerServerName = "PrivonexIpc.Server.Platform";
        }
        
        public class V2
        {
            /// <summary>
            /// 数据IPC服务端服务名
            /// </summary>
            public const string DataServerName = "IPC.Privonex.Platform.V2";
            /// <summary>
            /// 内部IPC服务端服务名
            /// </summary>
            public const string InnerServerName = "IPC.Privonex.Inner.V2";
        }
    }
}
