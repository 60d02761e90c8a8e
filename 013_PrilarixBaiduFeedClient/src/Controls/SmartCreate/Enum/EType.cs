using System;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum
{
    public class EType
    {
        /// <summary>
        /// 商品类型
        /// </summary>
        public enum ESubjectType
        {
            /// <summary>
            /// Values run 1, 2, 3, then jump to 7, so casts from stored integers must not assume a
            /// contiguous range.
            /// </summary>
            Web = 1,
            IOS,
            Android,
            Shop = 7,
            // 013 ModuleSitePage's name (as MaterialSubject) for the shop subject whose pages it lists.
            TemplateShop = Shop,
        }

        /// <summary>
        /// 计划模式
        /// </summary>
        public enum ECampaignType
        {
            DefaultMode = 1,
            /// <summary>
            /// Values are 1 and 4, not consecutive.
            /// </summary>
            BulkMode = 4,
            // 013 SmartCreate GroupOcpcControlNew: the two modes under its names (a choice: ordinary
            // delivery, the default 1 its setters take, as 导流; bulk delivery as 推广).
            导流 = DefaultMode,
            推广 = BulkMode,
        }

        public enum EIdeaStyle
        {
            /// <summary>
            /// Styles number 1 to 5 in declaration order.
            /// </summary>
            BigPic = 1,
            SmallPic,
            ThreePic,
            HorizontalVideo,
            TopViewVerticalVideo,
            // 013 SmartCreate AddIdea: the style box key 99 (更新日志) that CustomIdeas and ProgrammedIdea
            // select for their list mode, where the shared submit row shows (a choice: the key its callers need).
            Virtual = 99,
        }
    }
}
