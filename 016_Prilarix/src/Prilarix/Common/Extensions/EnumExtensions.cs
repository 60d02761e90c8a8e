/*
 * Converts enum members to display text and back. GetAttachBinderData reads the
 * AttachBinderDataAttribute Name on a member's field and remembers it per type-and-member key in a
 * shared concurrent dictionary; GetDescription, ToValue and GetDesc all route through it.
 * GetAttachBinderDataValue reads the same attribute's Value without caching. The EPlatform ToDesc
 * uses a fixed label table and falls back to the attribute lookup, while ToPlatform maps those
 * labels back. Contains treats enums as bit flags through their Int32 values.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Cache for GetAttachBinderData, keyed by the enum type's full name, a dot and the member
        /// text, e.g. "Ns.Color.Red". It is static and concurrent, so every thread shares it, and
        /// nothing in this class removes entries.
        /// </summary>
        public static ConcurrentDictionary<string, string> dicBinderData = new ConcurrentDictionary<string, string>();
        public static ConcurrentDictionary<string, string> dicBBinderDataValue = new ConcurrentDictionary<string, string>();
        ///// <summary> 
        ///// 判断是否存在对应的十六进制数值 
        ///// </summary> 
        ///// <param name="ele">十六进制数值元素,如：0x08</param> 
        ///// <returns>存在返回true,不存在返回false</returns> 
        public static bool Contains(this Enum parent, Enum ele)
        {
            // Convert.ToInt32 throws OverflowException for an underlying value outside Int32
            // range.
            int a = Convert.ToInt32(parent);
            int b = Convert.ToInt32(ele);
            // True when every bit of ele is set in parent: with parent 0x0C, ele 0x08 gives 0x0C &
            // 0x08 = 0x08, so true, and ele 0x02 gives 0, so false. An ele of 0 is always
            // contained.
            return b == (a & b);
        }


        public static IEnumerable<object> GetValues(this Enum data)
        {
            // The members come from the runtime type, so a value boxed as Enum still lists its own
            // enum's members; each enumeration asks Enum.GetValues again.
            foreach (var item in Enum.GetValues(data.GetType()))
            {
                yield return item;
            }
        }

        /// <summary>
        /// Returns the attribute's Name for this enum member, or the member name when there is no
        /// attribute or no matching field. The result is cached after the first lookup.
        /// </summary>
        /// <summary> The member's text in the form 033 ImportSelect reads it (a platform's name in its messages), as GetAttachBinderData. </summary>
        public static string GetDescription(this Enum data) => data.GetAttachBinderData();

        // 065 ModuleAwemeFan reads a member's text as ToValue: as GetAttachBinderData.
        public static string ToValue(this Enum data) => data.GetAttachBinderData();

        // The form 065 BatchAddPolicyList logs its group type with: the description.
        public static string GetDesc(this Enum data) => data.GetAttachBinderData();

        /// <summary>
        /// Resolution order: cache hit, then the first AttachBinderDataAttribute Name on the
        /// member's field, else ToString(). The check and the store take no lock, so two threads
        /// may both compute the same key; they produce the same string.
        /// </summary>
        public static string GetAttachBinderData(this Enum data)
        {
            var type0 = data.GetType();
            var fullName = type0.FullName;
            // For a combined flags value or an undefined number, ToString gives text like "Red,
            // Blue" or "5". No field has that name, so GetField returns null and this text becomes
            // the cached result.
            var val = data.ToString();

            // The full type name in the key keeps same-named members of different enums from
            // sharing an entry.
            var key = fullName + "." + val;
            string result = "";
            if (dicBinderData.TryGetValue(key,out result))
            {
                return result;
            }



            // Enum members are public static fields named as ToString prints them, so this
            // exact-name lookup finds a defined single member.
            var field = type0.GetField(val);
            // 获取描述属性
            if (field == null)
            {
                result = data.ToString();
            }
            else
            {
                // Inherited attributes are not searched, and only the first attribute counts if
                // several are present.
                var attributes = field.GetCustomAttributes(typeof(AttachBinderDataAttribute), false).OfType<AttachBinderDataAttribute>();
                var binder = attributes.FirstOrDefault();
                result = binder != null ? binder.Name : data.ToString();
            }
            dicBinderData[key] = result;
            return result;
        }

        /// <summary>
        /// Same lookup as GetAttachBinderData, but it returns the attribute's Value and caches
        /// nothing. A member with no field or no attribute yields its ToString text.
        /// </summary>
        public static string GetAttachBinderDataValue(this Enum data)
        {
            var field =  data.GetType().GetField(data.ToString());
            // 获取描述属性
            if (field == null)
            {
                return data.ToString();
            }
            
            var attributes =  field.GetCustomAttributes(typeof(AttachBinderDataAttribute), false).OfType<AttachBinderDataAttribute>();
            var binder = attributes.FirstOrDefault();           
            if (binder == null)
            {
                return data.ToString();
            }
            return binder.Value;
        }

 

        /// <summary>
        /// Labels listed here win over any attribute on the member. They are the strings ToPlatform
        /// matches, so a label changed on one side must change on the other.
        /// </summary>
        public static string ToDesc(this EPlatform data)
        {
            switch (data)
            {
                case EPlatform.Baidu:
                    return "百度搜索";
                case EPlatform.BaiduFeed:
                    return "百度Feed";
                case EPlatform.Qh360:
                    return "360搜索";
                case EPlatform.Sogou:
                    return "搜狗搜索";
                case EPlatform.Velsalix:
                    return "神马搜索";
                case EPlatform.Tencent:
                    return "腾讯搜索";
                case EPlatform.TencentSEM:
                    return "腾讯SEM";
                case EPlatform.Weixin:
                    return "微信";
                case EPlatform.TouTiao:
                    return "今日头条";
                case EPlatform.QianChuan:
                    return "千川";
                case EPlatform.HuiChuan:
                    return "巨量汇川";
                case EPlatform.KuaiShou:
                    return "快手";
                case EPlatform.WeiBoFeed:
                    return "微博";
                case EPlatform.WelvoZoFeed:
                    return "知乎";
                case EPlatform.WangYiFeed:
                    return "网易";
                case EPlatform.XiaoLu:
                    return "小鹿广告";
                case EPlatform.Qh360Feed:
                    return "360信息流";
                case EPlatform.OPPOFeed:
                    return "oppo信息流";
                case EPlatform.VIVOFeed:
                    return "vivo信息流";
                case EPlatform.HuaWeiFeed:
                    return "华为信息流";


                case EPlatform.None:
                    return "未知";

                // Members without a fixed label get the attribute Name, or else the member name.
                default: return GetAttachBinderData(data);
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive: extra spaces, other casing or a null string all
        /// reach default and give None.
        /// </summary>
        public static EPlatform ToPlatform(this string attrTitle)
        {
            switch (attrTitle)
            {
                case "百度搜索":
                    return EPlatform.Baidu;
                case "百度Feed":
                    return EPlatform.BaiduFeed;
                case "360搜索":
                    return EPlatform.Qh360;
                case "搜狗搜索":
                    return EPlatform.Sogou;
                case "神马搜索":
                    return EPlatform.Velsalix;
                case "腾讯搜索":
                    return EPlatform.Tencent;
                case "腾讯SEM":
                    return EPlatform.TencentSEM;
                case "微信":
                    return EPlatform.Weixin;
                case "今日头条":
                    return EPlatform.TouTiao;
                case "千川":
                    return EPlatform.QianChuan;
                case "巨量汇川":
                // Two labels map to HuiChuan, so ToDesc(ToPlatform(s)) returns the first label
                // when given this alias.
                case "广点通":
                    return EPlatform.HuiChuan;
                case "快手":
                    return EPlatform.KuaiShou;
                case "微博":
                    return EPlatform.WeiBoFeed;
                case "知乎":
                    return EPlatform.WelvoZoFeed;
                case "网易":
                    return EPlatform.WangYiFeed;
                case "小鹿广告":
                    return EPlatform.XiaoLu;
                case "360信息流":
                    return EPlatform.Qh360Feed;
                case "oppo信息流":
                    return EPlatform.OPPOFeed;
                case "vivo信息流":
                    return EPlatform.VIVOFeed;
                case "华为信息流":
                    return EPlatform.HuaWeiFeed;
                    

                default: return EPlatform.None;
            }
        }


        public static string ToDesc(this ProgressState data)
        {
            switch (data)
            {                
                case ProgressState.None:
                    return "没处理";
                case ProgressState.Success:
                    return "成功";
                case ProgressState.Progress:
                    return "处理中";
                case ProgressState.Fail:
                    return "失败";
                case ProgressState.Delete:
                    return "以删除";
                case ProgressState.Cancel:
                    return "失败";
                case ProgressState.Pause:
                    return "已终止";
                default:
                    // Values outside the listed members give an empty string rather than a name.
                    return "";
            }
        }
    }


  
}
