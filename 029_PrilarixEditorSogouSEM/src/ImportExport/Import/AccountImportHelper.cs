// AccountImportHelper, moved here from AccountImport.cs (which stays out of the build as another version, see
// the README): the import's add and update parameter builders (BPlanEditor, BGroupEditor, BKeywordEditor,
// BIdeaEditor and the crown editors) read its column lists.
using System.Collections.Generic;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    /// <summary>
    /// 账户导入帮助类
    /// </summary>
    public class AccountImportHelper
    {
        /// <summary>
        /// 添加推广计划双击编辑的忽略列
        /// </summary>
        public static List<string> AddPlanIgnoreColumns = new List<string> { PlanEditor.PlanName.Name, PlanEditor.PlanId.Name, PlanEditor.LocalStatus.Name, PlanEditor.Tag.Name, PlanEditor.Status.Name,PlanEditor.Repeat.Name,PlanEditor.RepeatTag.Name, PlanEditor.RegionType.Name,PlanEditor.RegionTarget.Name,PlanEditor.NegativeWords.Name, PlanEditor.ExactNegativeWords.Name , PlanEditor.NegativeWordsCount.Name, PlanEditor.ExactNegativeWordsCount.Name };
        /// <summary>
        /// 编辑/导入推广计划忽略列
        /// </summary>
        public static List<string> UpdatePlanIgnoreColumns = new List<string> {PlanEditor.PlanId.Name,PlanEditor.Tag.Name,PlanEditor.LocalStatus.Name, PlanEditor.Status.Name, PlanEditor.Repeat.Name, PlanEditor.RepeatTag.Name, PlanEditor.RegionType.Name,PlanEditor.RegionTarget.Name,PlanEditor.NegativeWords.Name, PlanEditor.ExactNegativeWords.Name , PlanEditor.NegativeWordsCount.Name, PlanEditor.ExactNegativeWordsCount.Name };
    
        /// <summary>
        /// 添加推广分组双击编辑的忽略列
        /// </summary>
        public static List<string> AddGroupIgnoreColumns = new List<string> { GroupList.PlanId.Name, GroupEditor.GroupId.Name, GroupEditor.Status.Name,GroupEditor.Tag.Name,  GroupEditor.LocalStatus.Name,GroupEditor.NegativeWords.Name, GroupEditor.ExactNegativeWords.Name , GroupEditor.NegativeWordsCount.Name, GroupEditor.ExactNegativeWordsCount.Name };
        /// <summary>
        /// 编辑/导入推广分组忽略列
        /// </summary>
        public static List<string> UpdateGroupIgnoreColumns = new List<string> {GroupList.PlanId.Name,GroupEditor.GroupId.Name,GroupEditor.Status.Name,GroupEditor.Tag.Name , GroupEditor.LocalStatus.Name, GroupEditor.NegativeWords.Name, GroupEditor.ExactNegativeWords.Name , GroupEditor.NegativeWordsCount.Name, GroupEditor.ExactNegativeWordsCount.Name };

        /// <summary>
        /// 添加推广关键词双击编辑的忽略列
        /// </summary>
        public static List<string> AddKeywordIgnoreColumns = new List<string> { KeywordEditor.KeywordId.Name, KeywordEditor.Tag.Name, KeywordEditor.LocalStatus.Name, KeywordEditor.PcQuality.Name,KeywordEditor.MobileQuality.Name, KeywordEditor.Status.Name,KeywordEditor.PcDestinationUrl.Name, KeywordEditor.MobileDestinationUrl.Name , KeywordEditor.PriceType.Name };
        /// <summary>
        /// 编辑/导入推广关键词忽略列
        /// </summary>
        public static List<string> UpdateKeywordIgnoreColumns = new List<string> {KeywordEditor.KeywordId.Name,KeywordEditor.Tag.Name,KeywordEditor.LocalStatus.Name ,KeywordEditor.PcQuality.Name,KeywordEditor.MobileQuality.Name, KeywordEditor.Status.Name,KeywordEditor.PcDestinationUrl.Name, KeywordEditor.MobileDestinationUrl.Name , KeywordEditor.PriceType.Name };

        /// <summary>
        /// 添加推广创意双击编辑的忽略列
        /// </summary>
        public static List<string> AddIdeaIgnoreColumns = new List<string> { IdeaEditor.IdeaId.Name, IdeaEditor.Tag.Name, IdeaEditor.Status.Name, IdeaEditor.LocalStatus.Name,IdeaEditor.RepeatTag.Name, IdeaEditor.PcDestinationUrl.Name, IdeaEditor.MobileDestinationUrl.Name };
        /// <summary>
        /// 编辑/导入推广创意忽略列
        /// </summary>
        public static List<string> UpdateIdeaIgnoreColumns = new List<string> { IdeaEditor.IdeaId.Name,IdeaEditor.Tag.Name, IdeaEditor.Status.Name, IdeaEditor.LocalStatus.Name,IdeaEditor.RepeatTag.Name, IdeaEditor.PcDestinationUrl.Name, IdeaEditor.MobileDestinationUrl.Name };
    }
}
