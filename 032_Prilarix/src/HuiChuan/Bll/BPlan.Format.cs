using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BPlan
    {
        static string FormatColumnValue(SqlColumn a, DataReaderItem b)
        {
            // Column names are lower-cased before matching, so the case labels are expected in
            // lower case.
            switch (a.Name.ToLower())
            {
                case BStrCommon.S_BID_AD_JUMP:
                    return b[a.Name].GetJumpTypeDesc();
                case BStrCommon.FX_BID_HOT_WORD_BID:
                    switch (b[a.Name].ToString())
                    {
                        case "0": return "否";
                        case "1": return "手动";
                        // Any value other than "1", including empty, shows as "否".
                        default: return "否";
                    }
                case BStrCommon.S_BID_OTHER_TEXT:
                    double lvalue = MyConvert.ToDouble((string)b[a.Name], 0);
                    // Example: "0.10013422994951801" becomes "0.10"; text that does not parse
                    // shows as "0.00".
                    return lvalue.ToString("F2"); //防止0.10013422994951801的出这种数据
                case StrPlan.S_TARGETING:
                    var o = b[a.Name];
                    var lT = MyJson.Deserialize<Targeting[]>(o.ToString());
                    // Only the first targeting entry decides the text; null or invalid JSON gives
                    // "指定投放", and an empty array throws here.
                    if (lT != null && lT[0].AutoTargeting == 1) return @"自动投放";
                    return @"指定投放";
                case StrPlan.S_ADSTYLE:
                    {
                        var lV = MyConvert.ToNullableShort(b[a.Name]);
                        // A null value falls through to the raw ToString at the end; the same
                        // holds for the other enum columns below.
                        if (lV != null) return ((EDelivery)lV).ToDesc();
                    }
                    break;
                case BStrCommon.S_BID_OPTTYPE:
                    {
                        var lV = MyConvert.ToNullableShort(b[a.Name]);
                        if (lV != null) return ((EOptTarget)lV).ToDesc();
                    }
                    break;
                case "bid":
                    double lBid = MyConvert.ToDouble((string)b[a.Name], 0);
                    // -1 is the stored value for an unlimited bid.
                    if (lBid == -1) return "不限";
                    return lBid.ToString();
                case BStrCommon.S_BID_PLATFORM:
                    {
                        var lV = MyConvert.ToNullableShort(b[a.Name]);
                        if (lV != null) return ((EComponentFlag)lV).ToDesc();
                    }
                    break;
                case BStrCommon.DMP_PATH:
                    var l = (string)b[a.Name];

                    if (string.IsNullOrEmpty(l)) return "";
                    // Invalid JSON falls back to an empty array, which joins to "".
                    var l_String = MyJson.Deserialize<string[]>(l, new string[] { });

                    return string.Join("、", l_String);
                case BStrCommon.S_BID_PUNISHAUTO:
                    switch (b[a.Name].ToString())
                    {
                        case "0": return "不开启";
                        case "1": return "开启";
                        // Any value other than "1" shows as "不开启".
                        default: return "不开启";
                    }
            }

            // Columns with no special case are shown as their raw string value.
            return b[a.Name].ToString();
        }
    }
}
