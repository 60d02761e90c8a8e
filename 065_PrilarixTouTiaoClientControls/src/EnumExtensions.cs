/*
 * Turns enum values into display text for the controls. General enums and platform values go
 * through the common library's lookup, while ENewCopyField has its own fixed switch of labels. The
 * EPlatform overload of ToDesc is a plain static method, not an extension, so it must be called as
 * EnumExtensions.ToDesc(value).
 */
using System;

namespace Prilarix.TouTiao.Client.Controls
{
    public static class EnumExtensions
    {
        // The form PlanItem calls (EnumExtensions.GetAttachBinderData(value)): the member's display text.
        public static string GetAttachBinderData(Enum data)
        {
            // The full namespace is required because inside this class the bare name
            // EnumExtensions binds to this class itself, so an unqualified call would call this
            // method again and recurse forever instead of reaching the library method.
            return Prilarix.Common.Extensions.EnumExtensions.GetAttachBinderData(data);
        }

        // The form PlanControl's batch logs call (EnumExtensions.ToDesc(EPlatform.Douyin)): the platform's display text.
        public static string ToDesc(QuaveNor.EPlatform data) => GetAttachBinderData(data);

        /// <summary>
        /// This is the extension form, so callers can write field.ToDesc(). Each listed member maps
        /// to one hard-coded label, and two members may share the same label.
        /// </summary>
        public static string ToDesc(this ENewCopyField data)
        {
            switch (data)
            {
                case ENewCopyField.Group:
                    return "推广组设置";
                case ENewCopyField.Plan:
                    return "推广计划设置";
                case ENewCopyField.Idea:
                    return "创意标题";
                case ENewCopyField.Keyword:
                    return "搜索广告关键词";
                case ENewCopyField.SEMIdea:
                    return "搜索广告创意标题";
                case ENewCopyField.Android:
                    return "android";
                case ENewCopyField.IOS:
                    return "ios";
                case ENewCopyField.DownloadUrl:
                    return "按钮下载地址";
                case ENewCopyField.Convert:
                    return "转化目标";
                case ENewCopyField.TargetingPackage:
                    return "智能兴趣包";
                case ENewCopyField.TargetingInterest:
                    return "自定义兴趣标签";
                case ENewCopyField.TargetingWord:
                    return "自定义搜索词包";
                case ENewCopyField.UmInterest:
                    return "运营商人群";
                case ENewCopyField.Audiences:
                    return "定制受众";
                case ENewCopyField.AudiencesExcept:
                    return "排除受众";
                case ENewCopyField.DeepBidType:
                    return "目标成本";
                case ENewCopyField.Industry:
                    return "二级分类";
                case ENewCopyField.IdeaLogo:
                    return "图文卡片 LOGO";
                case ENewCopyField.Component:
                    return "视频组件";
                case ENewCopyField.BigPic:
                    return "大图";
                case ENewCopyField.SmallPic:
                    return "小图";
                case ENewCopyField.ThreePic:
                    return "三小图";               
                case ENewCopyField.Gif:
                    return "动图";
                case ENewCopyField.VerticalPic:
                    return "竖版大图";
                case ENewCopyField.WebUrl:
                    return "落地页链接";
                case ENewCopyField.ExternalUrl:
                    return "检测外链";
                case ENewCopyField.HorizontalVideo:
                    return "横版视频";
                case ENewCopyField.HorizontalCover:
                    return "横版视频封面";
                case ENewCopyField.Price:
                    return "价格";
                // KeywordTargetUrl and SEMIdeaTargetUrl further down both return 关键词落地页, so a
                // label cannot be mapped back to a single member.
                case ENewCopyField.KeywordTargetUrl:
                    return "关键词落地页";
                case ENewCopyField.MatchType:
                    return "关键词类型";
                case ENewCopyField.Desc:
                    return "创意描述1";
                case ENewCopyField.ShowUrl:
                    return "显示链接";
                case ENewCopyField.SEMIdeaTargetUrl:
                    return "关键词落地页";
                case ENewCopyField.ShowMode:
                    return "主推模式";
                // Any value without a case, including an integer cast to the enum that matches no
                // member, returns an empty string rather than throwing.
                default:
                    return "";
            }
        }
    }
}
