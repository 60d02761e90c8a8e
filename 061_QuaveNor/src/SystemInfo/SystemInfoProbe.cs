/*
 * Static probes read machine details from the registry, WMI, the executing assembly, the
 * environment and WPF screen parameters, returning strings or an int. Every probe catches all
 * exceptions and falls back to an empty string, 0 or no value, so a caller cannot tell a failure
 * from a value that is simply absent. Registry paths, value names, WMI classes, queries and
 * property names are all fetched at run time from Resources.StringLookup by numeric id.
 * CollectRegistryValues walks subkeys and hands each chosen key to GetDiskValue, joining the
 * non-empty results.
 */
using System;
using System.Linq;
using System.Text;
using System.Management;
using System.Windows;

namespace SystemInfo
{
    class SystemInfoProbe
    {
        /// <summary>
        /// NoInlining keeps each probe as its own call frame rather than letting the JIT merge it
        /// into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetRegistryValue()
        {
            try
            {
                // If the subkey is missing, the value is absent or it is not a string, the
                // resulting null dereference or cast error lands in the catch and an empty string
                // is returned.
                return ((string)Microsoft.Win32.Registry.LocalMachine.OpenSubKey(Resources.StringLookup.GetString(18590)).GetValue(Resources.StringLookup.GetString(18686))).Trim();
            }
            catch
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string CollectRegistryValues()
        {
            // Entries appended before an exception are kept, because the catch swallows the error
            // and the method still returns hardwareid.
            string hardwareid = string.Empty;
            try
            {
                string KEY_DISK = Resources.StringLookup.GetString(18728);
                Microsoft.Win32.RegistryKey diskroot = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(KEY_DISK, false);
                Microsoft.Win32.RegistryKey findroot = null;

                if (diskroot != null && diskroot.SubKeyCount > 0)
                {
                    foreach (var item in diskroot.GetSubKeyNames())
                    {
                        // Only subkeys whose names start with one looked-up prefix are used; those
                        // containing a second looked-up marker are read from a nested child,
                        // trying a fallback child name when the first is missing, and the rest are
                        // read directly.
                        if (item.StartsWith(Resources.StringLookup.GetString(17872)))
                        {
                            if (item.Contains(Resources.StringLookup.GetString(17920)))
                            {
                                findroot = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(System.IO.Path.Combine(System.IO.Path.Combine(KEY_DISK, item), Resources.StringLookup.GetString(18816)), false);
                                if (findroot == null)
                                {
                                    findroot = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(System.IO.Path.Combine(System.IO.Path.Combine(KEY_DISK, item), Resources.StringLookup.GetString(18828)), false);
                                }

                            }
                            else
                            {
                                findroot = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(System.IO.Path.Combine(KEY_DISK, item), false);
                            }
                            if (findroot != null)
                            {
                                string tempVal = GetDiskValue(findroot);
                                if (!string.IsNullOrEmpty(tempVal))
                                {
                                    // The first entry goes in as is and each later one is prefixed
                                    // with a looked-up separator, so entries A, B and C give A,
                                    // separator, B, separator, C.
                                    hardwareid += string.IsNullOrEmpty(hardwareid) ? tempVal : Resources.StringLookup.GetString(18844) + tempVal;
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
            }

            return hardwareid;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetDiskValue(Microsoft.Win32.RegistryKey key)
        {
            string val = "";
            try
            {
                string diskSN = "";
                // Passing "" as the default makes a missing value read as "" instead of null.
                diskSN = key.GetValue(Resources.StringLookup.GetString(18850), "").ToString();
                // The key contributes only when this second value is non-empty; the result is that
                // value, plus a separator and diskSN when diskSN is non-empty, else that value
                // alone.
                if (!string.IsNullOrEmpty(key.GetValue(Resources.StringLookup.GetString(18858), "").ToString()))
                {
                    val = key.GetValue(Resources.StringLookup.GetString(18858), "").ToString() + (diskSN == "" ? "" : Resources.StringLookup.GetString(18876) + diskSN);

                }
            }
            catch
            { }
            return val;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string SumPropertyValues()
        {
            try
            {
                // Sums one property over every instance of a WMI class, skipping null values, so
                // instances holding 100 and 250 give "350" and no instances give "0"; parsing and
                // formatting follow the current culture, and a parse or WMI error gives an empty
                // string.
                using (ManagementClass cimobject = new ManagementClass(Resources.StringLookup.GetString(18886)))
                {
                    using (ManagementObjectCollection allobj = cimobject.GetInstances())
                    {
                        double size = 0;
                        foreach (ManagementObject mo in allobj)
                        {
                            if (mo.Properties[Resources.StringLookup.GetString(18932)].Value != null)
                            {
                                size += double.Parse(mo.Properties[Resources.StringLookup.GetString(18932)].Value.ToString());
                            }
                        }
                        return size.ToString();
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetEnabledProperty()
        {
            try
            {
                // Returns a second property of the first instance whose boolean property is true;
                // a null flag fails the unboxing cast and ends in the catch.
                ManagementClass cimobject = new ManagementClass(Resources.StringLookup.GetString(18980));
                using (ManagementObjectCollection moc = cimobject.GetInstances())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        if ((bool)mo[Resources.StringLookup.GetString(19050)])
                            return mo[Resources.StringLookup.GetString(19072)].ToString();
                    }
                }
                return string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int GetWmiFlag()
        {
            try
            {
                // Keeps the product name of the last returned object; it yields 2 when that
                // matches a looked-up string, 1 otherwise, including when nothing is returned, and
                // 0 on any exception.
                ConnectionOptions oConn = new ConnectionOptions();
                ManagementScope oMs = new ManagementScope(Resources.StringLookup.GetString(19096), oConn);
                ObjectQuery oQuery = new ObjectQuery(Resources.StringLookup.GetString(19122));
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oMs, oQuery);
                ManagementObjectCollection oReturn = oSearcher.Get();

                string productName = null;
                foreach (ManagementObject mo in oReturn)
                {
                    productName = mo[Resources.StringLookup.GetString(19206)].ToString();
                }

                if (productName == Resources.StringLookup.GetString(19234))
                    return 2;
                else
                    return 1;
            }
            catch
            {
                return 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetAssemblyVersion()
        {
            try
            {
                // Reports the version of the assembly containing this class, not of the process's
                // entry assembly.
                return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetOsVersion()
        {
            try
            {
                return System.Environment.OSVersion.VersionString;
            }
            catch
            {
                return string.Empty;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string GetMachineName()
        {
            try
            {
                return System.Environment.MachineName;
            }
            catch
            {
                return string.Empty;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void LoadScreenMetrics()
        {
            try
            {
                // Reads the primary screen size in device-independent units from WPF
                // SystemParameters; the values go into locals and any exception is swallowed.
                double width = SystemParameters.PrimaryScreenWidth;
                double height = SystemParameters.PrimaryScreenHeight;
            }
            catch
            {
            }
        }
    }
}
