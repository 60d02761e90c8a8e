/*
 * Defines fixed lists of SqlColumn values for export. There is one list per entity level (account,
 * plan, group, keyword, idea) in each of four field modes, plus two sets of report metrics and a
 * set of extra columns for every level except account. Each list is a static readonly field built
 * during the class's static initialization, so all readers share the same instance. Entries keep
 * the order written here. The modes shrink from the full set down to the compact set, where most
 * levels keep only their name or text columns.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;

namespace Prilarix.Editor.SogouSEM.ImportExport.Export
{
    /// <summary>
    /// Holds data only, with no methods or instance state. Because readonly fixes only the field
    /// reference and not the list contents, any caller that adds, removes or reorders entries
    /// changes that set for every later reader. Copy a list before editing it.
    /// </summary>
    public class ExportColumnConfig
    {
        #region 所有模式列
        /// <summary>
        /// The single account column, AccountName, is the only entry in all four account lists.
        /// They are still separate list instances, so changing one leaves the others as they are.
        /// </summary>
        public static readonly List<SqlColumn> Account_All = new List<SqlColumn>
        {
            //账户
            Account.AccountName
        };
        /// <summary>
        /// The full group set is the basic group set plus the two negative-word columns,
        /// NegativeWords and ExactNegativeWords, appended at the end.
        /// </summary>
        public static readonly List<SqlColumn> Group_All =
            new List<SqlColumn>
            {
                //推广组
                GroupEditor.GroupName,
                GroupEditor.Status,
                GroupEditor.Pause,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.ExactNegativeWords
            };
        /// <summary>
        /// Has the same nine idea columns as Idea_Basic but in a different order. Here both
        /// destination URLs come before both display URLs, while the basic set pairs each
        /// destination URL with its display URL by device. Any comparison between the two sets must
        /// be by membership, not by position.
        /// </summary>
        public static readonly List<SqlColumn> Idea_All =
            new List<SqlColumn>
            {
                //创意
                IdeaEditor.Title,
                IdeaEditor.Description1,
                IdeaEditor.Description2,
                IdeaEditor.Status,
                IdeaEditor.Pause,
                IdeaEditor.PcDestinationUrl,
                IdeaEditor.MobileDestinationUrl,
                IdeaEditor.PcDisplayUrl,
                IdeaEditor.MobileDisplayUrl
            };
        /// <summary>
        /// The only keyword list with PriceType. Here MobileQuality comes before PcQuality, which
        /// is the reverse of Keyword_Basic.
        /// </summary>
        public static readonly List<SqlColumn> Keyword_All =
            new List<SqlColumn>()
            {
                //关键词
                KeywordEditor.Keyword,
                KeywordEditor.Status,
                KeywordEditor.Pause,
                KeywordEditor.PriceType,
                KeywordEditor.Price,
                KeywordEditor.MobileQuality,
                KeywordEditor.PcQuality,
                KeywordEditor.PcDestinationUrl,
                KeywordEditor.MobileDestinationUrl,
                KeywordEditor.MatchType
            };
        /// <summary>
        /// The first four entries match Plan_Basic in order, so the basic plan set is a prefix of
        /// this one. JoinUnion also appears in Plan_Excess, so a merge of the two sets would hold
        /// it twice unless duplicates are removed.
        /// </summary>
        public static readonly List<SqlColumn> Plan_All =
            new List<SqlColumn>()
            {
                //计划
                PlanEditor.PlanName, 
                PlanEditor.Status, 
                PlanEditor.Pause, 
                PlanEditor.Budget, 
                PlanEditor.PriceRatio, 
                PlanEditor.RegionTarget, 
                PlanEditor.Schedule, 
                PlanEditor.NegativeWords, 
                PlanEditor.ExactNegativeWords, 
                PlanEditor.JoinUnion
            };
        #endregion


        #region 批量修改列
        public static readonly List<SqlColumn> Account_Batch = new List<SqlColumn>
        { //账户
            Account.AccountName
        };
        
        /// <summary>
        /// Unlike the full and basic group sets, this set has no Status column, and Pause comes
        /// last instead of right after the name.
        /// </summary>
        public static readonly List<SqlColumn> Group_Batch =
            new List<SqlColumn>
            {
                //推广组
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.Pause
            };
        /// <summary>
        /// Holds the eight idea columns of Idea_Basic without Status, with Pause moved to the end.
        /// </summary>
        public static readonly List<SqlColumn> Idea_Batch =
            new List<SqlColumn>
            {
                //创意   
                IdeaEditor.Title,
                IdeaEditor.Description1,
                IdeaEditor.Description2,
                IdeaEditor.PcDestinationUrl,
                IdeaEditor.PcDisplayUrl,
                IdeaEditor.MobileDestinationUrl,
                IdeaEditor.MobileDisplayUrl,
                IdeaEditor.Pause
            };
        /// <summary>
        /// Leaves out Status, PriceType and both quality columns. It adds MatchType second and ends
        /// with Pause.
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Batch =
            new List<SqlColumn>()
            {
                //关键词
                KeywordEditor.Keyword,
                KeywordEditor.MatchType,
                KeywordEditor.Price,
                KeywordEditor.PcDestinationUrl,
                KeywordEditor.MobileDestinationUrl,
                KeywordEditor.Pause
            };
        /// <summary>
        /// The plan batch set has only PlanName, so it is the same as Plan_Small in content.
        /// </summary>
        public static readonly List<SqlColumn> Plan_Batch =
            new List<SqlColumn>()
            {
                //计划
                PlanEditor.PlanName
            };
        #endregion

        #region 基础模式列
        public static readonly List<SqlColumn> Account_Basic = new List<SqlColumn>
        { //账户
            Account.AccountName
        };
        /// <summary>
        /// Made of the first four columns of Group_All, in the same order.
        /// </summary>
        public static readonly List<SqlColumn> Group_Basic =
            new List<SqlColumn>
            {
                //推广组
                GroupEditor.GroupName,
                GroupEditor.Status,
                GroupEditor.Pause, 
                GroupEditor.MaxPrice
            };
        public static readonly List<SqlColumn> Idea_Basic =
            new List<SqlColumn>
            {
                //创意   
                IdeaEditor.Title,
                IdeaEditor.Description1,
                IdeaEditor.Description2,
                IdeaEditor.Status,
                IdeaEditor.Pause,
                IdeaEditor.PcDestinationUrl,
                IdeaEditor.PcDisplayUrl,
                IdeaEditor.MobileDestinationUrl,
                IdeaEditor.MobileDisplayUrl
            };
        /// <summary>
        /// Equals Keyword_All minus PriceType, with the two quality columns swapped to PcQuality
        /// then MobileQuality.
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Basic =
          new List<SqlColumn>()
          {
              //关键词
              KeywordEditor.Keyword,
              KeywordEditor.Status,
              KeywordEditor.Pause,
              KeywordEditor.Price,
              KeywordEditor.PcQuality,
              KeywordEditor.MobileQuality,
              KeywordEditor.PcDestinationUrl,
              KeywordEditor.MobileDestinationUrl,
              KeywordEditor.MatchType
          };
        /// <summary>
        /// Name, status, pause and budget only. The region, schedule, negative-word, price-ratio
        /// and union columns of the full set are left out.
        /// </summary>
        public static readonly List<SqlColumn> Plan_Basic =
            new List<SqlColumn>()
            {
                //计划
                PlanEditor.PlanName, 
                PlanEditor.Status, 
                PlanEditor.Pause, 
                PlanEditor.Budget
            };
        #endregion

        #region 精简模式列
        public static readonly List<SqlColumn> Account_Small = new List<SqlColumn>
        { //账户
            Account.AccountName
        };
        /// <summary>
        /// Keeps only the group name. The same is true of the keyword and plan compact sets with
        /// their own name columns.
        /// </summary>
        public static readonly List<SqlColumn> Group_Small =
            new List<SqlColumn>
            {
                //推广组
                GroupEditor.GroupName
            };
        /// <summary>
        /// Unlike the other compact sets, this one keeps three columns: the title and both
        /// description lines.
        /// </summary>
        public static readonly List<SqlColumn> Idea_Small =
            new List<SqlColumn>
            {
                //创意   
                IdeaEditor.Title,
                IdeaEditor.Description1,
                IdeaEditor.Description2
            };
        public static readonly List<SqlColumn> Keyword_Small =
          new List<SqlColumn>()
          {
              //关键词
              KeywordEditor.Keyword
          };
        public static readonly List<SqlColumn> Plan_Small =
            new List<SqlColumn>()
            {
                //计划
                PlanEditor.PlanName
            };
        #endregion

        #region 报告列
        /// <summary>
        /// These five metrics are also the first five entries of Report_Full, in the same order. So
        /// the basic report set is a prefix of the full one, and the full set starts with the same
        /// columns.
        /// </summary>
        public static readonly List<SqlColumn> Report_Basic =
            new List<SqlColumn>()
            {
                //基础指标
                AccountReportConvertStatis.Cost
                ,AccountReportConvertStatis.Click
                ,AccountReportConvertStatis.Display
                ,AccountReportConvertStatis.CTR
                ,AccountReportConvertStatis.CPC
            };
        /// <summary>
        /// Has 57 AccountReportConvertStatis columns. Most conversion metrics are followed directly
        /// by a matching Cost column. The exceptions are ITR, CAR, WSR and InvalidConv, which have
        /// no cost partner here. DeepConvCost comes after InvalidConv rather than next to DeepConv.
        /// </summary>
        public static readonly List<SqlColumn> Report_Full =
            new List<SqlColumn>()
            {
                //全部指标
                AccountReportConvertStatis.Cost
                ,AccountReportConvertStatis.Click
                ,AccountReportConvertStatis.Display
                ,AccountReportConvertStatis.CTR
                ,AccountReportConvertStatis.CPC
                ,AccountReportConvertStatis.Conv
                ,AccountReportConvertStatis.ConvCost
                ,AccountReportConvertStatis.Dialogue
                ,AccountReportConvertStatis.DialogueCost
                ,AccountReportConvertStatis.Guest
                ,AccountReportConvertStatis.GuestCost
                ,AccountReportConvertStatis.Fleave
                ,AccountReportConvertStatis.FleaveCost

                ,AccountReportConvertStatis.ITR
                ,AccountReportConvertStatis.CAR
                ,AccountReportConvertStatis.WSR

                ,AccountReportConvertStatis.DeepConv
                ,AccountReportConvertStatis.InvalidConv
                ,AccountReportConvertStatis.DeepConvCost
                
                ,AccountReportConvertStatis.ClickWx
                ,AccountReportConvertStatis.ClickWxCost
                ,AccountReportConvertStatis.ClickBtnWx
                ,AccountReportConvertStatis.ClickBtnWxCost
                ,AccountReportConvertStatis.CopyWx
                ,AccountReportConvertStatis.CopyWxCost
                ,AccountReportConvertStatis.OpenWx
                ,AccountReportConvertStatis.OpenWxCost
                ,AccountReportConvertStatis.ScanWx
                ,AccountReportConvertStatis.ScanWxCost
                ,AccountReportConvertStatis.Submit
                ,AccountReportConvertStatis.SubmitCost
                ,AccountReportConvertStatis.Phone
                ,AccountReportConvertStatis.PhoneCost
                ,AccountReportConvertStatis.Download
                ,AccountReportConvertStatis.DownloadCost
                ,AccountReportConvertStatis.Register
                ,AccountReportConvertStatis.RegisterCost
                ,AccountReportConvertStatis.Login
                ,AccountReportConvertStatis.LoginCost

                ,AccountReportConvertStatis.DialogueZx
                ,AccountReportConvertStatis.DialogueZxCost
                ,AccountReportConvertStatis.Cart
                ,AccountReportConvertStatis.CartCost
                ,AccountReportConvertStatis.Order
                ,AccountReportConvertStatis.OrderCost
                ,AccountReportConvertStatis.Payment
                ,AccountReportConvertStatis.PaymentCost
                ,AccountReportConvertStatis.Signup
                ,AccountReportConvertStatis.SignupCost
                ,AccountReportConvertStatis.Activity
                ,AccountReportConvertStatis.ActivityCost
                ,AccountReportConvertStatis.TConv1
                ,AccountReportConvertStatis.TConv1Cost
                ,AccountReportConvertStatis.TConv2
                ,AccountReportConvertStatis.TConv2Cost
                ,AccountReportConvertStatis.TConv3
                ,AccountReportConvertStatis.TConv3Cost
            };    
        #endregion

        #region 超量列
        /// <summary>
        /// Adds the plan id and UpdateTime, which appear in no plan mode set in this file, along
        /// with JoinUnion, which Plan_All already holds.
        /// </summary>
        public static readonly List<SqlColumn> Plan_Excess
            = new List<SqlColumn>(){
                PlanEditor.PlanId,
                PlanEditor.JoinUnion,
                PlanEditor.UpdateTime};
        /// <summary>
        /// GroupId and UpdateTime appear only in this group list. ExactRotio is used under the name
        /// GroupEditor gives it.
        /// </summary>
        public static readonly List<SqlColumn> Group_Excess
            = new List<SqlColumn>(){
                GroupEditor.GroupId,
                GroupEditor.ExactRotio,
                GroupEditor.UpdateTime};
        /// <summary>
        /// Only two columns, the keyword id and UpdateTime, neither of which appears in any keyword
        /// mode set.
        /// </summary>
        public static readonly List<SqlColumn> Keyword_Excess
            = new List<SqlColumn>(){
                KeywordEditor.KeywordId,
                KeywordEditor.UpdateTime};
        /// <summary>
        /// Besides the id and UpdateTime, this carries NegativeReason, which no idea mode set
        /// includes.
        /// </summary>
        public static readonly List<SqlColumn> Idea_Excess
            = new List<SqlColumn>(){
                IdeaEditor.IdeaId,
                IdeaEditor.NegativeReason,
                IdeaEditor.UpdateTime};
        #endregion
    }
}
