// The bool read that SetTrackUrl's template loader calls (IniHelper.ReadBool(section, "IsTransCode", true)) on the
// shared 017 IniFileHelper, which holds only ReadString/WriteString: the value its writer stores (bool.ToString()),
// read back; a missing or unreadable value gives the default. It stands beside IniFileHelper in Prilarix.Common,
// where the HuiChuan and Baidu SEM SetTrackUrl screens reach it too.
namespace Prilarix.Common
{
    internal static class IniFileHelperExtensions
    {
        internal static bool ReadBool(this IniFileHelper aHelper, string section, string key, bool defaultValue)
        {
            bool value;
            return bool.TryParse(aHelper.ReadString(section, key, string.Empty), out value) ? value : defaultValue;
        }
    }
}
