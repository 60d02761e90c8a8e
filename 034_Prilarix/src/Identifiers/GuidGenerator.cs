/*
 * Makes random identifiers from fresh GUIDs, either as a 64-bit number or as a string.
 */
using System;
using System.Runtime.CompilerServices;
using Logging;
using Resources;

namespace Identifiers
{
    static partial class GuidGenerator
    {
        /// <summary>
        /// Lock object for NewStringId, set once by the static constructor to a resource string.
        /// </summary>
        static object _lockObject;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long NewInt64Id()
        {
            try
            {

                Guid guid1 = Guid.NewGuid();
                // Takes the first 8 of the GUID's 16 bytes. The result can be any long, including
                // a negative one, and it is not guaranteed unique.
                return BitConverter.ToInt64(guid1.ToByteArray(), 0);
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog().Error(ex);

                return 0L;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NewStringId()
        {
            lock (_lockObject)
            {
                Guid guid = Guid.NewGuid();
                // Removes every occurrence of a resource-supplied substring from the GUID's
                // default text.
                return guid.ToString().Replace(Messages.GetString(1892), "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GuidGenerator()
        {
            _lockObject = Messages.GetString(7918);
        }
    }
}
