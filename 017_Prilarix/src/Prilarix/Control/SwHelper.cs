/*
 * Wraps a Stopwatch so timing calls can be chained and the elapsed time printed to the console.
 * The constructor starts timing unless false is passed. Start and Stop return the same instance
 * for chaining, Stop with a description also prints, and Restart zeroes the time and resumes.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Prilarix.Control
{
    /// <summary>
    /// StopWatch助手
    /// </summary>
    public class SwHelper
    {
        Stopwatch sw;
     
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwHelper(bool aStart = true)
        {
            sw = new Stopwatch();
            if (aStart)
            {
                sw.Start();
            }
        }

        /// <summary>
        /// 开始计时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwHelper Start()
        {
            sw.Start();
            return this;
        }

        /// <summary>
        /// 停止计时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwHelper Stop()
        {
            sw.Stop();
            return this;
        }
        /// <summary>
        /// 停止计时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SwHelper Stop(string aDesc)
        {
            // The watch is stopped first, so the printed value is the same final time that Elapsed
            // returns afterwards.
            sw.Stop(); 
            WriteLine(aDesc);
            return this;
        }

        /// <summary>
        /// 重新开始计时
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Restart()
        {
            sw.Restart();
        }

        /// <summary>
        /// 已经消耗的时间
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TimeSpan Elapsed()
        {
            return sw.Elapsed;
        }

        /// <summary>
        /// 显示执行时间
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteLine(string aDesc = "")
        {
            // Only the Hours, Minutes, Seconds and Milliseconds components are used, so whole days
            // are left out; 1.5 seconds prints as 0时0分1秒500毫秒.
            string aShow = $"{sw.Elapsed.Hours}时{sw.Elapsed.Minutes}分{sw.Elapsed.Seconds}秒{sw.Elapsed.Milliseconds}毫秒";
            // An empty or null description prints the time alone; otherwise the line is the
            // description, then " : ", then the time.
            if (string.IsNullOrEmpty(aDesc))
            {
                Console.WriteLine($"{aShow}");
                return;
            }
            Console.WriteLine($"{aDesc} : {aShow}");
        }
    }
}
