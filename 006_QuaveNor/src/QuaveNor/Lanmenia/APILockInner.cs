/*
 * Limits how many permits callers can take per time window. A semaphore starts with
 * APICountPerminute permits, and WaitOne takes one and counts it. A background thread, started by
 * the first WaitOne, gives back all counted permits every APIintervalTime milliseconds. With the
 * defaults of 1 and 1200, at most one call per instance passes in each 1.2-second period. The
 * counter timemillo is shared by callers and the loop under InnerLockObj, and vat makes new
 * callers spin while a refill is in progress.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using QuaveNor.Diagnostics;

namespace QuaveNor.Lanmenia
{
    /// <summary>
    /// API调用控制器
    /// </summary>
    public class APILockInner
    {

        /// <summary>
        /// 每个间隔周期内可以调用的API的次数
        /// </summary>
        public static int APICountPerminute = 1;
        /// <summary>
        /// API调用的间隔时间,以毫秒为单位
        /// </summary>
        public static int APIintervalTime = 1200;

        /// <summary>
        /// 是否暂停调用API
        /// </summary>
        bool vat = false;
        
        /// <summary>
        /// 暂停调用API时需要用到（只读）的线程锁对象
        /// </summary>
        object InnerLockObj = null;
        Stopwatch statn = null;
        Thread thread = null;
        bool needloop = false;
        int timemillo = 0;
        System.Threading.Semaphore sphore = null;

        /// <summary>
        /// APICountPerminute is read only here, so changing it affects only controllers created
        /// later; APIintervalTime is read on every loop pass, so changes to it take effect at once.
        /// </summary>
        public APILockInner()
        {
            InnerLockObj = new object();
            statn = new Stopwatch();
            // 如果APICountPerminute等于1，则创建一个初始计数为1，最大计数也为1的二进制信号量
            // 如果APICountPerminute大于1（例如是5），这个情况相当于创建一个初始计数为5，最大计数也为5的计数信号量
            sphore = new Semaphore(APICountPerminute, APICountPerminute);
        }

        /// <summary>
        /// 等待获取一次API调用许可
        /// </summary>
        /// <param name="millisecondsTimeout"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WaitOne(int millisecondsTimeout = 0)
        {
            try
            {

                // The check is repeated inside the lock so that several first callers start only
                // one refill thread; the loop's finally clears thread, so a call after the loop
                // ends starts a new one.
                if (thread == null)
                {
                    lock (InnerLockObj)
                    {
                        if (thread == null)
                        {
                            //启动一个后台线程,用于按间隔时间复位API调用次数
                            thread = new Thread(this.CountRenderLoop);
                            thread.IsBackground = true;
                            thread.Start();
                        }
                    }
                }
                while (vat)
                {
                    //直到thread完成复位,并vat=false了,再调下面代码
                    Thread.Sleep(1);
                }
                //消费调用次数
                bool britq = false;
                // A timeout of 0 means waiting without limit here, not an immediate try; any other
                // value is passed to Semaphore.WaitOne as the limit in milliseconds.
                if (millisecondsTimeout == 0)
                    britq = sphore.WaitOne();
                else
                    britq = sphore.WaitOne(millisecondsTimeout);
                if (britq)
                {
                    lock (InnerLockObj)
                    {
                        // Only granted permits are counted, so calls that timed out are not given
                        // back at the next refill.
                        timemillo++;
                    }
                }
                return britq;
            }
            catch (Exception ex)
            {
                LoggerProvider.GetLogger().GetLog().Error("API_WaitOne_Error", ex);
                return false;
            }
        }
        /// <summary>
        /// 线程函数，用于对API调用的定时循环控制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CountRenderLoop()
        {
            
            try
            {
                needloop = true;
                statn.Reset();
                statn.Start();
                while (needloop)
                {
                    //间隔时间已到,释放本周期内消耗的调用次数
                    if (statn.Elapsed.TotalMilliseconds >= APIintervalTime)
                    {
                        vat = true;
                        lock (InnerLockObj)
                        {
                            var invited = this.timemillo;
                            try
                            {
                                //只有当timemillo>0的时候，才对信号量进行释放，这样保证了每个间隔周期最多APICountPerminute次的调用频率
                                if (invited > 0)
                                {
                                    // Gives back exactly the number of permits taken since the
                                    // last refill, which brings the semaphore back to its starting
                                    // count; if Release throws, the error is logged and timemillo
                                    // keeps its value for the next period.
                                    sphore.Release(invited);
                                    this.timemillo = 0;
                                }
                            }
                            catch (Exception ex)
                            {
                                LoggerProvider.GetLogger().GetLog().Error("Release_API_CallCount_Error", ex);
                            }
                        }
                        vat = false;
                        //重新启用秒表按时重新计时
                        statn.Restart();
                    }

                    // The stopwatch is polled about once per millisecond, so a refill can happen
                    // slightly after the interval has passed.
                    Thread.Sleep(1);
                }
                return;
            }
            catch (Exception e)
            {
                LoggerProvider.GetLogger().GetLog().Error("CountRenderLoop_Error", e);
            }
            finally
            {
                thread = null;
            }
        }

    }
}
