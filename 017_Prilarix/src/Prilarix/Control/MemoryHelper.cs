using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Prilarix.Control
{
    /// <summary>
    /// Gives memory back after the window is hidden: a full collection, then (on Windows) the
    /// process's working set is trimmed.
    /// </summary>
    internal static class MemoryHelper
    {
        [DllImport("kernel32.dll")]
        private static extern bool SetProcessWorkingSetSize(IntPtr process, int minimumSize, int maximumSize);

        internal static void ReduceMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }
}
