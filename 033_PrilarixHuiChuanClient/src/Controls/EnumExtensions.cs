/*
 * Turns enum members into display text and parses enum names. ToDesc maps each listed
 * ENewCopyField member to a fixed Chinese label and returns an empty string for any other value.
 * GetAttachBinderData and GetAttachDescDataStr both pass the enum to the same lookup in
 * Prilarix.Common.Extensions.EnumExtensions and return whatever it gives back. TryParseEnum wraps
 * Enum.TryParse so that a failed parse leaves the caller's existing value in place.
 */
using QuaveNor.Feed.Lanmenia;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public static class EnumExtensions
    {
        #region 数据类型
        /// <summary>
        /// The JIT is told never to inline this method, so it always runs as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this Prilarix.HuiChuan.Client.Controls.ENewCopyField data)
        {
            // The switch has no grouping or fallthrough, so each member maps to exactly one
            // string. Any ENewCopyField value without a case falls to default and returns "". That
            // includes an integer cast to the enum that names no member, so callers get an empty
            // label, not an exception.
            switch (data)
            {
                case ENewCopyField.Group:
                    return "账户";
                case ENewCopyField.Plan:
                    return "计划";
                case ENewCopyField.Idea:
                    return "创意";
                case ENewCopyField.Keyword:
                    return "关键词";
                case ENewCopyField.SEMIdea:
                    return "搜索推广创意";
                case ENewCopyField.Android:
                    return "Android应用";
                case ENewCopyField.IOS:
                    return "iOS应用";
                case ENewCopyField.Link:
                    return "落地页配置";
                case ENewCopyField.Convert:
                    return "转化数据";
                case ENewCopyField.TargetingPackage:
                    return "目标组合";
                case ENewCopyField.TargetingInterest:
                    return "兴趣爱好";
                case ENewCopyField.TargetingWord:
                    return "关键词定向";
                case ENewCopyField.UmInterest:
                    return "溢价兴趣爱好";
                case ENewCopyField.Audiences:
                    return "人群包定向";
                case ENewCopyField.AudiencesExcept:
                    return "人群包排除";
                case ENewCopyField.AnXinTou:
                    return "安心投放时间";                
                case ENewCopyField.Industry:
                    return "行业类型";
                case ENewCopyField.IdeaLogo:
                    return "品牌LOGO";
                case ENewCopyField.CommonSource:
                    return "素材库素材";
                case ENewCopyField.Source:
                    return "素材";
                case ENewCopyField.BigPic:
                    return "大图片";
                case ENewCopyField.SmallPic:
                    return "小图片";
                case ENewCopyField.ThreePic:
                    return "三图片";
                case ENewCopyField.Gif:
                    return "GIF图";
                case ENewCopyField.VerticalPic:
                    return "竖版大图";
                case ENewCopyField.VerticalVideo:
                    return "竖版视频";
                case ENewCopyField.VerticalCover:
                    return "竖版视频封面";
                case ENewCopyField.HorizontalVideo:
                    return "横版视频";
                case ENewCopyField.HorizontalCover:
                    return "横版视频封面";
                case ENewCopyField.TopViewVerticalVideo:
                    return "竖版开屏视频";
                case ENewCopyField.TopViewVerticalCover:
                    return "竖版开屏视频封面";
                case ENewCopyField.Price:
                    return "价格";
                case ENewCopyField.KeywordTargetUrl:
                    return "关键词目标URL";
                case ENewCopyField.MatchType:
                    return "关键词匹配模式";
                case ENewCopyField.Desc:
                    return "创意描述";
                case ENewCopyField.ShowUrl:
                    return "创意展示URL";
                case ENewCopyField.SEMIdeaTargetUrl:
                    return "关键词目标URL";
                case ENewCopyField.ShowMode:
                    return "创意样式";
                default:
                    return "";
            }
        }
        #endregion

        // The component grid items and screens of this namespace call EnumExtensions.GetAttachBinderData(x), which
        // finds this class first: hand on to the library's lookup.
        public static string GetAttachBinderData(Enum data) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(data);

        // x.GetAttachDescDataStr() (ModuleSetPrice's ROI choice): the member's text, as GetDescription reads it.
        public static string GetAttachDescDataStr(this Enum data) => Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(data);

        /// <summary>
        /// 按名称解析枚举 (ColumnConfig maps a material type to the column of the same name): on success
        /// sets value and returns true, else leaves value as it was.
        /// </summary>
        public static bool TryParseEnum<T>(string name, ref T value) where T : struct
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric text. For example, "2"
            // succeeds and yields the member with underlying value 2, even when no member has that
            // value. On failure the out variable holds default(T), but it is discarded, so a
            // caller's preset value survives. A null or unmatched name returns false.
            if (!Enum.TryParse(name, out T parsed)) return false;
            value = parsed;
            return true;
        }
    }
}
