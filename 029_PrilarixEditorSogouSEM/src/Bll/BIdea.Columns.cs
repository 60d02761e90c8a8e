/*
 * Builds the fixed column sets that BIdea works with, all as static fields that are filled once
 * when the type is initialized. DisplayColumn maps strings, each returned by a Ccl3Y3YFY4 call
 * with a numeric argument, to SqlColumn values taken from the idea, account, plan, group and
 * report tables. The lists beside it give the ordered columns for pausing, editing, group lookups,
 * deletion and idea text. Within this file the initializers run in the order written, so mText1 to
 * mText6 are set before DisplayColumn is built. No order is promised relative to static fields in
 * other parts of the partial class.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3.SEM;
using QuaveNor.v3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// Each of the six strings is fetched once, during type initialization, by calling
        /// Ccl3Y3YFY4 with a fixed argument; if that call throws, the type initializer fails and
        /// every later use of BIdea throws TypeInitializationException.
        /// </summary>
        static string mText1 =  BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95840);
        static string mText2 =  BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95494);
        static string mText3 =  BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95860);
        static string mText4 =  BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95882);
        static string mText5 =  BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95044);
        static string mText6 =  BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95902);
        /// <summary>
        /// The collection initializer calls Add once per entry, so two entries whose Ccl3Y3YFY4
        /// calls return the same string would throw ArgumentException and fail the whole type
        /// initializer. To add an entry, give it an argument whose string differs from every
        /// existing key. The field is public, static and not read-only, so any caller can add,
        /// remove or replace entries, and the change is seen by every later reader. A lookup with a
        /// missing key through the indexer throws KeyNotFoundException; TryGetValue or ContainsKey
        /// avoids that.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>() {
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55980), (SqlColumn)IdeaEditor.RepeatTag },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(28360), (SqlColumn)IdeaEditor.LocalStatus },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56002), (SqlColumn)IdeaEditor.Tag },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(28602), (SqlColumn)Account.PlatId },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56012), (SqlColumn)Account.AccountId },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56034), (SqlColumn)Account.AccountName },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56060), (SqlColumn)PlanList.PlanId },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3576), (SqlColumn)PlanEditor.PlanName },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56076), (SqlColumn)GroupList.GroupId },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2484), (SqlColumn)GroupEditor.GroupName },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3540), (SqlColumn)IdeaEditor.Pause },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(28618), (SqlColumn)IdeaEditor.Status },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56148), PlanEditor.Status.As(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56148)) },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56172), GroupEditor.Status.As(BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(56172)) },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(57940), (SqlColumn)IdeaEditor.FailedReason },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95922), (SqlColumn)IdeaList.IdeaId },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2952), (SqlColumn)IdeaEditor.Title },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(2988), (SqlColumn)IdeaEditor.Description1 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3016), (SqlColumn)IdeaEditor.Description2 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3342), (SqlColumn)IdeaEditor.PcDestinationUrl },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21288), (SqlColumn)IdeaEditor.PcDisplayUrl },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(3378), (SqlColumn)IdeaEditor.MobileDestinationUrl },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(21316), (SqlColumn)IdeaEditor.MobileDisplayUrl },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(95552), (SqlColumn)IdeaEditor.MiniProgramUrl },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(55898), (SqlColumn)IdeaEditor.Tabs },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84496), IdeaReportConvertStatis.Display },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84514), IdeaReportConvertStatis.Click },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84528), IdeaReportConvertStatis.Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84540), IdeaReportConvertStatis.CTR },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84550), IdeaReportConvertStatis.CPC },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84560), IdeaReportConvertStatis.Conv },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84572), IdeaReportConvertStatis.ConvCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84592), IdeaReportConvertStatis.Dialogue },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84612), IdeaReportConvertStatis.DialogueCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84708), IdeaReportConvertStatis.Guest },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84722), IdeaReportConvertStatis.GuestCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84800), IdeaReportConvertStatis.Fleave },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84816), IdeaReportConvertStatis.FleaveCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84896), IdeaReportConvertStatis.ITR },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84906), IdeaReportConvertStatis.WSR },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84916), IdeaReportConvertStatis.CAR },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84926), IdeaReportConvertStatis.DeepConv },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84946), IdeaReportConvertStatis.DeepConvCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(84974), IdeaReportConvertStatis.InvalidConv },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85000), IdeaReportConvertStatis.KfConv1 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85018), IdeaReportConvertStatis.KfConv2 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85036), IdeaReportConvertStatis.KfConv3 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85054), IdeaReportConvertStatis.KfConv4 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85072), IdeaReportConvertStatis.KfConv5 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85090), IdeaReportConvertStatis.KfConv6 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85108), IdeaReportConvertStatis.KfConv1Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85134), IdeaReportConvertStatis.KfConv2Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85160), IdeaReportConvertStatis.KfConv3Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85186), IdeaReportConvertStatis.KfConv4Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85212), IdeaReportConvertStatis.KfConv5Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85238), IdeaReportConvertStatis.KfConv6Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85264), IdeaReportConvertStatis.ClickWx },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85282), IdeaReportConvertStatis.ClickWxCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85308), IdeaReportConvertStatis.ClickBtnWx },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85332), IdeaReportConvertStatis.ClickBtnWxCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85364), IdeaReportConvertStatis.CopyWx },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85380), IdeaReportConvertStatis.CopyWxCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85404), IdeaReportConvertStatis.OpenWx },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85420), IdeaReportConvertStatis.OpenWxCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85444), IdeaReportConvertStatis.ScanWx },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85460), IdeaReportConvertStatis.ScanWxCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85484), IdeaReportConvertStatis.Submit },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85500), IdeaReportConvertStatis.SubmitCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85524), IdeaReportConvertStatis.Phone },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85538), IdeaReportConvertStatis.PhoneCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85560), IdeaReportConvertStatis.Download },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85580), IdeaReportConvertStatis.DownloadCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85608), IdeaReportConvertStatis.Register },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85628), IdeaReportConvertStatis.RegisterCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85656), IdeaReportConvertStatis.Login },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85670), IdeaReportConvertStatis.LoginCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85692), IdeaReportConvertStatis.DialogueZx },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85716), IdeaReportConvertStatis.DialogueZxCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85748), IdeaReportConvertStatis.Cart },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85760), IdeaReportConvertStatis.CartCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85780), IdeaReportConvertStatis.Order },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85796), IdeaReportConvertStatis.OrderCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85818), IdeaReportConvertStatis.Payment },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85836), IdeaReportConvertStatis.PaymentCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85862), IdeaReportConvertStatis.Signup },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85878), IdeaReportConvertStatis.SignupCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85902), IdeaReportConvertStatis.Activity },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85922), IdeaReportConvertStatis.ActivityCost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85950), IdeaReportConvertStatis.TConv1 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85966), IdeaReportConvertStatis.TConv1Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(85990), IdeaReportConvertStatis.TConv2 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86006), IdeaReportConvertStatis.TConv2Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86030), IdeaReportConvertStatis.TConv3 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86046), IdeaReportConvertStatis.TConv3Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86168), IdeaReportConvertStatis.OcpcConversionsDetail19Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86226), IdeaReportConvertStatis.OcpcConversionsDetail17Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86284), IdeaReportConvertStatis.OcpcConversionsDetail3Cost },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86070), IdeaReportConvertStatis.OcpcConversionsDetail1 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86118), IdeaReportConvertStatis.OcpcConversionsDetail19 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86340), IdeaReportConvertStatis.OcpcConversionsDetail17 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86390), IdeaReportConvertStatis.OcpcConversionsDetail18 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86440), IdeaReportConvertStatis.OcpcConversionsDetail43 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86490), IdeaReportConvertStatis.OcpcConversionsDetail51 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86540), IdeaReportConvertStatis.OcpcConversionsDetail5 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86588), IdeaReportConvertStatis.OcpcConversionsDetail16 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86638), IdeaReportConvertStatis.OcpcConversionsDetail3 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86686), IdeaReportConvertStatis.OcpcConversionsDetail2 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86734), IdeaReportConvertStatis.OcpcConversionsDetail30 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86784), IdeaReportConvertStatis.OcpcConversionsDetail35 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86834), IdeaReportConvertStatis.OcpcConversionsDetail32 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86884), IdeaReportConvertStatis.OcpcConversionsDetail7 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86932), IdeaReportConvertStatis.OcpcConversionsDetail10 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(86982), IdeaReportConvertStatis.OcpcConversionsDetail20 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87032), IdeaReportConvertStatis.OcpcConversionsDetail6 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87080), IdeaReportConvertStatis.OcpcConversionsDetail50 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87130), IdeaReportConvertStatis.OcpcConversionsDetail41 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87180), IdeaReportConvertStatis.OcpcConversionsDetail42 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87230), IdeaReportConvertStatis.OcpcConversionsDetail8 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87278), IdeaReportConvertStatis.OcpcConversionsDetail31 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87328), IdeaReportConvertStatis.OcpcConversionsDetail33 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87378), IdeaReportConvertStatis.OcpcConversionsDetail12 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87428), IdeaReportConvertStatis.OcpcConversionsDetail34 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87478), IdeaReportConvertStatis.OcpcConversionsDetail36 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87528), IdeaReportConvertStatis.OcpcConversionsDetail40 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87578), IdeaReportConvertStatis.OcpcConversionsDetail15 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87628), IdeaReportConvertStatis.OcpcConversionsDetail9 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87676), IdeaReportConvertStatis.OcpcConversionsDetail14 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87726), IdeaReportConvertStatis.OcpcConversionsDetail27 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87776), IdeaReportConvertStatis.OcpcLandingPageConversionsDetail99 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87848), IdeaReportConvertStatis.OcpcConversionsDetail4 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87896), IdeaReportConvertStatis.OcpcConversionsDetail25 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87946), IdeaReportConvertStatis.OcpcConversionsDetail26 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(87996), IdeaReportConvertStatis.OcpcConversionsDetail52 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88046), IdeaReportConvertStatis.OcpcConversionsDetail28 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88096), IdeaReportConvertStatis.OcpcConversionsDetail49 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88146), IdeaReportConvertStatis.OcpcAppConversionsDetail99 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88202), IdeaReportConvertStatis.OcpcConversionsDetail57 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88252), IdeaReportConvertStatis.OcpcConversionsDetail61 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88302), IdeaReportConvertStatis.OcpcConversionsDetail67 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88352), IdeaReportConvertStatis.OcpcConversionsDetail68 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88402), IdeaReportConvertStatis.OcpcConversionsDetail78 },
            { BC2VSVcht9vBPKQSFO.fEAbSkMUK0oHEeoe2x.Ccl3Y3YFY4(88452), IdeaReportConvertStatis.OcpcConversionsDetail46 }
        };


        /// <summary>
        /// Holds the columns for pausing ideas: the editor tag and id, the plan and group ids from
        /// IdeaList, the local status, the title, and both destination URLs. The entries mix
        /// IdeaEditor and IdeaList members in one List&lt;SqlColumn&gt;, so both kinds must convert
        /// implicitly to SqlColumn here, even though DisplayColumn casts the same IdeaEditor
        /// members explicitly.
        /// </summary>
        static List<SqlColumn> listIdeaPauseData = new List<SqlColumn>()
        {
          IdeaEditor.Tag,
          IdeaEditor.IdeaId ,
          IdeaList.PlanId,
          IdeaList.GroupId,
          IdeaEditor.LocalStatus,
          IdeaEditor.Title,
          IdeaEditor.PcDestinationUrl ,
          IdeaEditor.MobileDestinationUrl
        };

        /// <summary>
        /// Holds the columns for idea editing. The title and both descriptions come from IdeaList,
        /// and the rest from Idea, including Repeat, UpdateTime and DevicePreference, which do not
        /// appear as values in DisplayColumn. The list order is the order in which a consumer
        /// enumerating it meets the columns.
        /// </summary>
        static List<SqlColumn> listIdeaEditor = new List<SqlColumn>()
        {
          IdeaList.Title,
          IdeaList.Description1 ,
          IdeaList.Description2 ,
          Idea.Tabs ,
          Idea.Pause ,
          Idea.Repeat ,
          Idea.UpdateTime,
          Idea.Status,
          Idea.PcDestinationUrl ,
          Idea.PcDisplayUrl,
          Idea.MobileDestinationUrl,
          Idea.MobileDisplayUrl,
          Idea.MiniProgramUrl,
          Idea.DevicePreference
        };
        /// <summary>
        /// Contains only the group id and plan id from IdeaList, in that order, which is enough to
        /// tie an idea row to its group and plan without loading its content.
        /// </summary>
        static List<SqlColumn> listGroupData= new List<SqlColumn>() { IdeaList.GroupId, IdeaList.PlanId };




        /// <summary>
        /// Holds the same first six columns as listIdeaPauseData, in the same order, minus the two
        /// destination URLs. A column added to one list for identifying rows is not picked up by
        /// the other automatically.
        /// </summary>
        static List<SqlColumn> listIdeaDel = new List<SqlColumn>() {
           IdeaEditor.Tag,
          IdeaEditor.IdeaId ,
          IdeaList.PlanId,
          IdeaList.GroupId,
          IdeaEditor.LocalStatus,
          IdeaEditor.Title
        };
        /// <summary>
        /// Unlike the other lists, this one is typed List&lt;Column&gt; and holds IdeaEditor
        /// members without conversion. It covers the title, both descriptions and the four PC and
        /// mobile URLs, and leaves out MiniProgramUrl, which DisplayColumn and listIdeaEditor do
        /// include. The trailing comma after the last entry is allowed in C# collection
        /// initializers.
        /// </summary>
        static List<Column> listIdeaText = new List<Column>() {
            IdeaEditor.Title,
            IdeaEditor.Description1,
            IdeaEditor.Description2,
            IdeaEditor.PcDestinationUrl,
            IdeaEditor.PcDisplayUrl,
            IdeaEditor.MobileDestinationUrl,
            IdeaEditor.MobileDisplayUrl,
        };

    }
}
