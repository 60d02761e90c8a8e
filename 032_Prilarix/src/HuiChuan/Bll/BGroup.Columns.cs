/*
 * Builds, once, the fixed column sets and looked-up texts that the rest of the partial class
 * BGroup shares. It fills several ordered lists of SqlColumn drawn from the GroupEditor, Group,
 * GroupList, Account and report tables, two dictionaries from looked-up text to a column, a set of
 * message strings and one MemoryCache. Everything is assigned inside the static constructor, so no
 * member needs a setup call before use. If any step throws, the runtime reports it as a
 * TypeInitializationException, and every later use of BGroup fails the same way for the life of
 * the application domain.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using StringResources;
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using Tables = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BGroup
    {
      /// <summary>
      /// The runtime runs this static constructor once, before the first use of any static member
      /// or the first instance of BGroup, and after any static field initializers in the class. The
      /// body runs top to bottom, but only one step depends on an earlier one: the statis local
      /// must be set before DisplayColumn is built. An exception anywhere here, such as a duplicate
      /// or null dictionary key or a failing message lookup, leaves the type unusable. A later
      /// access does not retry the constructor; it rethrows the same TypeInitializationException.
      /// </summary>
      static BGroup()
      {
        // ReportColumnCache is the smallest GroupEditor list here: editor tag, group id, local
        // status, repeat tag and group name. Each of these columns also appears in mAllSource, so
        // this list is a narrower view of the same table. List<T> keeps the order in which entries
        // are added. Any code that reads these columns by position depends on this sequence, so
        // reordering or inserting entries can shift the meaning of an index.
        ReportColumnCache = new List<SqlColumn>()
        {
          (SqlColumn) Tables.GroupEditor.EditorTag,
          (SqlColumn) Tables.GroupEditor.GroupId,
          (SqlColumn) Tables.GroupEditor.LocalStatus,
          (SqlColumn) Tables.GroupEditor.RepeatTag,
          (SqlColumn) Tables.GroupEditor.GroupName
        };
        // mCopyColumn holds every column of mAllSource except EditorTag, FinanceState, Repeat and
        // RepeatTag. It keeps LocalStatus and the two negative-list counts alongside the negative
        // lists themselves. The list is built on its own and is not derived from mAllSource. A new
        // GroupEditor column that belongs in both lists must therefore be added to each of them.
        // Adding it to only one makes the two sets drift apart without any error at startup.
        mCopyColumn = new List<SqlColumn>()
        {
          (SqlColumn) Tables.GroupEditor.GroupId,
          (SqlColumn) Tables.GroupEditor.GroupName,
          (SqlColumn) Tables.GroupEditor.Budget,
          (SqlColumn) Tables.GroupEditor.LocalStatus,
          (SqlColumn) Tables.GroupEditor.ObjectiveType,
          (SqlColumn) Tables.GroupEditor.Pause,
          (SqlColumn) Tables.GroupEditor.NegativeWords,
          (SqlColumn) Tables.GroupEditor.NegativeQuerys,
          (SqlColumn) Tables.GroupEditor.DeliveryMode,
          (SqlColumn) Tables.GroupEditor.Schedule,
          (SqlColumn) Tables.GroupEditor.StartDate,
          (SqlColumn) Tables.GroupEditor.EndDate,
          (SqlColumn) Tables.GroupEditor.AllRegion,
          (SqlColumn) Tables.GroupEditor.Regions,
          (SqlColumn) Tables.GroupEditor.NegativeWordsCount,
          (SqlColumn) Tables.GroupEditor.NegativeQuerysCount
        };
        // ImportColumns reads from the Group table rather than GroupEditor, and it is the only
        // list here that mixes tables: GroupName comes from GroupList while every other entry
        // comes from Group. It starts with Repeat and includes FinanceState. It has no EditorTag,
        // LocalStatus or RepeatTag, the three mAllSource columns that name no Group member here.
        // Its middle order also differs from mAllSource: the two count columns come right after
        // the negative lists instead of at the end.
        ImportColumns = new List<SqlColumn>()
        {
          (SqlColumn) Tables.Group.Repeat,
          (SqlColumn) Tables.Group.GroupId,
          (SqlColumn) Tables.GroupList.GroupName,
          (SqlColumn) Tables.Group.Budget,
          (SqlColumn) Tables.Group.ObjectiveType,
          (SqlColumn) Tables.Group.FinanceState,
          (SqlColumn) Tables.Group.Pause,
          (SqlColumn) Tables.Group.NegativeWords,
          (SqlColumn) Tables.Group.NegativeQuerys,
          (SqlColumn) Tables.Group.NegativeWordsCount,
          (SqlColumn) Tables.Group.NegativeQuerysCount,
          (SqlColumn) Tables.Group.DeliveryMode,
          (SqlColumn) Tables.Group.Schedule,
          (SqlColumn) Tables.Group.StartDate,
          (SqlColumn) Tables.Group.EndDate,
          (SqlColumn) Tables.Group.AllRegion,
          (SqlColumn) Tables.Group.Regions
        };
        // mAllSource is the widest GroupEditor list. It contains every entry of mCopyColumn,
        // ReportColumnCache and mRepeatColumn, plus FinanceState and Repeat. Its order differs
        // from mCopyColumn: EditorTag sits second and FinanceState, Repeat, LocalStatus and
        // RepeatTag sit between Pause and NegativeWords. Code that matches columns between these
        // lists by position, rather than by column, would therefore pair the wrong fields.
        mAllSource = new List<SqlColumn>()
        {
          (SqlColumn) Tables.GroupEditor.GroupId,
          (SqlColumn) Tables.GroupEditor.EditorTag,
          (SqlColumn) Tables.GroupEditor.Budget,
          (SqlColumn) Tables.GroupEditor.GroupName,
          (SqlColumn) Tables.GroupEditor.ObjectiveType,
          (SqlColumn) Tables.GroupEditor.FinanceState,
          (SqlColumn) Tables.GroupEditor.Pause,
          (SqlColumn) Tables.GroupEditor.Repeat,
          (SqlColumn) Tables.GroupEditor.LocalStatus,
          (SqlColumn) Tables.GroupEditor.RepeatTag,
          (SqlColumn) Tables.GroupEditor.NegativeWords,
          (SqlColumn) Tables.GroupEditor.NegativeQuerys,
          (SqlColumn) Tables.GroupEditor.DeliveryMode,
          (SqlColumn) Tables.GroupEditor.Schedule,
          (SqlColumn) Tables.GroupEditor.StartDate,
          (SqlColumn) Tables.GroupEditor.EndDate,
          (SqlColumn) Tables.GroupEditor.AllRegion,
          (SqlColumn) Tables.GroupEditor.Regions,
          (SqlColumn) Tables.GroupEditor.NegativeWordsCount,
          (SqlColumn) Tables.GroupEditor.NegativeQuerysCount
        };
        // mRepeatColumn is a four-column GroupEditor list: group id, local status, editor tag and
        // delivery mode. Compared with ReportColumnCache, it drops RepeatTag and GroupName and
        // adds DeliveryMode. Its order also differs: LocalStatus comes before EditorTag here.
        mRepeatColumn = new List<SqlColumn>()
        {
          (SqlColumn) Tables.GroupEditor.GroupId,
          (SqlColumn) Tables.GroupEditor.LocalStatus,
          (SqlColumn) Tables.GroupEditor.EditorTag,
          (SqlColumn) Tables.GroupEditor.DeliveryMode
        };
        // Each text below is fetched once from StringLookup by its numeric message id and kept for
        // the life of the type. A later change in what GetMessage returns, for example a different
        // UI language, does not reach these fields. The values depend entirely on the lookup, and
        // none of them is checked for null or empty here.
        ProgressTitle = StringResources.StringLookup.GetMessage(179580);
        ProgressLock = StringResources.StringLookup.GetMessage(129230);
        HeaderText = StringResources.StringLookup.GetMessage(179608);
        SeparatorText = StringResources.StringLookup.GetMessage(179642);
        FooterText = StringResources.StringLookup.GetMessage(144572);
        EmptyText = StringResources.StringLookup.GetMessage(126342);
        DefaultText = StringResources.StringLookup.GetMessage(143986);
        // Creates one MemoryCache for the whole type, since the static constructor runs only once
        // per application domain. Passing null as the configuration gives the cache its default
        // limits and polling settings. The name comes from a fresh Guid, so it never collides with
        // the reserved name "default", which the MemoryCache constructor rejects. It also differs
        // on every start of the program. Nothing cached here survives a restart or is shared with
        // another cache instance.
        Cache = new MemoryCache(Guid.NewGuid().ToString(), null);
        // CommandLabel is fetched after the cache is created, but it does not depend on the cache.
        // Moving this line elsewhere in the body has no effect on the result.
        CommandLabel = StringResources.StringLookup.GetMessage(179674);

        // Reads Tables.GroupReportConvertStatis once into a local. The long DisplayColumn
        // initializer below then names its members through this short name instead of repeating
        // the full path on every entry.
        TableReportConvertStatis statis = Tables.GroupReportConvertStatis;
        // DisplayColumn maps looked-up text to the column behind it. Values come from GroupEditor
        // for group fields, from Account and GroupList for identity, and from the statis table for
        // metrics. The collection initializer calls Add for each pair, so two message ids that
        // resolve to the same text throw ArgumentException, and a null text throws
        // ArgumentNullException. Either one fails type initialization. The group-id entry here
        // points at GroupList.GroupId, whereas ExportColumn maps the same message id to
        // GroupEditor.GroupId.
        DisplayColumn = new Dictionary<string, SqlColumn>()
        {
          { StringResources.StringLookup.GetMessage(134504), (SqlColumn) Tables.GroupEditor.RepeatTag },
          { StringResources.StringLookup.GetMessage(26284), (SqlColumn) Tables.GroupEditor.LocalStatus },
          { StringResources.StringLookup.GetMessage(25712), (SqlColumn) Tables.GroupEditor.EditorTag },
          { StringResources.StringLookup.GetMessage(113752), (SqlColumn) Tables.Account.AccountId },
          { StringResources.StringLookup.GetMessage(113774), (SqlColumn) Tables.Account.AccountName },
          { StringResources.StringLookup.GetMessage(120696), (SqlColumn) Tables.GroupList.GroupId },
          { StringResources.StringLookup.GetMessage(3866), (SqlColumn) Tables.GroupEditor.GroupName },
          { StringResources.StringLookup.GetMessage(25744), (SqlColumn) Tables.GroupEditor.Pause },
          { StringResources.StringLookup.GetMessage(25850), (SqlColumn) Tables.GroupEditor.ObjectiveType },
          { StringResources.StringLookup.GetMessage(3888), (SqlColumn) Tables.GroupEditor.DeliveryMode },
          { StringResources.StringLookup.GetMessage(3916), (SqlColumn) Tables.GroupEditor.Budget },
          { StringResources.StringLookup.GetMessage(3932), (SqlColumn) Tables.GroupEditor.NegativeWords },
          { StringResources.StringLookup.GetMessage(3962), (SqlColumn) Tables.GroupEditor.NegativeQuerys },
          { StringResources.StringLookup.GetMessage(179696), (SqlColumn) Tables.GroupEditor.NegativeWordsCount },
          { StringResources.StringLookup.GetMessage(179736), (SqlColumn) Tables.GroupEditor.NegativeQuerysCount },
          { StringResources.StringLookup.GetMessage(25954), (SqlColumn) Tables.GroupEditor.Schedule },
          { StringResources.StringLookup.GetMessage(25644), (SqlColumn) Tables.GroupEditor.Regions },
          { StringResources.StringLookup.GetMessage(179778), (SqlColumn) Tables.GroupEditor.AllRegion },
          { StringResources.StringLookup.GetMessage(114314), (SqlColumn) statis.Display },
          { StringResources.StringLookup.GetMessage(114332), (SqlColumn) statis.Click },
          { StringResources.StringLookup.GetMessage(114346), (SqlColumn) statis.Cost },
          { StringResources.StringLookup.GetMessage(114358), (SqlColumn) statis.DeepBindingConversion },
          { StringResources.StringLookup.GetMessage(114404), (SqlColumn) statis.BindingConversion },
          { StringResources.StringLookup.GetMessage(114442), (SqlColumn) statis.DownloadCreate_conversion },
          { StringResources.StringLookup.GetMessage(114496), (SqlColumn) statis.Downloaded_conversion },
          { StringResources.StringLookup.GetMessage(114542), (SqlColumn) statis.Activate_conversion },
          { StringResources.StringLookup.GetMessage(114584), (SqlColumn) statis.CompleteRegistrationApi_conversion },
          { StringResources.StringLookup.GetMessage(114656), (SqlColumn) statis.AddToCartApi_conversion },
          { StringResources.StringLookup.GetMessage(114706), (SqlColumn) statis.PurchaseApi_conversion },
          { StringResources.StringLookup.GetMessage(114754), (SqlColumn) statis.Retained_conversion },
          { StringResources.StringLookup.GetMessage(114796), (SqlColumn) statis.ViewContent_conversion },
          { StringResources.StringLookup.GetMessage(114844), (SqlColumn) statis.Search_conversion },
          { StringResources.StringLookup.GetMessage(114882), (SqlColumn) statis.FormSubmit_conversion },
          { StringResources.StringLookup.GetMessage(114928), (SqlColumn) statis.Phone_conversion },
          { StringResources.StringLookup.GetMessage(114964), (SqlColumn) statis.Download_conversion },
          { StringResources.StringLookup.GetMessage(115006), (SqlColumn) statis.AddToCart_conversion },
          { StringResources.StringLookup.GetMessage(115050), (SqlColumn) statis.AddToWishlist_conversion },
          { StringResources.StringLookup.GetMessage(115102), (SqlColumn) statis.InitiateCheckout_conversion },
          { StringResources.StringLookup.GetMessage(115160), (SqlColumn) statis.Purchase_conversion },
          { StringResources.StringLookup.GetMessage(115202), (SqlColumn) statis.CompleteRegistration_conversion },
          { StringResources.StringLookup.GetMessage(115268), (SqlColumn) statis.Consult_conversion },
          { StringResources.StringLookup.GetMessage(115308), (SqlColumn) statis.Other_conversion },
          { StringResources.StringLookup.GetMessage(115344), (SqlColumn) statis.Scheme_schemeNum },
          { StringResources.StringLookup.GetMessage(115380), (SqlColumn) statis.AttachCreative_phoneClick },
          { StringResources.StringLookup.GetMessage(115434), (SqlColumn) statis.AttachCreative_formSubmit },
          { StringResources.StringLookup.GetMessage(113846), (SqlColumn) statis.SevenDayConsume },
          { StringResources.StringLookup.GetMessage(113880), (SqlColumn) statis.SevenDayConversion },
          { StringResources.StringLookup.GetMessage(115488), (SqlColumn) statis.SevenDayCostState },
          { StringResources.StringLookup.GetMessage(115526), (SqlColumn) statis.SevenDayDeepConversion },
          { StringResources.StringLookup.GetMessage(115574), (SqlColumn) statis.DayCostState },
          { StringResources.StringLookup.GetMessage(113998), (SqlColumn) statis.AcceptAmount },
          { StringResources.StringLookup.GetMessage(114026), (SqlColumn) statis.PaidState },
          { StringResources.StringLookup.GetMessage(114048), (SqlColumn) statis.Amount },
          { StringResources.StringLookup.GetMessage(115602), (SqlColumn) statis.Video_playNum },
          { StringResources.StringLookup.GetMessage(115632), (SqlColumn) statis.Video_effectPlayNum },
          { StringResources.StringLookup.GetMessage(115674), (SqlColumn) statis.Video_p25PlayNum },
          { StringResources.StringLookup.GetMessage(115710), (SqlColumn) statis.Video_p50PlayNum },
          { StringResources.StringLookup.GetMessage(115746), (SqlColumn) statis.Video_p75PlayNum },
          { StringResources.StringLookup.GetMessage(115782), (SqlColumn) statis.Video_p90PlayNum },
          { StringResources.StringLookup.GetMessage(115818), (SqlColumn) statis.Video_p100PlayNum },
          { StringResources.StringLookup.GetMessage(115856), (SqlColumn) statis.Video_viewTimeCvr },
          { StringResources.StringLookup.GetMessage(115894), (SqlColumn) statis.CTR },
          { StringResources.StringLookup.GetMessage(115904), (SqlColumn) statis.CPC },
          { StringResources.StringLookup.GetMessage(115914), (SqlColumn) statis.CPM },
          { StringResources.StringLookup.GetMessage(115924), (SqlColumn) statis.BindingCvr },
          { StringResources.StringLookup.GetMessage(115948), (SqlColumn) statis.BindingCpa },
          { StringResources.StringLookup.GetMessage(115972), (SqlColumn) statis.DeepBindingCvr },
          { StringResources.StringLookup.GetMessage(116004), (SqlColumn) statis.DeepBindingCpa },
          { StringResources.StringLookup.GetMessage(116036), (SqlColumn) statis.DownloadCreate_cvr },
          { StringResources.StringLookup.GetMessage(116076), (SqlColumn) statis.DownloadCreate_cpa },
          { StringResources.StringLookup.GetMessage(116116), (SqlColumn) statis.Downloaded_cvr },
          { StringResources.StringLookup.GetMessage(116148), (SqlColumn) statis.Downloaded_cpa },
          { StringResources.StringLookup.GetMessage(116180), (SqlColumn) statis.Activate_cvr },
          { StringResources.StringLookup.GetMessage(116208), (SqlColumn) statis.Activate_cpa },
          { StringResources.StringLookup.GetMessage(116236), (SqlColumn) statis.CompleteRegistrationApi_cvr },
          { StringResources.StringLookup.GetMessage(116294), (SqlColumn) statis.CompleteRegistrationApi_cpa },
          { StringResources.StringLookup.GetMessage(116352), (SqlColumn) statis.AddToCartApi_cvr },
          { StringResources.StringLookup.GetMessage(116388), (SqlColumn) statis.AddToCartApi_cpa },
          { StringResources.StringLookup.GetMessage(116424), (SqlColumn) statis.PurchaseApi_cvr },
          { StringResources.StringLookup.GetMessage(116458), (SqlColumn) statis.PurchaseApi_cpa },
          { StringResources.StringLookup.GetMessage(116492), (SqlColumn) statis.Retained_cvr },
          { StringResources.StringLookup.GetMessage(116520), (SqlColumn) statis.Retained_cpa },
          { StringResources.StringLookup.GetMessage(116548), (SqlColumn) statis.ViewContent_cvr },
          { StringResources.StringLookup.GetMessage(116582), (SqlColumn) statis.ViewContent_cpa },
          { StringResources.StringLookup.GetMessage(116616), (SqlColumn) statis.Search_cvr },
          { StringResources.StringLookup.GetMessage(116640), (SqlColumn) statis.Search_cpa },
          { StringResources.StringLookup.GetMessage(116664), (SqlColumn) statis.FormSubmit_cvr },
          { StringResources.StringLookup.GetMessage(116696), (SqlColumn) statis.FormSubmit_cpa },
          { StringResources.StringLookup.GetMessage(116728), (SqlColumn) statis.Phone_cvr },
          { StringResources.StringLookup.GetMessage(116750), (SqlColumn) statis.Phone_cpa },
          { StringResources.StringLookup.GetMessage(116772), (SqlColumn) statis.Download_cvr },
          { StringResources.StringLookup.GetMessage(116800), (SqlColumn) statis.Download_cpa },
          { StringResources.StringLookup.GetMessage(116828), (SqlColumn) statis.AddToCart_cvr },
          { StringResources.StringLookup.GetMessage(116858), (SqlColumn) statis.AddToCart_cpa },
          { StringResources.StringLookup.GetMessage(116888), (SqlColumn) statis.AddToWishlist_cvr },
          { StringResources.StringLookup.GetMessage(116926), (SqlColumn) statis.AddToWishlist_cpa },
          { StringResources.StringLookup.GetMessage(116964), (SqlColumn) statis.InitiateCheckout_cvr },
          { StringResources.StringLookup.GetMessage(117008), (SqlColumn) statis.InitiateCheckout_cpa },
          { StringResources.StringLookup.GetMessage(117052), (SqlColumn) statis.Purchase_cvr },
          { StringResources.StringLookup.GetMessage(117080), (SqlColumn) statis.Purchase_cpa },
          { StringResources.StringLookup.GetMessage(117108), (SqlColumn) statis.CompleteRegistration_cvr },
          { StringResources.StringLookup.GetMessage(117160), (SqlColumn) statis.CompleteRegistration_cpa },
          { StringResources.StringLookup.GetMessage(117212), (SqlColumn) statis.Consult_cvr },
          { StringResources.StringLookup.GetMessage(117238), (SqlColumn) statis.Consult_cpa },
          { StringResources.StringLookup.GetMessage(117264), (SqlColumn) statis.Other_cvr },
          { StringResources.StringLookup.GetMessage(117286), (SqlColumn) statis.Other_cpa },
          { StringResources.StringLookup.GetMessage(117308), (SqlColumn) statis.Scheme_cvr },
          { StringResources.StringLookup.GetMessage(117332), (SqlColumn) statis.Scheme_cpa },
          { StringResources.StringLookup.GetMessage(117356), (SqlColumn) statis.SevenDayCvr },
          { StringResources.StringLookup.GetMessage(117382), (SqlColumn) statis.SevenDayCpa },
          { StringResources.StringLookup.GetMessage(117408), (SqlColumn) statis.SevenDayDeepCvr },
          { StringResources.StringLookup.GetMessage(117442), (SqlColumn) statis.SevenDayDeepCpa },
          { StringResources.StringLookup.GetMessage(117476), (SqlColumn) statis.Video_effectPlayCvr },
          { StringResources.StringLookup.GetMessage(117518), (SqlColumn) statis.Video_effectPlayCpa },
          { StringResources.StringLookup.GetMessage(117560), (SqlColumn) statis.Video_finishPlayCvr },
          { StringResources.StringLookup.GetMessage(117602), (SqlColumn) statis.Video_finishPlayCpa },
          { StringResources.StringLookup.GetMessage(117644), (SqlColumn) statis.AttachCreative_phoneCtr },
          { StringResources.StringLookup.GetMessage(117694), (SqlColumn) statis.AttachCreative_formCtr },
          { StringResources.StringLookup.GetMessage(117742), (SqlColumn) statis.Conv },
          { StringResources.StringLookup.GetMessage(117754), (SqlColumn) statis.ConvCost },
          { StringResources.StringLookup.GetMessage(117774), (SqlColumn) statis.Dialogue },
          { StringResources.StringLookup.GetMessage(117794), (SqlColumn) statis.DialogueCost },
          { StringResources.StringLookup.GetMessage(117822), (SqlColumn) statis.Guest },
          { StringResources.StringLookup.GetMessage(117836), (SqlColumn) statis.GuestCost },
          { StringResources.StringLookup.GetMessage(117858), (SqlColumn) statis.Fleave },
          { StringResources.StringLookup.GetMessage(117874), (SqlColumn) statis.FleaveCost },
          { StringResources.StringLookup.GetMessage(117898), (SqlColumn) statis.ITR },
          { StringResources.StringLookup.GetMessage(117908), (SqlColumn) statis.WSR },
          { StringResources.StringLookup.GetMessage(117918), (SqlColumn) statis.CAR },
          { StringResources.StringLookup.GetMessage(117928), (SqlColumn) statis.DeepConv },
          { StringResources.StringLookup.GetMessage(117948), (SqlColumn) statis.DeepConvCost },
          { StringResources.StringLookup.GetMessage(117976), (SqlColumn) statis.InvalidConv },
          { StringResources.StringLookup.GetMessage(118002), (SqlColumn) statis.KfConv1 },
          { StringResources.StringLookup.GetMessage(118020), (SqlColumn) statis.KfConv2 },
          { StringResources.StringLookup.GetMessage(118038), (SqlColumn) statis.KfConv3 },
          { StringResources.StringLookup.GetMessage(118056), (SqlColumn) statis.KfConv4 },
          { StringResources.StringLookup.GetMessage(118074), (SqlColumn) statis.KfConv5 },
          { StringResources.StringLookup.GetMessage(118092), (SqlColumn) statis.KfConv6 },
          { StringResources.StringLookup.GetMessage(118110), (SqlColumn) statis.KfConv1Cost },
          { StringResources.StringLookup.GetMessage(118136), (SqlColumn) statis.KfConv2Cost },
          { StringResources.StringLookup.GetMessage(118162), (SqlColumn) statis.KfConv3Cost },
          { StringResources.StringLookup.GetMessage(118188), (SqlColumn) statis.KfConv4Cost },
          { StringResources.StringLookup.GetMessage(118214), (SqlColumn) statis.KfConv5Cost },
          { StringResources.StringLookup.GetMessage(118240), (SqlColumn) statis.KfConv6Cost },
          { StringResources.StringLookup.GetMessage(118266), (SqlColumn) statis.ClickWx },
          { StringResources.StringLookup.GetMessage(118284), (SqlColumn) statis.ClickWxCost },
          { StringResources.StringLookup.GetMessage(118310), (SqlColumn) statis.ClickBtnWx },
          { StringResources.StringLookup.GetMessage(118334), (SqlColumn) statis.ClickBtnWxCost },
          { StringResources.StringLookup.GetMessage(118366), (SqlColumn) statis.CopyWx },
          { StringResources.StringLookup.GetMessage(118382), (SqlColumn) statis.CopyWxCost },
          { StringResources.StringLookup.GetMessage(118406), (SqlColumn) statis.OpenWx },
          { StringResources.StringLookup.GetMessage(118422), (SqlColumn) statis.OpenWxCost },
          { StringResources.StringLookup.GetMessage(118446), (SqlColumn) statis.ScanWx },
          { StringResources.StringLookup.GetMessage(118462), (SqlColumn) statis.ScanWxCost },
          { StringResources.StringLookup.GetMessage(118486), (SqlColumn) statis.Submit },
          { StringResources.StringLookup.GetMessage(118502), (SqlColumn) statis.SubmitCost },
          { StringResources.StringLookup.GetMessage(118526), (SqlColumn) statis.Phone },
          { StringResources.StringLookup.GetMessage(118540), (SqlColumn) statis.PhoneCost },
          { StringResources.StringLookup.GetMessage(118562), (SqlColumn) statis.Download },
          { StringResources.StringLookup.GetMessage(118582), (SqlColumn) statis.DownloadCost },
          { StringResources.StringLookup.GetMessage(118610), (SqlColumn) statis.Register },
          { StringResources.StringLookup.GetMessage(118630), (SqlColumn) statis.RegisterCost },
          { StringResources.StringLookup.GetMessage(118658), (SqlColumn) statis.Login },
          { StringResources.StringLookup.GetMessage(118672), (SqlColumn) statis.LoginCost },
          { StringResources.StringLookup.GetMessage(118694), (SqlColumn) statis.DialogueZx },
          { StringResources.StringLookup.GetMessage(118718), (SqlColumn) statis.DialogueZxCost },
          { StringResources.StringLookup.GetMessage(118750), (SqlColumn) statis.Cart },
          { StringResources.StringLookup.GetMessage(118762), (SqlColumn) statis.CartCost },
          { StringResources.StringLookup.GetMessage(118782), (SqlColumn) statis.Order },
          { StringResources.StringLookup.GetMessage(118798), (SqlColumn) statis.OrderCost },
          { StringResources.StringLookup.GetMessage(118820), (SqlColumn) statis.Payment },
          { StringResources.StringLookup.GetMessage(118838), (SqlColumn) statis.PaymentCost },
          { StringResources.StringLookup.GetMessage(118864), (SqlColumn) statis.Signup },
          { StringResources.StringLookup.GetMessage(118880), (SqlColumn) statis.SignupCost },
          { StringResources.StringLookup.GetMessage(118904), (SqlColumn) statis.Activity },
          { StringResources.StringLookup.GetMessage(118924), (SqlColumn) statis.ActivityCost },
          { StringResources.StringLookup.GetMessage(118952), (SqlColumn) statis.TConv1 },
          { StringResources.StringLookup.GetMessage(118968), (SqlColumn) statis.TConv1Cost },
          { StringResources.StringLookup.GetMessage(118992), (SqlColumn) statis.TConv2 },
          { StringResources.StringLookup.GetMessage(119008), (SqlColumn) statis.TConv2Cost },
          { StringResources.StringLookup.GetMessage(119032), (SqlColumn) statis.TConv3 },
          { StringResources.StringLookup.GetMessage(119048), (SqlColumn) statis.TConv3Cost }
        };

        // Reads Tables.GroupReport once into a local, and most entries of the list below are named
        // through it. One entry, PaidReason, still goes through Tables.GroupReport directly.
        TableReport report = Tables.GroupReport;
        // ColumnsReportDetails is a positional list for day-level report rows. It starts with Day,
        // then account and group identity from Account and GroupList, then GroupReport metrics in
        // nearly the same sequence as the statis entries of DisplayColumn. Day, PaidRate and
        // PaidReason appear only here. The entries from Conv through TConv3Cost appear only in
        // DisplayColumn. BindingConversion also comes before DeepBindingConversion here, the
        // reverse of DisplayColumn. A new metric must be added to each of these lists where it
        // belongs, because nothing keeps them in sync.
        ColumnsReportDetails = new List<SqlColumn>()
        {
          (SqlColumn) report.Day,
          (SqlColumn) Tables.Account.AccountId,
          (SqlColumn) Tables.Account.AccountName,
          (SqlColumn) Tables.GroupList.GroupId,
          (SqlColumn) Tables.GroupList.GroupName,
          (SqlColumn) report.Display,
          (SqlColumn) report.Click,
          (SqlColumn) report.Cost,
          (SqlColumn) report.BindingConversion,
          (SqlColumn) report.DeepBindingConversion,
          (SqlColumn) report.DownloadCreate_conversion,
          (SqlColumn) report.Downloaded_conversion,
          (SqlColumn) report.Activate_conversion,
          (SqlColumn) report.CompleteRegistrationApi_conversion,
          (SqlColumn) report.AddToCartApi_conversion,
          (SqlColumn) report.PurchaseApi_conversion,
          (SqlColumn) report.Retained_conversion,
          (SqlColumn) report.ViewContent_conversion,
          (SqlColumn) report.Search_conversion,
          (SqlColumn) report.FormSubmit_conversion,
          (SqlColumn) report.Phone_conversion,
          (SqlColumn) report.Download_conversion,
          (SqlColumn) report.AddToCart_conversion,
          (SqlColumn) report.AddToWishlist_conversion,
          (SqlColumn) report.InitiateCheckout_conversion,
          (SqlColumn) report.Purchase_conversion,
          (SqlColumn) report.CompleteRegistration_conversion,
          (SqlColumn) report.Consult_conversion,
          (SqlColumn) report.Other_conversion,
          (SqlColumn) report.Scheme_schemeNum,
          (SqlColumn) report.AttachCreative_phoneClick,
          (SqlColumn) report.AttachCreative_formSubmit,
          (SqlColumn) report.SevenDayConsume,
          (SqlColumn) report.SevenDayConversion,
          (SqlColumn) report.SevenDayCostState,
          (SqlColumn) report.SevenDayDeepConversion,
          (SqlColumn) report.DayCostState,
          (SqlColumn) report.AcceptAmount,
          (SqlColumn) report.PaidState,
          (SqlColumn) report.Amount,
          (SqlColumn) report.PaidRate,
          (SqlColumn) Tables.GroupReport.PaidReason,
          (SqlColumn) report.Video_playNum,
          (SqlColumn) report.Video_effectPlayNum,
          (SqlColumn) report.Video_p25PlayNum,
          (SqlColumn) report.Video_p50PlayNum,
          (SqlColumn) report.Video_p75PlayNum,
          (SqlColumn) report.Video_p90PlayNum,
          (SqlColumn) report.Video_p100PlayNum,
          (SqlColumn) report.Video_viewTimeCvr,
          (SqlColumn) report.CTR,
          (SqlColumn) report.CPC,
          (SqlColumn) report.CPM,
          (SqlColumn) report.BindingCvr,
          (SqlColumn) report.BindingCpa,
          (SqlColumn) report.DeepBindingCvr,
          (SqlColumn) report.DeepBindingCpa,
          (SqlColumn) report.DownloadCreate_cvr,
          (SqlColumn) report.DownloadCreate_cpa,
          (SqlColumn) report.Downloaded_cvr,
          (SqlColumn) report.Downloaded_cpa,
          (SqlColumn) report.Activate_cvr,
          (SqlColumn) report.Activate_cpa,
          (SqlColumn) report.CompleteRegistrationApi_cvr,
          (SqlColumn) report.CompleteRegistrationApi_cpa,
          (SqlColumn) report.AddToCartApi_cvr,
          (SqlColumn) report.AddToCartApi_cpa,
          (SqlColumn) report.PurchaseApi_cvr,
          (SqlColumn) report.PurchaseApi_cpa,
          (SqlColumn) report.Retained_cvr,
          (SqlColumn) report.Retained_cpa,
          (SqlColumn) report.ViewContent_cvr,
          (SqlColumn) report.ViewContent_cpa,
          (SqlColumn) report.Search_cvr,
          (SqlColumn) report.Search_cpa,
          (SqlColumn) report.FormSubmit_cvr,
          (SqlColumn) report.FormSubmit_cpa,
          (SqlColumn) report.Phone_cvr,
          (SqlColumn) report.Phone_cpa,
          (SqlColumn) report.Download_cvr,
          (SqlColumn) report.Download_cpa,
          (SqlColumn) report.AddToCart_cvr,
          (SqlColumn) report.AddToCart_cpa,
          (SqlColumn) report.AddToWishlist_cvr,
          (SqlColumn) report.AddToWishlist_cpa,
          (SqlColumn) report.InitiateCheckout_cvr,
          (SqlColumn) report.InitiateCheckout_cpa,
          (SqlColumn) report.Purchase_cvr,
          (SqlColumn) report.Purchase_cpa,
          (SqlColumn) report.CompleteRegistration_cvr,
          (SqlColumn) report.CompleteRegistration_cpa,
          (SqlColumn) report.Consult_cvr,
          (SqlColumn) report.Consult_cpa,
          (SqlColumn) report.Other_cvr,
          (SqlColumn) report.Other_cpa,
          (SqlColumn) report.Scheme_cvr,
          (SqlColumn) report.Scheme_cpa,
          (SqlColumn) report.SevenDayCvr,
          (SqlColumn) report.SevenDayCpa,
          (SqlColumn) report.SevenDayDeepCvr,
          (SqlColumn) report.SevenDayDeepCpa,
          (SqlColumn) report.Video_effectPlayCvr,
          (SqlColumn) report.Video_effectPlayCpa,
          (SqlColumn) report.Video_finishPlayCvr,
          (SqlColumn) report.Video_finishPlayCpa,
          (SqlColumn) report.AttachCreative_phoneCtr,
          (SqlColumn) report.AttachCreative_formCtr
        };
        // ExportColumn reuses eight of DisplayColumn's message ids (113752, 113774, 120696, 3866,
        // 25744, 25850, 3916 and 3888), so its keys have the same texts as the matching
        // DisplayColumn keys. Two of its values differ, however. Message 120696 maps to
        // GroupEditor.GroupId instead of GroupList.GroupId, and Budget is listed before
        // DeliveryMode. Like DisplayColumn, it is filled through Add, so any duplicate or null key
        // fails type initialization.
        ExportColumn = new Dictionary<string, SqlColumn>()
        {
          { StringResources.StringLookup.GetMessage(113752), (SqlColumn) Tables.Account.AccountId },
          { StringResources.StringLookup.GetMessage(113774), (SqlColumn) Tables.Account.AccountName },
          { StringResources.StringLookup.GetMessage(120696), (SqlColumn) Tables.GroupEditor.GroupId },
          { StringResources.StringLookup.GetMessage(3866), (SqlColumn) Tables.GroupEditor.GroupName },
          { StringResources.StringLookup.GetMessage(25744), (SqlColumn) Tables.GroupEditor.Pause },
          { StringResources.StringLookup.GetMessage(25850), (SqlColumn) Tables.GroupEditor.ObjectiveType },
          { StringResources.StringLookup.GetMessage(3916), (SqlColumn) Tables.GroupEditor.Budget },
          { StringResources.StringLookup.GetMessage(3888), (SqlColumn) Tables.GroupEditor.DeliveryMode }
        };
      }
    }
}
