/*
 * Converts IPC message payloads to and from typed objects using UTF-8 encoded JSON. TryDeserialize
 * turns a package's bytes into a T, ToIpcResponse serializes a result body into an IpcResponse,
 * and GetRequestHead builds a request head from a package. Failures are logged and reported as
 * false or a library error response, so callers do not see exceptions from parsing or serializing.
 */
using Prilarix.Common;
using Prilarix.Control.IPC;
using IpcReqHead = Prilarix.IPC.IpcReqHead;
using Logging;
using Strings;
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace IpcMessaging
{
    internal class IpcMessageConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryDeserialize<T>(IpcMsgPackage package, out T result)
        {
            // Set before the try so the out parameter is assigned on every path, including the
            // catch.
            result = default(T);
            try
            {
                // A null or zero-length payload fails without a parse; a null package throws here
                // and ends in the catch, also returning false.
                if (package.Data == null || package.Data.Length == 0)
                {
                    return false;
                }
                string s = Encoding.UTF8.GetString(package.Data);
                result = MyJson.Deserialize<T>(s);
                // A payload that deserializes to null counts as failure; for a value-type T this
                // check is never true.
                if (result == null)
                {
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(263100), err);
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcResponse ToIpcResponse<TBody>(IpcResult<TBody> result) where TBody : class, new()
        {
            try
            {
                // A missing result or body gets ResponseDataIsNull, unlike an empty serialization
                // or an exception, which both get ResponseDataIllegal.
                if (result == null || result.Body == null)
                {
                    return IpcResponseLib.Client.ResponseDataIsNull;
                }
                string s = MyJson.SerializeObject(result.Body, "");
                if (string.IsNullOrEmpty(s))
                {
                    return IpcResponseLib.Client.ResponseDataIllegal;
                }
                // Only the body is converted to bytes; Code, Desc and Status are copied from the
                // result as they are.
                return new IpcResponse
                {
                    Body = Encoding.UTF8.GetBytes(s),
                    Code = result.Code,
                    Desc = result.Desc,
                    Status = result.Status
                };
            }
            catch (Exception err)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(263124), err);
                return IpcResponseLib.Client.ResponseDataIllegal;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcReqHead GetRequestHead(IpcMsgPackage package)
        {
            // Only Pid is carried over; a null package throws here, since this method has no
            // catch.
            return new IpcReqHead
            {
                Pid = package.Head.Pid
            };
        }
    }
}
