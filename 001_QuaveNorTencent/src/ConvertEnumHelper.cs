/*
 * Converts a comma-separated list of codes into converted text, choosing the converter by a field
 * name. GetEnum lower-cases the field name and uses a fixed switch to pick one IConvertEnumHelper.
 * It then calls that helper's GetEnumString on each comma-separated piece and joins the results
 * with commas. Any exception is logged through the shared MLog.MyiLog logger, and the field name
 * itself is returned.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;

namespace QuaveNor.Tencent
{
    public class ConvertEnumHelper
    {
        public static string GetEnum(string aParam, string aEnum)
        {
            try
            {
                // An empty or null code list returns an empty string before aParam is read, so a
                // null aParam paired with an empty aEnum does not throw.
                if (string.IsNullOrEmpty(aEnum))
                {
                    return "";
                }
                var sb = new StringBuilder();
                IConvertEnumHelper convertEnum = null;
                // Only aParam's case is normalised, so "Page_Type" and "page_type" both select
                // EPlanTypeHelper. A null aParam throws here and goes to the catch, which returns
                // null. A name missing from the switch leaves convertEnum null.
                switch (aParam.ToLower())
                {
                    case "app_act_type":
                        convertEnum = new Api.EAppActIdTypeHelper();
                        break;
                    case "app_install_status":
                        convertEnum = new Api.EAppInstallStatusHelper();
                        break;
                    case "audience_status":
                        convertEnum = new Api.EAudiencesStatusHelper();
                        break;
                    case "audience_type":
                        convertEnum = new Api.EAudiencesTypeHelper();
                        break;
                    case "bid_scene":
                        convertEnum = new Api.EBillingEventHelper();
                        break;
                    case "creative_template_video":
                        convertEnum = new Api.EFeedsInteractionEnabledHelper();
                        break;
                    case "page_spec":
                        convertEnum = new Api.EFundStatusHelper();
                        break;
                    case "product_link_type":
                        convertEnum = new Api.EOptimizationGoalHelper();
                        break;
                    case "page_type":
                        convertEnum = new Api.EPlanTypeHelper();
                        break;
                    case "promoted_object_type":
                        convertEnum = new Api.EPromotedObjectTypeHelper();
                        break;
                    case "page_siteset":
                        convertEnum = new Api.ESiteSetHelper();
                        break;
                    case "time_series":
                        convertEnum = new Api.ESpeedModeHelper();
                        break;
                    default:
                        break;
                }
                // Split always yields at least one element: "A,,B" gives three items, and the
                // empty middle one is passed to the converter as it is.
                var aEnumSplit = aEnum.Split(',');
                if (convertEnum == null || aEnumSplit == null || aEnumSplit.Length <= 0)
                {
                    return "";
                }
                foreach (var item in aEnumSplit)
                {
                    // A comma is added only once the builder holds text. For aEnum "A,B", the
                    // result is GetEnumString("A") + "," + GetEnumString("B"), but leading items
                    // that convert to empty strings add no separator.
                    if (!string.IsNullOrEmpty(sb.ToString()))
                    {
                        sb.Append(",");
                    }
                    sb.Append(convertEnum.GetEnumString(item));
                }
                return sb.ToString();
            }
            catch (Exception ex)
            {
                // The fallback is the field name, not the code list, so a converter failure hands
                // aParam back to the caller.
                MLog.MyiLog.Error("ConvertEnumHelper异常", ex);
                return aParam;
            }
        }
    }
}
