// Names BCrownStyle.AddParameter.cs's URL-parameter pass reads and no part holds, written from that caller.
using System.Text.RegularExpressions;

namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary> The default tracking parameters of the PC and mobile URLs (DefaultValueConfig's). </summary>
    public static class SemDefaultValue
    {
        public static string sPC_Para => DefaultValueConfig.mPCPara;
        public static string sMO_Para => DefaultValueConfig.mMPara;
    }

    /// <summary> RegexHelper.AddHttp: a URL with no scheme gets "http://" in front. </summary>
    public static class RegexHelper
    {
        public static string AddHttp(string url)
        {
            if (string.IsNullOrWhiteSpace(url) || Regex.IsMatch(url, "^[a-zA-Z][a-zA-Z0-9+.-]*://")) return url;
            return "http://" + url;
        }
    }

    /// <summary> The monitoring group of a crown row (AdvancedStylesList.ByDataSource). </summary>
    public enum MaterialIdType
    {
        // value chosen: the mobile number of the default parameters (DefaultValueConfig.mMPara is format 2)
        MobileUrlMode = 2,
    }

    /// <summary> The device of a crown row (AdvancedStylesList.Device). </summary>
    public enum DeviceType
    {
        // value chosen: as MaterialIdType, 2 is mobile
        Mobile = 2,
    }
}
