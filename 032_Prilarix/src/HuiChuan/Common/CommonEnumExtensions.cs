/*
 * Turns the short-video 回川 enums into the Chinese labels shown to users. There is one ToDesc
 * extension per enum, and each is a switch with no shared state; GetPauseDesc simply passes its
 * value through. A value with no case, such as an undefined integer cast to the enum, falls to the
 * switch's default. Most defaults yield 异常, but the component flag and component status mappings
 * behave differently.
 */
using System.Runtime.CompilerServices;
using Prilarix.Data.V3.Huichuan;


namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// 回川聚合搜索枚举拓展
    /// </summary>
    public static class CommonEnumExtensions
    {
        // GetPauseDesc (033 ComponentAndroidAppDetailItem, through its using static): the pause text, as CommonTypeManager gives it.
        public static string GetPauseDesc(object value) => QuaveNor.CommonTypeManager.GetPauseDesc(value);

        #region 短视频回川

        /// <summary>
        /// 匹配类型描述
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EKeywordmatchType data)
        {
            // Five match types get their own label; anything else, including an undefined number
            // cast to EKeywordmatchType, reads as 异常.
            switch (data)
            {
                case EKeywordmatchType.Core:
                    return "核心";
                case EKeywordmatchType.Exact:
                    return "精确";
                case EKeywordmatchType.Synonyms:
                    return "近义";
                case EKeywordmatchType.Wide:
                    return "广泛";
                case EKeywordmatchType.Contain:
                    return "包含";
                default:
                    return "异常";
            }
        }


        /// <summary>
        /// 素材分组关闭状态
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EComponentFlag data)
        {
            // The default returns the same 开 as open, so only close shows as 关闭 and every other
            // value, defined or not, displays as open.
            switch (data)
            {
                case EComponentFlag.open:
                    return "开";
                case EComponentFlag.close:
                    return "关闭";
                default:
                    return "开";
            }
        }

        /// <summary>
        /// 关键字状态
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EKeywordStatus data)
        {
            // Four keyword statuses are named here; any other value gives 异常.
            switch (data)
            {
                case EKeywordStatus.Enable:
                    return "启用";
                case EKeywordStatus.Pause:
                    return "暂停";
                case EKeywordStatus.Auditing:
                    return "审核中";
                case EKeywordStatus.Unextension:
                    return "未推广";
                default:
                    return "异常";
            }
        }


        /// <summary>
        /// 投放目标对象类型
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EObjType data)
        {
            // Landing page, iOS app, Android app and goods are the only target types with a label;
            // all others give 异常.
            switch (data)
            {
                case EObjType.LandingPage:
                    return "落地页";
                case EObjType.IOSApp:
                    return "IOS应用";
                case EObjType.AndroidApp:
                    return "ANDROID应用";
                case EObjType.Goods:
                    return "商品";
                default:
                    return "异常";
            }
        }



        /// <summary>
        /// 创意形式
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EShowMode data)
        {
            // Both labels keep a space between the mode word and 创意, so callers that compare or
            // split this text must allow for it.
            switch (data)
            {
                case EShowMode.Preferred:
                    return "优选 创意";
                case EShowMode.Rotation:
                    return "轮播 创意";
                default:
                    return "异常";
            }
        }

        /// <summary>
        /// 创意状态
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaStatus data)
        {
            // Ten creative statuses each get a label here; a member of EIdeaStatus with no case in
            // this switch shows 异常.
            switch (data)
            {
                case EIdeaStatus.Inpromotion:
                    return "未推广";
                case EIdeaStatus.nopromotion:
                    return "暂停";
                case EIdeaStatus.nobudget:
                    return "无预算";
                case EIdeaStatus.NoInPromotion:
                    return "不在推广时段";
                case EIdeaStatus.Inreview:
                    return "审核中";
                case EIdeaStatus.refusereview:
                    return "审核拒绝";
                case EIdeaStatus.Styleoffline:
                    return "样式下线";
                case EIdeaStatus.budgetshort:
                    return "预算不足";
                case EIdeaStatus.Tobereviewed:
                    return "待审核";
                case EIdeaStatus.ExRelatedMaterial:
                    return "关联物料";
                default:
                    return "异常";
            }
        }

        /// <summary>
        ///组件
        /// </summary>
        /// <param name="data">枚举</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EComponentStatus data)
        {
            switch (data)
            {
                // Unextension shares the 启用 label with Enable, so the two cannot be told apart
                // from the returned text alone.
                case EComponentStatus.Enable:
                    return "启用";
                case EComponentStatus.Unextension:
                    return "启用";
                case EComponentStatus.Pause:
                    return "暂停";
                case EComponentStatus.Auditing:
                    return "审核中";
                // Unlike the other mappings, an unlisted value gives an empty string rather than
                // 异常, so the display shows a blank.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gives the label for a tag's edit state: Default, Add, Update or Delete, with Delete
        /// shown as 失效; any other value gives 异常.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ETagType data)
        {
            switch (data)
            {
                case ETagType.Default:
                    return "默认";
                case ETagType.Add:
                    return "新增";
                case ETagType.Update:
                    return "修改";
                case ETagType.Delete:
                    return "失效";
                default:
                    return "异常";
            }
        }


        #endregion
    }

}
