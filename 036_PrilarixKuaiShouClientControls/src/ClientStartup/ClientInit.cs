/*
 * Runs client startup in a fixed order: it initializes the shell, wires the IPC handlers, connects
 * the IPC client, then fetches the host's start parameters and copies them into application
 * configuration. Init returns true only after a non-empty parameter set arrives. Every failure
 * path logs an error and returns false, and so does any exception.
 */
using Prilarix.Common;
using Prilarix.KuaiShou;
using QuaveNor.Ellanix.V4;
using System;
using System.Windows;
using MUserCache = QuaveNor.Ellanix.User.MUserCache;

namespace ClientStartup
{
    class ClientInit
    {
        //返回 false表示初始化IPC失败 必须退出
        internal static bool Init()
        {
            try
            {
                //初始化窗口名
                if (!Prilarix.Control.Shell.ShellManager.Init(true))
                {
                    Prilarix.Control.Log.Log.Instance.Error("Control.Shell.ShellManager.Init 失败");
                    return false;
                }

                //初始化IPC
                Prilarix.Control.IPC.IpcClient.ConnectedEvent = OnConnected;
                Prilarix.Control.IPC.IpcClient.DisconnectedEvent = OnDisconnected;
                Prilarix.Control.IPC.IpcClient.RecvEvent.Soft.PayComplete = BHBv97aWSwyfWYZ9xo.p2oYTgRRuy9yra5SW3.NnPtPWJBuv;
                Prilarix.Control.IPC.IpcClient.RecvEvent.Acc.DeleteAcc = KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.BwxthwDBqX;
                Prilarix.Control.IPC.IpcClient.RecvEvent.Acc.AddAcc = KA9sX4Y51wV59lSpcI.IMNpb1v1DXi0oOXgKR.O3qtBYIuws;

                if (!Prilarix.Control.IPC.IpcClient.Init("SG3d734CeZZpU1j889", true, true, 5 * 60 * 1000))
                {
                    Prilarix.Control.Log.Log.Instance.Error("Control.IPC.IpcClient.Init 失败");
                    return false;
                }

                //获取启动参数
                var resStartParam = Prilarix.Control.IPC.IpcClient.Request.Soft.GetStartParam(0);
                // Fail is the only status treated as a failed request here. In that case the host
                // is sent an AppLoadComplete with Result false and no handle, and then Init
                // returns false.
                if (resStartParam.Status == Prilarix.Control.IPC.EIpcStatus.Fail)
                {
                    Prilarix.Control.Log.Log.Instance.Error("请求 获取启动参数 失败:" + MyJson.SerializeObject(resStartParam));

                    //失败 回复软件端
                    Prilarix.Control.IPC.IpcClient.Request.Soft.AppLoadComplete(new Prilarix.IPC.ReqAppLoadComplete { Result = false });

                    return false;
                }

                if (resStartParam.Body == null)
                {
                    Prilarix.Control.Log.Log.Instance.Error("请求获取启动参数 启动参数返回为空");
                    return false;
                }

                if (resStartParam.Body != null)
                {
                    var pa = resStartParam.Body.Param;
                    // A null or empty parameter dictionary makes Init return false, so the host
                    // must supply at least one entry.
                    if (pa != null && pa.Count > 0)
                    {
                        if (pa.ContainsKey("bn"))
                        {
                            Prilarix.KuaiShou.AppConfig.AppUnique = pa["bn"];
                        }
                        if (pa.ContainsKey("h"))
                        {
                            // The handle text is converted with ToInt and wrapped in an IntPtr.
                            // For example, "1234" becomes a handle of value 1234.
                            Prilarix.KuaiShou.AppConfig.HostHandle = new IntPtr(pa["h"].ToInt());
                        }
                        // The token defaults to an empty string, so SetAccessToken runs even when
                        // "at" is absent, and it always runs before User.GetUser.
                        string token = string.Empty;
                        if (pa.ContainsKey("at"))
                        {
                            token = pa["at"];
                        }
                        XiaoluConfig.SetAccessToken(token);

                        User.GetUser();

                        if (pa.ContainsKey("account"))
                        {
                            // When an "account" entry is present, it is deserialized as MUserCache
                            // and login info is requested. The return value stays true unless one
                            // of these calls throws.
                            var uccache = MyJson.Deserialize<MUserCache>(pa["account"]);

                            var resGetLoginInfo = Prilarix.Control.IPC.IpcClient.Request.Soft.GetLoginInfo(0);
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("ClientInit.Init 出错", ex);
                return false;
            }
        }

        //可能进程被杀了，或电脑意外关闭
        //为什么不直接删除呢：软件正常退出有可能也会断开连接，但是否已经触发了退出验证呢？所以不能直接退出
        private static void OnDisconnected()
        {
            try
            {
                Prilarix.Control.Shell.ShellManager.ToExit(Prilarix.Control.Shell.ExitCode.UnconcludedExit);
            }
            catch (Exception ex)
            {
                Prilarix.Control.Log.Log.Instance.Error("ClientInit.OnDisconnected 出错", ex);
            }
        }

        /// <summary>
        /// Registered as the connect handler, but does nothing.
        /// </summary>
        private static void OnConnected()
        { }
    }
}
