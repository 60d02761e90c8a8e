/*
 * Maps each new-copy field value to the Chinese label shown in the interface, through one
 * switch-based extension method on the field enum. The labels are display text only, and nothing
 * here turns a label back into a field.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum
{
    public static class EnumExtensions
    {
        /// <summary>
        /// 转换为说明
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ENewCopyField data)
        {
            // Each case returns a fixed string literal and has no side effects, so bindings such
            // as the item's field column can call this freely and as often as needed.
            switch (data)
            {
                case ENewCopyField.Plan:
                    return "计划";
                case ENewCopyField.Group:
                    return "单元";
                case ENewCopyField.Idea:
                    return "创意";
                case ENewCopyField.Keyword:
                    return "关键词";
                case ENewCopyField.Android:
                    return "推广应用的Android下载地址";
                // IOS and AppIOSLink both return the same label, so labels are not unique and
                // cannot be used to identify a single field.
                case ENewCopyField.IOS:
                    return "推广应用的IOS下载地址";
                case ENewCopyField.Link:
                    return "产品类型为\"推广链接\"时的落地页URL";
                case ENewCopyField.AppIOSLink:
                    return "推广应用的IOS下载地址";
                case ENewCopyField.AppIOSName:
                    return "推广应用的IOS名称";
                case ENewCopyField.Convert:
                    return "转化类型";
                case ENewCopyField.App:
                    return "App";
                case ENewCopyField.Openurl:
                    return "唤醒App的openurl";
                case ENewCopyField.BrandPromotion:
                    return "品牌推广";
                case ENewCopyField.TargetingPackage:
                    return "定向包";
                case ENewCopyField.TargetingInterest:
                    return "兴趣定向";
                case ENewCopyField.TargetingWord:
                    return "智能扩词";
                case ENewCopyField.UmInterest:
                    return "UM兴趣包";
                case ENewCopyField.Audiences:
                    return "受众包";
                case ENewCopyField.AudiencesExcept:
                    return "排除受众包";
                case ENewCopyField.Industry:
                    return "行业";
                case ENewCopyField.Source:
                    return "展现";
                // The picture and video cases name creative material formats: big picture, small
                // picture, three small pictures, animated picture, and vertical or horizontal
                // picture, video and cover.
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
                case ENewCopyField.VerticalVideo:
                    return "竖版视频";
                case ENewCopyField.VerticalCover:
                    return "竖版封面";
                case ENewCopyField.HorizontalVideo:
                    return "横版视频";
                case ENewCopyField.HorizontalCover:
                    return "横版封面";
                case ENewCopyField.Price:
                    return "价格";
                case ENewCopyField.KeywordTargetUrl:
                    return "关键词目标URL";
                case ENewCopyField.MatchType:
                    return "匹配类型";
                // Any value without a case falls through to the label meaning unknown instead of
                // throwing, including an integer cast to the enum that names no member.
                default:
                    return "未知";
            }
        }
    }


}
