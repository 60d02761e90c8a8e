/*
 * Static helpers that build named-pipe server and client streams with the same direction and
 * options, make unique pipe names, and close streams. Every method logs its failures and rethrows
 * them to the caller.
 */
using System;
using System.IO.Pipes;
using Logging;

namespace PipeUtilities
{
    internal class PipeFactory
    {

        /// <summary>创建命名管道服务器</summary>
        internal static NamedPipeServerStream CreateServer(string pipeName)
        {
            NamedPipeServerStream _stream = null;
            try
            {
                // Allows a single server instance per name, so a second server with the same name
                // cannot be created while the first is open; byte mode with asynchronous,
                // write-through I/O.
                _stream = new NamedPipeServerStream(pipeName,
                    PipeDirection.InOut,
                    1, PipeTransmissionMode.Byte,
                    PipeOptions.WriteThrough | PipeOptions.Asynchronous);

                return _stream;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("创建NamedPipeServerStream错误", ex);
                if (_stream != null && !(ex is ObjectDisposedException))
                {
                    _stream.Dispose();
                }

                throw ex;
            }
        }

        /// <summary>创建命名管道客户端</summary>
        internal static NamedPipeClientStream CreateClient(string pipeName, string serverName = ".")
        {
            NamedPipeClientStream _stream = null;
            try
            {
                // Only constructs the client stream; connecting to the server is left to the
                // caller.
                _stream = new NamedPipeClientStream(serverName, pipeName, PipeDirection.InOut,
                   PipeOptions.WriteThrough | PipeOptions.Asynchronous);

                return _stream;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("创建NamedPipeClientStream错误", ex);
                if (_stream != null && !(ex is ObjectDisposedException))
                {
                    _stream.Dispose();
                }

                throw ex;
            }
        }

        //获取以指定前缀开头的唯一管道名
        internal static string CreatePipeName(string prefix)
        {
            try
            {
                // A GUID without hyphens is 32 hex digits; with prefix "svc" the name is "svc-"
                // followed by those digits, and a null or empty prefix yields the digits alone.
                var _name = Guid.NewGuid().ToString().Replace("-", "");
                if (!string.IsNullOrEmpty(prefix))
                {
                    _name = prefix + "-" + _name;
                }

                return _name;
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("XYGD7OPnGTyrRcsPp5", ex);
                throw ex;
            }
        }

        internal static void ClosePipe(PipeStream stream)
        {
            try
            {
                if (stream == null) return;
                // The using block disposes the stream right after Close, even though the caller
                // still holds a reference; a failure is logged and rethrown.
                using (PipeStream _p_stream = stream)
                {
                    _p_stream.Close();
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("关闭或释放管道流错误", ex);
                throw ex;
            }
        }
    }
}
