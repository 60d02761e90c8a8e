/*
 * Holds process-wide defaults for a ServiceClient: a settings object and one shared client, both
 * replaceable through setters. The static constructor records the executing assembly's name and
 * seeds the settings from ServiceClient.DefaultSettings. The first GetSharedClient call builds the
 * client from the settings current at that moment, so SetDefaultSettings only affects that client
 * if it runs first.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace App.Client
{
    internal class ClientHost
    {
        private static readonly string assemblyName;

        private static ClientSettings defaultSettings;

        private static ServiceClient sharedClient;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ClientSettings GetDefaultSettings()
        {
            return defaultSettings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDefaultSettings(ClientSettings settings)
        {
            defaultSettings = settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ServiceClient GetSharedClient()
        {
            // Passing null to SetSharedClient makes the next call here build a fresh client from
            // the current settings.
            if (sharedClient == null)
            {
                sharedClient = new ServiceClient(GetDefaultSettings(), assemblyName);
            }

            return sharedClient;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetSharedClient(ServiceClient client)
        {
            sharedClient = client;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ClientHost()
        {
            assemblyName = Assembly.GetExecutingAssembly().GetName().Name;
            defaultSettings = ServiceClient.DefaultSettings;
        }
    }
}
