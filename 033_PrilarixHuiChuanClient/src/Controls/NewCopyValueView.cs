/*
 * Each class here derives from NewCopyValueBase and overrides GetValueView to turn the inherited
 * Value into something a copy view can show for one kind of field. These kinds are the keyword
 * match type, text, price and URL, an app, audience packages, a boolean and a conversion. Every
 * override first checks Value's runtime type and reads the field it needs. If the type is not the
 * expected one, each class has its own fallback: Value's own ToString, an empty string, null, or
 * the raw object.
 */
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor.Feed.Lanmenia;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopyKeywordMatchType : NewCopyValueBase
    {
        public override object GetValueView()
        {
            if (Value is QuaveNor.Feed.Lanmenia.Model.KeywordEdit keyword)
            {
                // MatchType goes through ToInt(0) and is then cast. Any integer it produces
                // reaches EKeywordmatchType.ToDesc, whether or not the enum defines it.
                return ((QuaveNor.Feed.Lanmenia.EKeywordmatchType)keyword.MatchType.ToInt(0)).ToDesc();
            }
            else
            {
                return Value.ToString();
            }
        }
    }

    public class NewCopyKeywordName : NewCopyValueBase
    {
        public override object GetValueView()
        {
            if (Value is QuaveNor.Feed.Lanmenia.Model.KeywordEdit keyword)
            {
                return keyword.Keyword;
            }
            else
            {
                return Value.ToString();
            }
        }
    }

    public class NewCopyKeywordPrice : NewCopyValueBase
    {
        public override object GetValueView()
        {
            string pric = "";
            if (Value is QuaveNor.Feed.Lanmenia.Model.KeywordEdit keyword)
            {
                pric = keyword.Price.ToString();

                // A price of zero is shown as the label "全局出价" instead of "0". For example, Price
                // 1.5 gives "1.5" and Price 0 gives the label. The ToString result from the line
                // above is overwritten in the zero case.
                if (keyword.Price == 0)
                {
                    pric = "全局出价";
                }
                return pric;
            }
            else
            {
                return Value.ToString();
            }
        }
    }

    public class NewCopyKeywordTargetUrl : NewCopyValueBase
    {
        public override object GetValueView()
        {
            if (Value is QuaveNor.Feed.Lanmenia.Model.KeywordEdit keyword)
            {
                return keyword.DestinationUrl;
            }
            else
            {
                return Value.ToString();
            }
        }
    }



    public class NewCopyAndroidIosAppValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            // The as-cast gives null for any type other than an Objective array. Null and empty
            // arrays both fall back to Value?.ToString(), which yields null when Value itself is
            // null.
            var app = (Value as QuaveNor.Feed.Lanmenia.Model.Objective[]);
            if (app == null || app.Length == 0)
            {
                return Value?.ToString();
            }
            // Only the first app in the array is displayed. A non-null Developer selects AppName,
            // and otherwise AppKey is used.
            if (app[0].Developer != null)
            {
                return app[0].AppName;
            }
            else
            {
                return app[0].AppKey;
            }
        }
    }

    public class NewCopyAudiencesValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            if (Value is List<QuaveNor.Feed.Lanmenia.Model.AudienceType> audiences)
            {
                // An empty audience list is shown as the select-all label, not as an empty string.
                if (audiences.Count == 0)
                {
                    return "全选";
                }
                List<long> audienceIdList = new List<long>();
                List<string> names;
                foreach (var item in audiences)
                {
                    // IDs are collected in list order and passed together so names can be resolved
                    // in a single lookup.
                    audienceIdList.Add(item.Audience.Value);
                }

                // Names are resolved for the base class's AccountId and joined with a full-width
                // semicolon. For example, two packages give "A；B".
                names = MyDataHelper.GetAudiencesPackageName(AccountId, audienceIdList);
                return string.Join("；", names.ToArray());
            }
            else
            {
                return "";
            }
        }
    }

    public class NewCopyBoolValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            // The raw Value object is returned, not text, so the view receives the boolean itself.
            return Value;
        }
    }

    public class NewCopyConvertValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            // Two conversion shapes are accepted. In either one, a null or empty name shows "(无)".
            // Any other Value type yields null.
            if (Value is ConvertAndBidInfo convert)
            {
                if (string.IsNullOrEmpty(convert.AdConvertInfo.Name))
                {
                    return "(无)";
                }
                return convert.AdConvertInfo.Name;
            }
            else if (Value is PlanConvertInfoType type)
            {
                if (string.IsNullOrEmpty(type.ConvertName))
                {
                    return "(无)";
                }
                return type.ConvertName;
            }
            else
            {
                return null;
            }
        }
    }

}
