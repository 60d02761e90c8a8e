/*
 * Converts IPC message packages to and from JSON. TryDeserialize decodes a package's bytes as
 * UTF-8 and parses them into a typed request. ToIpcResponse serializes a typed result body into a
 * UTF-8 response and copies the result's code, description and status onto it. ToRequestHead
 * copies the sender pid into a request head. The first two catch every exception, log it, and
 * report failure through a false return or a prebuilt error response instead of throwing.
 */
using JsonHelpers;
using Prilarix.IPC;
using Prilarix.IPC.Model;
using Logging;
using System;

namespace IpcServiceHelpers
{
    internal static class ServiceHelper
    {
        #region 获取请求数据
        /// <summary>
        /// 获取请求数据
        /// </summary> 
        /// <typeparam name="T"></typeparam>
        /// <param name="aMsgPackage"></param>
        /// <returns></returns>
        internal static bool TryDeserialize<T>(this IpcMsgPackage aMsgPackage, out T oRequestData)
        {
            string body = string.Empty;
            oRequestData = default(T);
            try
            {
                // An empty or missing payload fails before any parsing, so the caller gets false
                // with oRequestData still at default.
                if (aMsgPackage.Data == null || aMsgPackage.Data.Length == 0)
                {
                    return false;
                }
                body = System.Text.Encoding.UTF8.GetString(aMsgPackage.Data);
                oRequestData = JsonHelper.Deserialize<T>(body);
                // A null result from the deserializer counts as failure even though no exception
                // was raised.
                if (oRequestData == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_Log_Usage-GetRequestData: ", ex);
                return false;
            }
        }
        #endregion

        #region 生成IPC返回数据
        /// <summary>
        /// 生成返回数据包
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="aMsgPackage"></param>
        /// <returns></returns>
        internal static IpcResponse ToIpcResponse<T>(this IpcResult<T> aMsgPackage) where T : class, new()
        {
            try
            {
                // A null result and a null body both map to ResponseDataIsNull, while an empty
                // serialization maps to ResponseDataIllegal.
                if (aMsgPackage == null || aMsgPackage.Body == null)
                {
                    return IpcResponseLib.Client.ResponseDataIsNull;
                }
                string oBody = JsonHelper.Serialize(aMsgPackage.Body);
                if (string.IsNullOrEmpty(oBody))
                {
                    return IpcResponseLib.Client.ResponseDataIllegal;
                }
                var oResponsePackage = new IpcResponse
                {
                    Body = System.Text.Encoding.UTF8.GetBytes(oBody),
                    Code = aMsgPackage.Code,
                    Desc = aMsgPackage.Desc,
                    Status = aMsgPackage.Status
                };
                return oResponsePackage;
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_Log_Usage-CreateResponseData: ", ex);
                return IpcResponseLib.Client.ResponseDataIllegal;//数据包异常
            }
        }
        #endregion

        #region 生成IPC请求数据
        internal static IpcReqHead ToRequestHead(this IpcMsgPackage aMsgPackage)
        {
            // Only Pid is carried over, and a null Head throws here because this method has no
            // catch.
            var head = new IpcReqHead
            {
                Pid = aMsgPackage.Head.Pid
            };
            return head;
        }
        #endregion
    }
}
