/*
 * Frames messages over a pipe stream, either as a bare UTF-8 string or as a package made of a
 * protobuf-serialized head, an optional body and an end marker. Every length field is a four-byte
 * big-endian int built by ToBytes and parsed by ToInt, so writer and reader must both use this
 * layout. Writers build the whole frame in memory, then call Write, WriteFlush and
 * WaitForPipeDrain in that order, which blocks until the peer has read the bytes. For the Memory
 * protocol the body is placed in shared memory and only its key travels through the pipe. The
 * internal entry points log failures and return null or nothing rather than throw.
 */
using Prilarix.Common;
using Prilarix.Control.IPC;
using Logging;
using ProtoSerialization;
using Strings;
using System;
using System.Collections.Generic;
using System.IO.Pipes;
using System.Runtime.CompilerServices;
using System.Text;

namespace PipeTransport
{
    /// <summary>
    /// Holds no state; each method works only on the stream passed in, whose lifetime stays with
    /// the caller.
    /// </summary>
    internal class PipeHelper
    {
        /// <summary>
        /// 写一个管道消息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteString(PipeStream server, string msg)
        {
            // Any exception is logged here and swallowed, so the caller cannot tell a failed write
            // from a successful one.
            try
            {
                if (server != null && server.IsConnected)
                {
                    // A null or empty message sends nothing at all, so this method never puts a
                    // zero-length frame on the pipe.
                    if (string.IsNullOrEmpty(msg))
                    {
                        return;
                    }

                    // The length prefix counts UTF-8 bytes, not characters: for "héllo" it is 6,
                    // because é takes two bytes.
                    var buff = Encoding.UTF8.GetBytes(msg);

                    // 用List<byte>保存写入的消息
                    List<byte> list = new List<byte>();
                    // Frame layout is the four-byte big-endian byte count followed directly by the
                    // UTF-8 bytes, with no end marker.
                    list.AddRange(ToBytes(buff.Length));
                    list.AddRange(buff);

                    // 写字节
                    Write(server, list.ToArray());

                    // 强制写入管道
                    WriteFlush(server);

                    // 等待管道读空
                    WaitForPipeDrain(server);
                }
                else
                {
                    // A null or disconnected stream is only logged; nothing is written.
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261150));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261196), ex);
            }
        }

        /// <summary>
        /// 读一个管道消息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadString(PipeStream server)
        {
            // Null is returned on every failure path (disconnected stream, short header, short
            // body or exception), so it is the only error signal callers receive.
            try
            {
                if (server != null && server.IsConnected)
                {
                    int numBytesRead = 0;
                    int frameSize = sizeof(int);
                    int bodyLength = -1;
                    byte[] bodyBuffer = null;

                    byte[] headerBuffer = new byte[frameSize];

                    // The header is taken with a single Read, so a header split across reads fails
                    // the check below instead of being completed.
                    numBytesRead = server.Read(headerBuffer, 0, frameSize);

                    if (numBytesRead == 0 || numBytesRead != frameSize)
                    {
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261260));
                        return null;
                    }

                    // A negative length makes the array allocation throw, which the catch below
                    // logs before returning null.
                    bodyLength = ToInt(headerBuffer);
                    var readBodyBuffer = new byte[bodyLength];
                    // ReadExact loops until the whole body has arrived, because one Read may
                    // return only part of a long message.
                    numBytesRead = ReadExact(server, readBodyBuffer, bodyLength);

                    // A zero body length also lands here, since ReadExact returns 0 for it, so an
                    // empty-string frame is reported as an error; WriteString never produces one.
                    if (numBytesRead == 0 || numBytesRead != bodyLength)
                    {
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261316));
                        return null;
                    }

                    bodyBuffer = readBodyBuffer;

                    return Encoding.UTF8.GetString(bodyBuffer);
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261368));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261408), ex);
            }

            return null;
        }

        /// <summary>
        /// 写入消息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WritePackage(PipeStream server, IpcMsgPackage pipePackage)
        {
            try
            {
                if (server != null && server.IsConnected)
                {
                    // A null package, a null head, or a head whose P is not Pipe is dropped
                    // silently without logging, so Memory packages have to go through
                    // WriteMemoryPackage.
                    if (pipePackage == null)
                    {
                        return;
                    }

                    if (pipePackage.Head == null)
                    {
                        return;
                    }

                    if (pipePackage.Head.P != EPipeProtocol.Pipe)
                    {
                        return;
                    }

                    // 用List<byte>保存写入的消息
                    List<byte> list = new List<byte>();
                    // Frame: head length, head bytes, body length, body bytes, then the int -1 as
                    // an end marker, which ReadPackage consumes but does not check.
                    var buff = ProtoSerializer.Serialize<IpcMsgHead>(pipePackage.Head);
                    list.AddRange(ToBytes(buff.Length));
                    list.AddRange(buff);
                    // Null and empty data are both sent as length 0 with no body bytes, and
                    // ReadPackage does not assign Data for either.
                    if (pipePackage.Data == null || pipePackage.Data.Length == 0)
                    {
                        list.AddRange(ToBytes(0));
                    }
                    else
                    {
                        list.AddRange(ToBytes(pipePackage.Data.Length));
                        list.AddRange(pipePackage.Data);
                    }
                    list.AddRange(ToBytes(-1));
                    Write(server, list.ToArray());

                    // 强制写入管道
                    WriteFlush(server);

                    // 等待管道读空
                    WaitForPipeDrain(server);
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261448));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261486), ex);
            }
        }

        /// <summary>
        /// 写入消息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteMemoryPackage(PipeStream server, IpcMsgPackage pipePackage)
        {
            try
            {
                // Same checks as WritePackage, except that the head's P must be Memory; a mismatch
                // returns silently.
                if (server != null && server.IsConnected)
                {
                    if (pipePackage == null)
                    {
                        return;
                    }

                    if (pipePackage.Head == null)
                    {
                        return;
                    }

                    if (pipePackage.Head.P != EPipeProtocol.Memory)
                    {
                        return;
                    }

                    // 用List<byte>保存写入的消息
                    List<byte> list = new List<byte>();
                    var buff = ProtoSerializer.Serialize<IpcMsgHead>(pipePackage.Head);
                    list.AddRange(ToBytes(buff.Length));
                    list.AddRange(buff);
                    // Without data the frame matches the Pipe layout exactly: a zero body length
                    // followed straight by the end marker.
                    if (pipePackage.Data == null || pipePackage.Data.Length == 0)
                    {
                        list.AddRange(ToBytes(0));
                        list.AddRange(ToBytes(-1));

                        Write(server, list.ToArray());

                        // 强制写入管道
                        WriteFlush(server);

                        // 等待管道读空
                        WaitForPipeDrain(server);
                    }
                    else
                    {
                        // 创建并写入key
                        string key = MyGuid.NewGuid();

                        // The data is stored in shared memory under the key from MyGuid.NewGuid
                        // before any byte of the frame is sent, so the buffer already exists when
                        // the reader receives the key.
                        SharedMemoryHelper.WriteBuffer(key, pipePackage.Data, -1);

                        // The body length sent is the key's UTF-8 byte count, not the data size;
                        // ReadPackage reads exactly that many bytes and decodes them back into the
                        // key.
                        byte[] buffkey = Encoding.UTF8.GetBytes(key);
                        list.AddRange(ToBytes(buffkey.Length));
                        list.AddRange(buffkey);
                        // The shared-memory write buffer is closed only after WaitForPipeDrain
                        // returns, that is, after the peer has read the whole frame including the
                        // key.
                        list.AddRange(ToBytes(-1));

                        // 写入消息
                        Write(server, list.ToArray());

                        // 强制写入管道
                        WriteFlush(server);

                        // 等待管道读空
                        WaitForPipeDrain(server);

                        // 关闭流
                        SharedMemoryHelper.CloseWriteBuffer(key);
                    }
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261448));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261486), ex);
            }
        }

        /// <summary>
        /// 读消息包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IpcMsgPackage ReadPackage(PipeStream server)
        {
            try
            {
                // Created before the connection check but returned only on the success path; every
                // failure returns null instead.
                IpcMsgPackage pipePackage = new IpcMsgPackage();

                if (server != null && server.IsConnected)
                {
                    int numBytesRead = 0;
                    int frameSize = 0;
                    int headLength = -1;
                    int bodyLength = -1;
                    byte[] headBuffer = null;
                    byte[] bodyBuffer = null;

                    /********************************************/
                    frameSize = sizeof(int);
                    var readHeaderBuffer = new byte[frameSize];

                    // read头长度
                    numBytesRead = server.Read(readHeaderBuffer, 0, frameSize);

                    // Zero bytes at any stage returns null without logging, which is how a peer
                    // that closed its end shows up; a partial read is logged as an error.
                    if (numBytesRead == 0)
                    {
                        return null;
                    }

                    if (numBytesRead != frameSize)
                    {
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261520));

                        return null;
                    }

                    headLength = ToInt(readHeaderBuffer);

                    /***********************************************/
                    var readHeadBuffer = new byte[headLength];

                    // read头
                    numBytesRead = server.Read(readHeadBuffer, 0, headLength);

                    // The head is taken with one Read, unlike the Pipe body below, so a head that
                    // arrives in pieces fails the length check.
                    if (numBytesRead == 0)
                    {
                        return null;
                    }

                    if (numBytesRead != headLength)
                    {
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261572));

                        return null;
                    }
                    else
                    {
                        headBuffer = readHeadBuffer;
                    }

                    /***********************************************/
                    pipePackage.Head = ProtoSerializer.Deserialize<IpcMsgHead>(headBuffer);
                    // A head that deserializes to null is logged and rejected before the body
                    // length is read.
                    if (pipePackage.Head == null)
                    {
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261620));

                        return null;
                    }

                    /**************************************************/
                    frameSize = sizeof(int);
                    var readLenBuff = new byte[frameSize];

                    // read体长度
                    numBytesRead = server.Read(readLenBuff, 0, frameSize);

                    if (numBytesRead == 0)
                    {
                        return null;
                    }

                    if (numBytesRead != frameSize)
                    {
                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261684));

                        return null;
                    }

                    // Only a positive body length reads a body; the 0 sent for empty data skips
                    // straight to the end marker and leaves Data unassigned.
                    bodyLength = ToInt(readLenBuff);

                    /*************************************************/
                    if (bodyLength > 0)
                    {
                        // The head's P decides how the body bytes are read; any other protocol
                        // value reads nothing here and leads to Data being set to null below.
                        switch (pipePackage.Head.P)
                        {
                            case EPipeProtocol.Pipe:
                                // Pipe bodies use ReadExact because one Read may return only part
                                // of them.
                                var bodyPipeBuffer = new byte[bodyLength];

                                // read体
                                numBytesRead = ReadExact(server, bodyPipeBuffer, bodyLength);

                                if (numBytesRead == 0)
                                {
                                    return null;
                                }

                                if (numBytesRead != bodyLength)
                                {
                                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261736));

                                    return null;
                                }
                                else
                                {
                                    bodyBuffer = bodyPipeBuffer;
                                }
                                break;
                            case EPipeProtocol.Memory:
                                // For Memory the body is only the key written by
                                // WriteMemoryPackage, and it is read with a single Read.
                                var bodyMemoryBuffer = new byte[bodyLength];

                                // read体
                                numBytesRead = server.Read(bodyMemoryBuffer, 0, bodyLength);

                                if (numBytesRead == 0)
                                {
                                    return null;
                                }

                                if (numBytesRead != bodyLength)
                                {
                                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261736));

                                    return null;
                                }
                                else
                                {
                                    var key = Encoding.UTF8.GetString(bodyMemoryBuffer);
                                    
                                    // ReadBuffer fills bodyData from shared memory under that key;
                                    // a false result drops the package with an error and returns
                                    // null.
                                    if (SharedMemoryHelper.ReadBuffer(key, out byte[] bodyData, 100))
                                    {
                                        // 读取成功，处理数据
                                        bodyBuffer = bodyData;
                                    }
                                    else
                                    {
                                        // 超时或错误处理
                                        LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261784));

                                        return null;
                                    }
                                }

                                break;
                        }
                        // bodyBuffer is still null here when P matched neither case.
                        pipePackage.Data = bodyBuffer;
                    }

                    /*************************************************/
                    frameSize = sizeof(int);
                    // The trailing four bytes are read and discarded without checking the -1 value
                    // or the count read, which leaves the next call starting at the following
                    // frame's header.
                    var readLenEndBuffer = new byte[frameSize];

                    // read结束标记
                    server.Read(readLenEndBuffer, 0, frameSize);

                    return pipePackage;
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261826));
                }
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261862), ex);
            }

            return null;
        }

        /// <summary>
        /// Reads until count bytes have arrived or the pipe ends, as one Read may return fewer.
        /// </summary>
        private static int ReadExact(PipeStream server, byte[] buffer, int count)
        {
            // Returns the bytes actually read: count on success, less if the stream ends first
            // because Read returned 0, and 0 when count is 0.
            int total = 0;
            while (total < count)
            {
                int n = server.Read(buffer, total, count - total);
                if (n == 0)
                {
                    break;
                }
                total += n;
            }
            return total;
        }

        /// <summary>
        /// 写
        /// </summary>
        private static void Write(PipeStream server, byte[] buffer)
        {
            // Exceptions are swallowed with no log, so a broken pipe during the write never
            // reaches the caller, and the following flush and drain still run.
            try
            {
                if (server != null && server.IsConnected)
                {
                    server.Write(buffer, 0, buffer.Length);
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261894));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 强制写Pipe
        /// </summary>
        private static void WriteFlush(PipeStream server)
        {
            // Same silent swallowing as Write; Flush pushes any buffered bytes out before
            // WaitForPipeDrain is called.
            try
            {
                if (server != null && server.IsConnected)
                {
                    server.Flush();
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261932));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 等待管道读空
        /// </summary>
        private static void WaitForPipeDrain(PipeStream server)
        {
            try
            {
                // WaitForPipeDrain blocks until the other end has read every byte written, which
                // is what lets WriteMemoryPackage close its shared-memory buffer afterwards; its
                // exceptions are also swallowed.
                if (server != null && server.IsConnected)
                {
                    server.WaitForPipeDrain();
                }
                else
                {
                    LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(261958));
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// int 转网络序4Byte
        /// </summary>
        private static byte[] ToBytes(int value)
        {
            try
            {
                // HostToNetworkOrder puts the value in big-endian order before GetBytes, so 300
                // becomes the bytes 00 00 01 2C on any host.
                return BitConverter.GetBytes(System.Net.IPAddress.HostToNetworkOrder(value));
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(262006), ex);

                return null;
            }
        }

        /// <summary>
        /// 4Byte转本机序int
        /// </summary>
        private static int ToInt(byte[] value)
        {
            try
            {
                // Reverses ToBytes: the bytes 00 00 01 2C give 300; an array shorter than four
                // bytes throws inside, is logged and yields -1.
                return System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(value, 0));
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(Strings.StringTable.Get(262042), ex);

                return -1;
            }
        }
    }
}
