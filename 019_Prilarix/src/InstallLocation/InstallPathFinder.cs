/*
 * Reads a file path stored under HKEY_LOCAL_MACHINE and can turn it into the file's directory.
 * GetInstallDirectory calls GetRegistryInstallPath, which on a 64-bit OS first reads the value
 * under the wow64 base path plus the given subkey. If no value is found there, it falls back to
 * the plain base path. The static constructor fills both base paths from the string table once. A
 * missing key, a missing value, a path with no existing file and a caught exception all yield an
 * empty string rather than null, and exceptions are logged.
 */
using Microsoft.Win32;

using System;

using System.IO;

using System.Runtime.CompilerServices;

namespace InstallLocation
{
    class InstallPathFinder
    {
        static string registryBasePath;

        static string wow64RegistryBasePath;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetRegistryInstallPath(string subKeyName)
        {
            string result;
            try
            {
                object registryValue = null;
                string keyPath = string.Empty;
                string valueName = StringTable.StringTable.Get(5022);
                // On a 32-bit OS this block is skipped, so only the plain base path is read.
                if (Environment.Is64BitOperatingSystem)
                {
                    keyPath = InstallLocation.InstallPathFinder.wow64RegistryBasePath + subKeyName;
                    RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(keyPath);
                    if (registryKey != null)
                    {
                        registryValue = registryKey.GetValue(valueName);
                    }
                }
                // This also runs on 64-bit when the wow64 key or its value is absent, so one
                // lookup can open both keys.
                if (registryValue == null)
                {
                    keyPath = InstallLocation.InstallPathFinder.registryBasePath + subKeyName;
                    RegistryKey fallbackKey = Registry.LocalMachine.OpenSubKey(keyPath);
                    if (fallbackKey != null)
                    {
                        registryValue = fallbackKey.GetValue(valueName);
                    }
                }
                if (registryValue != null)
                {
                    string path = registryValue.ToString();
                    // File.Exists is false for directories and for missing files, so a stored
                    // folder path also gives an empty result.
                    if (File.Exists(path))
                    {
                        result = path;
                    }
                    else
                    {
                        result = string.Empty;
                    }
                }
                else
                {
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                GT6FIBf9UA6ZekuItH.LogProvider.GetDefaultLogger().Error(StringTable.StringTable.Get(5056), ex);
                result = string.Empty;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetInstallDirectory(string subKeyName)
        {
            string result;
            try
            {
                string value = InstallLocation.InstallPathFinder.GetRegistryInstallPath(subKeyName);
                // An empty result means the lookup failed, and that case is logged here.
                if (!string.IsNullOrEmpty(value))
                {
                    FileInfo fileInfo = new FileInfo(value);
                    // For example, a stored value of C:\App\app.exe yields C:\App.
                    result = fileInfo.Directory.ToString();
                }
                else
                {
                    GT6FIBf9UA6ZekuItH.LogProvider.GetDefaultLogger().Error(StringTable.StringTable.Get(5094));
                    result = string.Empty;
                }
            }
            catch (Exception ex)
            {
                GT6FIBf9UA6ZekuItH.LogProvider.GetDefaultLogger().Error(StringTable.StringTable.Get(5056), ex);
                result = string.Empty;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstallPathFinder()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static InstallPathFinder()
        {
            // This runs before the first use of either static method, so both base paths are set
            // before any lookup.
            registryBasePath = StringTable.StringTable.Get(5156);
            wow64RegistryBasePath = StringTable.StringTable.Get(5264);
        }
    }
}
