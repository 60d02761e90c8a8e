namespace SystemInfo
{
    using System;
    using System.IO;
    using System.Management;
    using System.Reflection;
    using Microsoft.Win32;


    /// <summary>
    /// HardwareInfo
    /// </summary>
    internal class HardwareInfo
    {
        public HardwareInfo ( )
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string ReadMachineRegistryValue ( )
        {
            try
            {
                // OpenSubKey gives null for a missing key and the cast value is null when the name
                // is absent; the resulting exception is caught and becomes an empty string.
                return ( ( string )Registry.LocalMachine.OpenSubKey ( "HARDWARE\\DESCRIPTION\\System\\CentralProcessor\\0" ).GetValue ( "ProcessorNameString" ) ).Trim ();
            }
            catch
            {
                return string.Empty;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string CollectSubKeyValues ( )
        {
            string result = string.Empty;
            try
            {
                string subKey = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
                // Opened read-only; when the key is missing or has no subkeys the result stays
                // empty.
                RegistryKey uninstallRegistryKey = Registry.LocalMachine.OpenSubKey ( subKey, false );
                RegistryKey software = null;
                if ( ( uninstallRegistryKey != null ) && ( uninstallRegistryKey.SubKeyCount > 0 ) )
                {
                    foreach ( var item in uninstallRegistryKey.GetSubKeyNames () )
                    {
                        // Only uninstall entries whose name starts with "AssistX-Win" are read;
                        // the rest are skipped.
                        if ( item.StartsWith ( "AssistX-Win" ) )
                        {
                            if ( item.Contains ( "Business" ) )
                            {
                                // Names containing "Business" are read from a nested "Wow6432Node"
                                // key under the entry, falling back to a nested
                                // "Microsoft\Windows\CurrentVersion" key; other names are read
                                // from the entry itself.
                                software = Registry.LocalMachine.OpenSubKey ( Path.Combine ( Path.Combine ( subKey, item ), "Wow6432Node" ), false );
                                if ( software == null )
                                {
                                    software = Registry.LocalMachine.OpenSubKey ( Path.Combine ( Path.Combine ( subKey, item ), "Microsoft\\Windows\\CurrentVersion" ), false );
                                }
                            }
                            else
                            {
                                software = Registry.LocalMachine.OpenSubKey ( Path.Combine ( subKey, item ), false );
                            }
                            if ( software != null )
                            {
                                string info = GetInstallInfo ( software );
                                if ( ! string.IsNullOrEmpty ( info ) )
                                {
                                    // Entries are joined with the same comma that separates
                                    // location and version, e.g. "C:\A,1.2" then "D:\B" gives
                                    // "C:\A,1.2,D:\B".
                                    result += string.IsNullOrEmpty ( result ) ? info : "," + info;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // An exception stops the scan, and the entries gathered before it are still returned.
            return result;
        }
        /// <summary>
        /// 
        /// </summary>
        /// <param name="registryKey"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private static string GetInstallInfo ( RegistryKey registryKey )
        {
            // Returns "" when InstallLocation is missing or empty, even if a version exists;
            // otherwise "location" or "location,version".
            string ssue = "";
            try
            {
                string DisplayVersion = "";
                DisplayVersion = registryKey.GetValue ( "DisplayVersion", "" ).ToString ();
                if ( ! string.IsNullOrEmpty ( registryKey.GetValue ( "InstallLocation", "" ).ToString () ) )
                {
                    ssue = registryKey.GetValue ( "InstallLocation", "" ).ToString () + ( DisplayVersion == "" ? "" : "," + DisplayVersion );
                }
            }
            catch
            {
            }
            return ssue;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string SumWmiPropertyValues ( )
        {
            try
            {
                using ( ManagementClass mc = new ManagementClass ( "Win32_PhysicalMemory" ) )
                {
                    using ( ManagementObjectCollection moc = mc.GetInstances () )
                    {
                        // Capacity is in bytes per module, e.g. two modules of 8589934592 give
                        // "17179869184".
                        double memSize = 0;
                        foreach ( ManagementObject mo in moc )
                        {
                            if ( mo.Properties ["Capacity"].Value != null )
                            {
                                memSize += double.Parse ( mo.Properties ["Capacity"].Value.ToString () );
                            }
                        }
                        // With no modules, or none reporting Capacity, this returns "0" rather
                        // than an empty string.
                        return memSize.ToString ();
                    }
                }
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// * MAC
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string GetEnabledWmiValue ( )
        {
            try
            {
                ManagementClass mc = new ManagementClass ( "Win32_NetworkAdapterConfiguration" );

                using ( ManagementObjectCollection moc = mc.GetInstances () )
                {
                    foreach ( ManagementObject mo in moc )
                    {
                        // Returns the address of the first adapter with IPEnabled set, in WMI
                        // enumeration order; empty when there is none.
                        if ( ( bool )mo ["IPEnabled"] )
                        {
                            return mo ["MacAddress"].ToString ();
                        }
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

        internal static int QueryWmiResultCode ()
        {
            try
            {
                ConnectionOptions oConn = new ConnectionOptions ();
                ManagementScope oMs = new ManagementScope ( "\\\\localhost", oConn );
                ObjectQuery oQuery = new ObjectQuery ( "SELECT * FROM AntiVirusProduct" );
                ManagementObjectSearcher oSearcher = new ManagementObjectSearcher ( oMs, oQuery );
                ManagementObjectCollection oReturnCollection = oSearcher.Get ();
                string av = null;
                // Each product overwrites av, so only the last product returned is compared.
                foreach ( ManagementObject oReturn in oReturnCollection )
                {
                    av = oReturn ["productState"].ToString ();
                }
                // 0 means the query threw, 2 means the compared state equals "397584", and 1
                // covers every other state as well as no product at all.
                return av == "397584" ? 2 : 1;
            }
            catch
            {
                return 0;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string GetAssemblyVersion ()
        {
            try
            {
                // Version of the assembly containing this class, not of the process that loads it.
                return Assembly.GetExecutingAssembly ().GetName ().Version.ToString ();
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// os
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string GetOsVersion ()
        {
            try
            {
                return Environment.OSVersion.VersionString;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// pcname
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static string GetMachineName ()
        {
            try
            {
                return Environment.MachineName;
            }
            catch
            {
                return string.Empty;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        internal static void ReadPrimaryScreenSize ()
        {
            try
            {
                double screenWidth = System.Windows.SystemParameters.PrimaryScreenWidth;
                double screenHeight = System.Windows.SystemParameters.PrimaryScreenHeight;


            }
            catch
            {
            }
        }
    }
}
