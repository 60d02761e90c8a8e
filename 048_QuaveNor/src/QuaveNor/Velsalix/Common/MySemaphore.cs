/*
 * Limits calls per numeric id: MySemaphores keeps one MySemaphore per id, created on first use
 * with the shared count and interval settings, and forwards each WaitOne to it. MySemaphore takes
 * its semaphore, then waits under a lock until at least intervalTime milliseconds have passed
 * since the previous call started, and restarts its stopwatch. It then runs the caller's delegate
 * and releases the semaphore in finally, even when the delegate throws. The Func overload returns
 * the delegate's result, and the Action overload works the same way without one.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace QuaveNor.Velsalix.Common
{
    /// <summary>
    /// 锁 20200428
    /// </summary>
    public class MySemaphores
    {
        private readonly object _lock = new object();
        private readonly int _initialCount;
        private readonly int _maximumCount;
        private readonly int _intervalTime;

        /// <summary>
        /// Read and written only under _lock.
        /// </summary>
        private Dictionary<long, MySemaphore> _dicSemaphore = new Dictionary<long, MySemaphore>();
        /// <summary>
        /// intervalTime is in milliseconds, because it is compared against
        /// Stopwatch.ElapsedMilliseconds.
        /// </summary>
        public MySemaphores(int initialCount, int maximumCount, int intervalTime)
        {
            _initialCount = initialCount;
            _maximumCount = maximumCount;
            _intervalTime = intervalTime;
        }

        private MySemaphore getSemaphore(long id)
        {
            MySemaphore semaphore;
            lock (_lock)
            {
                // Checked under the lock so two threads first seeing the same id end up
                // sharing a single semaphore.
                if (!_dicSemaphore.TryGetValue(id, out semaphore))
                {
                    _dicSemaphore[id] = semaphore = new MySemaphore(_initialCount, _maximumCount, _intervalTime);
                }
            }
            return semaphore;
        }
        public object WaitOne(long id, Func<object> func)
        {
            MySemaphore semaphore = getSemaphore(id);
            return semaphore.WaitOne(func);
        }

        public void WaitOne(long id, Action func)
        {
            MySemaphore semaphore = getSemaphore(id);
            semaphore.WaitOne(func);
        }
    }

    public class MySemaphore
    {
        private readonly object _lock= new object();

        private readonly int _intervalTime;
        private readonly Semaphore _semaphore;

        /// <summary>
        /// 计时器
        /// </summary>
        private readonly Stopwatch _stopWatch;
        public MySemaphore(int initialCount, int maximumCount, int intervalTime)
        {
            _intervalTime = intervalTime;
            _semaphore = new Semaphore(initialCount, maximumCount);

            _stopWatch = new Stopwatch();
            // The stopwatch starts at construction, so the first call on a new id also waits: with
            // intervalTime 1200, a call made right after creation sleeps about 1201 ms.
            _stopWatch.Start();
        }
        public object WaitOne(Func<object> func)
        {
            try
            {
                // The spacing check runs after acquiring the semaphore and under _lock, so the
                // stopwatch is read and restarted by one thread at a time whatever the count.
                _semaphore.WaitOne();
                //这里减少多线程同一秒能给达到限制的次数，减缓频率
                lock (_lock)
                {
                    while (_stopWatch.ElapsedMilliseconds < _intervalTime)
                    {
                        // Sleeps for the remaining gap plus 1 ms, then re-checks: with 500 ms
                        // elapsed and a 1200 ms interval, it sleeps 701 ms. The loop catches a
                        // sleep that wakes early.
                        Thread.Sleep((int)(_intervalTime - _stopWatch.ElapsedMilliseconds) + 1);
                    }

                    _stopWatch?.Restart();
                }

                // The delegate runs outside _lock, so with a count above 1 several delegates can
                // run at once while their starts stay spaced apart.
                return func();
            }
            finally
            {
                _semaphore?.Release();
            }

        }

        public void WaitOne(Action func)
        {
            try
            {
                _semaphore.WaitOne();
                //这里减少多线程同一秒能给达到限制的次数，减缓频率
                lock (_lock)
                {
                    while (_stopWatch.ElapsedMilliseconds < _intervalTime)
                    {
                        Thread.Sleep((int)(_intervalTime - _stopWatch.ElapsedMilliseconds) + 1);
                    }

                    _stopWatch?.Restart();
                }

                func();
            }
            finally
            {
                _semaphore?.Release();
            }
        }
    }
}
