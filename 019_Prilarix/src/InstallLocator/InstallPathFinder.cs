/*
 * Finds a program's install location by reading a value under HKEY_LOCAL_MACHINE and checking that
 * it names an existing file. FindExecutableInRegistry appends the caller's subkey name to one of
 * two base key paths, and GetInstallDirectory turns its result into the containing folder. The
 * static constructor loads both base paths from the string table before either method runs.
 * Failures are logged and returned as an empty string instead of being thrown.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace InstallLocator
{
  internal class InstallPathFinder
  {
    private static string registryKeyPath;
    private static string wow64RegistryKeyPath;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string FindExecutableInRegistry(string o)
    {
      try
      {
        object obj = null;
        string name = string.Empty;
        string str = StringTable.StringTable.GetString(7306);
        // On a 64-bit OS the WOW64 path is tried first; the plain path is used on a 32-bit OS or
        // when the first lookup finds no value.
        if (Environment.Is64BitOperatingSystem)
        {
          name = InstallPathFinder.wow64RegistryKeyPath + o;
          RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name);
          if (registryKey != null)
            obj = registryKey.GetValue(str);
        }
        if (obj == null)
        {
          name = InstallPathFinder.registryKeyPath + o;
          RegistryKey registryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(name);
          if (registryKey != null)
            obj = registryKey.GetValue(str);
        }
        if (obj != null)
        {
          string path = obj.ToString();
          // A value that names a missing file gives an empty string, not the stale path.
          if (File.Exists(path))
            return path;
        }
        return string.Empty;
      }
      catch (Exception ex)
      {
        App.Logging.AppLoggers.GetPlainLogger().Error(StringTable.StringTable.GetString(7340), ex);
        return string.Empty;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static string GetInstallDirectory(string o)
    {
      try
      {
        string str1 = InstallPathFinder.FindExecutableInRegistry(o);
        // An empty result covers both "not found" and a caught failure, so this branch logs it.
        if (!string.IsNullOrEmpty(str1))
        {
          FileInfo fileInfo = new FileInfo(str1);
          // For example, a result of C:\Tools\app.exe returns C:\Tools.
          return fileInfo.Directory.ToString();
        }
        App.Logging.AppLoggers.GetPlainLogger().Error(StringTable.StringTable.GetString(7378));
        return string.Empty;
      }
      catch (Exception ex)
      {
        App.Logging.AppLoggers.GetPlainLogger().Error(StringTable.StringTable.GetString(7340), ex);
        return string.Empty;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public InstallPathFinder()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    static InstallPathFinder()
    {
      InstallPathFinder.registryKeyPath = StringTable.StringTable.GetString(7440);
      InstallPathFinder.wow64RegistryKeyPath = StringTable.StringTable.GetString(7548);
    }
  }
}
