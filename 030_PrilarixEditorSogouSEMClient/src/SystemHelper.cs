// SystemHelper of the Sogou SEM client, written from its caller (App.OnStartup, on an "autostartup"
// argument): IsAutoStartup tells whether this program is registered to start with the system, under the
// current user's Run key with this executable's path.
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace Prilarix.Editor.SogouSEM.Client
{
    public static class SystemHelper
    {
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";

        public static bool IsAutoStartup()
        {
            try
            {
                string exe = Process.GetCurrentProcess().MainModule.FileName;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey, false))
                {
                    if (key == null)
                    {
                        return false;
                    }
                    foreach (string name in key.GetValueNames())
                    {
                        string value = key.GetValue(name) as string;
                        if (!string.IsNullOrEmpty(value) && value.IndexOf(exe, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            return true;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
