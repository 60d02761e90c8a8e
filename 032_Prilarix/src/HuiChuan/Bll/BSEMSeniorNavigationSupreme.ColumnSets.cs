/*
 * Builds, once per type, the static catalogue of database columns and captions that
 * BSEMSeniorNavigationSupreme works from. The static constructor first fills six ordered SqlColumn
 * lists that pick fields from IdeaList, the SEMSeniorNavigationSupremeEditor table, the
 * SEMSeniorNavigationSupreme table, the group tables and IdeaReport. It then resolves six label
 * strings through the message lookup. Last, it builds two dictionaries that key columns by
 * looked-up captions. Nothing here runs a query; these members only name columns for other code to
 * select, show or export. No assignment reads another, so the order of the blocks carries no
 * dependency, and every caller shares the same static instances.
 */
namespace Prilarix.HuiChuan.Bll
{
    using System.Collections.Generic;
    using Prilarix.Data.V3;
    using Tables = Prilarix.Data.V3.HuiChuan;

    public partial class BSEMSeniorNavigationSupreme
    {
        /// <summary>
        /// The runtime calls this exactly once per application domain, before the first instance is
        /// created or any static member is read, and it blocks other threads during that first
        /// access. Callers therefore never see a collection that is only half filled. If any step
        /// throws, such as a duplicate dictionary key or a failing message lookup, the runtime
        /// wraps the error in TypeInitializationException. Every later use of the type then throws
        /// again for the life of the domain, so one bad entry here disables the whole class, not
        /// just the list that holds it.
        /// </summary>
        static BSEMSeniorNavigationSupreme()
        {
            // This ordered list spans two tables: the idea's id, its title and TemplateId come
            // from IdeaList, and everything else comes from the editor table. IdeaList.Title and
            // SEMSeniorNavigationSupremeEditor.Title are both listed, so any consumer that matches
            // columns by bare name instead of by table has to tell the two apart. Unlike
            // ReportColumns, this list carries the editor-only fields LocalStatus, EditorTag, the
            // three library-relation columns and Repeat. List keeps insertion order, so any code
            // that reads columns by position depends on this sequence, and appending keeps
            // existing positions stable.
            BaseColumns = new List<SqlColumn>()
            {
                Tables.IdeaList.IdeaId,
                Tables.IdeaList.Title,
                Tables.SEMSeniorNavigationSupremeEditor.Title,
                Tables.SEMSeniorNavigationSupremeEditor.Desctext,
                Tables.SEMSeniorNavigationSupremeEditor.Showurl,
                Tables.SEMSeniorNavigationSupremeEditor.Targeturl,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathh1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Pic1img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic2img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic3img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic4img,
                Tables.SEMSeniorNavigationSupremeEditor.State,
                Tables.SEMSeniorNavigationSupremeEditor.Pause,
                Tables.SEMSeniorNavigationSupremeEditor.ShowMode,
                Tables.SEMSeniorNavigationSupremeEditor.LocalStatus,
                Tables.SEMSeniorNavigationSupremeEditor.EditorTag,
                Tables.SEMSeniorNavigationSupremeEditor.ImageLibRelations,
                Tables.SEMSeniorNavigationSupremeEditor.AppLibRelations,
                Tables.SEMSeniorNavigationSupremeEditor.PhoneLibRelation,
                Tables.SEMSeniorNavigationSupremeEditor.UpdateTime,
                Tables.SEMSeniorNavigationSupremeEditor.RepeatTag,
                Tables.SEMSeniorNavigationSupremeEditor.NegativeReason,
                Tables.SEMSeniorNavigationSupremeEditor.Repeat,
                Tables.SEMSeniorNavigationSupremeEditor.RepeatTag,
                Tables.IdeaList.TemplateId
            };

            // This list has the same creative text, URL and picture fields as BaseColumns, but
            // they are read from the SEMSeniorNavigationSupreme table instead of the editor table.
            // IdeaId also comes from that table, and only TemplateId still comes from IdeaList. It
            // leaves out LocalStatus, EditorTag, the library-relation columns and Repeat, and it
            // places State after Pause and ShowMode rather than before them. A column added to the
            // editor side does not appear here unless its SEMSeniorNavigationSupreme counterpart
            // is added to this list as well.
            ReportColumns = new List<SqlColumn>()
            {
                Tables.SEMSeniorNavigationSupreme.IdeaId,
                Tables.SEMSeniorNavigationSupreme.Title,
                Tables.SEMSeniorNavigationSupreme.Desctext,
                Tables.SEMSeniorNavigationSupreme.Showurl,
                Tables.SEMSeniorNavigationSupreme.Targeturl,
                Tables.SEMSeniorNavigationSupreme.Subtitleh1_1,
                Tables.SEMSeniorNavigationSupreme.Subtitleh1_2,
                Tables.SEMSeniorNavigationSupreme.Subtitleh1_3,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_1_1,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_1_2,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_1_3,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_1_4,
                Tables.SEMSeniorNavigationSupreme.Subpathurl_1,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_2_1,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_2_2,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_2_3,
                Tables.SEMSeniorNavigationSupreme.Subpathtext_2_4,
                Tables.SEMSeniorNavigationSupreme.Subpathurl_2,
                Tables.SEMSeniorNavigationSupreme.Subpathh1_3,
                Tables.SEMSeniorNavigationSupreme.Pic1img,
                Tables.SEMSeniorNavigationSupreme.Pic2img,
                Tables.SEMSeniorNavigationSupreme.Pic3img,
                Tables.SEMSeniorNavigationSupreme.Pic4img,
                Tables.SEMSeniorNavigationSupreme.Pause,
                Tables.SEMSeniorNavigationSupreme.ShowMode,
                Tables.SEMSeniorNavigationSupreme.State,
                Tables.SEMSeniorNavigationSupreme.UpdateTime,
                Tables.SEMSeniorNavigationSupreme.RepeatTag,
                Tables.SEMSeniorNavigationSupreme.NegativeReason,
                Tables.IdeaList.TemplateId
            };

            // This list holds only the two parent keys of an idea, its group id and plan id, both
            // taken from IdeaList. Neither appears in BaseColumns or ReportColumns. mCopyColumn
            // carries a group id, but from GroupList, and it has no plan id. SqlColumns is the
            // only other list here with these two IdeaList keys, so code that pairs this with the
            // other sets has to add these keys itself.
            EditorColumns = new List<SqlColumn>()
            {
                Tables.IdeaList.GroupId,
                Tables.IdeaList.PlanId
            };

            // This column set draws on four tables: IdeaList for the title, idea id and
            // TemplateId, GroupList for the group id, GroupEditor for the group name, and the
            // editor table for the rest. Because the group name is taken from GroupEditor rather
            // than GroupList, it follows the editor-side group record. It holds the editor fields
            // of BaseColumns except EditorTag and adds the group id and name. It puts the title
            // and group ahead of the idea id, so each row read with it is placed by group as well
            // as by idea.
            mCopyColumn = new List<SqlColumn>()
            {
                Tables.IdeaList.Title,
                Tables.GroupList.GroupId,
                Tables.GroupEditor.GroupName,
                Tables.IdeaList.IdeaId,
                Tables.SEMSeniorNavigationSupremeEditor.State,
                Tables.SEMSeniorNavigationSupremeEditor.Title,
                Tables.SEMSeniorNavigationSupremeEditor.Desctext,
                Tables.SEMSeniorNavigationSupremeEditor.Showurl,
                Tables.SEMSeniorNavigationSupremeEditor.Targeturl,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathh1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Pic1img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic2img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic3img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic4img,
                Tables.SEMSeniorNavigationSupremeEditor.Pause,
                Tables.SEMSeniorNavigationSupremeEditor.ShowMode,
                Tables.SEMSeniorNavigationSupremeEditor.UpdateTime,
                Tables.SEMSeniorNavigationSupremeEditor.RepeatTag,
                Tables.SEMSeniorNavigationSupremeEditor.ImageLibRelations,
                Tables.SEMSeniorNavigationSupremeEditor.AppLibRelations,
                Tables.SEMSeniorNavigationSupremeEditor.PhoneLibRelation,
                Tables.SEMSeniorNavigationSupremeEditor.NegativeReason,
                Tables.SEMSeniorNavigationSupremeEditor.LocalStatus,
                Tables.SEMSeniorNavigationSupremeEditor.Repeat,
                Tables.SEMSeniorNavigationSupremeEditor.RepeatTag,
                Tables.IdeaList.TemplateId
            };

            // This is a narrower editor-side set that starts with identifiers: the IdeaList title,
            // the editor's EditorTag and IdeaId, then IdeaList.PlanId and GroupId. LocalStatus and
            // RepeatTag follow, then the creative text, URL and picture fields, with TemplateId
            // last. It leaves out State, Pause, ShowMode, UpdateTime, NegativeReason, Repeat and
            // the library-relation columns. Here IdeaId comes from the editor table, while
            // BaseColumns and mCopyColumn take it from IdeaList. Code that swaps one list for
            // another therefore also changes which table supplies the id.
            SqlColumns = new List<SqlColumn>()
            {
                Tables.IdeaList.Title,
                Tables.SEMSeniorNavigationSupremeEditor.EditorTag,
                Tables.SEMSeniorNavigationSupremeEditor.IdeaId,
                Tables.IdeaList.PlanId,
                Tables.IdeaList.GroupId,
                Tables.SEMSeniorNavigationSupremeEditor.LocalStatus,
                Tables.SEMSeniorNavigationSupremeEditor.RepeatTag,
                Tables.SEMSeniorNavigationSupremeEditor.Title,
                Tables.SEMSeniorNavigationSupremeEditor.Desctext,
                Tables.SEMSeniorNavigationSupremeEditor.Showurl,
                Tables.SEMSeniorNavigationSupremeEditor.Targeturl,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_2,
                Tables.SEMSeniorNavigationSupremeEditor.Subpathh1_3,
                Tables.SEMSeniorNavigationSupremeEditor.Pic1img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic2img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic3img,
                Tables.SEMSeniorNavigationSupremeEditor.Pic4img,
                Tables.IdeaList.TemplateId
            };

            // The six labels from here on are looked up once, while the type initialises, and then
            // kept. They hold whatever the lookup returned at that moment, and if the lookup's
            // result could vary later at run time these fields would not follow it. Each number is
            // a message id passed to the lookup, not the text itself, so a label can only be
            // changed through the resource behind its id.
            TaskName = StringResources.StringLookup.GetMessage(134346);
            ProgressMessage = StringResources.StringLookup.GetMessage(139432);
            StatusText = StringResources.StringLookup.GetMessage(139152);
            ExecuteTag = StringResources.StringLookup.GetMessage(139496);
            SearchText = StringResources.StringLookup.GetMessage(139562);
            // SortOrder is a looked-up string like the labels above, not a column or a direction
            // value, and nothing in this constructor ties it to any of the column lists.
            SortOrder = StringResources.StringLookup.GetMessage(120674);

            // This map links a looked-up caption to the column it stands for. It covers account,
            // group and plan identifiers, the editor-table creative and state fields, and the
            // statistics columns of IdeaReportStatis. Group and plan ids come from GroupList and
            // PlanList, while their names come from GroupEditor and PlanEditor. The collection
            // initializer calls Add for each pair, so two message ids that resolve to the same
            // text, or a null caption, throw during type initialisation. Dictionary promises no
            // enumeration order, so code that needs this sequence should use the ordered lists and
            // keep this map for lookup by caption.
            DisplayColumn = new Dictionary<string, SqlColumn>()
            {
                { StringResources.StringLookup.GetMessage(113752), Tables.Account.AccountId },
                { StringResources.StringLookup.GetMessage(113774), Tables.Account.AccountName },
                { StringResources.StringLookup.GetMessage(120696), Tables.GroupList.GroupId },
                { StringResources.StringLookup.GetMessage(3866), Tables.GroupEditor.GroupName },
                { StringResources.StringLookup.GetMessage(113800), Tables.PlanList.PlanId },
                { StringResources.StringLookup.GetMessage(4594), Tables.PlanEditor.PlanName },
                { StringResources.StringLookup.GetMessage(134504), Tables.SEMSeniorNavigationSupremeEditor.RepeatTag },
                { StringResources.StringLookup.GetMessage(26284), Tables.SEMSeniorNavigationSupremeEditor.LocalStatus },
                { StringResources.StringLookup.GetMessage(25712), Tables.SEMSeniorNavigationSupremeEditor.EditorTag },
                { StringResources.StringLookup.GetMessage(25758), Tables.SEMSeniorNavigationSupremeEditor.State },
                { StringResources.StringLookup.GetMessage(25744), Tables.SEMSeniorNavigationSupremeEditor.Pause },
                { StringResources.StringLookup.GetMessage(134526), Tables.SEMSeniorNavigationSupremeEditor.AppLibRelations },
                { StringResources.StringLookup.GetMessage(26268), Tables.SEMSeniorNavigationSupremeEditor.IdeaId },
                { StringResources.StringLookup.GetMessage(134560), Tables.SEMSeniorNavigationSupremeEditor.UpdateTime },
                { StringResources.StringLookup.GetMessage(134584), Tables.SEMSeniorNavigationSupremeEditor.ImageLibRelations },
                { StringResources.StringLookup.GetMessage(7298), Tables.SEMSeniorNavigationSupremeEditor.PhoneLibRelation },
                { StringResources.StringLookup.GetMessage(134622), Tables.SEMSeniorNavigationSupremeEditor.NegativeReason },
                { StringResources.StringLookup.GetMessage(25922), Tables.SEMSeniorNavigationSupremeEditor.ShowMode },
                { StringResources.StringLookup.GetMessage(4434), Tables.SEMSeniorNavigationSupremeEditor.Title },
                { StringResources.StringLookup.GetMessage(4486), Tables.SEMSeniorNavigationSupremeEditor.Desctext },
                { StringResources.StringLookup.GetMessage(4506), Tables.SEMSeniorNavigationSupremeEditor.Showurl },
                { StringResources.StringLookup.GetMessage(3716), Tables.SEMSeniorNavigationSupremeEditor.Targeturl },
                { StringResources.StringLookup.GetMessage(6086), Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_1 },
                { StringResources.StringLookup.GetMessage(6266), Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_2 },
                { StringResources.StringLookup.GetMessage(6690), Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_3 },
                { StringResources.StringLookup.GetMessage(6718), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1 },
                { StringResources.StringLookup.GetMessage(6752), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2 },
                { StringResources.StringLookup.GetMessage(6786), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3 },
                { StringResources.StringLookup.GetMessage(6820), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4 },
                { StringResources.StringLookup.GetMessage(6238), Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_1 },
                { StringResources.StringLookup.GetMessage(6854), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1 },
                { StringResources.StringLookup.GetMessage(6888), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2 },
                { StringResources.StringLookup.GetMessage(6922), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3 },
                { StringResources.StringLookup.GetMessage(6956), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4 },
                { StringResources.StringLookup.GetMessage(6418), Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_2 },
                { StringResources.StringLookup.GetMessage(6990), Tables.SEMSeniorNavigationSupremeEditor.Subpathh1_3 },
                { StringResources.StringLookup.GetMessage(1934), Tables.SEMSeniorNavigationSupremeEditor.Pic1img },
                { StringResources.StringLookup.GetMessage(1952), Tables.SEMSeniorNavigationSupremeEditor.Pic2img },
                { StringResources.StringLookup.GetMessage(1970), Tables.SEMSeniorNavigationSupremeEditor.Pic3img },
                { StringResources.StringLookup.GetMessage(1988), Tables.SEMSeniorNavigationSupremeEditor.Pic4img },
                { StringResources.StringLookup.GetMessage(114314), Tables.IdeaReportStatis.Display },
                { StringResources.StringLookup.GetMessage(114332), Tables.IdeaReportStatis.Click },
                { StringResources.StringLookup.GetMessage(114346), Tables.IdeaReportStatis.Cost },
                { StringResources.StringLookup.GetMessage(115894), Tables.IdeaReportStatis.CTR },
                { StringResources.StringLookup.GetMessage(115904), Tables.IdeaReportStatis.CPC },
                { StringResources.StringLookup.GetMessage(115914), Tables.IdeaReportStatis.CPM },
                { StringResources.StringLookup.GetMessage(114358), Tables.IdeaReportStatis.DeepBindingConversion },
                { StringResources.StringLookup.GetMessage(114404), Tables.IdeaReportStatis.BindingConversion },
                { StringResources.StringLookup.GetMessage(114442), Tables.IdeaReportStatis.DownloadCreate_conversion },
                { StringResources.StringLookup.GetMessage(114496), Tables.IdeaReportStatis.Downloaded_conversion },
                { StringResources.StringLookup.GetMessage(114542), Tables.IdeaReportStatis.Activate_conversion },
                { StringResources.StringLookup.GetMessage(114584), Tables.IdeaReportStatis.CompleteRegistrationApi_conversion },
                { StringResources.StringLookup.GetMessage(114656), Tables.IdeaReportStatis.AddToCartApi_conversion },
                { StringResources.StringLookup.GetMessage(114706), Tables.IdeaReportStatis.PurchaseApi_conversion },
                { StringResources.StringLookup.GetMessage(114754), Tables.IdeaReportStatis.Retained_conversion },
                { StringResources.StringLookup.GetMessage(114796), Tables.IdeaReportStatis.ViewContent_conversion },
                { StringResources.StringLookup.GetMessage(114844), Tables.IdeaReportStatis.Search_conversion },
                { StringResources.StringLookup.GetMessage(114882), Tables.IdeaReportStatis.FormSubmit_conversion },
                { StringResources.StringLookup.GetMessage(114928), Tables.IdeaReportStatis.Phone_conversion },
                { StringResources.StringLookup.GetMessage(114964), Tables.IdeaReportStatis.Download_conversion },
                { StringResources.StringLookup.GetMessage(115006), Tables.IdeaReportStatis.AddToCart_conversion },
                { StringResources.StringLookup.GetMessage(115050), Tables.IdeaReportStatis.AddToWishlist_conversion },
                { StringResources.StringLookup.GetMessage(115102), Tables.IdeaReportStatis.InitiateCheckout_conversion },
                { StringResources.StringLookup.GetMessage(115160), Tables.IdeaReportStatis.Purchase_conversion },
                { StringResources.StringLookup.GetMessage(115202), Tables.IdeaReportStatis.CompleteRegistration_conversion },
                { StringResources.StringLookup.GetMessage(115268), Tables.IdeaReportStatis.Consult_conversion },
                { StringResources.StringLookup.GetMessage(115308), Tables.IdeaReportStatis.Other_conversion },
                { StringResources.StringLookup.GetMessage(115344), Tables.IdeaReportStatis.Scheme_schemeNum },
                { StringResources.StringLookup.GetMessage(115380), Tables.IdeaReportStatis.AttachCreative_phoneClick },
                { StringResources.StringLookup.GetMessage(115434), Tables.IdeaReportStatis.AttachCreative_formSubmit },
                { StringResources.StringLookup.GetMessage(113846), Tables.IdeaReportStatis.SevenDayConsume },
                { StringResources.StringLookup.GetMessage(113880), Tables.IdeaReportStatis.SevenDayConversion },
                { StringResources.StringLookup.GetMessage(115488), Tables.IdeaReportStatis.SevenDayCostState },
                { StringResources.StringLookup.GetMessage(115526), Tables.IdeaReportStatis.SevenDayDeepConversion },
                { StringResources.StringLookup.GetMessage(115574), Tables.IdeaReportStatis.DayCostState },
                { StringResources.StringLookup.GetMessage(113998), Tables.IdeaReportStatis.AcceptAmount },
                { StringResources.StringLookup.GetMessage(114026), Tables.IdeaReportStatis.PaidState },
                { StringResources.StringLookup.GetMessage(114048), Tables.IdeaReportStatis.Amount },
                { StringResources.StringLookup.GetMessage(115602), Tables.IdeaReportStatis.Video_playNum },
                { StringResources.StringLookup.GetMessage(115632), Tables.IdeaReportStatis.Video_effectPlayNum },
                { StringResources.StringLookup.GetMessage(115674), Tables.IdeaReportStatis.Video_p25PlayNum },
                { StringResources.StringLookup.GetMessage(115710), Tables.IdeaReportStatis.Video_p50PlayNum },
                { StringResources.StringLookup.GetMessage(115746), Tables.IdeaReportStatis.Video_p75PlayNum },
                { StringResources.StringLookup.GetMessage(115782), Tables.IdeaReportStatis.Video_p90PlayNum },
                { StringResources.StringLookup.GetMessage(115818), Tables.IdeaReportStatis.Video_p100PlayNum },
                { StringResources.StringLookup.GetMessage(115856), Tables.IdeaReportStatis.Video_viewTimeCvr },
                { StringResources.StringLookup.GetMessage(115924), Tables.IdeaReportStatis.BindingCvr },
                { StringResources.StringLookup.GetMessage(115948), Tables.IdeaReportStatis.BindingCpa },
                { StringResources.StringLookup.GetMessage(115972), Tables.IdeaReportStatis.DeepBindingCvr },
                { StringResources.StringLookup.GetMessage(116004), Tables.IdeaReportStatis.DeepBindingCpa },
                { StringResources.StringLookup.GetMessage(116036), Tables.IdeaReportStatis.DownloadCreate_cvr },
                { StringResources.StringLookup.GetMessage(116076), Tables.IdeaReportStatis.DownloadCreate_cpa },
                { StringResources.StringLookup.GetMessage(116116), Tables.IdeaReportStatis.Downloaded_cvr },
                { StringResources.StringLookup.GetMessage(116148), Tables.IdeaReportStatis.Downloaded_cpa },
                { StringResources.StringLookup.GetMessage(116180), Tables.IdeaReportStatis.Activate_cvr },
                { StringResources.StringLookup.GetMessage(116208), Tables.IdeaReportStatis.Activate_cpa },
                { StringResources.StringLookup.GetMessage(116236), Tables.IdeaReportStatis.CompleteRegistrationApi_cvr },
                { StringResources.StringLookup.GetMessage(116294), Tables.IdeaReportStatis.CompleteRegistrationApi_cpa },
                { StringResources.StringLookup.GetMessage(116352), Tables.IdeaReportStatis.AddToCartApi_cvr },
                { StringResources.StringLookup.GetMessage(116388), Tables.IdeaReportStatis.AddToCartApi_cpa },
                { StringResources.StringLookup.GetMessage(116424), Tables.IdeaReportStatis.PurchaseApi_cvr },
                { StringResources.StringLookup.GetMessage(116458), Tables.IdeaReportStatis.PurchaseApi_cpa },
                { StringResources.StringLookup.GetMessage(116492), Tables.IdeaReportStatis.Retained_cvr },
                { StringResources.StringLookup.GetMessage(116520), Tables.IdeaReportStatis.Retained_cpa },
                { StringResources.StringLookup.GetMessage(116548), Tables.IdeaReportStatis.ViewContent_cvr },
                { StringResources.StringLookup.GetMessage(116582), Tables.IdeaReportStatis.ViewContent_cpa },
                { StringResources.StringLookup.GetMessage(116616), Tables.IdeaReportStatis.Search_cvr },
                { StringResources.StringLookup.GetMessage(116640), Tables.IdeaReportStatis.Search_cpa },
                { StringResources.StringLookup.GetMessage(116664), Tables.IdeaReportStatis.FormSubmit_cvr },
                { StringResources.StringLookup.GetMessage(116696), Tables.IdeaReportStatis.FormSubmit_cpa },
                { StringResources.StringLookup.GetMessage(116728), Tables.IdeaReportStatis.Phone_cvr },
                { StringResources.StringLookup.GetMessage(116750), Tables.IdeaReportStatis.Phone_cpa },
                { StringResources.StringLookup.GetMessage(116772), Tables.IdeaReportStatis.Download_cvr },
                { StringResources.StringLookup.GetMessage(116800), Tables.IdeaReportStatis.Download_cpa },
                { StringResources.StringLookup.GetMessage(116828), Tables.IdeaReportStatis.AddToCart_cvr },
                { StringResources.StringLookup.GetMessage(116858), Tables.IdeaReportStatis.AddToCart_cpa },
                { StringResources.StringLookup.GetMessage(116888), Tables.IdeaReportStatis.AddToWishlist_cvr },
                { StringResources.StringLookup.GetMessage(116926), Tables.IdeaReportStatis.AddToWishlist_cpa },
                { StringResources.StringLookup.GetMessage(116964), Tables.IdeaReportStatis.InitiateCheckout_cvr },
                { StringResources.StringLookup.GetMessage(117008), Tables.IdeaReportStatis.InitiateCheckout_cpa },
                { StringResources.StringLookup.GetMessage(117052), Tables.IdeaReportStatis.Purchase_cvr },
                { StringResources.StringLookup.GetMessage(117080), Tables.IdeaReportStatis.Purchase_cpa },
                { StringResources.StringLookup.GetMessage(117108), Tables.IdeaReportStatis.CompleteRegistration_cvr },
                { StringResources.StringLookup.GetMessage(117160), Tables.IdeaReportStatis.CompleteRegistration_cpa },
                { StringResources.StringLookup.GetMessage(117212), Tables.IdeaReportStatis.Consult_cvr },
                { StringResources.StringLookup.GetMessage(117238), Tables.IdeaReportStatis.Consult_cpa },
                { StringResources.StringLookup.GetMessage(117264), Tables.IdeaReportStatis.Other_cvr },
                { StringResources.StringLookup.GetMessage(117286), Tables.IdeaReportStatis.Other_cpa },
                { StringResources.StringLookup.GetMessage(117308), Tables.IdeaReportStatis.Scheme_cvr },
                { StringResources.StringLookup.GetMessage(117332), Tables.IdeaReportStatis.Scheme_cpa },
                { StringResources.StringLookup.GetMessage(117356), Tables.IdeaReportStatis.SevenDayCvr },
                { StringResources.StringLookup.GetMessage(117382), Tables.IdeaReportStatis.SevenDayCpa },
                { StringResources.StringLookup.GetMessage(117408), Tables.IdeaReportStatis.SevenDayDeepCvr },
                { StringResources.StringLookup.GetMessage(117442), Tables.IdeaReportStatis.SevenDayDeepCpa },
                { StringResources.StringLookup.GetMessage(117476), Tables.IdeaReportStatis.Video_effectPlayCvr },
                { StringResources.StringLookup.GetMessage(117518), Tables.IdeaReportStatis.Video_effectPlayCpa },
                { StringResources.StringLookup.GetMessage(117560), Tables.IdeaReportStatis.Video_finishPlayCvr },
                { StringResources.StringLookup.GetMessage(117602), Tables.IdeaReportStatis.Video_finishPlayCpa },
                { StringResources.StringLookup.GetMessage(117644), Tables.IdeaReportStatis.AttachCreative_phoneCtr },
                { StringResources.StringLookup.GetMessage(117694), Tables.IdeaReportStatis.AttachCreative_formCtr }
            };

            // This ordered set serves report detail rows. It starts with IdeaReport.Day, then
            // gives the account, group, plan and idea ids, each followed by its name, from
            // Account, GroupList, PlanList and IdeaList. A long run of IdeaReport metric columns
            // follows. The metric names match those DisplayColumn takes from IdeaReportStatis,
            // plus PaidRate and PaidReason, which have no caption in DisplayColumn. The metrics
            // come from IdeaReport here, so the two sets read different tables. The group and plan
            // names come from the list tables, not the editor tables that DisplayColumn uses, and
            // unlike the creative lists this set does not end with TemplateId.
            ColumnsReportDetails = new List<SqlColumn>()
            {
                Tables.IdeaReport.Day,
                Tables.Account.AccountId,
                Tables.Account.AccountName,
                Tables.GroupList.GroupId,
                Tables.GroupList.GroupName,
                Tables.PlanList.PlanId,
                Tables.PlanList.PlanName,
                Tables.IdeaList.IdeaId,
                Tables.IdeaList.Title,
                Tables.IdeaReport.Display,
                Tables.IdeaReport.Click,
                Tables.IdeaReport.Cost,
                Tables.IdeaReport.BindingConversion,
                Tables.IdeaReport.DeepBindingConversion,
                Tables.IdeaReport.DownloadCreate_conversion,
                Tables.IdeaReport.Downloaded_conversion,
                Tables.IdeaReport.Activate_conversion,
                Tables.IdeaReport.CompleteRegistrationApi_conversion,
                Tables.IdeaReport.AddToCartApi_conversion,
                Tables.IdeaReport.PurchaseApi_conversion,
                Tables.IdeaReport.Retained_conversion,
                Tables.IdeaReport.ViewContent_conversion,
                Tables.IdeaReport.Search_conversion,
                Tables.IdeaReport.FormSubmit_conversion,
                Tables.IdeaReport.Phone_conversion,
                Tables.IdeaReport.Download_conversion,
                Tables.IdeaReport.AddToCart_conversion,
                Tables.IdeaReport.AddToWishlist_conversion,
                Tables.IdeaReport.InitiateCheckout_conversion,
                Tables.IdeaReport.Purchase_conversion,
                Tables.IdeaReport.CompleteRegistration_conversion,
                Tables.IdeaReport.Consult_conversion,
                Tables.IdeaReport.Other_conversion,
                Tables.IdeaReport.Scheme_schemeNum,
                Tables.IdeaReport.AttachCreative_phoneClick,
                Tables.IdeaReport.AttachCreative_formSubmit,
                Tables.IdeaReport.SevenDayConsume,
                Tables.IdeaReport.SevenDayConversion,
                Tables.IdeaReport.SevenDayCostState,
                Tables.IdeaReport.SevenDayDeepConversion,
                Tables.IdeaReport.DayCostState,
                Tables.IdeaReport.AcceptAmount,
                Tables.IdeaReport.PaidState,
                Tables.IdeaReport.Amount,
                Tables.IdeaReport.PaidRate,
                Tables.IdeaReport.PaidReason,
                Tables.IdeaReport.Video_playNum,
                Tables.IdeaReport.Video_effectPlayNum,
                Tables.IdeaReport.Video_p25PlayNum,
                Tables.IdeaReport.Video_p50PlayNum,
                Tables.IdeaReport.Video_p75PlayNum,
                Tables.IdeaReport.Video_p90PlayNum,
                Tables.IdeaReport.Video_p100PlayNum,
                Tables.IdeaReport.Video_viewTimeCvr,
                Tables.IdeaReport.CTR,
                Tables.IdeaReport.CPC,
                Tables.IdeaReport.CPM,
                Tables.IdeaReport.BindingCvr,
                Tables.IdeaReport.BindingCpa,
                Tables.IdeaReport.DeepBindingCvr,
                Tables.IdeaReport.DeepBindingCpa,
                Tables.IdeaReport.DownloadCreate_cvr,
                Tables.IdeaReport.DownloadCreate_cpa,
                Tables.IdeaReport.Downloaded_cvr,
                Tables.IdeaReport.Downloaded_cpa,
                Tables.IdeaReport.Activate_cvr,
                Tables.IdeaReport.Activate_cpa,
                Tables.IdeaReport.CompleteRegistrationApi_cvr,
                Tables.IdeaReport.CompleteRegistrationApi_cpa,
                Tables.IdeaReport.AddToCartApi_cvr,
                Tables.IdeaReport.AddToCartApi_cpa,
                Tables.IdeaReport.PurchaseApi_cvr,
                Tables.IdeaReport.PurchaseApi_cpa,
                Tables.IdeaReport.Retained_cvr,
                Tables.IdeaReport.Retained_cpa,
                Tables.IdeaReport.ViewContent_cvr,
                Tables.IdeaReport.ViewContent_cpa,
                Tables.IdeaReport.Search_cvr,
                Tables.IdeaReport.Search_cpa,
                Tables.IdeaReport.FormSubmit_cvr,
                Tables.IdeaReport.FormSubmit_cpa,
                Tables.IdeaReport.Phone_cvr,
                Tables.IdeaReport.Phone_cpa,
                Tables.IdeaReport.Download_cvr,
                Tables.IdeaReport.Download_cpa,
                Tables.IdeaReport.AddToCart_cvr,
                Tables.IdeaReport.AddToCart_cpa,
                Tables.IdeaReport.AddToWishlist_cvr,
                Tables.IdeaReport.AddToWishlist_cpa,
                Tables.IdeaReport.InitiateCheckout_cvr,
                Tables.IdeaReport.InitiateCheckout_cpa,
                Tables.IdeaReport.Purchase_cvr,
                Tables.IdeaReport.Purchase_cpa,
                Tables.IdeaReport.CompleteRegistration_cvr,
                Tables.IdeaReport.CompleteRegistration_cpa,
                Tables.IdeaReport.Consult_cvr,
                Tables.IdeaReport.Consult_cpa,
                Tables.IdeaReport.Other_cvr,
                Tables.IdeaReport.Other_cpa,
                Tables.IdeaReport.Scheme_cvr,
                Tables.IdeaReport.Scheme_cpa,
                Tables.IdeaReport.SevenDayCvr,
                Tables.IdeaReport.SevenDayCpa,
                Tables.IdeaReport.SevenDayDeepCvr,
                Tables.IdeaReport.SevenDayDeepCpa,
                Tables.IdeaReport.Video_effectPlayCvr,
                Tables.IdeaReport.Video_effectPlayCpa,
                Tables.IdeaReport.Video_finishPlayCvr,
                Tables.IdeaReport.Video_finishPlayCpa,
                Tables.IdeaReport.AttachCreative_phoneCtr,
                Tables.IdeaReport.AttachCreative_formCtr
            };

            // This caption-to-column map serves export. It holds the platform id, the account,
            // plan and group identifiers and names, then Pause, State and IdeaId from the
            // SEMSeniorNavigationSupreme table, then the creative fields from the editor table,
            // with no statistics. Shared captions use the same message ids as in DisplayColumn,
            // yet several point at a different table here: plan and group ids come from Plan and
            // Group, and their names from PlanList and GroupList. Looking up one caption in both
            // maps can therefore return different columns. The duplicate-key rule of DisplayColumn
            // applies here as well.
            ExportColumn = new Dictionary<string, SqlColumn>()
            {
                { StringResources.StringLookup.GetMessage(134654), Tables.Account.PlatId },
                { StringResources.StringLookup.GetMessage(113752), Tables.Account.AccountId },
                { StringResources.StringLookup.GetMessage(113774), Tables.Account.AccountName },
                { StringResources.StringLookup.GetMessage(113800), Tables.Plan.PlanId },
                { StringResources.StringLookup.GetMessage(4594), Tables.PlanList.PlanName },
                { StringResources.StringLookup.GetMessage(120696), Tables.Group.GroupId },
                { StringResources.StringLookup.GetMessage(3866), Tables.GroupList.GroupName },
                { StringResources.StringLookup.GetMessage(25744), Tables.SEMSeniorNavigationSupreme.Pause },
                { StringResources.StringLookup.GetMessage(25758), Tables.SEMSeniorNavigationSupreme.State },
                { StringResources.StringLookup.GetMessage(26268), Tables.SEMSeniorNavigationSupreme.IdeaId },
                { StringResources.StringLookup.GetMessage(4434), Tables.SEMSeniorNavigationSupremeEditor.Title },
                { StringResources.StringLookup.GetMessage(4486), Tables.SEMSeniorNavigationSupremeEditor.Desctext },
                { StringResources.StringLookup.GetMessage(4506), Tables.SEMSeniorNavigationSupremeEditor.Showurl },
                { StringResources.StringLookup.GetMessage(3716), Tables.SEMSeniorNavigationSupremeEditor.Targeturl },
                { StringResources.StringLookup.GetMessage(6086), Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_1 },
                { StringResources.StringLookup.GetMessage(6266), Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_2 },
                { StringResources.StringLookup.GetMessage(6690), Tables.SEMSeniorNavigationSupremeEditor.Subtitleh1_3 },
                { StringResources.StringLookup.GetMessage(6718), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_1 },
                { StringResources.StringLookup.GetMessage(6752), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_2 },
                { StringResources.StringLookup.GetMessage(6786), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_3 },
                { StringResources.StringLookup.GetMessage(6820), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_1_4 },
                { StringResources.StringLookup.GetMessage(6238), Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_1 },
                { StringResources.StringLookup.GetMessage(6854), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_1 },
                { StringResources.StringLookup.GetMessage(6888), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_2 },
                { StringResources.StringLookup.GetMessage(6922), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_3 },
                { StringResources.StringLookup.GetMessage(6956), Tables.SEMSeniorNavigationSupremeEditor.Subpathtext_2_4 },
                { StringResources.StringLookup.GetMessage(6418), Tables.SEMSeniorNavigationSupremeEditor.Subpathurl_2 },
                { StringResources.StringLookup.GetMessage(6990), Tables.SEMSeniorNavigationSupremeEditor.Subpathh1_3 },
                { StringResources.StringLookup.GetMessage(1934), Tables.SEMSeniorNavigationSupremeEditor.Pic1img },
                { StringResources.StringLookup.GetMessage(1952), Tables.SEMSeniorNavigationSupremeEditor.Pic2img },
                { StringResources.StringLookup.GetMessage(1970), Tables.SEMSeniorNavigationSupremeEditor.Pic3img },
                { StringResources.StringLookup.GetMessage(1988), Tables.SEMSeniorNavigationSupremeEditor.Pic4img }
            };
        }
    }
}
