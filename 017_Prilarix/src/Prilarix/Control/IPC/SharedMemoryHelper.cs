/*
 * Publishes byte or string payloads into named shared-memory buffers, reads them back, and can
 * release a buffer automatically after a delay. A write releases any buffer already under that
 * name, creates one sized to the data and fills it. The string overloads convert with
 * Encoding.Default and then call the byte overloads. A static table of per-name tokens, guarded by
 * one lock, records which write owns the pending auto-release, so only the newest timer for a name
 * releases it. Each public method catches exceptions and logs them, and the Boolean ones then
 * return false.
 */
using SharedMemory;
using SharedMemoryCache;
using Logging;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.Control.IPC
{
    /// <summary>
    /// 共享内存/文件映射的助手类型.
    /// </summary>
    public class SharedMemoryHelper
    {
        /// <summary>
        /// Maps a buffer name to the token of its latest write that has an auto-release pending. A
        /// name with no entry has no timer that may release it.
        /// </summary>
        private static readonly Dictionary<String, Object> _closeTokens = new Dictionary<String, Object>();
        private static readonly Object _closeTokensLock = new Object();


        /// <summary>
        /// 关闭读写缓存区. 这样做一般没什么必要
        /// </summary>
        /// <param name="aUnique">写缓存区的唯一标识</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CloseWriteBuffer(String aUnique)
        {
            // Leaves _closeTokens untouched, so a pending auto-release timer for this name still
            // runs later.
            try
            {
                //先把原来的关闭
                SharedBufferRegistry.ReleaseBuffer(aUnique);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"CloseWriteBuffer Error", ex);
            }
        }



        /// <summary>
        /// 写入数据到共享内存中
        /// </summary>
        /// <param name="aUnique">缓存区的唯一标识</param>
        /// <param name="aData">写入的数据</param>
        /// <param name="aAutoCloseDelay">写入后延迟多少毫秒自动关闭缓存区. 小于等于0表示手动关闭</param>
        /// <returns>是否写入成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean WriteBuffer(String aUnique, Byte[] aData, int aAutoCloseDelay = 30000)
        {
            try
            {
                // Empty input is rejected before any token or buffer is touched, so the previous
                // buffer under this name survives.
                if (aData == null || aData.Length == 0) return false;

                // A fresh object per call, compared later only by reference identity.
                var token = new Object();
                lock (_closeTokensLock)
                {
                    // Overwriting the entry makes every earlier timer for this name skip its
                    // release. Removing it for a delay of 0 or less does the same, so a manually
                    // managed buffer is never closed by an older timer.
                    if (aAutoCloseDelay > 0) _closeTokens[aUnique] = token;
                    else _closeTokens.Remove(aUnique);
                }

                //先把原来的关闭
                SharedBufferRegistry.ReleaseBuffer(aUnique);

                //创建缓存
                var sBuffer = SharedBufferRegistry.CreateBuffer(aUnique, aData.Length);
                if (sBuffer == null)
                {
                    LogRegistry.SecondaryLog.Error(@"WriteBuffer CreateSharedBuffer Error");
                    return false;
                }

                //把数据存入缓存
                sBuffer.Write(aData);

                //是否需要在x毫秒之后自动关闭
                if (aAutoCloseDelay > 0) 
                    ThreadPool.QueueUserWorkItem(delegate (object o)
                     {
                         // This blocks a pool thread for the whole delay (30000 ms = 30 s by
                         // default). A newer write under the same name skips this release.
                         Thread.Sleep(aAutoCloseDelay);
                         lock (_closeTokensLock)
                         {
                             Object current;
                             // Example: a write at 0 s and another at 10 s, both with the default
                             // delay. The first timer wakes at 30 s, finds the second token and
                             // returns. The second timer releases the buffer at 40 s.
                             if (!_closeTokens.TryGetValue(aUnique, out current) || !ReferenceEquals(current, token)) return;
                             _closeTokens.Remove(aUnique);
                             // The release happens inside the lock, so the token check and the
                             // release cannot interleave with WriteBuffer replacing the token.
                             SharedBufferRegistry.ReleaseBuffer(aUnique);
                         }
                     });

                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"WriteBuffer Error", ex);
                return false;
            }

        }

        /// <summary>
        /// 写入数据到共享内存中
        /// </summary>
        /// <param name="aUnique">缓存区的唯一标识</param>
        /// <param name="aData">写入的数据</param>
        /// <param name="aAutoCloseDelay">写入后延迟多少毫秒自动关闭缓存区. 小于等于0表示手动关闭</param>
        /// <returns>是否写入成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean WriteBuffer(String aUnique, String aData, int aAutoCloseDelay = 30000)
        {
            try
            {
                if (String.IsNullOrEmpty(aData)) return false;

                // The string ReadBuffer decodes with the same Encoding.Default, so text
                // round-trips only when both sides share that default.
                var bririNia = System.Text.Encoding.Default.GetBytes(aData);
                return WriteBuffer(aUnique, bririNia, aAutoCloseDelay);
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"WriteBuffer Error", ex);
                return false;
            }
        }


        /// <summary>
        /// 读取数据. 从共享内存中
        /// </summary>
        /// <param name="aUnique">缓存区的唯一标识</param>
        /// <param name="oData">读取的数据</param>
        /// <param name="aReadTimeout">超时. 注意: 大于100才生效</param>
        /// <returns>是否读取成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean ReadBuffer(String aUnique, out Byte[] oData, int aReadTimeout = 100)
        {
            // On failure the caller gets null here, while the string overload gives String.Empty.
            oData = null;

            try
            {
                using (var sMapBuffer = new BufferReadWrite(aUnique))
                {
                    // A timeout of 100 or less keeps the reader's own default timeout.
                    if (aReadTimeout > 100) sMapBuffer.ReadWriteTimeout = aReadTimeout;

                    // The length comes from the opened buffer, not from anything the writer
                    // passed.
                    oData = new byte[sMapBuffer.BufferSize];

                    sMapBuffer.Read(oData);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"ReadBuffer Error", ex);
                return false;
            }
        }

        /// <summary>
        /// 读取数据. 从共享内存中
        /// </summary>
        /// <param name="aUnique">缓存区的唯一标识</param>
        /// <param name="oData">读取的数据</param>
        /// <param name="aReadTimeout">超时. 注意: 大于100才生效</param>
        /// <returns>是否读取成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean ReadBuffer(String aUnique, out String oData, int aReadTimeout = 100)
        {
            oData = String.Empty;

            try
            {
                if (!ReadBuffer(aUnique, out Byte[] bririNia, aReadTimeout)) return false;

                // An empty buffer still returns true, with oData left as String.Empty.
                if (bririNia != null && bririNia.Length > 0) oData = System.Text.Encoding.Default.GetString(bririNia);

                return true;
            }
            catch (Exception ex)
            {
                LogRegistry.SecondaryLog.Error(@"ReadBuffer Error", ex);
                return false;
            }
        }
    }
}
