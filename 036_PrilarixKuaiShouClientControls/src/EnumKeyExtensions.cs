// ToIntString: an enum value's number as text, the form of the group box keys, as ModulePause selects its
// pause key (EPutStatus.EPause.ToIntString()); no part holds it.
using System;
using System.Globalization;

namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class EnumKeyExtensions
    {
        internal static string ToIntString(this Enum value)
        {
            return Convert.ToInt64(value, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }
    }
}
