/*
 * Ends the process with the exit code's integer value. It first logs an error, but only for
 * non-success codes, adding the description when one is given.
 */
using System;

namespace Prilarix.ClientShell.V3
{
    public class ShellExitManager
    {
        public static void ToExit(ExitCode aCode, string aDesc = "")
        {
            if (aCode != ExitCode.Success)
            {
                if (string.IsNullOrEmpty(aDesc))
                {
                    Log.Error("失败退出; ExitCode= " + aCode.ToString());
                }
                else
                {
                    Log.Error(string.Format("失败退出; ExitCode= {0}, Desc:{1}", aCode.ToString(), aDesc));
                }
            }
            Environment.Exit((int)aCode);
        }
    }
}
