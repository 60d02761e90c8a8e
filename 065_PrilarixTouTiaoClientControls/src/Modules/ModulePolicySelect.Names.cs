// The conversions ModulePolicySelect reads its keys and plan cells with (s.ConvertToLong(), s.ConvertToInt(0),
// s.ConvertToDouble(0), s.ConvertToDateTime(), s.MyJsonDeserialize<T>()), which no part holds: each hands on
// to the built MyConvert and MyJson readers.
using System;
using Prilarix.Common;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    internal static class ModulePolicySelectConvert
    {
        internal static long ConvertToLong(this string value) => MyConvert.ToLong(value, 0);

        internal static int ConvertToInt(this string value, int defaultValue) => MyConvert.ToInt(value, defaultValue);

        internal static double ConvertToDouble(this string value, double defaultValue) => MyConvert.ToDouble(value, defaultValue);

        internal static DateTime ConvertToDateTime(this string value) => MyConvert.ToDateTime(value);

        internal static T MyJsonDeserialize<T>(this string json) => MyJson.Deserialize<T>(json);
    }
}
