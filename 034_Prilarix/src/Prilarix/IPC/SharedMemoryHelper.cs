/*
 * Writes byte or string payloads to named shared memory regions and reads them back, and can close
 * a written region after a delay. Each write recreates the region at the payload's size. When the
 * delay is positive, a thread-pool item later closes the region. The static _closeTokens map,
 * guarded by _closeTokensLock, holds the token of the latest write per name, so an older pending
 * close skips a region that has been rewritten since. The string overloads encode with
 * Encoding.Default and delegate to the byte overloads, and every method logs exceptions and
 * returns false.
 */
using Logging;
using SharedMemoryCache;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace Prilarix.IPC
{
    
    public class SharedMemoryHelper
    {
        /// <summary>
        /// Maps a region name to the token of its most recent write that has a pending auto-close,
        /// and tokens are compared by reference only.
        /// </summary>
        private static readonly Dictionary<string, object> _closeTokens = new Dictionary<string, object>();
        private static readonly object _closeTokensLock = new object();
        /// <summary>
        /// 关闭共享内存执行区域
        /// </summary>
        /// <param name="aUnique"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CloseWriteBuffer(string aUnique)
        {
            try
            {
                SharedMemoryStore.CloseBuffer(aUnique);
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_Memory_CloseWriteBuffer: 执行错误:", ex);
            }
        }

        /// <summary>
        /// 将数据写入内存共享区域
        /// </summary>
        /// <param name="aUnique">内存区快名(键)</param>
        /// <param name="aData">写入数据</param>
        /// <param name="aAutoCloseDelay">自动关闭共享区域时间，单位（毫秒），通过线程池自动关闭，当设置 每次关闭会延时下关闭时间，当小于等于0不会自动关闭</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WriteBuffer(string aUnique, byte[] aData, int aAutoCloseDelay = 30 * 1000)
        {
            try
            {
                if (aData == null || aData.Length == 0)
                {
                    return false;
                }
                // A fresh object per call identifies this write, and the queued close below
                // captures it.
                object token = new object();
                lock (_closeTokensLock)
                {
                    // Recording the token supersedes any earlier pending close, while a
                    // non-positive delay removes the entry so earlier queued closes for this name
                    // also do nothing and the region stays open. For example, if write A uses
                    // 30000 ms and write B uses 0 at 10 s, A's close wakes at 30 s, finds no entry
                    // and returns.
                    if (aAutoCloseDelay > 0)
                    {
                        _closeTokens[aUnique] = token;
                    }
                    else
                    {
                        _closeTokens.Remove(aUnique);
                    }
                }
                // 创建共享队列
                SharedMemoryStore.CloseBuffer(aUnique);
                // The preceding close drops any region already under this name, so this one is
                // created at exactly aData.Length bytes.
                SharedMemory.BufferReadWrite buffer = SharedMemoryStore.CreateBuffer(aUnique, aData.Length);
                if (buffer == null)
                {
                    var log = Log.GetLogger().GetLog();
                    log.Error("IPC_SharedMemory_WriteBuffer: 共享内存区域创建失败！");
                    return false;
                }
                buffer.Write(aData);

                // Each write queues its own close; a queued close is skipped when a later write
                // under the same name has happened since.
                if (aAutoCloseDelay > 0)
                {
                    // Each queued close keeps a pool thread asleep for the full delay.
                    ThreadPool.QueueUserWorkItem(o =>
                    {
                        Thread.Sleep(aAutoCloseDelay);
                        lock (_closeTokensLock)
                        {
                            object current;
                            // With writes at 0 s and 20 s and the default 30000 ms, the first
                            // close wakes at 30 s, finds the second write's token and returns, and
                            // the second closes the region at 50 s.
                            if (!_closeTokens.TryGetValue(aUnique, out current) || !ReferenceEquals(current, token))
                            {
                                return;
                            }
                            // Removal and close run under the lock, so no write can record a newer
                            // token between the check and the close.
                            _closeTokens.Remove(aUnique);
                            SharedMemoryStore.CloseBuffer(aUnique);
                        }
                    });
                }
                return true;
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_SharedMemory_WriteBuffer: ", ex);
                return false;
            }
        }

        /// <summary>
        /// 将数据写入内存共享区域
        /// </summary>
        /// <param name="aUnique">内存区快名(键)</param>
        /// <param name="aData">写入数据</param>
        /// <param name="aAutoCloseDelay">自动关闭共享区域时间，单位（毫秒），通过线程池自动关闭，当设置 每次关闭会延时下关闭时间，当小于等于0不会自动关闭</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool WriteBuffer(string aUnique, string aData, int aAutoCloseDelay = 30 * 1000)
        {
            try
            {
                if (string.IsNullOrEmpty(aData))
                {
                    return false;
                }
                // Readers must decode with the same Encoding.Default, as the string ReadBuffer
                // does.
                byte[] data = Encoding.Default.GetBytes(aData);
                return WriteBuffer(aUnique, data, aAutoCloseDelay);
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_SharedMemory_WriteBuffer: ", ex);
                return false;
            }
        }

        /// <summary>
        /// 读取内存共享读取内存共享区域
        /// </summary>
        /// <param name="aUnique">内存区快名(键)</param>
        /// <param name="oData">输出读取数据</param>
        /// <param name="aReadTimeout">读取超时时间，单位毫秒</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ReadBuffer(string aUnique, out byte[] oData, int aReadTimeout = 100)
        {
            oData = null;
            try
            {
                using (SharedMemory.BufferReadWrite buffer = new SharedMemory.BufferReadWrite(aUnique))
                {
                    // Timeouts of 100 ms or less leave the buffer's own ReadWriteTimeout
                    // unchanged, and only larger values are applied.
                    if (aReadTimeout > 100)
                    {
                        buffer.ReadWriteTimeout = aReadTimeout;
                    }
                    // The array takes the region's full BufferSize, which for regions made by
                    // WriteBuffer equals the written payload length.
                    oData = new byte[buffer.BufferSize];
                    buffer.Read(oData);
                }
                return true;
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_SharedMemory_WriteBuffer: ", ex);
                return false;
            }
        }
        /// <summary>
        /// 读取内存共享读取内存共享区域
        /// </summary>
        /// <param name="aUnique">内存区快名(键)</param>
        /// <param name="oData">输出读取数据</param>
        /// <param name="aReadTimeout">读取超时时间，单位毫秒</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ReadBuffer(string aUnique, out string oData, int aReadTimeout = 100)
        {
            oData = string.Empty;
            try
            {
                // A failed byte read returns false with oData left empty, while a successful read
                // of zero bytes returns true with an empty string.
                if (!ReadBuffer(aUnique, out byte[] data, aReadTimeout))
                {
                    return false;
                }
                if ((data != null) && (data.Length > 0))
                {
                    oData = Encoding.Default.GetString(data);
                }
                return true;
            }
            catch (Exception ex)
            {
                var log = Log.GetLogger().GetLog();
                log.Error("IPC_SharedMemory_WriteBuffer: ", ex);
                return false;
            }
        }
    }
}
