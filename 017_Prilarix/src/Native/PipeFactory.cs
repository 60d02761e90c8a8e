/*
 * Builds the server and client ends of a named pipe with matching settings (read/write,
 * write-through, asynchronous), creates unique pipe names, and closes streams. Each method logs
 * failures to SecondaryLog and then rethrows them, so callers still see the exception.
 */
using Prilarix.Control.IPC;
using Logging;
using System;
using System.IO.Pipes;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Native
{
    class PipeFactory
    {
        /// <summary>
        /// 服务端创建命名管道
        /// </summary>
        /// <param name="pipeName">命名管道的名字</param>
        /// <returns></returns>
        internal static NamedPipeServerStream CreateServerStream(string pipeName)
        {
            NamedPipeServerStream _pipe = null;
            try
            {
                // With a maximum of one server instance, only one server stream for a given name
                // can exist at a time, and creating another with the same name fails.
                _pipe = new NamedPipeServerStream(
                        pipeName,
                        // InOut=>读写
                        PipeDirection.InOut,
                        // 允许的连接实例最大数量
                        1,
                        // 读取和写入都基于二进制
                        PipeTransmissionMode.Byte,
                        // WriteThrough: 避免管道将数据缓存；Asynchronous：异步操作
                        PipeOptions.WriteThrough | PipeOptions.Asynchronous,
                        // 传入和传出缓冲区的字节数
                        0,
                        0
                   );

                return _pipe;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to Server pipe", e);
                // Disposes only what was created; if the constructor threw, _pipe is still null
                // and nothing is disposed.
                if (_pipe != null && !(e is ObjectDisposedException))
                {
                    _pipe.Dispose();
                }

                throw e;
            }

        }



        /// <summary>
        /// 客户端创建命名管道
        /// </summary>
        /// <param name="pipename">管道名字</param>
        /// <param name="serverName">管道服务端(默认本地计算机上的进程创建服务端管道 用 "." 表示)</param>
        /// <returns></returns>
        internal static NamedPipeClientStream CreateClientStream(string pipename, string serverName = ".")
        {
            NamedPipeClientStream _pipe = null;
            try
            {
                // Constructing the client stream does not connect it, so the caller must still
                // call Connect; the direction and options match the server's.
                _pipe = new NamedPipeClientStream(
                        serverName,
                        pipename,
                        PipeDirection.InOut,
                        PipeOptions.WriteThrough | PipeOptions.Asynchronous
                   );

                return _pipe;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to Client pipe", e);
                if (_pipe != null && !(e is ObjectDisposedException))
                {
                    _pipe.Dispose();
                }

                throw e;
            }
        }



        /// <summary>
        /// 产生命名管道的唯一名字
        /// </summary>
        /// <param name="prex"></param>
        /// <returns></returns>
        internal static string MakeUniqueName(string prex)
        {
            try
            {
                // A Guid with its hyphens removed gives 32 hex digits. For example, the prefix
                // "svc" yields "svc#" followed by those digits, while a null or empty prefix
                // returns the bare digits.
                string pipename = Guid.NewGuid().ToString().Replace("-", "");
                if (!string.IsNullOrEmpty(prex))
                {
                    pipename = prex + "#" + pipename;
                }


                return pipename;
            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to CreateUniquePipeName", e);
                throw e;
            }

        }

        /// <summary>
        /// 关闭管道
        /// </summary>
        /// <param name="pipe"></param>
        internal static void CloseStream(PipeStream pipe)
        {
            try
            {
                // Null is a no-op, so callers may close a channel whose stream was never set.
                if (pipe == null)
                {
                    return;
                }

                // The using block disposes the stream after Close, so it cannot be used again.
                using (var tempPipe = pipe)
                {
                    tempPipe.Close();
                }

            }
            catch (Exception e)
            {
                LogRegistry.SecondaryLog.Error("Failed to close", e);
                throw e;
            }
        }


    }
}
