/*
 * Extension methods that reverse a string, combine and walk sequences while tolerating null, and
 * map enum values to fixed display texts or field-name strings. Merge and Select are iterators, so
 * they do no work until the caller enumerates, and a null source adds nothing; Find scans at once
 * and returns a single element. The enum lookups share no state: each is a plain switch that falls
 * back to a default text for any unlisted value, which is empty for some enums and a non-empty
 * placeholder for others. Every method is marked so the JIT does not inline it.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    /// <summary>
    /// 扩展类
    /// </summary>
    public static partial class Extensions
    {
        /// <summary>
        /// 反转字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Reverse(this string data)
        {
            // Null and empty input are returned unchanged, so a null string stays null rather than
            // becoming an empty string.
            if (string.IsNullOrEmpty(data)) return data;

            // The string is treated as a sequence of chars, reversed, and joined back with no
            // separator, so "abc" becomes "cba".
            return string.Join("", Enumerable.Reverse(data));
        }

        /// <summary>
        /// 合并集合
        /// </summary>
        /// <typeparam name="TI"></typeparam>
        /// <param name="datas"></param>
        /// <param name="adatas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<TI> Merge<TI>(this IEnumerable<TI> datas, IEnumerable<TI> adatas)
        {
            // A null first sequence is skipped rather than throwing, so Merge(null, b) yields just
            // the items of b, and two nulls yield an empty sequence.
            if (datas != null)
            {
                foreach (var d in datas)
                    yield return d;
            }

            // The second sequence is read only after the first is exhausted, so order is kept and
            // duplicates are not removed: {1,2} merged with {2,3} yields 1,2,2,3.
            if (adatas != null)
            {
                foreach (var d in adatas)
                    yield return d;
            }
        }

        /// <summary>
        /// 循环执行
        /// </summary>
        /// <typeparam name="TI"></typeparam>
        /// <typeparam name="TR"></typeparam>
        /// <param name="datas"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<TR> Select<TI, TR>(this IEnumerable<TI> datas, System.Func<int, TI, TR> func)
        {
            if (datas != null)
            {
                // The counter lives in the iterator state, so each new enumeration starts again at
                // 0. Unlike the LINQ overload, the index is passed first and the element second.
                int i = 0;
                // func runs lazily, once per element as the caller pulls it. For {"a","b"} the
                // calls are func(0,"a") then func(1,"b").
                foreach (var d in datas)
                    yield return func(i++, d);
            }
        }
        
        /// <summary>
        /// 过滤指定数据
        /// </summary>
        /// <typeparam name="TI"></typeparam>
        /// <param name="datas"></param>
        /// <param name="func"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TI Find<TI>(this IEnumerable<TI> datas, System.Func<TI, bool> func)
        {
            // A null sequence gives the same default(TI) as a search with no match, so callers
            // cannot tell the two cases apart from the result.
            if (datas == null)
                return default(TI);

            foreach(var d in datas)
            {
                // The scan stops at the first element the predicate accepts, so later matches are
                // never tested and any predicate side effects end there.
                if (func(d))
                    return d;
            }

            // Reached when no element matched: null for reference types, zero or the zero-filled
            // value for value types.
            return default(TI);
        }

        /// <summary>
        /// 平台描述
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlatform data)
        {
            // Each listed platform maps to a fixed display name. Two different members of this
            // enum are never given the same text here.
            switch (data)
            {
                case EPlatform.Baidu:
                    return "百度";
                case EPlatform.BaiduFeed:
                    return "百度feed";
                case EPlatform.Toutiao:
                    return "头条";
                case EPlatform.Velsalix:
                    return "神马";
                case EPlatform.Kuaishou:
                    return "快手";
                case EPlatform.Huichuan:
                    return "惠川";
                case EPlatform.Tencent:
                    return "腾讯";
                case EPlatform.TencentWuhan:
                    return "腾讯武汉";
                case EPlatform.TencentShenzhen:
                    return "腾讯深圳";
                case EPlatform.Sogou:
                    return "搜狗";
                case EPlatform.Dayu:
                    return "搜狗大禹";
                case EPlatform.QH360:
                    return "360";
                // Any unlisted or out-of-range value, including an integer cast to the enum, reads
                // as the non-empty unknown placeholder.
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 报告类型描述
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EReportType data)
        {
            // Some report types share a text: Idea and AdvProgramIdea both return the same string,
            // so the text alone cannot be mapped back to one member.
            switch (data)
            {
                case EReportType.Account:
                    return "账户";
                case EReportType.Plan:
                    return "推广计划";
                case EReportType.Group:
                    return "推广单元"; ;
                case EReportType.Idea:
                    return "创意";
                case EReportType.Keyword:
                    return "关键词";
                case EReportType.Searchword:
                    return "搜索词";
                case EReportType.Conv:
                    return "账户转化细分";
                case EReportType.ConvCustom:
                    return "账户转化";
                case EReportType.Bribevik:
                    return "加盟易";
                case EReportType.OcpcPaid:
                    return "oCPC-已算费转化";
                case EReportType.OcpcPay:
                    return "oCPC-未算费转化";
                case EReportType.OcpcPayCost:
                    return "oCPC-未算费消费";
                case EReportType.KeywordHourReport:
                    return "关键词分时对比";
                case EReportType.AdvProgramIdea:
                    return "创意";
                // Unlike the platform lookup, an unlisted report type gives an empty string, so
                // callers checking for a description should test for empty.
                default:
                    return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMaterialType data)
        {
            // Several material types share a text: SubPic and Image return the same string, as do
            // Idea and AdvProgramIdea, and Xiaolu returns the same string as the Dayu platform
            // description.
            switch (data)
            {
                case EMaterialType.NONE:
                    return "None";
                case EMaterialType.Xiaolu:
                    return "搜狗大禹";
                case EMaterialType.Account:
                    return "账户";
                case EMaterialType.Plan:
                    return "推广计划";
                case EMaterialType.Group:
                    return "推广单元";
                case EMaterialType.Idea:
                    return "创意";
                case EMaterialType.Keyword:
                    return "关键词";
                case EMaterialType.SubChain:
                    return "子链";
                case EMaterialType.SubPic:
                    return "子链图片";
                case EMaterialType.SuperCrownIdea:
                    return "超级王冠创意";
                case EMaterialType.SuperCrownKey:
                    return "超级王冠关键词";
                case EMaterialType.CrownCommonKey:
                    return "王冠搜索关键词";
                case EMaterialType.CrownList:
                    return "王冠相关搜索";
                case EMaterialType.AdvProgramIdea:
                    return "创意";
                case EMaterialType.Video:
                    return "视频";
                case EMaterialType.Image:
                    return "子链图片";
                case EMaterialType.Logo:
                    return "用户logo";
                case EMaterialType.CrowdFile:
                    return "自定义人群文件";
                case EMaterialType.AudiencePackage:
                    return "兴趣标签包";
                case EMaterialType.TargetPackage:
                    return "标签包";
                case EMaterialType.WtpPackage:
                    return "web标签包";
                case EMaterialType.AdConvert:
                    return "账户转化细分";
                // An unlisted material type yields an empty string, while NONE has its own
                // explicit text.
                default:
                    return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EOperationType data)
        {
            // The results are lowercase operation verbs rather than display names.
            switch (data)
            {
                case EOperationType.Add:
                    return "add";
                case EOperationType.Update:
                    return "update";
                case EOperationType.Delete:
                    return "delete";
                case EOperationType.Push:
                    return "push";
                // UpdateOther produces the same verb as Update, so both reach callers as "update".
                case EOperationType.UpdateOther:
                    return "update";
                case EOperationType.Get:
                    return "get";
                // Unlisted operations give an empty string, which a caller building a request
                // would have to handle itself.
                default:
                    return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToTenFiled(this EIdType data)
        {
            // Returns a camel-case field name for the three id kinds listed; the string is the
            // name itself, not a description.
            switch (data)
            {
                case EIdType.Plan:
                    return "planId";
                case EIdType.Group:
                    return "adgroupId";
                case EIdType.Idea:
                    return "ideaId";
                // Any other id kind maps to an empty field name.
                default:
                    return "";
            }
        }

        /// <summary>
        /// 图片规格类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EVideoFormat data)
        {
            // Returns the aspect ratio as width:height text, so Format_16_9 gives "16:9".
            switch (data)
            {
                // None maps to the literal text "nil", which is distinct from the placeholder that
                // unlisted values get.
                case EVideoFormat.None:
                    return "nil";
                case EVideoFormat.Format_16_9:
                    return "16:9";
                case EVideoFormat.Format_9_16:
                    return "9:16";
                default:
                    return "未知";
            }
        }


        /// <summary>
        /// 地域等级描述
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERegionLevel data)
        {
            switch (data)
            {
                case ERegionLevel.Province:
                    return "省级";
                case ERegionLevel.City:
                    return "市级";
                case ERegionLevel.County:
                    return "县级";
                // Only the three listed levels have texts; any other value gets the unknown
                // placeholder.
                default:
                    return "未知";
            }
        }

        /// <summary>
        /// 任务类型描述, the texts of ETaskType's summaries (Material and Upload both read "素材")
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ETaskType data)
        {
            switch (data)
            {
                case ETaskType.Material:
                    return "素材";
                case ETaskType.Report:
                    return "报表";
                // Upload returns the same text as Material, so the two task types print
                // identically.
                case ETaskType.Upload:
                    return "素材";
                case ETaskType.Custom:
                    return "自定义";
                case ETaskType.AddParam:
                    return "附加参数任务";
                // Unlisted task types, like unlisted platforms, get the non-empty unknown
                // placeholder rather than an empty string.
                default:
                    return "未知";
            }
        }

    }
}
