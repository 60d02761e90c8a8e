/*
 * Collects the fixed column sets, text captions and caption-to-column maps for the partial class
 * BSEMSeniorAndroidDetail, and declares no methods. Each member is a public static field with an
 * initializer, so its value is built once, when the type is first initialized, and every caller
 * then shares that same instance. The lists pick SqlColumn objects from several sources: IdeaList,
 * the editor and plain detail tables, group, plan and account tables, and the two report tables.
 * Each list keeps the exact order it is written in. The dictionaries key columns by text fetched
 * from StringResources.StringLookup.GetMessage. These are mutable List and Dictionary instances,
 * so a change made through any one field is seen by every later reader.
 */
using CsvHelper;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using System.Collections.Generic;
namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// 巡海鹰SEM优选详情
    /// </summary>
    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// Mixes IdeaList columns (IdeaId, Title, TemplateId) with editor-table columns, so
        /// whatever query selects this list must have both sources available. Besides the editor's
        /// content fields (title, URLs, six picture slots, app fields), it carries State, Pause,
        /// ShowMode, UpdateTime, the four library-relation columns, NegativeReason, EditorTag,
        /// LocalStatus and Repeat. Compared with mCopyColumn, it has the editor IdeaId and
        /// EditorTag but no group columns. Compared with BaseColumns, it adds the state, relation
        /// and timing fields but lacks PlanId and GroupId. Entries stay in the written order, so
        /// any code that reads results by position depends on this order.
        /// </summary>
        public static List<SqlColumn> IdeaColumns = new List<SqlColumn>() {
            IdeaList.IdeaId, SEMSeniorAndroidDetailEditor.IdeaId, IdeaList.Title, SEMSeniorAndroidDetailEditor.State,
            SEMSeniorAndroidDetailEditor.Title, SEMSeniorAndroidDetailEditor.Showurl, SEMSeniorAndroidDetailEditor.Targeturl,
            SEMSeniorAndroidDetailEditor.Pic1img, SEMSeniorAndroidDetailEditor.Pic2img, SEMSeniorAndroidDetailEditor.Pic3img,
            SEMSeniorAndroidDetailEditor.Pic4img, SEMSeniorAndroidDetailEditor.Pic5img, SEMSeniorAndroidDetailEditor.Pic6img,
            SEMSeniorAndroidDetailEditor.Appname, SEMSeniorAndroidDetailEditor.Appdesc, SEMSeniorAndroidDetailEditor.Apptag1,
            SEMSeniorAndroidDetailEditor.Apptag2, SEMSeniorAndroidDetailEditor.Applongdesc, SEMSeniorAndroidDetailEditor.Apppic,
            SEMSeniorAndroidDetailEditor.Appdownloadurl, SEMSeniorAndroidDetailEditor.Appversionname, SEMSeniorAndroidDetailEditor.Appdeveloper,
            SEMSeniorAndroidDetailEditor.Appprivacy, SEMSeniorAndroidDetailEditor.Apppermission,
            SEMSeniorAndroidDetailEditor.Pause, SEMSeniorAndroidDetailEditor.ShowMode, SEMSeniorAndroidDetailEditor.UpdateTime,
            SEMSeniorAndroidDetailEditor.RepeatTag, SEMSeniorAndroidDetailEditor.ImageLibRelations, SEMSeniorAndroidDetailEditor.AppLibRelations,
            SEMSeniorAndroidDetailEditor.PhoneLibRelation, SEMSeniorAndroidDetailEditor.MaterialLibRelations, SEMSeniorAndroidDetailEditor.NegativeReason,
            SEMSeniorAndroidDetailEditor.EditorTag, SEMSeniorAndroidDetailEditor.LocalStatus, SEMSeniorAndroidDetailEditor.Repeat,
            SEMSeniorAndroidDetailEditor.RepeatTag, IdeaList.TemplateId
        };

        /// <summary>
        /// Reads the same kinds of content fields from SEMSeniorAndroidDetail, not from the editor
        /// table. It adds only IdeaList.TemplateId from the list table. Of the library relations,
        /// only MaterialLibRelations is present; it has no image, app or phone relation, and no
        /// EditorTag, LocalStatus or Repeat. State sits after ShowMode here, not near the front as
        /// in IdeaColumns. Code that pairs this list with an editor list by index will therefore
        /// not line up column for column.
        /// </summary>
        public static List<SqlColumn> IdeaListColumns = new List<SqlColumn>() {
            SEMSeniorAndroidDetail.IdeaId, SEMSeniorAndroidDetail.Title, SEMSeniorAndroidDetail.Showurl, SEMSeniorAndroidDetail.Targeturl,
            SEMSeniorAndroidDetail.Pic1img, SEMSeniorAndroidDetail.Pic2img, SEMSeniorAndroidDetail.Pic3img,
            SEMSeniorAndroidDetail.Pic4img, SEMSeniorAndroidDetail.Pic5img, SEMSeniorAndroidDetail.Pic6img,
            SEMSeniorAndroidDetail.Appname, SEMSeniorAndroidDetail.Appdesc, SEMSeniorAndroidDetail.Apptag1,
            SEMSeniorAndroidDetail.Apptag2, SEMSeniorAndroidDetail.Applongdesc, SEMSeniorAndroidDetail.Apppic,
            SEMSeniorAndroidDetail.Appdownloadurl, SEMSeniorAndroidDetail.Appversionname, SEMSeniorAndroidDetail.Appdeveloper,
            SEMSeniorAndroidDetail.Appprivacy, SEMSeniorAndroidDetail.Apppermission,
            SEMSeniorAndroidDetail.Pause, SEMSeniorAndroidDetail.ShowMode, SEMSeniorAndroidDetail.State,
            SEMSeniorAndroidDetail.UpdateTime, SEMSeniorAndroidDetail.RepeatTag, SEMSeniorAndroidDetail.MaterialLibRelations,
            SEMSeniorAndroidDetail.NegativeReason, IdeaList.TemplateId
        };

        /// <summary>
        /// Holds just IdeaList.GroupId and IdeaList.PlanId. Neither IdeaColumns nor IdeaListColumns
        /// contains them, while BaseColumns already has both. Appending this list to BaseColumns
        /// would name each of them a second time.
        /// </summary>
        public static List<SqlColumn> SelectColumnsExtra = new List<SqlColumn>() {
            IdeaList.GroupId, IdeaList.PlanId
        };

        /// <summary>
        /// Starts with IdeaList.Title, GroupList.GroupId and GroupEditor.GroupName, so it also
        /// needs the group list and group editor sources in the query. Its only id column is
        /// IdeaList.IdeaId; the editor IdeaId and EditorTag found in IdeaColumns are absent. After
        /// those lead columns, the editor fields follow in nearly the same order as IdeaColumns,
        /// ending with LocalStatus, Repeat, RepeatTag and IdeaList.TemplateId.
        /// </summary>
        public static List<SqlColumn> mCopyColumn = new List<SqlColumn>() {
            IdeaList.Title, GroupList.GroupId, GroupEditor.GroupName, IdeaList.IdeaId, SEMSeniorAndroidDetailEditor.State,
            SEMSeniorAndroidDetailEditor.Title, SEMSeniorAndroidDetailEditor.Showurl, SEMSeniorAndroidDetailEditor.Targeturl,
            SEMSeniorAndroidDetailEditor.Pic1img, SEMSeniorAndroidDetailEditor.Pic2img, SEMSeniorAndroidDetailEditor.Pic3img,
            SEMSeniorAndroidDetailEditor.Pic4img, SEMSeniorAndroidDetailEditor.Pic5img, SEMSeniorAndroidDetailEditor.Pic6img,
            SEMSeniorAndroidDetailEditor.Appname, SEMSeniorAndroidDetailEditor.Appdesc, SEMSeniorAndroidDetailEditor.Apptag1,
            SEMSeniorAndroidDetailEditor.Apptag2, SEMSeniorAndroidDetailEditor.Applongdesc, SEMSeniorAndroidDetailEditor.Apppic,
            SEMSeniorAndroidDetailEditor.Appdownloadurl, SEMSeniorAndroidDetailEditor.Appversionname, SEMSeniorAndroidDetailEditor.Appdeveloper,
            SEMSeniorAndroidDetailEditor.Appprivacy, SEMSeniorAndroidDetailEditor.Apppermission,
            SEMSeniorAndroidDetailEditor.Pause, SEMSeniorAndroidDetailEditor.ShowMode, SEMSeniorAndroidDetailEditor.UpdateTime,
            SEMSeniorAndroidDetailEditor.RepeatTag, SEMSeniorAndroidDetailEditor.ImageLibRelations, SEMSeniorAndroidDetailEditor.AppLibRelations,
            SEMSeniorAndroidDetailEditor.PhoneLibRelation, SEMSeniorAndroidDetailEditor.MaterialLibRelations, SEMSeniorAndroidDetailEditor.NegativeReason,
            SEMSeniorAndroidDetailEditor.LocalStatus, SEMSeniorAndroidDetailEditor.Repeat, SEMSeniorAndroidDetailEditor.RepeatTag,
            IdeaList.TemplateId
        };

        /// <summary>
        /// Opens with the identity and marker columns: IdeaList.Title, EditorTag, editor IdeaId,
        /// IdeaList PlanId and GroupId, LocalStatus and RepeatTag. These are followed by the
        /// editor's content fields and IdeaList.TemplateId. It has no State, Pause, ShowMode,
        /// UpdateTime, NegativeReason, Repeat or any library relation. The set is therefore limited
        /// to identity, markers and the text, picture and app fields.
        /// </summary>
        public static List<SqlColumn> BaseColumns = new List<SqlColumn>() {
            IdeaList.Title, SEMSeniorAndroidDetailEditor.EditorTag, SEMSeniorAndroidDetailEditor.IdeaId, IdeaList.PlanId, IdeaList.GroupId,
            SEMSeniorAndroidDetailEditor.LocalStatus, SEMSeniorAndroidDetailEditor.RepeatTag,
            SEMSeniorAndroidDetailEditor.Title, SEMSeniorAndroidDetailEditor.Showurl, SEMSeniorAndroidDetailEditor.Targeturl,
            SEMSeniorAndroidDetailEditor.Pic1img, SEMSeniorAndroidDetailEditor.Pic2img, SEMSeniorAndroidDetailEditor.Pic3img,
            SEMSeniorAndroidDetailEditor.Pic4img, SEMSeniorAndroidDetailEditor.Pic5img, SEMSeniorAndroidDetailEditor.Pic6img,
            SEMSeniorAndroidDetailEditor.Appname, SEMSeniorAndroidDetailEditor.Appdesc, SEMSeniorAndroidDetailEditor.Apptag1,
            SEMSeniorAndroidDetailEditor.Apptag2, SEMSeniorAndroidDetailEditor.Applongdesc, SEMSeniorAndroidDetailEditor.Apppic,
            SEMSeniorAndroidDetailEditor.Appdownloadurl, SEMSeniorAndroidDetailEditor.Appversionname, SEMSeniorAndroidDetailEditor.Appdeveloper,
            SEMSeniorAndroidDetailEditor.Appprivacy, SEMSeniorAndroidDetailEditor.Apppermission,
            IdeaList.TemplateId
        };

        /// <summary>
        /// The caption is fetched once, during type initialization, and stored as a plain string. A
        /// later change to what GetMessage would return is not picked up here. Because the field is
        /// public and not readonly, assigning to it changes the text for every caller.
        /// </summary>
        public static string ProgressTitle = StringResources.StringLookup.GetMessage(134346);

        /// <summary>
        /// Filled by the same one-time lookup as ProgressTitle; the stored string does not follow
        /// later changes in the string resources.
        /// </summary>
        public static string ProgressMessage = StringResources.StringLookup.GetMessage(137836);

        /// <summary>
        /// One-time lookup at type initialization. The field stays settable, so any caller that
        /// reassigns it changes the value everyone else reads.
        /// </summary>
        public static string DefaultTitle = StringResources.StringLookup.GetMessage(137576);

        /// <summary>
        /// Same one-time capture. No check is made on the returned text, so whatever GetMessage
        /// yields for this id is kept as is.
        /// </summary>
        public static string DefaultName = StringResources.StringLookup.GetMessage(137886);

        /// <summary>
        /// Stores column Name strings rather than SqlColumn objects, taken from
        /// SEMSeniorAndroidDetail and not from the editor table. There are seven entries: Pic1img
        /// through Pic6img and Apppic. The other URL-like fields (Showurl, Targeturl,
        /// Appdownloadurl, Appprivacy) are not listed. A membership test against this list compares
        /// strings, so it matches only an exact, case-sensitive name. Adding a column to the set
        /// means adding its Name here.
        /// </summary>
        public static List<string> EncodedColumnNames = new List<string>() {
            SEMSeniorAndroidDetail.Pic1img.Name, SEMSeniorAndroidDetail.Pic2img.Name, SEMSeniorAndroidDetail.Pic3img.Name,
            SEMSeniorAndroidDetail.Pic4img.Name, SEMSeniorAndroidDetail.Pic5img.Name, SEMSeniorAndroidDetail.Pic6img.Name,
            SEMSeniorAndroidDetail.Apppic.Name
        };

        /// <summary>
        /// Captured once when the type initializes, like the other caption fields in this file.
        /// </summary>
        public static string ExportHeader = StringResources.StringLookup.GetMessage(137730);

        /// <summary>
        /// One-time lookup; the value is fixed from type initialization until something assigns the
        /// public field.
        /// </summary>
        public static string CommandTag = StringResources.StringLookup.GetMessage(120674);

        /// <summary>
        /// Maps a caption, looked up by id, to the column it names. The collection initializer
        /// calls Add for each pair. If two ids ever return the same text, Add throws
        /// ArgumentException inside the static initializer, and the class then fails on first use
        /// with TypeInitializationException. Keys use the default string comparer, which is ordinal
        /// and case-sensitive, so a lookup must pass the exact caption text. Values come from
        /// Account, GroupList, GroupEditor, PlanList, PlanEditor, the editor table and
        /// IdeaReportStatis. Appid and Channelid appear only in this map. Metrics here come from
        /// IdeaReportStatis, while ColumnsReportDetails reads IdeaReport.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>() {
            { StringResources.StringLookup.GetMessage(113752), Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Account.AccountName },
            { StringResources.StringLookup.GetMessage(120696), GroupList.GroupId },
            { StringResources.StringLookup.GetMessage(3866), GroupEditor.GroupName },
            { StringResources.StringLookup.GetMessage(113800), PlanList.PlanId },
            { StringResources.StringLookup.GetMessage(4594), PlanEditor.PlanName },
            { StringResources.StringLookup.GetMessage(134504), SEMSeniorAndroidDetailEditor.RepeatTag },
            { StringResources.StringLookup.GetMessage(26284), SEMSeniorAndroidDetailEditor.LocalStatus },
            { StringResources.StringLookup.GetMessage(25712), SEMSeniorAndroidDetailEditor.EditorTag },
            { StringResources.StringLookup.GetMessage(25758), SEMSeniorAndroidDetailEditor.State },
            { StringResources.StringLookup.GetMessage(25744), SEMSeniorAndroidDetailEditor.Pause },
            { StringResources.StringLookup.GetMessage(134526), SEMSeniorAndroidDetailEditor.AppLibRelations },
            { StringResources.StringLookup.GetMessage(26268), SEMSeniorAndroidDetailEditor.IdeaId },
            { StringResources.StringLookup.GetMessage(134560), SEMSeniorAndroidDetailEditor.UpdateTime },
            { StringResources.StringLookup.GetMessage(134584), SEMSeniorAndroidDetailEditor.ImageLibRelations },
            { StringResources.StringLookup.GetMessage(7298), SEMSeniorAndroidDetailEditor.PhoneLibRelation },
            { StringResources.StringLookup.GetMessage(134622), SEMSeniorAndroidDetailEditor.NegativeReason },
            { StringResources.StringLookup.GetMessage(25922), SEMSeniorAndroidDetailEditor.ShowMode },
            { StringResources.StringLookup.GetMessage(4434), SEMSeniorAndroidDetailEditor.Title },
            { StringResources.StringLookup.GetMessage(3716), SEMSeniorAndroidDetailEditor.Targeturl },
            { StringResources.StringLookup.GetMessage(4506), SEMSeniorAndroidDetailEditor.Showurl },
            { StringResources.StringLookup.GetMessage(1934), SEMSeniorAndroidDetailEditor.Pic1img },
            { StringResources.StringLookup.GetMessage(1952), SEMSeniorAndroidDetailEditor.Pic2img },
            { StringResources.StringLookup.GetMessage(1970), SEMSeniorAndroidDetailEditor.Pic3img },
            { StringResources.StringLookup.GetMessage(1988), SEMSeniorAndroidDetailEditor.Pic4img },
            { StringResources.StringLookup.GetMessage(2006), SEMSeniorAndroidDetailEditor.Pic5img },
            { StringResources.StringLookup.GetMessage(2024), SEMSeniorAndroidDetailEditor.Pic6img },
            { StringResources.StringLookup.GetMessage(6044), SEMSeniorAndroidDetailEditor.Appdesc },
            { StringResources.StringLookup.GetMessage(6628), SEMSeniorAndroidDetailEditor.Apptag1 },
            { StringResources.StringLookup.GetMessage(6646), SEMSeniorAndroidDetailEditor.Apptag2 },
            { StringResources.StringLookup.GetMessage(6664), SEMSeniorAndroidDetailEditor.Applongdesc },
            { StringResources.StringLookup.GetMessage(2098), SEMSeniorAndroidDetailEditor.Appname },
            { StringResources.StringLookup.GetMessage(2148), SEMSeniorAndroidDetailEditor.Apppic },
            { StringResources.StringLookup.GetMessage(2116), SEMSeniorAndroidDetailEditor.Appdownloadurl },
            { StringResources.StringLookup.GetMessage(2164), SEMSeniorAndroidDetailEditor.Appversionname },
            { StringResources.StringLookup.GetMessage(2196), SEMSeniorAndroidDetailEditor.Appdeveloper },
            { StringResources.StringLookup.GetMessage(2224), SEMSeniorAndroidDetailEditor.Appprivacy },
            { StringResources.StringLookup.GetMessage(2248), SEMSeniorAndroidDetailEditor.Apppermission },
            { StringResources.StringLookup.GetMessage(32074), SEMSeniorAndroidDetailEditor.Appid },
            { StringResources.StringLookup.GetMessage(32088), SEMSeniorAndroidDetailEditor.Channelid },
            { StringResources.StringLookup.GetMessage(114314), IdeaReportStatis.Display },
            { StringResources.StringLookup.GetMessage(114332), IdeaReportStatis.Click },
            { StringResources.StringLookup.GetMessage(114346), IdeaReportStatis.Cost },
            { StringResources.StringLookup.GetMessage(115894), IdeaReportStatis.CTR },
            { StringResources.StringLookup.GetMessage(115904), IdeaReportStatis.CPC },
            { StringResources.StringLookup.GetMessage(115914), IdeaReportStatis.CPM },
            { StringResources.StringLookup.GetMessage(114358), IdeaReportStatis.DeepBindingConversion },
            { StringResources.StringLookup.GetMessage(114404), IdeaReportStatis.BindingConversion },
            { StringResources.StringLookup.GetMessage(114442), IdeaReportStatis.DownloadCreate_conversion },
            { StringResources.StringLookup.GetMessage(114496), IdeaReportStatis.Downloaded_conversion },
            { StringResources.StringLookup.GetMessage(114542), IdeaReportStatis.Activate_conversion },
            { StringResources.StringLookup.GetMessage(114584), IdeaReportStatis.CompleteRegistrationApi_conversion },
            { StringResources.StringLookup.GetMessage(114656), IdeaReportStatis.AddToCartApi_conversion },
            { StringResources.StringLookup.GetMessage(114706), IdeaReportStatis.PurchaseApi_conversion },
            { StringResources.StringLookup.GetMessage(114754), IdeaReportStatis.Retained_conversion },
            { StringResources.StringLookup.GetMessage(114796), IdeaReportStatis.ViewContent_conversion },
            { StringResources.StringLookup.GetMessage(114844), IdeaReportStatis.Search_conversion },
            { StringResources.StringLookup.GetMessage(114882), IdeaReportStatis.FormSubmit_conversion },
            { StringResources.StringLookup.GetMessage(114928), IdeaReportStatis.Phone_conversion },
            { StringResources.StringLookup.GetMessage(114964), IdeaReportStatis.Download_conversion },
            { StringResources.StringLookup.GetMessage(115006), IdeaReportStatis.AddToCart_conversion },
            { StringResources.StringLookup.GetMessage(115050), IdeaReportStatis.AddToWishlist_conversion },
            { StringResources.StringLookup.GetMessage(115102), IdeaReportStatis.InitiateCheckout_conversion },
            { StringResources.StringLookup.GetMessage(115160), IdeaReportStatis.Purchase_conversion },
            { StringResources.StringLookup.GetMessage(115202), IdeaReportStatis.CompleteRegistration_conversion },
            { StringResources.StringLookup.GetMessage(115268), IdeaReportStatis.Consult_conversion },
            { StringResources.StringLookup.GetMessage(115308), IdeaReportStatis.Other_conversion },
            { StringResources.StringLookup.GetMessage(115344), IdeaReportStatis.Scheme_schemeNum },
            { StringResources.StringLookup.GetMessage(115380), IdeaReportStatis.AttachCreative_phoneClick },
            { StringResources.StringLookup.GetMessage(115434), IdeaReportStatis.AttachCreative_formSubmit },
            { StringResources.StringLookup.GetMessage(113846), IdeaReportStatis.SevenDayConsume },
            { StringResources.StringLookup.GetMessage(113880), IdeaReportStatis.SevenDayConversion },
            { StringResources.StringLookup.GetMessage(115488), IdeaReportStatis.SevenDayCostState },
            { StringResources.StringLookup.GetMessage(115526), IdeaReportStatis.SevenDayDeepConversion },
            { StringResources.StringLookup.GetMessage(115574), IdeaReportStatis.DayCostState },
            { StringResources.StringLookup.GetMessage(113998), IdeaReportStatis.AcceptAmount },
            { StringResources.StringLookup.GetMessage(114026), IdeaReportStatis.PaidState },
            { StringResources.StringLookup.GetMessage(114048), IdeaReportStatis.Amount },
            { StringResources.StringLookup.GetMessage(115602), IdeaReportStatis.Video_playNum },
            { StringResources.StringLookup.GetMessage(115632), IdeaReportStatis.Video_effectPlayNum },
            { StringResources.StringLookup.GetMessage(115674), IdeaReportStatis.Video_p25PlayNum },
            { StringResources.StringLookup.GetMessage(115710), IdeaReportStatis.Video_p50PlayNum },
            { StringResources.StringLookup.GetMessage(115746), IdeaReportStatis.Video_p75PlayNum },
            { StringResources.StringLookup.GetMessage(115782), IdeaReportStatis.Video_p90PlayNum },
            { StringResources.StringLookup.GetMessage(115818), IdeaReportStatis.Video_p100PlayNum },
            { StringResources.StringLookup.GetMessage(115856), IdeaReportStatis.Video_viewTimeCvr },
            { StringResources.StringLookup.GetMessage(115924), IdeaReportStatis.BindingCvr },
            { StringResources.StringLookup.GetMessage(115948), IdeaReportStatis.BindingCpa },
            { StringResources.StringLookup.GetMessage(115972), IdeaReportStatis.DeepBindingCvr },
            { StringResources.StringLookup.GetMessage(116004), IdeaReportStatis.DeepBindingCpa },
            { StringResources.StringLookup.GetMessage(116036), IdeaReportStatis.DownloadCreate_cvr },
            { StringResources.StringLookup.GetMessage(116076), IdeaReportStatis.DownloadCreate_cpa },
            { StringResources.StringLookup.GetMessage(116116), IdeaReportStatis.Downloaded_cvr },
            { StringResources.StringLookup.GetMessage(116148), IdeaReportStatis.Downloaded_cpa },
            { StringResources.StringLookup.GetMessage(116180), IdeaReportStatis.Activate_cvr },
            { StringResources.StringLookup.GetMessage(116208), IdeaReportStatis.Activate_cpa },
            { StringResources.StringLookup.GetMessage(116236), IdeaReportStatis.CompleteRegistrationApi_cvr },
            { StringResources.StringLookup.GetMessage(116294), IdeaReportStatis.CompleteRegistrationApi_cpa },
            { StringResources.StringLookup.GetMessage(116352), IdeaReportStatis.AddToCartApi_cvr },
            { StringResources.StringLookup.GetMessage(116388), IdeaReportStatis.AddToCartApi_cpa },
            { StringResources.StringLookup.GetMessage(116424), IdeaReportStatis.PurchaseApi_cvr },
            { StringResources.StringLookup.GetMessage(116458), IdeaReportStatis.PurchaseApi_cpa },
            { StringResources.StringLookup.GetMessage(116492), IdeaReportStatis.Retained_cvr },
            { StringResources.StringLookup.GetMessage(116520), IdeaReportStatis.Retained_cpa },
            { StringResources.StringLookup.GetMessage(116548), IdeaReportStatis.ViewContent_cvr },
            { StringResources.StringLookup.GetMessage(116582), IdeaReportStatis.ViewContent_cpa },
            { StringResources.StringLookup.GetMessage(116616), IdeaReportStatis.Search_cvr },
            { StringResources.StringLookup.GetMessage(116640), IdeaReportStatis.Search_cpa },
            { StringResources.StringLookup.GetMessage(116664), IdeaReportStatis.FormSubmit_cvr },
            { StringResources.StringLookup.GetMessage(116696), IdeaReportStatis.FormSubmit_cpa },
            { StringResources.StringLookup.GetMessage(116728), IdeaReportStatis.Phone_cvr },
            { StringResources.StringLookup.GetMessage(116750), IdeaReportStatis.Phone_cpa },
            { StringResources.StringLookup.GetMessage(116772), IdeaReportStatis.Download_cvr },
            { StringResources.StringLookup.GetMessage(116800), IdeaReportStatis.Download_cpa },
            { StringResources.StringLookup.GetMessage(116828), IdeaReportStatis.AddToCart_cvr },
            { StringResources.StringLookup.GetMessage(116858), IdeaReportStatis.AddToCart_cpa },
            { StringResources.StringLookup.GetMessage(116888), IdeaReportStatis.AddToWishlist_cvr },
            { StringResources.StringLookup.GetMessage(116926), IdeaReportStatis.AddToWishlist_cpa },
            { StringResources.StringLookup.GetMessage(116964), IdeaReportStatis.InitiateCheckout_cvr },
            { StringResources.StringLookup.GetMessage(117008), IdeaReportStatis.InitiateCheckout_cpa },
            { StringResources.StringLookup.GetMessage(117052), IdeaReportStatis.Purchase_cvr },
            { StringResources.StringLookup.GetMessage(117080), IdeaReportStatis.Purchase_cpa },
            { StringResources.StringLookup.GetMessage(117108), IdeaReportStatis.CompleteRegistration_cvr },
            { StringResources.StringLookup.GetMessage(117160), IdeaReportStatis.CompleteRegistration_cpa },
            { StringResources.StringLookup.GetMessage(117212), IdeaReportStatis.Consult_cvr },
            { StringResources.StringLookup.GetMessage(117238), IdeaReportStatis.Consult_cpa },
            { StringResources.StringLookup.GetMessage(117264), IdeaReportStatis.Other_cvr },
            { StringResources.StringLookup.GetMessage(117286), IdeaReportStatis.Other_cpa },
            { StringResources.StringLookup.GetMessage(117308), IdeaReportStatis.Scheme_cvr },
            { StringResources.StringLookup.GetMessage(117332), IdeaReportStatis.Scheme_cpa },
            { StringResources.StringLookup.GetMessage(117356), IdeaReportStatis.SevenDayCvr },
            { StringResources.StringLookup.GetMessage(117382), IdeaReportStatis.SevenDayCpa },
            { StringResources.StringLookup.GetMessage(117408), IdeaReportStatis.SevenDayDeepCvr },
            { StringResources.StringLookup.GetMessage(117442), IdeaReportStatis.SevenDayDeepCpa },
            { StringResources.StringLookup.GetMessage(117476), IdeaReportStatis.Video_effectPlayCvr },
            { StringResources.StringLookup.GetMessage(117518), IdeaReportStatis.Video_effectPlayCpa },
            { StringResources.StringLookup.GetMessage(117560), IdeaReportStatis.Video_finishPlayCvr },
            { StringResources.StringLookup.GetMessage(117602), IdeaReportStatis.Video_finishPlayCpa },
            { StringResources.StringLookup.GetMessage(117644), IdeaReportStatis.AttachCreative_phoneCtr },
            { StringResources.StringLookup.GetMessage(117694), IdeaReportStatis.AttachCreative_formCtr }
        };

        /// <summary>
        /// Lays out a report row in a fixed order. It starts with IdeaReport.Day, then id and name
        /// pairs for account, group, plan and idea. Next come raw counts (Display, Click, Cost),
        /// the conversion counts, the seven-day, payment and video-play fields, and finally the
        /// rate columns CTR, CPC and CPM with the cvr/cpa pairs. It includes PaidRate and
        /// PaidReason, which DisplayColumn has no caption for, and it has none of the creative
        /// content fields. Group and plan names come from GroupList and PlanList, whereas
        /// DisplayColumn takes them from GroupEditor and PlanEditor.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn> {
                IdeaReport.Day,
                Account.AccountId,
                Account.AccountName,
                GroupList.GroupId,
                GroupList.GroupName,
                PlanList.PlanId,
                PlanList.PlanName,
                IdeaList.IdeaId,
                IdeaList.Title,
                IdeaReport.Display,
                IdeaReport.Click,
                IdeaReport.Cost,
                IdeaReport.BindingConversion,   
                IdeaReport.DeepBindingConversion,   
                IdeaReport.DownloadCreate_conversion,   
                IdeaReport.Downloaded_conversion,   
                IdeaReport.Activate_conversion,   
                IdeaReport.CompleteRegistrationApi_conversion,   
                IdeaReport.AddToCartApi_conversion,   
                IdeaReport.PurchaseApi_conversion,   
                IdeaReport.Retained_conversion,   
                IdeaReport.ViewContent_conversion,   
                IdeaReport.Search_conversion, 
                IdeaReport.FormSubmit_conversion,   
                IdeaReport.Phone_conversion,   
                IdeaReport.Download_conversion,   
                IdeaReport.AddToCart_conversion,
                IdeaReport.AddToWishlist_conversion,   
                IdeaReport.InitiateCheckout_conversion,   
                IdeaReport.Purchase_conversion, 
                IdeaReport.CompleteRegistration_conversion, 
                IdeaReport.Consult_conversion,
                IdeaReport.Other_conversion, 
                IdeaReport.Scheme_schemeNum,
                IdeaReport.AttachCreative_phoneClick,   
                IdeaReport.AttachCreative_formSubmit,   
                IdeaReport.SevenDayConsume,   
                IdeaReport.SevenDayConversion,   
                IdeaReport.SevenDayCostState,   
                IdeaReport.SevenDayDeepConversion,   
                IdeaReport.DayCostState,   
                IdeaReport.AcceptAmount,   
                IdeaReport.PaidState,   
                IdeaReport.Amount,   
                IdeaReport.PaidRate,  
                IdeaReport.PaidReason, 
                IdeaReport.Video_playNum,
                IdeaReport.Video_effectPlayNum,   
                IdeaReport.Video_p25PlayNum,   
                IdeaReport.Video_p50PlayNum,   
                IdeaReport.Video_p75PlayNum,   
                IdeaReport.Video_p90PlayNum,   
                IdeaReport.Video_p100PlayNum,   
                IdeaReport.Video_viewTimeCvr,  
                IdeaReport.CTR,   
                IdeaReport.CPC,   
                IdeaReport.CPM,  
                IdeaReport.BindingCvr,   
                IdeaReport.BindingCpa,   
                IdeaReport.DeepBindingCvr,   
                IdeaReport.DeepBindingCpa,   
                IdeaReport.DownloadCreate_cvr,   
                IdeaReport.DownloadCreate_cpa,   
                IdeaReport.Downloaded_cvr,   
                IdeaReport.Downloaded_cpa,   
                IdeaReport.Activate_cvr,   
                IdeaReport.Activate_cpa,   
                IdeaReport.CompleteRegistrationApi_cvr,   
                IdeaReport.CompleteRegistrationApi_cpa,   
                IdeaReport.AddToCartApi_cvr,   
                IdeaReport.AddToCartApi_cpa,   
                IdeaReport.PurchaseApi_cvr,   
                IdeaReport.PurchaseApi_cpa,   
                IdeaReport.Retained_cvr,   
                IdeaReport.Retained_cpa,   
                IdeaReport.ViewContent_cvr,   
                IdeaReport.ViewContent_cpa,   
                IdeaReport.Search_cvr,   
                IdeaReport.Search_cpa, 
                IdeaReport.FormSubmit_cvr,   
                IdeaReport.FormSubmit_cpa,   
                IdeaReport.Phone_cvr,   
                IdeaReport.Phone_cpa,   
                IdeaReport.Download_cvr,   
                IdeaReport.Download_cpa,   
                IdeaReport.AddToCart_cvr,   
                IdeaReport.AddToCart_cpa,   
                IdeaReport.AddToWishlist_cvr,   
                IdeaReport.AddToWishlist_cpa,   
                IdeaReport.InitiateCheckout_cvr,   
                IdeaReport.InitiateCheckout_cpa,   
                IdeaReport.Purchase_cvr,   
                IdeaReport.Purchase_cpa,   
                IdeaReport.CompleteRegistration_cvr,   
                IdeaReport.CompleteRegistration_cpa,   
                IdeaReport.Consult_cvr,   
                IdeaReport.Consult_cpa,   
                IdeaReport.Other_cvr,   
                IdeaReport.Other_cpa,   
                IdeaReport.Scheme_cvr,   
                IdeaReport.Scheme_cpa ,   
                IdeaReport.SevenDayCvr,   
                IdeaReport.SevenDayCpa,   
                IdeaReport.SevenDayDeepCvr,   
                IdeaReport.SevenDayDeepCpa,   
                IdeaReport.Video_effectPlayCvr ,
                IdeaReport.Video_effectPlayCpa ,
                IdeaReport.Video_finishPlayCvr ,//视频播放完成率
                IdeaReport.Video_finishPlayCpa ,
                IdeaReport.AttachCreative_phoneCtr,
                IdeaReport.AttachCreative_formCtr
        };

        /// <summary>
        /// Uses the same Add-based initializer, so duplicate caption text would again make type
        /// initialization throw. Account.PlatId is the first entry and appears only in this map.
        /// Several captions share GetMessage ids with DisplayColumn but point at different sources.
        /// The plan and group id captions map to Plan.PlanId and Group.GroupId, not to PlanList and
        /// GroupList. The plan and group name captions map to PlanList.PlanName and
        /// GroupList.GroupName, not to the editor tables. So the same caption can resolve to a
        /// different column depending on which map is consulted. The map has no report metrics, no
        /// LocalStatus, EditorTag or RepeatTag, no library relations and no Appid or Channelid.
        /// </summary>
        public static Dictionary<string, SqlColumn> ExportColumn = new Dictionary<string, SqlColumn>() {
            { StringResources.StringLookup.GetMessage(134654), Account.PlatId },
            { StringResources.StringLookup.GetMessage(113752), Account.AccountId },
            { StringResources.StringLookup.GetMessage(113774), Account.AccountName },
            { StringResources.StringLookup.GetMessage(113800), Plan.PlanId },
            { StringResources.StringLookup.GetMessage(4594), PlanList.PlanName },
            { StringResources.StringLookup.GetMessage(120696), Group.GroupId },
            { StringResources.StringLookup.GetMessage(3866), GroupList.GroupName },
            { StringResources.StringLookup.GetMessage(25744), SEMSeniorAndroidDetailEditor.Pause },
            { StringResources.StringLookup.GetMessage(25758), SEMSeniorAndroidDetailEditor.State },
            { StringResources.StringLookup.GetMessage(26268), SEMSeniorAndroidDetailEditor.IdeaId },
            { StringResources.StringLookup.GetMessage(4434), SEMSeniorAndroidDetailEditor.Title },
            { StringResources.StringLookup.GetMessage(3716), SEMSeniorAndroidDetailEditor.Targeturl },
            { StringResources.StringLookup.GetMessage(4506), SEMSeniorAndroidDetailEditor.Showurl },
            { StringResources.StringLookup.GetMessage(1934), SEMSeniorAndroidDetailEditor.Pic1img },
            { StringResources.StringLookup.GetMessage(1952), SEMSeniorAndroidDetailEditor.Pic2img },
            { StringResources.StringLookup.GetMessage(1970), SEMSeniorAndroidDetailEditor.Pic3img },
            { StringResources.StringLookup.GetMessage(1988), SEMSeniorAndroidDetailEditor.Pic4img },
            { StringResources.StringLookup.GetMessage(2006), SEMSeniorAndroidDetailEditor.Pic5img },
            { StringResources.StringLookup.GetMessage(2024), SEMSeniorAndroidDetailEditor.Pic6img },
            { StringResources.StringLookup.GetMessage(2098), SEMSeniorAndroidDetailEditor.Appname },
            { StringResources.StringLookup.GetMessage(6044), SEMSeniorAndroidDetailEditor.Appdesc },
            { StringResources.StringLookup.GetMessage(6628), SEMSeniorAndroidDetailEditor.Apptag1 },
            { StringResources.StringLookup.GetMessage(6646), SEMSeniorAndroidDetailEditor.Apptag2 },
            { StringResources.StringLookup.GetMessage(6664), SEMSeniorAndroidDetailEditor.Applongdesc },
            { StringResources.StringLookup.GetMessage(2148), SEMSeniorAndroidDetailEditor.Apppic },
            { StringResources.StringLookup.GetMessage(2116), SEMSeniorAndroidDetailEditor.Appdownloadurl },
            { StringResources.StringLookup.GetMessage(2164), SEMSeniorAndroidDetailEditor.Appversionname },
            { StringResources.StringLookup.GetMessage(2196), SEMSeniorAndroidDetailEditor.Appdeveloper },
            { StringResources.StringLookup.GetMessage(2224), SEMSeniorAndroidDetailEditor.Appprivacy },
            { StringResources.StringLookup.GetMessage(2248), SEMSeniorAndroidDetailEditor.Apppermission }
        };
    }
}
