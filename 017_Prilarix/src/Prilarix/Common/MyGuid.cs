using System;

namespace Prilarix.Common
{
    /// <summary>
    /// New unique keys for controls, modules, events and tasks: a GUID as 32 hex digits.
    /// </summary>
    public static class MyGuid
    {
        public static string NewGuid()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
