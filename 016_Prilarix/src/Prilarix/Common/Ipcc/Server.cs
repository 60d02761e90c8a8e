/*
 * Starts the remoting server for an endpoint. It registers an IPC server channel and publishes
 * Remote under the endpoint's Remote name in SingleCall mode, so each call gets a fresh Remote
 * while shared state stays in the static registry.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using App.Logging;

namespace Prilarix.Common.Ipcc
{
    public static class Server
    {
        public static IpcEndpoint Source { get; private set; }

        public static bool Start(IpcEndpoint ipc)
        {
            // Source is set before the try, so it stays set even when startup fails.
            Source = ipc;
            try
            {
                var channel = new IpcServerChannel(IpcConst.GetIpcServerName(ipc));
                ChannelServices.RegisterChannel(channel, false);
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(Remote), ipc.Remote, WellKnownObjectMode.SingleCall);

                return true;
            }
            catch (ArgumentNullException ex)
            {
                LogHolder.ErrorLog.Error("创建IPC[" + ipc.Url + "]服务发生错误：" + ex.Message, ex);
                return false;
            }
            catch (RemotingException ex)
            {
                LogHolder.ErrorLog.Error("创建IPC[" + ipc.Url + "]服务发生错误：" + ex.Message, ex);
                return false;
            }
            catch (MemberAccessException ex)
            {
                LogHolder.ErrorLog.Error("创建IPC[" + ipc.Url + "]服务发生错误：" + ex.Message, ex);
                return false;
            }
        }
    }
}
