/*
 * Writes timestamped console lines tagged with the calling member's name; Ignore is a sink that
 * drops its message.
 */
using System;
using System.Runtime.CompilerServices;

namespace Logging2
{
    internal class Logger
    {
        #region Print WriteLine
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteLog(string aMessage = "", [CallerMemberName] string aCallerMemberName = "")
        {
            // For a null or empty message only the time, to milliseconds, and the
            // compiler-supplied caller name are printed.
            if (string.IsNullOrEmpty(aMessage))
                Console.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + aCallerMemberName);
            else
                Console.WriteLine(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff") + " " + aCallerMemberName + " " + aMessage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Ignore(string aMessage)
        {
        }
        #endregion
    }
}
