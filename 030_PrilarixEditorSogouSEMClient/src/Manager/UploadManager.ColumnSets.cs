/*
 * Builds the fixed column lists that UploadManager works with for each kind of editable item:
 * plans, groups, keywords, ideas and three advanced-style layouts. Each list is a SqlColumn array
 * assigned once in the static constructor and shared by every instance. Except for the plan list,
 * each begins with the parent plan and group ids taken from the matching list-side column set.
 * After those come the item's own id, its pause flag and its content fields from the matching
 * editor set. Nothing here reads or changes these arrays after they are filled.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using log4net;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used, so every array is filled before any method can read it. If building a column
        /// throws here, the runtime raises TypeInitializationException and UploadManager cannot be
        /// used for the rest of the process.
        /// </summary>
        static UploadManager()
        {
            // Plan columns, 11 in all, come only from PlanEditor because a plan has no parent. Its
            // own PlanId sits first, and the budget, negative word, pause, price ratio, region,
            // schedule and union fields follow.
            _planEditColumns = new SqlColumn[]
            {
                PlanEditor.PlanId,
                PlanEditor.PlanName,
                PlanEditor.Budget,
                PlanEditor.ExactNegativeWords,
                PlanEditor.NegativeWords,
                PlanEditor.Pause,
                PlanEditor.PriceRatio,
                PlanEditor.RegionTarget,
                PlanEditor.RegionType,
                PlanEditor.Schedule,
                PlanEditor.JoinUnion
            };
            // Group columns, 7 in all, start with the owning plan id from GroupList, followed by
            // the group's own id. After those come its name, negative words, max price and pause
            // flag from GroupEditor.
            _groupEditColumns = new SqlColumn[]
            {
                GroupList.PlanId,
                GroupEditor.GroupId,
                GroupEditor.GroupName,
                GroupEditor.ExactNegativeWords,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.Pause
            };
            // Keyword columns, 10 in all, list the parent ids in plan-then-group order, both from
            // KeywordList. The keyword's own id, text, match type, PC and mobile destination URLs,
            // pause, price and price type follow from KeywordEditor.
            _keywordEditColumns = new SqlColumn[]
            {
                KeywordList.PlanId,
                KeywordList.GroupId,
                KeywordEditor.KeywordId,
                KeywordEditor.Keyword,
                KeywordEditor.MatchType,
                KeywordEditor.PcDestinationUrl,
                KeywordEditor.MobileDestinationUrl,
                KeywordEditor.Pause,
                KeywordEditor.Price,
                KeywordEditor.PriceType
            };
            // Idea columns, 11 in all, list GroupId before PlanId, the reverse of the keyword
            // list, so code that reads these arrays by position cannot assume one parent-id
            // layout. Title, two description lines, PC and mobile destination and display URLs,
            // and pause follow.
            _ideaEditColumns = new SqlColumn[]
            {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaEditor.IdeaId,
                IdeaEditor.Title,
                IdeaEditor.Description1,
                IdeaEditor.Description2,
                IdeaEditor.PcDestinationUrl,
                IdeaEditor.PcDisplayUrl,
                IdeaEditor.MobileDestinationUrl,
                IdeaEditor.MobileDisplayUrl,
                IdeaEditor.Pause
            };

            // Crown style columns come to 16: two parent ids from AdvancedStylesList, then id,
            // pause and two picture URLs. These are followed by five sub-chain name and URL pairs,
            // numbered 1 to 5.
            _crownStyleEditColumns = new SqlColumn[]
            {
                AdvancedStylesList.GroupId,
                AdvancedStylesList.PlanId,
                CrownStyleEditor.Id,
                CrownStyleEditor.Pause,
                CrownStyleEditor.PicOnlineUrl,
                CrownStyleEditor.PicUrl,
                CrownStyleEditor.SubChain1Name,
                CrownStyleEditor.SubChain1Url,
                CrownStyleEditor.SubChain2Name,
                CrownStyleEditor.SubChain2Url,
                CrownStyleEditor.SubChain3Name,
                CrownStyleEditor.SubChain3Url,
                CrownStyleEditor.SubChain4Name,
                CrownStyleEditor.SubChain4Url,
                CrownStyleEditor.SubChain5Name,
                CrownStyleEditor.SubChain5Url
            };

            // Crown list columns are a 6 by 6 grid of text and URL pairs, written row by row.
            // Row1_1 through Row1_6 come first, then Row2 and so on up to Row6_6, giving 72 cell
            // columns. The two parent ids, id and pause come before them, for 76 in all.
            _crownListEditColumns = new SqlColumn[]
            {
                AdvancedStylesList.GroupId,
                AdvancedStylesList.PlanId,
                CrownListEditor.Id,
                CrownListEditor.Pause,
                CrownListEditor.Row1_1Text,
                CrownListEditor.Row1_1Url,
                CrownListEditor.Row1_2Text,
                CrownListEditor.Row1_2Url,
                CrownListEditor.Row1_3Text,
                CrownListEditor.Row1_3Url,
                CrownListEditor.Row1_4Text,
                CrownListEditor.Row1_4Url,
                CrownListEditor.Row1_5Text,
                CrownListEditor.Row1_5Url,
                CrownListEditor.Row1_6Text,
                CrownListEditor.Row1_6Url,
                CrownListEditor.Row2_1Text,
                CrownListEditor.Row2_1Url,
                CrownListEditor.Row2_2Text,
                CrownListEditor.Row2_2Url,
                CrownListEditor.Row2_3Text,
                CrownListEditor.Row2_3Url,
                CrownListEditor.Row2_4Text,
                CrownListEditor.Row2_4Url,
                CrownListEditor.Row2_5Text,
                CrownListEditor.Row2_5Url,
                CrownListEditor.Row2_6Text,
                CrownListEditor.Row2_6Url,
                CrownListEditor.Row3_1Text,
                CrownListEditor.Row3_1Url,
                CrownListEditor.Row3_2Text,
                CrownListEditor.Row3_2Url,
                CrownListEditor.Row3_3Text,
                CrownListEditor.Row3_3Url,
                CrownListEditor.Row3_4Text,
                CrownListEditor.Row3_4Url,
                CrownListEditor.Row3_5Text,
                CrownListEditor.Row3_5Url,
                CrownListEditor.Row3_6Text,
                CrownListEditor.Row3_6Url,
                CrownListEditor.Row4_1Text,
                CrownListEditor.Row4_1Url,
                CrownListEditor.Row4_2Text,
                CrownListEditor.Row4_2Url,
                CrownListEditor.Row4_3Text,
                CrownListEditor.Row4_3Url,
                CrownListEditor.Row4_4Text,
                CrownListEditor.Row4_4Url,
                CrownListEditor.Row4_5Text,
                CrownListEditor.Row4_5Url,
                CrownListEditor.Row4_6Text,
                CrownListEditor.Row4_6Url,
                CrownListEditor.Row5_1Text,
                CrownListEditor.Row5_1Url,
                CrownListEditor.Row5_2Text,
                CrownListEditor.Row5_2Url,
                CrownListEditor.Row5_3Text,
                CrownListEditor.Row5_3Url,
                CrownListEditor.Row5_4Text,
                CrownListEditor.Row5_4Url,
                CrownListEditor.Row5_5Text,
                CrownListEditor.Row5_5Url,
                CrownListEditor.Row5_6Text,
                CrownListEditor.Row5_6Url,
                CrownListEditor.Row6_1Text,
                CrownListEditor.Row6_1Url,
                CrownListEditor.Row6_2Text,
                CrownListEditor.Row6_2Url,
                CrownListEditor.Row6_3Text,
                CrownListEditor.Row6_3Url,
                CrownListEditor.Row6_4Text,
                CrownListEditor.Row6_4Url,
                CrownListEditor.Row6_5Text,
                CrownListEditor.Row6_5Url,
                CrownListEditor.Row6_6Text,
                CrownListEditor.Row6_6Url
            };

            // Common-key columns add two picture URLs and a name column at the start of each of
            // four rows. Each row has eight text and URL pairs, so a row adds 1 + 16 = 17 columns
            // and the four rows add 68. The six leading columns bring the total to 74.
            _commonKeyEditColumns = new SqlColumn[]
            {
                AdvancedStylesList.GroupId,
                AdvancedStylesList.PlanId,
                CrownCommonKeyEditor.Id,
                CrownCommonKeyEditor.Pause,
                CrownCommonKeyEditor.PicOnlineUrl,
                CrownCommonKeyEditor.PicUrl,
                CrownCommonKeyEditor.Row1Name,
                CrownCommonKeyEditor.Row1_1Text,
                CrownCommonKeyEditor.Row1_1Url,
                CrownCommonKeyEditor.Row1_2Text,
                CrownCommonKeyEditor.Row1_2Url,
                CrownCommonKeyEditor.Row1_3Text,
                CrownCommonKeyEditor.Row1_3Url,
                CrownCommonKeyEditor.Row1_4Text,
                CrownCommonKeyEditor.Row1_4Url,
                CrownCommonKeyEditor.Row1_5Text,
                CrownCommonKeyEditor.Row1_5Url,
                CrownCommonKeyEditor.Row1_6Text,
                CrownCommonKeyEditor.Row1_6Url,
                CrownCommonKeyEditor.Row1_7Text,
                CrownCommonKeyEditor.Row1_7Url,
                CrownCommonKeyEditor.Row1_8Text,
                CrownCommonKeyEditor.Row1_8Url,
                CrownCommonKeyEditor.Row2Name,
                CrownCommonKeyEditor.Row2_1Text,
                CrownCommonKeyEditor.Row2_1Url,
                CrownCommonKeyEditor.Row2_2Text,
                CrownCommonKeyEditor.Row2_2Url,
                CrownCommonKeyEditor.Row2_3Text,
                CrownCommonKeyEditor.Row2_3Url,
                CrownCommonKeyEditor.Row2_4Text,
                CrownCommonKeyEditor.Row2_4Url,
                CrownCommonKeyEditor.Row2_5Text,
                CrownCommonKeyEditor.Row2_5Url,
                CrownCommonKeyEditor.Row2_6Text,
                CrownCommonKeyEditor.Row2_6Url,
                CrownCommonKeyEditor.Row2_7Text,
                CrownCommonKeyEditor.Row2_7Url,
                CrownCommonKeyEditor.Row2_8Text,
                CrownCommonKeyEditor.Row2_8Url,
                CrownCommonKeyEditor.Row3Name,
                CrownCommonKeyEditor.Row3_1Text,
                CrownCommonKeyEditor.Row3_1Url,
                CrownCommonKeyEditor.Row3_2Text,
                CrownCommonKeyEditor.Row3_2Url,
                CrownCommonKeyEditor.Row3_3Text,
                CrownCommonKeyEditor.Row3_3Url,
                CrownCommonKeyEditor.Row3_4Text,
                CrownCommonKeyEditor.Row3_4Url,
                CrownCommonKeyEditor.Row3_5Text,
                CrownCommonKeyEditor.Row3_5Url,
                CrownCommonKeyEditor.Row3_6Text,
                CrownCommonKeyEditor.Row3_6Url,
                CrownCommonKeyEditor.Row3_7Text,
                CrownCommonKeyEditor.Row3_7Url,
                CrownCommonKeyEditor.Row3_8Text,
                CrownCommonKeyEditor.Row3_8Url,
                CrownCommonKeyEditor.Row4Name,
                CrownCommonKeyEditor.Row4_1Text,
                CrownCommonKeyEditor.Row4_1Url,
                CrownCommonKeyEditor.Row4_2Text,
                CrownCommonKeyEditor.Row4_2Url,
                CrownCommonKeyEditor.Row4_3Text,
                CrownCommonKeyEditor.Row4_3Url,
                CrownCommonKeyEditor.Row4_4Text,
                CrownCommonKeyEditor.Row4_4Url,
                CrownCommonKeyEditor.Row4_5Text,
                CrownCommonKeyEditor.Row4_5Url,
                CrownCommonKeyEditor.Row4_6Text,
                CrownCommonKeyEditor.Row4_6Url,
                CrownCommonKeyEditor.Row4_7Text,
                CrownCommonKeyEditor.Row4_7Url,
                CrownCommonKeyEditor.Row4_8Text,
                CrownCommonKeyEditor.Row4_8Url
            };
        }
    }
}
