/*
 * Hands each long key its own APILockInner and passes acquisition requests on to it, so all
 * callers using the same key share one call-rate limit. The dictionary is read and filled under a
 * single static lock. The wait itself runs outside that lock, so a slow key does not hold up
 * lookups for other keys. The default timeout of 0 is passed on unchanged.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using QuaveNor.Diagnostics;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// 用于控制API调用频率的锁工具类
    /// </summary>
    public class APILock
    {
        static object _lockdictionaryobj = new object();
        /// <summary>
        /// 缓存各账户控制器的字典
        /// </summary>
        static Dictionary<long, APILockInner> ApiLockDictionay = new Dictionary<long, APILockInner>();

        /// <summary>
        /// 用于控制对API的访问
        /// </summary>
        /// <param name="key"></param>
        /// <param name="millisecondsTimeout"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryAcquire(long key, int millisecondsTimeout = 0)
        {
            APILockInner locker = null;
            //获取指定账户的控制器
            lock (_lockdictionaryobj)
            {
                ApiLockDictionay.TryGetValue(key, out locker);
                // The first call for a key creates and caches its controller, so every later call
                // with that key reuses the same semaphore and refill thread.
                if (locker == null)
                {
                    locker = new APILockInner();
                    ApiLockDictionay[key] = locker;
                }
            }
            if (locker == null)
            {
                LoggerProvider.GetLogger().GetLog().Error("获取指定账户的控制器失败,AdvertiserID:" + key);
            }
            //等待通知
            return locker?.WaitOne(millisecondsTimeout) == true;
        }
    }
}
