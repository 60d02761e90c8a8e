/*
 * Declares, for UploadManager, static SqlColumn lists for each entity kind (groups, plans,
 * keywords, standard, picture, video and procedural ideas, many senior idea types, and
 * components), plus a long-to-string dictionary that the static constructor creates empty. Every
 * field here is static, built once when the type is initialized and then shared by all instances.
 * Most kinds come as pairs: an Editor list headed by parent ids such as IdeaList.GroupId and
 * IdeaList.PlanId and ending in state columns, and a shorter list from the plain type that starts
 * at the entity's own id.
 */
using Prilarix.Data.V3;
using System.Collections.Generic;
namespace Prilarix.HuiChuan.Client.Manager
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class UploadManager
    {
        /// <summary>
        /// Static, so one dictionary keyed by long is shared by every UploadManager instance. It is
        /// not readonly, so the field can be replaced as well as filled, and any such change is
        /// seen by all later users of the class.
        /// </summary>
        private static Dictionary<long, string> execdic;
        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// touched, and after all static field initializers of the type have run, so every column
        /// array below already exists when execdic is assigned. Because an explicit static
        /// constructor exists, the type is not marked beforefieldinit, and the arrays are built at
        /// that first use rather than earlier. An exception thrown here or in any static
        /// initializer surfaces as a TypeInitializationException and leaves the type unusable for
        /// the rest of the process.
        /// </summary>
        static UploadManager()
        {
            // Starts empty. On a Dictionary<long, string>, Add throws on a duplicate key while the
            // indexer overwrites it, and reading an absent key through the indexer throws
            // KeyNotFoundException, so lookups that may miss need TryGetValue or ContainsKey.
            execdic = new Dictionary<long, string>();
        }
        #region 组
        /// <summary>
        /// 获取所有需要查询的组信息
        /// </summary>
        private static SqlColumn[] selectCols = new SqlColumn[] {
                GroupEditor.GroupId,
                GroupEditor.GroupName,
                GroupEditor.Budget,
                GroupEditor.ObjectiveType,
                GroupEditor.Pause,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeQuerys,
                GroupEditor.DeliveryMode,
                GroupEditor.Schedule,
                GroupEditor.StartDate,
                GroupEditor.EndDate,
                GroupEditor.AllRegion,
                GroupEditor.Regions
            };
        #endregion 组

        /// <summary>
        /// Reads from Group rather than GroupEditor. Its four columns, the id, the pause state and
        /// both negative-term lists, are a subset of selectCols above and appear in the same
        /// relative order there.
        /// </summary>
        private static SqlColumn[] selectCols1 = new SqlColumn[] {
                Group.GroupId,
                Group.Pause,
                Group.NegativeWords,
                Group.NegativeQuerys
            };
        /// <summary>
        /// Plan list headed by PlanList.GroupId, so each plan row carries its parent group id,
        /// followed by PlanEditor columns from PlanId through CpcBid. One entry,
        /// GroupEditor.DeliveryMode, comes from the group editor instead and sits between
        /// MatchFactor and ConvertInfoType, so the list draws on three sources: PlanList,
        /// PlanEditor and GroupEditor.
        /// </summary>
        private static SqlColumn[] selectCols2 = new SqlColumn[] {
                PlanList.GroupId,
                PlanEditor.PlanId,
                PlanEditor.PlanName,
                PlanEditor.Budget,
                PlanEditor.ExactNegativeWords,
                PlanEditor.NegativeWords,
                PlanEditor.Pause,
                PlanEditor.StartDate,
                PlanEditor.EndDate,
                PlanEditor.Schedule,
                PlanEditor.OptTarget,
                PlanEditor.Delivery,
                PlanEditor.Objectives,
                PlanEditor.TrackArgs,
                PlanEditor.Targetings,
                PlanEditor.ChargeType,
                PlanEditor.Bids,
                PlanEditor.EnableAnxt,
                PlanEditor.ComponentFlag,
                PlanEditor.ExactRatio,
                PlanEditor.PhraseRatio,
                PlanEditor.AbroadRatio,
                PlanEditor.EnableChengxt,
                PlanEditor.Type,
                PlanEditor.MatchFactor,
                GroupEditor.DeliveryMode  ,
                PlanEditor.ConvertInfoType,
                PlanEditor.CpcBid
                };
        /// <summary>
        /// Plain Plan counterpart of selectCols2. All six columns also appear there as PlanEditor
        /// members, but ExactNegativeWords follows NegativeWords here and precedes it there. There
        /// is no group id column.
        /// </summary>
        private static SqlColumn[] selectCols3 = new SqlColumn[] {
                Plan.PlanId,
                Plan.EnableAnxt,
                Plan.ComponentFlag,
                Plan.NegativeWords,
                Plan.ExactNegativeWords,
                Plan.Pause
            };
        /// <summary>
        /// Keyword list. Unlike the idea lists below, it puts KeywordList.PlanId ahead of
        /// KeywordList.GroupId, so code that takes parent ids by position must not assume the group
        /// id comes first. The trailing comma after DestinationUrl is legal in a C# array
        /// initializer and adds no element.
        /// </summary>
        private static SqlColumn[] selectCols4 = new SqlColumn[] {
                KeywordList.PlanId,
                KeywordList.GroupId,
                KeywordEditor.KeywordId,
                KeywordEditor.Keyword,
                KeywordEditor.MatchType,
                KeywordEditor.Pause,
                KeywordEditor.Price,
                KeywordEditor.DestinationUrl,
            };
        /// <summary>
        /// Standard search idea list: IdeaList.GroupId and IdeaList.PlanId first, then
        /// SEMIdeaEditor columns from IdeaId to Style. Every column after the two parent ids,
        /// ShowMode included, comes from SEMIdeaEditor itself. The picture and video lists below
        /// take ShowMode from IdeaPubEdit instead.
        /// </summary>
        private static SqlColumn[] selectCols5 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMIdeaEditor.IdeaId,
                SEMIdeaEditor.Title,
                SEMIdeaEditor.Desctext,
                SEMIdeaEditor.Targeturl,
                SEMIdeaEditor.Showurl,
                SEMIdeaEditor.Pause,
                SEMIdeaEditor.ShowMode,
                SEMIdeaEditor.Style
            };
        /// <summary>
        /// Big-picture idea list. After the parent ids it interleaves the type's own members
        /// (IdeaId, Title, Source, Pic1Img, Pause, Style, CommonEditorTag, Wildcards) with shared
        /// IdeaPubEdit members (LogoId, CommonSource, ClickMonitorUrl, Industry, Label, ShowMode).
        /// Index 4 is IdeaPubEdit.LogoId and index 6 is IdeaBigPicEditor.Source.
        /// </summary>
        private static SqlColumn[] selectCols6 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaBigPicEditor.IdeaId,
                IdeaBigPicEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaBigPicEditor.Source,
                IdeaBigPicEditor.Pic1Img,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaBigPicEditor.Pause,
                IdeaPubEdit.ShowMode,
                IdeaBigPicEditor.Style,
                IdeaBigPicEditor.CommonEditorTag,
                IdeaBigPicEditor.Wildcards
            };
        /// <summary>
        /// Same sixteen-entry layout as selectCols6, position for position. Every slot that
        /// selectCols6 fills from IdeaBigPicEditor is filled here from IdeaSmallPicEditor, and the
        /// IdeaPubEdit slots are identical.
        /// </summary>
        private static SqlColumn[] selectCols7 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaSmallPicEditor.IdeaId,
                IdeaSmallPicEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaSmallPicEditor.Source,
                IdeaSmallPicEditor.Pic1Img,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaSmallPicEditor.Pause,
                IdeaPubEdit.ShowMode,
                IdeaSmallPicEditor.Style,
                IdeaSmallPicEditor.CommonEditorTag,
                IdeaSmallPicEditor.Wildcards
            };
        /// <summary>
        /// Vertical-picture variant, again the selectCols6 layout with IdeaVerPicEditor
        /// substituted. The three picture lists are kept in step only by hand, since none of them
        /// is derived from another.
        /// </summary>
        private static SqlColumn[] selectCols8 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaVerPicEditor.IdeaId,
                IdeaVerPicEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaVerPicEditor.Source,
                IdeaVerPicEditor.Pic1Img,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaVerPicEditor.Pause,
                IdeaPubEdit.ShowMode,
                IdeaVerPicEditor.Style,
                IdeaVerPicEditor.CommonEditorTag,
                IdeaVerPicEditor.Wildcards
            };
        /// <summary>
        /// Three-picture variant in the selectCols6 order, except that Pic2Img and Pic3Img follow
        /// Pic1Img. That pushes ClickMonitorUrl from index 8 in selectCols6 to index 10 here and
        /// grows the list to eighteen entries.
        /// </summary>
        private static SqlColumn[] selectCols9 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaThreePicEditor.IdeaId,
                IdeaThreePicEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaThreePicEditor.Source,
                IdeaThreePicEditor.Pic1Img,
                IdeaThreePicEditor.Pic2Img,
                IdeaThreePicEditor.Pic3Img,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaThreePicEditor.Pause,
                IdeaPubEdit.ShowMode,
                IdeaThreePicEditor.Style,
                IdeaThreePicEditor.CommonEditorTag,
                IdeaThreePicEditor.Wildcards
            };
        /// <summary>
        /// Horizontal-video list. After Pic1Img it adds Pic2Img and VideoId, and it carries
        /// SubTitle between Pause and IdeaPubEdit.ShowMode, for nineteen entries in total.
        /// </summary>
        private static SqlColumn[] selectCols10 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaHorVideoEditor.IdeaId,
                IdeaHorVideoEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaHorVideoEditor.Source,
                IdeaHorVideoEditor.Pic1Img,
                IdeaHorVideoEditor.Pic2Img,
                IdeaHorVideoEditor.VideoId,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaHorVideoEditor.Pause,
                IdeaHorVideoEditor.SubTitle,
                IdeaPubEdit.ShowMode,
                IdeaHorVideoEditor.Style,
                IdeaHorVideoEditor.CommonEditorTag,
                IdeaHorVideoEditor.Wildcards
            };
        /// <summary>
        /// Vertical-video list with the same nineteen kinds of column as selectCols10, in
        /// IdeaVerVideoEditor form. SubTitle sits after Style instead of before ShowMode, so
        /// indices 14 to 16 differ between the two video lists; for example, index 14 is ShowMode
        /// here and SubTitle in selectCols10. From index 17 on they agree again.
        /// </summary>
        private static SqlColumn[] selectCols11 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaVerVideoEditor.IdeaId,
                IdeaVerVideoEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaVerVideoEditor.Source,
                IdeaVerVideoEditor.Pic1Img,
                IdeaVerVideoEditor.Pic2Img,
                IdeaVerVideoEditor.VideoId,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaVerVideoEditor.Pause,
                IdeaPubEdit.ShowMode,
                IdeaVerVideoEditor.Style,
                IdeaVerVideoEditor.SubTitle,
                IdeaVerVideoEditor.CommonEditorTag,
                IdeaVerVideoEditor.Wildcards
            };
        /// <summary>
        /// Top-view vertical video list. It follows selectCols11's order exactly, but its first
        /// image column is IdeaTopViewVerVideoEditor.B1_img where the other video lists use
        /// Pic1Img, so the value at index 7 comes from a differently named member.
        /// </summary>
        private static SqlColumn[] selectCols12 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                IdeaTopViewVerVideoEditor.IdeaId,
                IdeaTopViewVerVideoEditor.Title,
                IdeaPubEdit.LogoId,
                IdeaPubEdit.CommonSource,
                IdeaTopViewVerVideoEditor.Source,
                IdeaTopViewVerVideoEditor.B1_img,
                IdeaTopViewVerVideoEditor.Pic2Img,
                IdeaTopViewVerVideoEditor.VideoId,
                IdeaPubEdit.ClickMonitorUrl,
                IdeaPubEdit.Industry,
                IdeaPubEdit.Label,
                IdeaTopViewVerVideoEditor.Pause,
                IdeaPubEdit.ShowMode,
                IdeaTopViewVerVideoEditor.Style,
                IdeaTopViewVerVideoEditor.SubTitle,
                IdeaTopViewVerVideoEditor.CommonEditorTag,
                IdeaTopViewVerVideoEditor.Wildcards
            };
        /// <summary>
        /// Procedural idea list, keyed by plan rather than by idea: it starts with PlanList.GroupId
        /// and ProceduralIdeaEditor.PlanId and has no idea id column. It then holds both monitor
        /// URLs, the label, industry, logo and source fields, and for each asset kind (pictures,
        /// three-picture sets, videos, titles) a content column beside its list column, ending with
        /// Pause and ShowMode but no Style.
        /// </summary>
        private static SqlColumn[] selectCols13 = new SqlColumn[] {
                PlanList.GroupId,
                ProceduralIdeaEditor.PlanId,
                ProceduralIdeaEditor.ClickMonitorUrl,
                ProceduralIdeaEditor.ExposureMonitorUrl,
                ProceduralIdeaEditor.Label,
                ProceduralIdeaEditor.Industry,
                ProceduralIdeaEditor.LogoId,
                ProceduralIdeaEditor.CommonSource,
                ProceduralIdeaEditor.PicContent,
                ProceduralIdeaEditor.Pics,
                ProceduralIdeaEditor.ThreePicContent,
                ProceduralIdeaEditor.ThreePics,
                ProceduralIdeaEditor.VideoContent,
                ProceduralIdeaEditor.VideoContent,
                ProceduralIdeaEditor.Videos,
                ProceduralIdeaEditor.TitleContent,
                ProceduralIdeaEditor.Titles,
                ProceduralIdeaEditor.Pause,
                ProceduralIdeaEditor.ShowMode};
        /// <summary>
        /// Plain ProceduralIdea counterpart of selectCols13, still led by PlanList.GroupId and the
        /// plan id. Unlike the plain senior lists further down, it keeps Pause and ShowMode at the
        /// end.
        /// </summary>
        private static SqlColumn[] selectCols14 = new SqlColumn[] {
                PlanList.GroupId,
                ProceduralIdea.PlanId,
                ProceduralIdea.ClickMonitorUrl,
                ProceduralIdea.ExposureMonitorUrl,
                ProceduralIdea.Label,
                ProceduralIdea.Industry,
                ProceduralIdea.LogoId,
                ProceduralIdea.CommonSource,
                ProceduralIdea.PicContent,
                ProceduralIdea.Pics,
                ProceduralIdea.ThreePicContent,
                ProceduralIdea.ThreePics,
                ProceduralIdea.VideoContent,
                ProceduralIdea.Videos,
                ProceduralIdea.TitleContent,
                ProceduralIdea.Titles,
                ProceduralIdea.Pause,
                ProceduralIdea.ShowMode
            };
        /// <summary>
        /// First of the senior idea editor lists. Each of them, from this one through seniorCols51,
        /// has the same frame: IdeaList.GroupId, IdeaList.PlanId, the editor's IdeaId, the type's
        /// content columns, and finally Pause, ShowMode and Style in that order. Here the content
        /// is title, description, the two URLs and H11 of SEMSeniorHunterEditor.
        /// </summary>
        private static SqlColumn[] seniorCols0 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorHunterEditor.IdeaId,
                SEMSeniorHunterEditor.Title,
                SEMSeniorHunterEditor.DescText,
                SEMSeniorHunterEditor.TargetUrl,
                SEMSeniorHunterEditor.ShowUrl,
                SEMSeniorHunterEditor.H11,
                SEMSeniorHunterEditor.Pause,
                SEMSeniorHunterEditor.ShowMode,
                SEMSeniorHunterEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorHunter counterpart of seniorCols0. After this pair the senior lists
        /// alternate: each odd-numbered field reads an Editor type and the next even-numbered field
        /// reads the matching plain type. Like every plain senior list, this one begins at IdeaId,
        /// with no parent ids, and leaves out Pause, ShowMode and Style.
        /// </summary>
        private static SqlColumn[] seniorCols = new SqlColumn[] {
                SEMSeniorHunter.IdeaId,
                SEMSeniorHunter.Title,
                SEMSeniorHunter.DescText,
                SEMSeniorHunter.TargetUrl,
                SEMSeniorHunter.ShowUrl,
                SEMSeniorHunter.H11
            };
        /// <summary>
        /// Tag-abstract editor list. After title, description and the two URLs it carries two tag
        /// blocks: Tag1H1, Text1 and TargetUrl1, then the same three members for block 2.
        /// </summary>
        private static SqlColumn[] seniorCols1 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMTagAbstractEditor.IdeaId,
                SEMTagAbstractEditor.Title,
                SEMTagAbstractEditor.DescText,
                SEMTagAbstractEditor.TargetUrl,
                SEMTagAbstractEditor.ShowUrl,
                SEMTagAbstractEditor.Tag1H1,
                SEMTagAbstractEditor.Text1,
                SEMTagAbstractEditor.TargetUrl1,
                SEMTagAbstractEditor.Tag2H1,
                SEMTagAbstractEditor.Text2,
                SEMTagAbstractEditor.TargetUrl2,
                SEMTagAbstractEditor.Pause,
                SEMTagAbstractEditor.ShowMode,
                SEMTagAbstractEditor.Style,
            };
        /// <summary>
        /// Plain SEMTagAbstract counterpart of seniorCols1, with the same content columns. ShowUrl
        /// comes before TargetUrl here while the editor list has TargetUrl first, so the two lists
        /// do not line up by position even after the two parent-id slots are set aside.
        /// </summary>
        private static SqlColumn[] seniorCols2 = new SqlColumn[] {
                SEMTagAbstract.IdeaId,
                SEMTagAbstract.Title,
                SEMTagAbstract.DescText,
                SEMTagAbstract.ShowUrl,
                SEMTagAbstract.TargetUrl,
                SEMTagAbstract.Tag1H1,
                SEMTagAbstract.Text1,
                SEMTagAbstract.TargetUrl1,
                SEMTagAbstract.Tag2H1,
                SEMTagAbstract.Text2,
                SEMTagAbstract.TargetUrl2,
            };
        /// <summary>
        /// Sub-chain editor list with three link blocks after the main URLs: H11, Text1 and
        /// Target1, then H21, Text2 and Target2, then H31, Text3 and Target3. The block link
        /// members are named Target1 to Target3, not TargetUrl1 and so on as in the tag-abstract
        /// type.
        /// </summary>
        private static SqlColumn[] seniorCols3 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorSubChainEditor.IdeaId,
                SEMSeniorSubChainEditor.Title,
                SEMSeniorSubChainEditor.DescText,
                SEMSeniorSubChainEditor.TargetUrl,
                SEMSeniorSubChainEditor.ShowUrl,
                SEMSeniorSubChainEditor.H11,
                SEMSeniorSubChainEditor.Text1,
                SEMSeniorSubChainEditor.Target1,
                SEMSeniorSubChainEditor.H21,
                SEMSeniorSubChainEditor.Text2,
                SEMSeniorSubChainEditor.Target2,
                SEMSeniorSubChainEditor.H31,
                SEMSeniorSubChainEditor.Text3,
                SEMSeniorSubChainEditor.Target3,
                SEMSeniorSubChainEditor.Pause,
                SEMSeniorSubChainEditor.ShowMode,
                SEMSeniorSubChainEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorSubChain counterpart of seniorCols3, holding all three link blocks. As in
        /// seniorCols2, ShowUrl precedes TargetUrl here though the editor list puts TargetUrl
        /// first.
        /// </summary>
        private static SqlColumn[] seniorCols4 = new SqlColumn[] {
                SEMSeniorSubChain.IdeaId,
                SEMSeniorSubChain.Title,
                SEMSeniorSubChain.DescText,
                SEMSeniorSubChain.ShowUrl,
                SEMSeniorSubChain.TargetUrl,
                SEMSeniorSubChain.H11,
                SEMSeniorSubChain.Text1,
                SEMSeniorSubChain.Target1,
                SEMSeniorSubChain.H21,
                SEMSeniorSubChain.Text2,
                SEMSeniorSubChain.Target2,
                SEMSeniorSubChain.H31,
                SEMSeniorSubChain.Text3,
                SEMSeniorSubChain.Target3,
            };
        /// <summary>
        /// Image-link editor list: Title, Desc, Targeturl and Showurl, then Image, then two
        /// sub-links, each a SubChain text with its own Targeturl1 or Targeturl2.
        /// </summary>
        private static SqlColumn[] seniorCols5 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
            SEMSeniorImgLinkEditor.IdeaId,
            SEMSeniorImgLinkEditor.Title,
            SEMSeniorImgLinkEditor.Desc,
            SEMSeniorImgLinkEditor.Targeturl,
            SEMSeniorImgLinkEditor.Showurl,
            SEMSeniorImgLinkEditor.Image,
            SEMSeniorImgLinkEditor.SubChain1,
            SEMSeniorImgLinkEditor.Targeturl1,
            SEMSeniorImgLinkEditor.SubChain2,
            SEMSeniorImgLinkEditor.Targeturl2,
            SEMSeniorImgLinkEditor.Pause,
            SEMSeniorImgLinkEditor.ShowMode,
            SEMSeniorImgLinkEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorImgLink counterpart of seniorCols5. It is one of three plain senior
        /// lists, with seniorCols8 and seniorCols16, that keep a picture column. It moves Image up
        /// to index 1, right after IdeaId, and puts Showurl before Targeturl, while the editor list
        /// has Image after both URLs.
        /// </summary>
        private static SqlColumn[] seniorCols6 = new SqlColumn[] {
                SEMSeniorImgLink.IdeaId,
                SEMSeniorImgLink.Image,
                SEMSeniorImgLink.Title,
                SEMSeniorImgLink.Desc,
                SEMSeniorImgLink.Showurl,
                SEMSeniorImgLink.Targeturl,
                SEMSeniorImgLink.SubChain1,
                SEMSeniorImgLink.Targeturl1,
                SEMSeniorImgLink.SubChain2,
                SEMSeniorImgLink.Targeturl2,
            };
        /// <summary>
        /// Golden-zone editor list, one of the widest. Picimg follows the main URLs, then come
        /// three headings H1_1, H1_2 and H1_3, each followed by three Subpathtext and Subpathurl
        /// pairs numbered by block and item. That gives 3 blocks times 3 pairs times 2 columns,
        /// eighteen sub-path columns.
        /// </summary>
        private static SqlColumn[] seniorCols7 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorGoldenzoneEditor.IdeaId,
                SEMSeniorGoldenzoneEditor.Title,
                SEMSeniorGoldenzoneEditor.Desctext,
                SEMSeniorGoldenzoneEditor.Targeturl,
                SEMSeniorGoldenzoneEditor.Showurl,
                SEMSeniorGoldenzoneEditor.Picimg,
                SEMSeniorGoldenzoneEditor.H1_1,
                SEMSeniorGoldenzoneEditor.Subpathtext_1_1,
                SEMSeniorGoldenzoneEditor.Subpathurl_1_1,
                SEMSeniorGoldenzoneEditor.Subpathtext_1_2,
                SEMSeniorGoldenzoneEditor.Subpathurl_1_2,
                SEMSeniorGoldenzoneEditor.Subpathtext_1_3,
                SEMSeniorGoldenzoneEditor.Subpathurl_1_3,
                SEMSeniorGoldenzoneEditor.H1_2,
                SEMSeniorGoldenzoneEditor.Subpathtext_2_1,
                SEMSeniorGoldenzoneEditor.Subpathurl_2_1,
                SEMSeniorGoldenzoneEditor.Subpathtext_2_2,
                SEMSeniorGoldenzoneEditor.Subpathurl_2_2,
                SEMSeniorGoldenzoneEditor.Subpathtext_2_3,
                SEMSeniorGoldenzoneEditor.Subpathurl_2_3,
                SEMSeniorGoldenzoneEditor.H1_3,
                SEMSeniorGoldenzoneEditor.Subpathtext_3_1,
                SEMSeniorGoldenzoneEditor.Subpathurl_3_1,
                SEMSeniorGoldenzoneEditor.Subpathtext_3_2,
                SEMSeniorGoldenzoneEditor.Subpathurl_3_2,
                SEMSeniorGoldenzoneEditor.Subpathtext_3_3,
                SEMSeniorGoldenzoneEditor.Subpathurl_3_3,
                SEMSeniorGoldenzoneEditor.Pause,
                SEMSeniorGoldenzoneEditor.ShowMode,
                SEMSeniorGoldenzoneEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorGoldenzone counterpart of seniorCols7 with all three heading blocks. It
        /// keeps Picimg but moves it to the very end, after Subpathurl_3_3, and lists Showurl
        /// before Targeturl.
        /// </summary>
        private static SqlColumn[] seniorCols8 = new SqlColumn[] {
                SEMSeniorGoldenzone.IdeaId,
                SEMSeniorGoldenzone.Title,
                SEMSeniorGoldenzone.Desctext,
                SEMSeniorGoldenzone.Showurl,
                SEMSeniorGoldenzone.Targeturl,
                SEMSeniorGoldenzone.H1_1,
                SEMSeniorGoldenzone.Subpathtext_1_1,
                SEMSeniorGoldenzone.Subpathurl_1_1,
                SEMSeniorGoldenzone.Subpathtext_1_2,
                SEMSeniorGoldenzone.Subpathurl_1_2,
                SEMSeniorGoldenzone.Subpathtext_1_3,
                SEMSeniorGoldenzone.Subpathurl_1_3,
                SEMSeniorGoldenzone.H1_2,
                SEMSeniorGoldenzone.Subpathtext_2_1,
                SEMSeniorGoldenzone.Subpathurl_2_1,
                SEMSeniorGoldenzone.Subpathtext_2_2,
                SEMSeniorGoldenzone.Subpathurl_2_2,
                SEMSeniorGoldenzone.Subpathtext_2_3,
                SEMSeniorGoldenzone.Subpathurl_2_3,
                SEMSeniorGoldenzone.H1_3,
                SEMSeniorGoldenzone.Subpathtext_3_1,
                SEMSeniorGoldenzone.Subpathurl_3_1,
                SEMSeniorGoldenzone.Subpathtext_3_2,
                SEMSeniorGoldenzone.Subpathurl_3_2,
                SEMSeniorGoldenzone.Subpathtext_3_3,
                SEMSeniorGoldenzone.Subpathurl_3_3,
                SEMSeniorGoldenzone.Picimg,
            };
        /// <summary>
        /// Android-detail editor list. It holds title and URLs but no description column, then six
        /// pictures Pic1img to Pic6img, the two app tags, Applongdesc and Appdesc. The app identity
        /// and download fields follow, from Appid and Channelid through Apppermission, and
        /// MaterialLibRelations comes last before the state columns.
        /// </summary>
        private static SqlColumn[] seniorCols9 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorAndroidDetailEditor.IdeaId,
                SEMSeniorAndroidDetailEditor.Title,
                SEMSeniorAndroidDetailEditor.Targeturl,
                SEMSeniorAndroidDetailEditor.Showurl,
                SEMSeniorAndroidDetailEditor.Pic1img,
                SEMSeniorAndroidDetailEditor.Pic2img,
                SEMSeniorAndroidDetailEditor.Pic3img,
                SEMSeniorAndroidDetailEditor.Pic4img,
                SEMSeniorAndroidDetailEditor.Pic5img,
                SEMSeniorAndroidDetailEditor.Pic6img,
                SEMSeniorAndroidDetailEditor.Apptag1,
                SEMSeniorAndroidDetailEditor.Apptag2,
                SEMSeniorAndroidDetailEditor.Applongdesc,
                SEMSeniorAndroidDetailEditor.Appdesc,
                SEMSeniorAndroidDetailEditor.Appid,
                SEMSeniorAndroidDetailEditor.Channelid,
                SEMSeniorAndroidDetailEditor.Appname,
                SEMSeniorAndroidDetailEditor.Packagename,
                SEMSeniorAndroidDetailEditor.Apppic,
                SEMSeniorAndroidDetailEditor.Appdownloadurl,
                SEMSeniorAndroidDetailEditor.Appdetailurl,
                SEMSeniorAndroidDetailEditor.Appversionname,
                SEMSeniorAndroidDetailEditor.Appdeveloper,
                SEMSeniorAndroidDetailEditor.Appprivacy,
                SEMSeniorAndroidDetailEditor.Apppermission,
                SEMSeniorAndroidDetailEditor.MaterialLibRelations,
                SEMSeniorAndroidDetailEditor.Pause,
                SEMSeniorAndroidDetailEditor.ShowMode,
                SEMSeniorAndroidDetailEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorAndroidDetail counterpart of seniorCols9, far narrower. Besides IdeaId,
        /// title and the two URLs it keeps only Appdesc, the two tags and Applongdesc, with Appdesc
        /// moved ahead of the tags. It drops the pictures and every app identity, download and
        /// library-relation column.
        /// </summary>
        private static SqlColumn[] seniorCols10 = new SqlColumn[] {
                SEMSeniorAndroidDetail.IdeaId,
                SEMSeniorAndroidDetail.Title,
                SEMSeniorAndroidDetail.Showurl,
                SEMSeniorAndroidDetail.Targeturl,
                SEMSeniorAndroidDetail.Appdesc,
                SEMSeniorAndroidDetail.Apptag1,
                SEMSeniorAndroidDetail.Apptag2,
                SEMSeniorAndroidDetail.Applongdesc
            };
        /// <summary>
        /// Label-text editor list for SEMSenitorLabeltextEditor. It has three tag blocks, each a
        /// Tag1h1, Tag2h1 or Tag3h1 heading with one matching Subpathtext and Subpathurl, followed
        /// by a single Picimg. Showurl precedes Targeturl here.
        /// </summary>
        private static SqlColumn[] seniorCols11 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSenitorLabeltextEditor.IdeaId,
                SEMSenitorLabeltextEditor.Title,
                SEMSenitorLabeltextEditor.Desctext,
                SEMSenitorLabeltextEditor.Showurl,
                SEMSenitorLabeltextEditor.Targeturl,
                SEMSenitorLabeltextEditor.Tag1h1,
                SEMSenitorLabeltextEditor.Subpathtext_1,
                SEMSenitorLabeltextEditor.Subpathurl_1,
                SEMSenitorLabeltextEditor.Tag2h1,
                SEMSenitorLabeltextEditor.Subpathtext_2,
                SEMSenitorLabeltextEditor.Subpathurl_2,
                SEMSenitorLabeltextEditor.Tag3h1,
                SEMSenitorLabeltextEditor.Subpathtext_3,
                SEMSenitorLabeltextEditor.Subpathurl_3,
                SEMSenitorLabeltextEditor.Picimg,
                SEMSenitorLabeltextEditor.Pause,
                SEMSenitorLabeltextEditor.ShowMode,
                SEMSenitorLabeltextEditor.Style
            };
        /// <summary>
        /// Plain SEMSenitorLabeltext counterpart of seniorCols11. Apart from the missing parent
        /// ids, Picimg and state columns, it lists the same members in the same order.
        /// </summary>
        private static SqlColumn[] seniorCols12 = new SqlColumn[] {
                SEMSenitorLabeltext.IdeaId,
                SEMSenitorLabeltext.Title,
                SEMSenitorLabeltext.Desctext,
                SEMSenitorLabeltext.Showurl,
                SEMSenitorLabeltext.Targeturl,
                SEMSenitorLabeltext.Tag1h1,
                SEMSenitorLabeltext.Subpathtext_1,
                SEMSenitorLabeltext.Subpathurl_1,
                SEMSenitorLabeltext.Tag2h1,
                SEMSenitorLabeltext.Subpathtext_2,
                SEMSenitorLabeltext.Subpathurl_2,
                SEMSenitorLabeltext.Tag3h1,
                SEMSenitorLabeltext.Subpathtext_3,
                SEMSenitorLabeltext.Subpathurl_3
            };
        /// <summary>
        /// Popular-booth editor list with no description column. It has three sub-path blocks, each
        /// Subpathh1, Subpathtext and Subpathurl with a matching number, and three pictures Pic1img
        /// to Pic3img placed after the blocks.
        /// </summary>
        private static SqlColumn[] seniorCols13 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorPopularBoothEditor.IdeaId,
                SEMSeniorPopularBoothEditor.Title,
                SEMSeniorPopularBoothEditor.Showurl,
                SEMSeniorPopularBoothEditor.Targeturl,
                SEMSeniorPopularBoothEditor.Subpathh1_1,
                SEMSeniorPopularBoothEditor.Subpathtext_1,
                SEMSeniorPopularBoothEditor.Subpathurl_1,
                SEMSeniorPopularBoothEditor.Subpathh1_2,
                SEMSeniorPopularBoothEditor.Subpathtext_2,
                SEMSeniorPopularBoothEditor.Subpathurl_2,
                SEMSeniorPopularBoothEditor.Subpathh1_3,
                SEMSeniorPopularBoothEditor.Subpathtext_3,
                SEMSeniorPopularBoothEditor.Subpathurl_3,
                SEMSeniorPopularBoothEditor.Pic1img,
                SEMSeniorPopularBoothEditor.Pic2img,
                SEMSeniorPopularBoothEditor.Pic3img,
                SEMSeniorPopularBoothEditor.Pause,
                SEMSeniorPopularBoothEditor.ShowMode,
                SEMSeniorPopularBoothEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorPopularBooth counterpart of seniorCols13. It matches the editor list's
        /// order for every column it keeps and stops after Subpathurl_3, leaving out the three
        /// pictures.
        /// </summary>
        private static SqlColumn[] seniorCols14 = new SqlColumn[] {
                SEMSeniorPopularBooth.IdeaId,
                SEMSeniorPopularBooth.Title,
                SEMSeniorPopularBooth.Showurl,
                SEMSeniorPopularBooth.Targeturl,
                SEMSeniorPopularBooth.Subpathh1_1,
                SEMSeniorPopularBooth.Subpathtext_1,
                SEMSeniorPopularBooth.Subpathurl_1,
                SEMSeniorPopularBooth.Subpathh1_2,
                SEMSeniorPopularBooth.Subpathtext_2,
                SEMSeniorPopularBooth.Subpathurl_2,
                SEMSeniorPopularBooth.Subpathh1_3,
                SEMSeniorPopularBooth.Subpathtext_3,
                SEMSeniorPopularBooth.Subpathurl_3
            };
        /// <summary>
        /// Picture-text mixed editor list. Three separate description columns, Desc1text, Desc2text
        /// and Desc3text, stand in for the single description other types use, and one Picimg
        /// follows them.
        /// </summary>
        private static SqlColumn[] seniorCols15 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorPTMixedEditor.IdeaId,
                SEMSeniorPTMixedEditor.Title,
                SEMSeniorPTMixedEditor.Showurl,
                SEMSeniorPTMixedEditor.Targeturl,
                SEMSeniorPTMixedEditor.Desc1text,
                SEMSeniorPTMixedEditor.Desc2text,
                SEMSeniorPTMixedEditor.Desc3text,
                SEMSeniorPTMixedEditor.Picimg,
                SEMSeniorPTMixedEditor.Pause,
                SEMSeniorPTMixedEditor.ShowMode,
                SEMSeniorPTMixedEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorPTMixed counterpart of seniorCols15 and the third plain senior list that
        /// keeps its picture. Here the three descriptions come before the URLs, whereas the editor
        /// list puts Showurl and Targeturl first.
        /// </summary>
        private static SqlColumn[] seniorCols16 = new SqlColumn[] {
                SEMSeniorPTMixed.IdeaId,
                SEMSeniorPTMixed.Title,
                SEMSeniorPTMixed.Desc1text,
                SEMSeniorPTMixed.Desc2text,
                SEMSeniorPTMixed.Desc3text,
                SEMSeniorPTMixed.Showurl,
                SEMSeniorPTMixed.Targeturl,
                SEMSeniorPTMixed.Picimg,
            };
        /// <summary>
        /// Window editor list. Four pictures, Pic1img to Pic4img, come right after the main URLs,
        /// then four sub-entries, each a Subtitleh1, a Subdesch1 and a Subpathurl numbered 1 to 4.
        /// </summary>
        private static SqlColumn[] seniorCols17 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorWindowEditor.IdeaId,
                SEMSeniorWindowEditor.Title,
                SEMSeniorWindowEditor.Showurl,
                SEMSeniorWindowEditor.Targeturl,
                SEMSeniorWindowEditor.Pic1img,
                SEMSeniorWindowEditor.Pic2img,
                SEMSeniorWindowEditor.Pic3img,
                SEMSeniorWindowEditor.Pic4img,
                SEMSeniorWindowEditor.Subtitleh1_1,
                SEMSeniorWindowEditor.Subdesch1_1,
                SEMSeniorWindowEditor.Subpathurl_1,
                SEMSeniorWindowEditor.Subtitleh1_2,
                SEMSeniorWindowEditor.Subdesch1_2,
                SEMSeniorWindowEditor.Subpathurl_2,
                SEMSeniorWindowEditor.Subtitleh1_3,
                SEMSeniorWindowEditor.Subdesch1_3,
                SEMSeniorWindowEditor.Subpathurl_3,
                SEMSeniorWindowEditor.Subtitleh1_4,
                SEMSeniorWindowEditor.Subdesch1_4,
                SEMSeniorWindowEditor.Subpathurl_4,
                SEMSeniorWindowEditor.Pause,
                SEMSeniorWindowEditor.ShowMode,
                SEMSeniorWindowEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorWindow counterpart of seniorCols17, holding all four sub-entries in the
        /// editor's order. Only the pictures, the parent ids and the state columns are absent.
        /// </summary>
        private static SqlColumn[] seniorCols18 = new SqlColumn[] {
                SEMSeniorWindow.IdeaId,
                SEMSeniorWindow.Title,
                SEMSeniorWindow.Showurl,
                SEMSeniorWindow.Targeturl,
                SEMSeniorWindow.Subtitleh1_1,
                SEMSeniorWindow.Subdesch1_1,
                SEMSeniorWindow.Subpathurl_1,
                SEMSeniorWindow.Subtitleh1_2,
                SEMSeniorWindow.Subdesch1_2,
                SEMSeniorWindow.Subpathurl_2,
                SEMSeniorWindow.Subtitleh1_3,
                SEMSeniorWindow.Subdesch1_3,
                SEMSeniorWindow.Subpathurl_3,
                SEMSeniorWindow.Subtitleh1_4,
                SEMSeniorWindow.Subdesch1_4,
                SEMSeniorWindow.Subpathurl_4,
            };
        /// <summary>
        /// Nebula-banner editor list. After the main columns it lists the three Subpathurl columns
        /// first and the three Subpathh1 headings after them, then Picimg, so the heading and URL
        /// of one entry are not adjacent.
        /// </summary>
        private static SqlColumn[] seniorCols19 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorNebulaBannerEditor.IdeaId,
                SEMSeniorNebulaBannerEditor.Title,
                SEMSeniorNebulaBannerEditor.Desctext,
                SEMSeniorNebulaBannerEditor.Showurl,
                SEMSeniorNebulaBannerEditor.Targeturl,
                SEMSeniorNebulaBannerEditor.Subpathurl_1,
                SEMSeniorNebulaBannerEditor.Subpathurl_2,
                SEMSeniorNebulaBannerEditor.Subpathurl_3,
                SEMSeniorNebulaBannerEditor.Subpathh1_1,
                SEMSeniorNebulaBannerEditor.Subpathh1_2,
                SEMSeniorNebulaBannerEditor.Subpathh1_3,
                SEMSeniorNebulaBannerEditor.Picimg,
                SEMSeniorNebulaBannerEditor.Pause,
                SEMSeniorNebulaBannerEditor.ShowMode,
                SEMSeniorNebulaBannerEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorNebulaBanner counterpart of seniorCols19. It regroups the same sub-path
        /// columns as heading-then-URL pairs, Subpathh1_1 with Subpathurl_1 and so on, and moves
        /// Desctext after both main URLs.
        /// </summary>
        private static SqlColumn[] seniorCols20 = new SqlColumn[] {
                SEMSeniorNebulaBanner.IdeaId,
                SEMSeniorNebulaBanner.Title,
                SEMSeniorNebulaBanner.Showurl,
                SEMSeniorNebulaBanner.Targeturl,
                SEMSeniorNebulaBanner.Desctext,
                SEMSeniorNebulaBanner.Subpathh1_1,
                SEMSeniorNebulaBanner.Subpathurl_1,
                SEMSeniorNebulaBanner.Subpathh1_2,
                SEMSeniorNebulaBanner.Subpathurl_2,
                SEMSeniorNebulaBanner.Subpathh1_3,
                SEMSeniorNebulaBanner.Subpathurl_3
            };

        /// <summary>
        /// Industry-senior editor list. It adds Picimg, Telphone and PhoneLibRelation after the
        /// main columns. The relation member is singular here, while componentCols21 uses
        /// PhoneLibRelations.
        /// </summary>
        private static SqlColumn[] seniorCols21 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorIndustrySeniorEditor.IdeaId,
                SEMSeniorIndustrySeniorEditor.Title,
                SEMSeniorIndustrySeniorEditor.Desctext,
                SEMSeniorIndustrySeniorEditor.Showurl,
                SEMSeniorIndustrySeniorEditor.Targeturl,
                SEMSeniorIndustrySeniorEditor.Picimg,
                SEMSeniorIndustrySeniorEditor.Telphone,
                SEMSeniorIndustrySeniorEditor.PhoneLibRelation,
                SEMSeniorIndustrySeniorEditor.Pause,
                SEMSeniorIndustrySeniorEditor.ShowMode,
                SEMSeniorIndustrySeniorEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorIndustrySenior counterpart of seniorCols21. It keeps Telphone but neither
        /// the picture nor PhoneLibRelation, and it places Desctext after the two URLs instead of
        /// after Title.
        /// </summary>
        private static SqlColumn[] seniorCols22 = new SqlColumn[] {
                SEMSeniorIndustrySenior.IdeaId,
                SEMSeniorIndustrySenior.Title,
                SEMSeniorIndustrySenior.Showurl,
                SEMSeniorIndustrySenior.Targeturl,
                SEMSeniorIndustrySenior.Desctext,
                SEMSeniorIndustrySenior.Telphone
            };
        /// <summary>
        /// Product-details editor list. It has six headed sub-path columns, Subpathh1_1_1_1 through
        /// Subpathh1_1_3_2 (three pairs numbered 1 to 3, each with items 1 and 2), followed by only
        /// one Subpathurl_1 and one Picimg_1.
        /// </summary>
        private static SqlColumn[] seniorCols23 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorProductDetailsEditor.IdeaId,
                SEMSeniorProductDetailsEditor.Title,
                SEMSeniorProductDetailsEditor.Desctext,
                SEMSeniorProductDetailsEditor.Showurl,
                SEMSeniorProductDetailsEditor.Targeturl,
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_1,
                SEMSeniorProductDetailsEditor.Subpathh1_1_1_2,
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_1,
                SEMSeniorProductDetailsEditor.Subpathh1_1_2_2,
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_1,
                SEMSeniorProductDetailsEditor.Subpathh1_1_3_2,
                SEMSeniorProductDetailsEditor.Subpathurl_1,
                SEMSeniorProductDetailsEditor.Picimg_1,
                SEMSeniorProductDetailsEditor.Pause,
                SEMSeniorProductDetailsEditor.ShowMode,
                SEMSeniorProductDetailsEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorProductDetails counterpart of seniorCols23, in the same order. It ends at
        /// Subpathurl_1 and drops Picimg_1 along with the state columns.
        /// </summary>
        private static SqlColumn[] seniorCols24 = new SqlColumn[] {
                SEMSeniorProductDetails.IdeaId,
                SEMSeniorProductDetails.Title,
                SEMSeniorProductDetails.Desctext,
                SEMSeniorProductDetails.Showurl,
                SEMSeniorProductDetails.Targeturl,
                SEMSeniorProductDetails.Subpathh1_1_1_1,
                SEMSeniorProductDetails.Subpathh1_1_1_2,
                SEMSeniorProductDetails.Subpathh1_1_2_1,
                SEMSeniorProductDetails.Subpathh1_1_2_2,
                SEMSeniorProductDetails.Subpathh1_1_3_1,
                SEMSeniorProductDetails.Subpathh1_1_3_2,
                SEMSeniorProductDetails.Subpathurl_1
            };
        /// <summary>
        /// Panorama editor list, one of the smallest: only title, description, the two URLs and
        /// Picimg sit between the parent ids and the state columns.
        /// </summary>
        private static SqlColumn[] seniorCols25 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorPanoramaEditor.IdeaId,
                SEMSeniorPanoramaEditor.Title,
                SEMSeniorPanoramaEditor.Desctext,
                SEMSeniorPanoramaEditor.Showurl,
                SEMSeniorPanoramaEditor.Targeturl,
                SEMSeniorPanoramaEditor.Picimg,
                SEMSeniorPanoramaEditor.Pause,
                SEMSeniorPanoramaEditor.ShowMode,
                SEMSeniorPanoramaEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorPanorama counterpart of seniorCols25, with five columns. Desctext is last
        /// here, after Showurl and Targeturl, while the editor list puts it right after Title.
        /// </summary>
        private static SqlColumn[] seniorCols26 = new SqlColumn[] {
                SEMSeniorPanorama.IdeaId,
                SEMSeniorPanorama.Title,
                SEMSeniorPanorama.Showurl,
                SEMSeniorPanorama.Targeturl,
                SEMSeniorPanorama.Desctext
            };
        /// <summary>
        /// Hotspot editor list. The three headings Tag1h1, Tag2h1 and Tag3h1 come together first,
        /// then three blocks of three Subpathtext columns, each block closed by a single
        /// Subpathurl, then Picimg. That makes nine text columns but only three URLs.
        /// </summary>
        private static SqlColumn[] seniorCols27 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorHotspotEditor.IdeaId,
                SEMSeniorHotspotEditor.Title,
                SEMSeniorHotspotEditor.Desctext,
                SEMSeniorHotspotEditor.Showurl,
                SEMSeniorHotspotEditor.Targeturl,
                SEMSeniorHotspotEditor.Tag1h1,
                SEMSeniorHotspotEditor.Tag2h1,
                SEMSeniorHotspotEditor.Tag3h1,
                SEMSeniorHotspotEditor.Subpathtext_1_1,
                SEMSeniorHotspotEditor.Subpathtext_1_2,
                SEMSeniorHotspotEditor.Subpathtext_1_3,
                SEMSeniorHotspotEditor.Subpathurl_1,
                SEMSeniorHotspotEditor.Subpathtext_2_1,
                SEMSeniorHotspotEditor.Subpathtext_2_2,
                SEMSeniorHotspotEditor.Subpathtext_2_3,
                SEMSeniorHotspotEditor.Subpathurl_2,
                SEMSeniorHotspotEditor.Subpathtext_3_1,
                SEMSeniorHotspotEditor.Subpathtext_3_2,
                SEMSeniorHotspotEditor.Subpathtext_3_3,
                SEMSeniorHotspotEditor.Subpathurl_3,
                SEMSeniorHotspotEditor.Picimg,
                SEMSeniorHotspotEditor.Pause,
                SEMSeniorHotspotEditor.ShowMode,
                SEMSeniorHotspotEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorHotspot counterpart of seniorCols27, in the same order, ending at
        /// Subpathurl_3 without Picimg.
        /// </summary>
        private static SqlColumn[] seniorCols28 = new SqlColumn[] {
                SEMSeniorHotspot.IdeaId,
                SEMSeniorHotspot.Title,
                SEMSeniorHotspot.Desctext,
                SEMSeniorHotspot.Showurl,
                SEMSeniorHotspot.Targeturl,
                SEMSeniorHotspot.Tag1h1,
                SEMSeniorHotspot.Tag2h1,
                SEMSeniorHotspot.Tag3h1,
                SEMSeniorHotspot.Subpathtext_1_1,
                SEMSeniorHotspot.Subpathtext_1_2,
                SEMSeniorHotspot.Subpathtext_1_3,
                SEMSeniorHotspot.Subpathurl_1,
                SEMSeniorHotspot.Subpathtext_2_1,
                SEMSeniorHotspot.Subpathtext_2_2,
                SEMSeniorHotspot.Subpathtext_2_3,
                SEMSeniorHotspot.Subpathurl_2,
                SEMSeniorHotspot.Subpathtext_3_1,
                SEMSeniorHotspot.Subpathtext_3_2,
                SEMSeniorHotspot.Subpathtext_3_3,
                SEMSeniorHotspot.Subpathurl_3,
            };
        /// <summary>
        /// Article-details editor list with two sub-entries, each a Subtitleh1, a Subdesch1 and a
        /// Subpathurl numbered 1 or 2, and two pictures after them.
        /// </summary>
        private static SqlColumn[] seniorCols29 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorArticleDetailsEditor.IdeaId,
                SEMSeniorArticleDetailsEditor.Title,
                SEMSeniorArticleDetailsEditor.Desctext,
                SEMSeniorArticleDetailsEditor.Showurl,
                SEMSeniorArticleDetailsEditor.Targeturl,
                SEMSeniorArticleDetailsEditor.Subtitleh1_1,
                SEMSeniorArticleDetailsEditor.Subdesch1_1,
                SEMSeniorArticleDetailsEditor.Subpathurl_1,
                SEMSeniorArticleDetailsEditor.Subtitleh1_2,
                SEMSeniorArticleDetailsEditor.Subdesch1_2,
                SEMSeniorArticleDetailsEditor.Subpathurl_2,
                SEMSeniorArticleDetailsEditor.Pic1img,
                SEMSeniorArticleDetailsEditor.Pic2img,
                SEMSeniorArticleDetailsEditor.Pause,
                SEMSeniorArticleDetailsEditor.ShowMode,
                SEMSeniorArticleDetailsEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorArticleDetails counterpart of seniorCols29, in the same order, ending at
        /// Subpathurl_2 without the pictures.
        /// </summary>
        private static SqlColumn[] seniorCols30 = new SqlColumn[] {
                SEMSeniorArticleDetails.IdeaId,
                SEMSeniorArticleDetails.Title,
                SEMSeniorArticleDetails.Desctext,
                SEMSeniorArticleDetails.Showurl,
                SEMSeniorArticleDetails.Targeturl,
                SEMSeniorArticleDetails.Subtitleh1_1,
                SEMSeniorArticleDetails.Subdesch1_1,
                SEMSeniorArticleDetails.Subpathurl_1,
                SEMSeniorArticleDetails.Subtitleh1_2,
                SEMSeniorArticleDetails.Subdesch1_2,
                SEMSeniorArticleDetails.Subpathurl_2
            };
        /// <summary>
        /// Card editor list. Two card entries each have a Subtitleh1, a Subpathtext, a Subpriceh1
        /// and a Subpathurl numbered 1 or 2, followed by Pic1img and Pic2img.
        /// </summary>
        private static SqlColumn[] seniorCols31 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorCardEditor.IdeaId,
                SEMSeniorCardEditor.Title,
                SEMSeniorCardEditor.Desctext,
                SEMSeniorCardEditor.Showurl,
                SEMSeniorCardEditor.Targeturl,
                SEMSeniorCardEditor.Subtitleh1_1,
                SEMSeniorCardEditor.Subpathtext_1,
                SEMSeniorCardEditor.Subpriceh1_1,
                SEMSeniorCardEditor.Subpathurl_1,
                SEMSeniorCardEditor.Subtitleh1_2,
                SEMSeniorCardEditor.Subpathtext_2,
                SEMSeniorCardEditor.Subpriceh1_2,
                SEMSeniorCardEditor.Subpathurl_2,
                SEMSeniorCardEditor.Pic1img,
                SEMSeniorCardEditor.Pic2img,
                SEMSeniorCardEditor.Pause,
                SEMSeniorCardEditor.ShowMode,
                SEMSeniorCardEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorCard counterpart of seniorCols31, in the same order up to Subpathurl_2;
        /// the pictures and state columns are left out.
        /// </summary>
        private static SqlColumn[] seniorCols32 = new SqlColumn[] {
                SEMSeniorCard.IdeaId,
                SEMSeniorCard.Title,
                SEMSeniorCard.Desctext,
                SEMSeniorCard.Showurl,
                SEMSeniorCard.Targeturl,
                SEMSeniorCard.Subtitleh1_1,
                SEMSeniorCard.Subpathtext_1,
                SEMSeniorCard.Subpriceh1_1,
                SEMSeniorCard.Subpathurl_1,
                SEMSeniorCard.Subtitleh1_2,
                SEMSeniorCard.Subpathtext_2,
                SEMSeniorCard.Subpriceh1_2,
                SEMSeniorCard.Subpathurl_2
             };
        /// <summary>
        /// Server-book editor list with three entries, each Subpathh1_n, Subpathh1_n_1 and
        /// Subpathurl_n for n from 1 to 3, then Picimg. The blank line before Pause affects only
        /// layout.
        /// </summary>
        private static SqlColumn[] seniorCols33 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorServerBookEditor.IdeaId,
                SEMSeniorServerBookEditor.Title,
                SEMSeniorServerBookEditor.Desctext,
                SEMSeniorServerBookEditor.Showurl,
                SEMSeniorServerBookEditor.Targeturl,
                SEMSeniorServerBookEditor.Subpathh1_1,
                SEMSeniorServerBookEditor.Subpathh1_1_1,
                SEMSeniorServerBookEditor.Subpathurl_1,
                SEMSeniorServerBookEditor.Subpathh1_2,
                SEMSeniorServerBookEditor.Subpathh1_2_1,
                SEMSeniorServerBookEditor.Subpathurl_2,
                SEMSeniorServerBookEditor.Subpathh1_3,
                SEMSeniorServerBookEditor.Subpathh1_3_1,
                SEMSeniorServerBookEditor.Subpathurl_3,
                SEMSeniorServerBookEditor.Picimg,

                SEMSeniorServerBookEditor.Pause,
                SEMSeniorServerBookEditor.ShowMode,
                SEMSeniorServerBookEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorServerBook counterpart of seniorCols33. It keeps all three entries in the
        /// editor's order but moves Desctext after the two URLs and drops Picimg.
        /// </summary>
        private static SqlColumn[] seniorCols34 = new SqlColumn[] {
                SEMSeniorServerBook.IdeaId,
                SEMSeniorServerBook.Title,
                SEMSeniorServerBook.Showurl,
                SEMSeniorServerBook.Targeturl,
                SEMSeniorServerBook.Desctext,
                SEMSeniorServerBook.Subpathh1_1,
                SEMSeniorServerBook.Subpathh1_1_1,
                SEMSeniorServerBook.Subpathurl_1,
                SEMSeniorServerBook.Subpathh1_2,
                SEMSeniorServerBook.Subpathh1_2_1,
                SEMSeniorServerBook.Subpathurl_2,
                SEMSeniorServerBook.Subpathh1_3,
                SEMSeniorServerBook.Subpathh1_3_1,
                SEMSeniorServerBook.Subpathurl_3,
            };
        /// <summary>
        /// Supreme editor list. It has three Subtitleh1 headings and two products, each a
        /// Producttitleh1, a Productpriceh1 and a Producturl. A lone Subpathh1_3 and four pictures,
        /// Pic1img to Pic4img, come before the state columns.
        /// </summary>
        private static SqlColumn[] seniorCols35 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorSupremeEditor.IdeaId,
                SEMSeniorSupremeEditor.Title,
                SEMSeniorSupremeEditor.Desctext,
                SEMSeniorSupremeEditor.Showurl,
                SEMSeniorSupremeEditor.Targeturl,
                SEMSeniorSupremeEditor.Subtitleh1_1,
                SEMSeniorSupremeEditor.Subtitleh1_2,
                SEMSeniorSupremeEditor.Subtitleh1_3,
                SEMSeniorSupremeEditor.Producttitleh1_1,
                SEMSeniorSupremeEditor.Productpriceh1_1,
                SEMSeniorSupremeEditor.Producturl_1,
                SEMSeniorSupremeEditor.Producttitleh1_2,
                SEMSeniorSupremeEditor.Productpriceh1_2,
                SEMSeniorSupremeEditor.Producturl_2,
                SEMSeniorSupremeEditor.Subpathh1_3,
                SEMSeniorSupremeEditor.Pic1img,
                SEMSeniorSupremeEditor.Pic2img,
                SEMSeniorSupremeEditor.Pic3img,
                SEMSeniorSupremeEditor.Pic4img,
                SEMSeniorSupremeEditor.Pause,
                SEMSeniorSupremeEditor.ShowMode,
                SEMSeniorSupremeEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorSupreme counterpart of seniorCols35, in the same order. It stops at
        /// Subpathh1_3 and so leaves out the four pictures.
        /// </summary>
        private static SqlColumn[] seniorCols36 = new SqlColumn[] {
                SEMSeniorSupreme.IdeaId,
                SEMSeniorSupreme.Title,
                SEMSeniorSupreme.Desctext,
                SEMSeniorSupreme.Showurl,
                SEMSeniorSupreme.Targeturl,
                SEMSeniorSupreme.Subtitleh1_1,
                SEMSeniorSupreme.Subtitleh1_2,
                SEMSeniorSupreme.Subtitleh1_3,
                SEMSeniorSupreme.Producttitleh1_1,
                SEMSeniorSupreme.Productpriceh1_1,
                SEMSeniorSupreme.Producturl_1,
                SEMSeniorSupreme.Producttitleh1_2,
                SEMSeniorSupreme.Productpriceh1_2,
                SEMSeniorSupreme.Producturl_2,
                SEMSeniorSupreme.Subpathh1_3,
            };
        /// <summary>
        /// Card sub-chain editor list with no description column. Each of two card entries carries
        /// a Subtitleh1, two tags (H1Tag1 and H1Tag2 for the first), two texts (Subpathtext1_1 and
        /// Subpathtext1_2 for the first), a Subpriceh1 and a Subpathurl, and two pictures follow.
        /// </summary>
        private static SqlColumn[] seniorCols37 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorCardSubChainEditor.IdeaId,
                SEMSeniorCardSubChainEditor.Title,
                SEMSeniorCardSubChainEditor.Showurl,
                SEMSeniorCardSubChainEditor.Targeturl,
                SEMSeniorCardSubChainEditor.Subtitleh1_1,
                SEMSeniorCardSubChainEditor.H1Tag1,
                SEMSeniorCardSubChainEditor.H1Tag2,
                SEMSeniorCardSubChainEditor.Subpathtext1_1,
                SEMSeniorCardSubChainEditor.Subpathtext1_2,
                SEMSeniorCardSubChainEditor.Subpriceh1_1,
                SEMSeniorCardSubChainEditor.Subpathurl_1,
                SEMSeniorCardSubChainEditor.Subtitleh1_2,
                SEMSeniorCardSubChainEditor.H2Tag1,
                SEMSeniorCardSubChainEditor.H2Tag2,
                SEMSeniorCardSubChainEditor.Subpathtext2_1,
                SEMSeniorCardSubChainEditor.Subpathtext2_2,
                SEMSeniorCardSubChainEditor.Subpriceh1_2,
                SEMSeniorCardSubChainEditor.Subpathurl_2,
                SEMSeniorCardSubChainEditor.Pic1img,
                SEMSeniorCardSubChainEditor.Pic2img,
                SEMSeniorCardSubChainEditor.Pause,
                SEMSeniorCardSubChainEditor.ShowMode,
                SEMSeniorCardSubChainEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorCardSubChain counterpart of seniorCols37, in the same order, ending at
        /// Subpathurl_2 without the pictures.
        /// </summary>
        private static SqlColumn[] seniorCols38 = new SqlColumn[] {
                SEMSeniorCardSubChain.IdeaId,
                SEMSeniorCardSubChain.Title,
                SEMSeniorCardSubChain.Showurl,
                SEMSeniorCardSubChain.Targeturl,
                SEMSeniorCardSubChain.Subtitleh1_1,
                SEMSeniorCardSubChain.H1Tag1,
                SEMSeniorCardSubChain.H1Tag2,
                SEMSeniorCardSubChain.Subpathtext1_1,
                SEMSeniorCardSubChain.Subpathtext1_2,
                SEMSeniorCardSubChain.Subpriceh1_1,
                SEMSeniorCardSubChain.Subpathurl_1,
                SEMSeniorCardSubChain.Subtitleh1_2,
                SEMSeniorCardSubChain.H2Tag1,
                SEMSeniorCardSubChain.H2Tag2,
                SEMSeniorCardSubChain.Subpathtext2_1,
                SEMSeniorCardSubChain.Subpathtext2_2,
                SEMSeniorCardSubChain.Subpriceh1_2,
                SEMSeniorCardSubChain.Subpathurl_2,
            };
        /// <summary>
        /// Goods-hologram editor list. It has a price heading Priceh1, two attribute pairs
        /// (Attribute2h1 with Attribute2subpathtext, Attribute3h1 with Attribute3subpathtext), one
        /// Subpathurl_1 and a Picimg. The attribute numbers in the member names start at 2.
        /// </summary>
        private static SqlColumn[] seniorCols39 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorGoodsHologramEditor.IdeaId,
                SEMSeniorGoodsHologramEditor.Title,
                SEMSeniorGoodsHologramEditor.Showurl,
                SEMSeniorGoodsHologramEditor.Targeturl,
                SEMSeniorGoodsHologramEditor.Priceh1,
                SEMSeniorGoodsHologramEditor.Attribute2h1,
                SEMSeniorGoodsHologramEditor.Attribute2subpathtext,
                SEMSeniorGoodsHologramEditor.Attribute3h1,
                SEMSeniorGoodsHologramEditor.Attribute3subpathtext,
                SEMSeniorGoodsHologramEditor.Subpathurl_1,
                SEMSeniorGoodsHologramEditor.Picimg,
                SEMSeniorGoodsHologramEditor.Pause,
                SEMSeniorGoodsHologramEditor.ShowMode,
                SEMSeniorGoodsHologramEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorGoodsHologram counterpart of seniorCols39, in the same order, ending at
        /// Subpathurl_1 without Picimg.
        /// </summary>
        private static SqlColumn[] seniorCols40 = new SqlColumn[] {
                SEMSeniorGoodsHologram.IdeaId,
                SEMSeniorGoodsHologram.Title,
                SEMSeniorGoodsHologram.Showurl,
                SEMSeniorGoodsHologram.Targeturl,
                SEMSeniorGoodsHologram.Priceh1,
                SEMSeniorGoodsHologram.Attribute2h1,
                SEMSeniorGoodsHologram.Attribute2subpathtext,
                SEMSeniorGoodsHologram.Attribute3h1,
                SEMSeniorGoodsHologram.Attribute3subpathtext,
                SEMSeniorGoodsHologram.Subpathurl_1,
            };
        /// <summary>
        /// Atlas editor list: the main columns plus three pictures, Pic1img to Pic3img, and nothing
        /// else before the state columns.
        /// </summary>
        private static SqlColumn[] seniorCols41 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorAtlasEditor.IdeaId,
                SEMSeniorAtlasEditor.Title,
                SEMSeniorAtlasEditor.Desctext,
                SEMSeniorAtlasEditor.Showurl,
                SEMSeniorAtlasEditor.Targeturl,
                SEMSeniorAtlasEditor.Pic1img,
                SEMSeniorAtlasEditor.Pic2img,
                SEMSeniorAtlasEditor.Pic3img,
                SEMSeniorAtlasEditor.Pause,
                SEMSeniorAtlasEditor.ShowMode,
                SEMSeniorAtlasEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorAtlas counterpart of seniorCols41. It has just IdeaId, title, description
        /// and the two URLs in the editor's order, and none of the three pictures.
        /// </summary>
        private static SqlColumn[] seniorCols42 = new SqlColumn[] {
                SEMSeniorAtlas.IdeaId,
                SEMSeniorAtlas.Title,
                SEMSeniorAtlas.Desctext,
                SEMSeniorAtlas.Showurl,
                SEMSeniorAtlas.Targeturl
            };
        /// <summary>
        /// Title-atlas editor list, shaped like seniorCols41 but with three Subtitleh1 headings
        /// placed before the three pictures.
        /// </summary>
        private static SqlColumn[] seniorCols43 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorTitleAtlasEditor.IdeaId,
                SEMSeniorTitleAtlasEditor.Title,
                SEMSeniorTitleAtlasEditor.Desctext,
                SEMSeniorTitleAtlasEditor.Showurl,
                SEMSeniorTitleAtlasEditor.Targeturl,
                SEMSeniorTitleAtlasEditor.Subtitleh1_1,
                SEMSeniorTitleAtlasEditor.Subtitleh1_2,
                SEMSeniorTitleAtlasEditor.Subtitleh1_3,
                SEMSeniorTitleAtlasEditor.Pic1img,
                SEMSeniorTitleAtlasEditor.Pic2img,
                SEMSeniorTitleAtlasEditor.Pic3img,
                SEMSeniorTitleAtlasEditor.Pause,
                SEMSeniorTitleAtlasEditor.ShowMode,
                SEMSeniorTitleAtlasEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorTitleAtlas counterpart of seniorCols43, in the same order, ending at
        /// Subtitleh1_3 without the pictures.
        /// </summary>
        private static SqlColumn[] seniorCols44 = new SqlColumn[] {
                SEMSeniorTitleAtlas.IdeaId,
                SEMSeniorTitleAtlas.Title,
                SEMSeniorTitleAtlas.Desctext,
                SEMSeniorTitleAtlas.Showurl,
                SEMSeniorTitleAtlas.Targeturl,
                SEMSeniorTitleAtlas.Subtitleh1_1,
                SEMSeniorTitleAtlas.Subtitleh1_2,
                SEMSeniorTitleAtlas.Subtitleh1_3,
            };
        /// <summary>
        /// Navigation-supreme editor list. It has three Subtitleh1 headings, then two blocks of
        /// four Subpathtext columns, each block closed by its Subpathurl, then a lone Subpathh1_3
        /// and four pictures.
        /// </summary>
        private static SqlColumn[] seniorCols45 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorNavigationSupremeEditor.IdeaId,
                SEMSeniorNavigationSupremeEditor.Title,
                SEMSeniorNavigationSupremeEditor.Desctext,
                SEMSeniorNavigationSupremeEditor.Showurl,
                SEMSeniorNavigationSupremeEditor.Targeturl,
                SEMSeniorNavigationSupremeEditor.Subtitleh1_1,
                SEMSeniorNavigationSupremeEditor.Subtitleh1_2,
                SEMSeniorNavigationSupremeEditor.Subtitleh1_3,
                SEMSeniorNavigationSupremeEditor.Subpathtext_1_1,
                SEMSeniorNavigationSupremeEditor.Subpathtext_1_2,
                SEMSeniorNavigationSupremeEditor.Subpathtext_1_3,
                SEMSeniorNavigationSupremeEditor.Subpathtext_1_4,
                SEMSeniorNavigationSupremeEditor.Subpathurl_1,
                SEMSeniorNavigationSupremeEditor.Subpathtext_2_1,
                SEMSeniorNavigationSupremeEditor.Subpathtext_2_2,
                SEMSeniorNavigationSupremeEditor.Subpathtext_2_3,
                SEMSeniorNavigationSupremeEditor.Subpathtext_2_4,
                SEMSeniorNavigationSupremeEditor.Subpathurl_2,
                SEMSeniorNavigationSupremeEditor.Subpathh1_3,
                SEMSeniorNavigationSupremeEditor.Pic1img,
                SEMSeniorNavigationSupremeEditor.Pic2img,
                SEMSeniorNavigationSupremeEditor.Pic3img,
                SEMSeniorNavigationSupremeEditor.Pic4img,
                SEMSeniorNavigationSupremeEditor.Pause,
                SEMSeniorNavigationSupremeEditor.ShowMode,
                SEMSeniorNavigationSupremeEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorNavigationSupreme counterpart of seniorCols45, in the same order up to
        /// Subpathh1_3; the four pictures and state columns are left out.
        /// </summary>
        private static SqlColumn[] seniorCols46 = new SqlColumn[] {
                SEMSeniorNavigationSupreme.IdeaId,
                SEMSeniorNavigationSupreme.Title,
                SEMSeniorNavigationSupreme.Desctext,
                SEMSeniorNavigationSupreme.Showurl,
                SEMSeniorNavigationSupreme.Targeturl,
                SEMSeniorNavigationSupreme.Subtitleh1_1,
                SEMSeniorNavigationSupreme.Subtitleh1_2,
                SEMSeniorNavigationSupreme.Subtitleh1_3,
                SEMSeniorNavigationSupreme.Subpathtext_1_1,
                SEMSeniorNavigationSupreme.Subpathtext_1_2,
                SEMSeniorNavigationSupreme.Subpathtext_1_3,
                SEMSeniorNavigationSupreme.Subpathtext_1_4,
                SEMSeniorNavigationSupreme.Subpathurl_1,
                SEMSeniorNavigationSupreme.Subpathtext_2_1,
                SEMSeniorNavigationSupreme.Subpathtext_2_2,
                SEMSeniorNavigationSupreme.Subpathtext_2_3,
                SEMSeniorNavigationSupreme.Subpathtext_2_4,
                SEMSeniorNavigationSupreme.Subpathurl_2,
                SEMSeniorNavigationSupreme.Subpathh1_3
            };
        /// <summary>
        /// iOS-detail editor list. Six pictures follow the main URLs, then Appdesc, two tags and
        /// Applongdesc, then Appid, Appname, Apppic, Appdownloadurl and MaterialLibRelations.
        /// Compared with the Android-detail list seniorCols9, it has no Channelid, package name,
        /// detail URL, version, developer, privacy or permission column, and it puts Appdesc before
        /// the tags.
        /// </summary>
        private static SqlColumn[] seniorCols47 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorIosDetailEditor.IdeaId,
                SEMSeniorIosDetailEditor.Title,
                SEMSeniorIosDetailEditor.Showurl,
                SEMSeniorIosDetailEditor.Targeturl,
                SEMSeniorIosDetailEditor.Pic1img,
                SEMSeniorIosDetailEditor.Pic2img,
                SEMSeniorIosDetailEditor.Pic3img,
                SEMSeniorIosDetailEditor.Pic4img,
                SEMSeniorIosDetailEditor.Pic5img,
                SEMSeniorIosDetailEditor.Pic6img,
                SEMSeniorIosDetailEditor.Appdesc,
                SEMSeniorIosDetailEditor.Apptag1,
                SEMSeniorIosDetailEditor.Apptag2,
                SEMSeniorIosDetailEditor.Applongdesc,
                SEMSeniorIosDetailEditor.Appid,
                SEMSeniorIosDetailEditor.Appname,
                SEMSeniorIosDetailEditor.Apppic,
                SEMSeniorIosDetailEditor.Appdownloadurl,
                SEMSeniorIosDetailEditor.MaterialLibRelations,
                SEMSeniorIosDetailEditor.Pause,
                SEMSeniorIosDetailEditor.ShowMode,
                SEMSeniorIosDetailEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorIosDetail counterpart of seniorCols47. Unlike the Android-detail pair, it
        /// keeps Appid, Appname and Appdownloadurl, dropping only the pictures, Apppic and
        /// MaterialLibRelations.
        /// </summary>
        private static SqlColumn[] seniorCols48 = new SqlColumn[] {
                SEMSeniorIosDetail.IdeaId,
                SEMSeniorIosDetail.Title,
                SEMSeniorIosDetail.Showurl,
                SEMSeniorIosDetail.Targeturl,
                SEMSeniorIosDetail.Appdesc,
                SEMSeniorIosDetail.Apptag1,
                SEMSeniorIosDetail.Apptag2,
                SEMSeniorIosDetail.Applongdesc,
                SEMSeniorIosDetail.Appid,
                SEMSeniorIosDetail.Appname,
                SEMSeniorIosDetail.Appdownloadurl,
            };
        /// <summary>
        /// Android app editor list without a picture gallery. AppDesc, with a capital D in this
        /// type, follows Title. The app identity, version, developer, privacy and permission fields
        /// come next, and two relation columns, MaterialLibRelations and AppLibRelations, close the
        /// content.
        /// </summary>
        private static SqlColumn[] seniorCols49 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorAndroidEditor.IdeaId,
                SEMSeniorAndroidEditor.Title,
                SEMSeniorAndroidEditor.AppDesc,
                SEMSeniorAndroidEditor.Showurl,
                SEMSeniorAndroidEditor.Targeturl,
                SEMSeniorAndroidEditor.Appid,
                SEMSeniorAndroidEditor.Channelid,
                SEMSeniorAndroidEditor.Appname,
                SEMSeniorAndroidEditor.Apppic,
                SEMSeniorAndroidEditor.Appdownloadurl,
                SEMSeniorAndroidEditor.Appversionname,
                SEMSeniorAndroidEditor.Appdeveloper,
                SEMSeniorAndroidEditor.Appprivacy,
                SEMSeniorAndroidEditor.Apppermission,
                SEMSeniorAndroidEditor.MaterialLibRelations,
                SEMSeniorAndroidEditor.AppLibRelations,
                SEMSeniorAndroidEditor.Pause,
                SEMSeniorAndroidEditor.ShowMode,
                SEMSeniorAndroidEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorAndroid counterpart of seniorCols49, in the same order from IdeaId to
        /// Apppermission. It skips Apppic and both relation columns.
        /// </summary>
        private static SqlColumn[] seniorCols50 = new SqlColumn[] {
                SEMSeniorAndroid.IdeaId,
                SEMSeniorAndroid.Title,
                SEMSeniorAndroid.AppDesc,
                SEMSeniorAndroid.Showurl,
                SEMSeniorAndroid.Targeturl,
                SEMSeniorAndroid.Appid,
                SEMSeniorAndroid.Channelid,
                SEMSeniorAndroid.Appname,
                SEMSeniorAndroid.Appdownloadurl,
                SEMSeniorAndroid.Appversionname,
                SEMSeniorAndroid.Appdeveloper,
                SEMSeniorAndroid.Appprivacy,
                SEMSeniorAndroid.Apppermission,
            };
        /// <summary>
        /// iOS app editor list: the seniorCols49 shape without Channelid or the version, developer,
        /// privacy and permission fields. It keeps Appid, Appname, Apppic, Appdownloadurl and both
        /// relation columns, and spells its description member Appdesc.
        /// </summary>
        private static SqlColumn[] seniorCols51 = new SqlColumn[] {
                IdeaList.GroupId,
                IdeaList.PlanId,
                SEMSeniorIosAppEditor.IdeaId,
                SEMSeniorIosAppEditor.Title,
                SEMSeniorIosAppEditor.Appdesc,
                SEMSeniorIosAppEditor.Showurl,
                SEMSeniorIosAppEditor.Targeturl,
                SEMSeniorIosAppEditor.Appid,
                SEMSeniorIosAppEditor.Appname,
                SEMSeniorIosAppEditor.Apppic,
                SEMSeniorIosAppEditor.Appdownloadurl,
                SEMSeniorIosAppEditor.MaterialLibRelations,
                SEMSeniorIosAppEditor.AppLibRelations,
                SEMSeniorIosAppEditor.Pause,
                SEMSeniorIosAppEditor.ShowMode,
                SEMSeniorIosAppEditor.Style,
            };
        /// <summary>
        /// Plain SEMSeniorIosApp counterpart of seniorCols51. It moves Appdesc after the two URLs
        /// and drops Apppic and both relation columns.
        /// </summary>
        private static SqlColumn[] seniorCols52 = new SqlColumn[] {
                SEMSeniorIosApp.IdeaId,
                SEMSeniorIosApp.Title,
                SEMSeniorIosApp.Showurl,
                SEMSeniorIosApp.Targeturl,
                SEMSeniorIosApp.Appdesc,
                SEMSeniorIosApp.Appid,
                SEMSeniorIosApp.Appname,
                SEMSeniorIosApp.Appdownloadurl,
            };
        #region 组件
        #region 组件模板
        /// <summary>
        /// Structured-description component list: ComponentID, three Description columns, then
        /// ComponentLevel, ComponentBindings and Pause. Like componentCols17 to componentCols22, it
        /// takes its id from the editor type and has no ComponentList ids, AccountId or status
        /// fields, though those lists put level, bindings and pause right after the id instead.
        /// </summary>
        private static SqlColumn[] componentCols = new SqlColumn[] {
                ComponentStructDescriptionEditor.ComponentID,
                ComponentStructDescriptionEditor.Description1,
                ComponentStructDescriptionEditor.Description2,
                ComponentStructDescriptionEditor.Description3,
                ComponentStructDescriptionEditor.ComponentLevel,
                 ComponentStructDescriptionEditor.ComponentBindings ,
                 ComponentStructDescriptionEditor.Pause
            };

        #endregion
        /// <summary>
        /// Long-label component list, using the long header. That header is
        /// ComponentList.ComponentId and ComponentList.AccountId, named through the full
        /// Prilarix.Data.V3.HuiChuan path, followed by the editor's Pause, Status, ComponentLevel,
        /// ComponentBindings, NegativeReason, EditorTag, LocalStatus, Repeat and
        /// ComponentTemplateId. The content here is Text1, Label1 and TargetUrl1.
        /// </summary>
        private static SqlColumn[] componentCols8 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentLongLabelEditor.Pause,
            ComponentLongLabelEditor.Status,

            ComponentLongLabelEditor.ComponentLevel,
            ComponentLongLabelEditor.ComponentBindings,
            ComponentLongLabelEditor.NegativeReason,
            ComponentLongLabelEditor.EditorTag,
            ComponentLongLabelEditor.LocalStatus,

            ComponentLongLabelEditor.Repeat,
            ComponentLongLabelEditor.ComponentTemplateId,
            ComponentLongLabelEditor.Text1,
            ComponentLongLabelEditor.Label1,
            ComponentLongLabelEditor.TargetUrl1,
        };
        /// <summary>
        /// Short-label component list with the same eleven-column header as componentCols8. Its
        /// content members are unnumbered (Text, Label, TargetUrl) where the long-label type uses
        /// Text1, Label1 and TargetUrl1.
        /// </summary>
        private static SqlColumn[] componentCols9 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentShortLabelEditor.Pause,
            ComponentShortLabelEditor.Status,

            ComponentShortLabelEditor.ComponentLevel,
            ComponentShortLabelEditor.ComponentBindings,
            ComponentShortLabelEditor.NegativeReason,
            ComponentShortLabelEditor.EditorTag,
            ComponentShortLabelEditor.LocalStatus,

            ComponentShortLabelEditor.Repeat,
            ComponentShortLabelEditor.ComponentTemplateId,
            ComponentShortLabelEditor.Text,
            ComponentShortLabelEditor.Label,
            ComponentShortLabelEditor.TargetUrl,
        };
        /// <summary>
        /// Search big-picture component list: the componentCols8 header, then ImageUrl and ImageID
        /// for its one image.
        /// </summary>
        private static SqlColumn[] componentCols10 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentSearchBigPicEditor.Pause,
            ComponentSearchBigPicEditor.Status,

            ComponentSearchBigPicEditor.ComponentLevel,
            ComponentSearchBigPicEditor.ComponentBindings,
            ComponentSearchBigPicEditor.NegativeReason,
            ComponentSearchBigPicEditor.EditorTag,
            ComponentSearchBigPicEditor.LocalStatus,

            ComponentSearchBigPicEditor.Repeat,
            ComponentSearchBigPicEditor.ComponentTemplateId,
            ComponentSearchBigPicEditor.ImageUrl,
            ComponentSearchBigPicEditor.ImageID
        };
        /// <summary>
        /// Single-picture component list. Apart from ComponentSinglePicEditor taking the place of
        /// ComponentSearchBigPicEditor, it matches componentCols10 column for column, ending with
        /// ImageUrl and ImageID.
        /// </summary>
        private static SqlColumn[] componentCols11 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentSinglePicEditor.Pause,
            ComponentSinglePicEditor.Status,

            ComponentSinglePicEditor.ComponentLevel,
            ComponentSinglePicEditor.ComponentBindings,
            ComponentSinglePicEditor.NegativeReason,
            ComponentSinglePicEditor.EditorTag,
            ComponentSinglePicEditor.LocalStatus,

            ComponentSinglePicEditor.Repeat,
            ComponentSinglePicEditor.ComponentTemplateId,
            ComponentSinglePicEditor.ImageUrl,
            ComponentSinglePicEditor.ImageID

        };

        /// <summary>
        /// Three-picture component list for ComponentSeacherThreePicEditor. After the eleven header
        /// columns (indices 0 to 10) it groups by field rather than by picture: ImageUrl1 to
        /// ImageUrl3, Image1ID to Image3ID, Url1 to Url3, Title1 to Title3, then Describe1 to
        /// Describe3. As a result, picture 2's fields sit at indices 12, 15, 18, 21 and 24.
        /// </summary>
        private static SqlColumn[] componentCols12 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentSeacherThreePicEditor.Pause,
            ComponentSeacherThreePicEditor.Status,

            ComponentSeacherThreePicEditor.ComponentLevel,
            ComponentSeacherThreePicEditor.ComponentBindings,
            ComponentSeacherThreePicEditor.NegativeReason,
            ComponentSeacherThreePicEditor.EditorTag,
            ComponentSeacherThreePicEditor.LocalStatus,

            ComponentSeacherThreePicEditor.Repeat,
            ComponentSeacherThreePicEditor.ComponentTemplateId,
            ComponentSeacherThreePicEditor.ImageUrl1,
            ComponentSeacherThreePicEditor.ImageUrl2,
            ComponentSeacherThreePicEditor.ImageUrl3,
            ComponentSeacherThreePicEditor.Image1ID,
            ComponentSeacherThreePicEditor.Image2ID,
            ComponentSeacherThreePicEditor.Image3ID,
            ComponentSeacherThreePicEditor.Url1,
            ComponentSeacherThreePicEditor.Url2,
            ComponentSeacherThreePicEditor.Url3,
            ComponentSeacherThreePicEditor.Title1,
            ComponentSeacherThreePicEditor.Title2,
            ComponentSeacherThreePicEditor.Title3,
            ComponentSeacherThreePicEditor.Describe1,
            ComponentSeacherThreePicEditor.Describe2,
            ComponentSeacherThreePicEditor.Describe3
        };
        /// <summary>
        /// Highlights component list: the componentCols8 header followed by one ImageUrl and
        /// ImageID pair. It has the layout of componentCols10 and componentCols11 under a third
        /// editor type.
        /// </summary>
        private static SqlColumn[] componentCols13 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,

            ComponentHighlightsEditor.Pause,
            ComponentHighlightsEditor.Status,

            ComponentHighlightsEditor.ComponentLevel,
            ComponentHighlightsEditor.ComponentBindings,
            ComponentHighlightsEditor.NegativeReason,
            ComponentHighlightsEditor.EditorTag,
            ComponentHighlightsEditor.LocalStatus,

            ComponentHighlightsEditor.Repeat,
            ComponentHighlightsEditor.ComponentTemplateId,
            ComponentHighlightsEditor.ImageUrl,
            ComponentHighlightsEditor.ImageID
        };
        #region 移动应用下载组件
        /// <summary>
        /// Android app download component, with the short header: editor ComponentID,
        /// ComponentLevel, ComponentBindings and Pause. Desc, two tags and the app identity and
        /// metadata fields through Apppermission follow, then MaterialLibRelations. The package
        /// member here is Apppackagename, not Packagename as in seniorCols9.
        /// </summary>
        private static SqlColumn[] componentCols17 = new SqlColumn[]
        {
            ComponentAndroidAppEditor.ComponentID,
            ComponentAndroidAppEditor.ComponentLevel,
            ComponentAndroidAppEditor.ComponentBindings,
            ComponentAndroidAppEditor.Pause,
            ComponentAndroidAppEditor.Desc,
            ComponentAndroidAppEditor.Tag1,
            ComponentAndroidAppEditor.Tag2,
            ComponentAndroidAppEditor.Appid,
            ComponentAndroidAppEditor.Channelid,
            ComponentAndroidAppEditor.Apppackagename,
            ComponentAndroidAppEditor.Appname,
            ComponentAndroidAppEditor.Apppic,
            ComponentAndroidAppEditor.Appdownloadurl,
            ComponentAndroidAppEditor.Appversionname,
            ComponentAndroidAppEditor.Appdeveloper,
            ComponentAndroidAppEditor.Appprivacy,
            ComponentAndroidAppEditor.Apppermission,
            ComponentAndroidAppEditor.MaterialLibRelations,
        };
        /// <summary>
        /// Android app detail component. It has the componentCols17 fields plus six pictures placed
        /// right after Pause, Longdesc after the tags, and Appdetailurl after Appdownloadurl.
        /// Appname comes before Apppackagename here, the reverse of componentCols17.
        /// </summary>
        private static SqlColumn[] componentCols18 = new SqlColumn[]
        {
            ComponentAndroidAppDetailEditor.ComponentID,
            ComponentAndroidAppDetailEditor.ComponentLevel,
            ComponentAndroidAppDetailEditor.ComponentBindings,
            ComponentAndroidAppDetailEditor.Pause,

            ComponentAndroidAppDetailEditor.Pic1img,
            ComponentAndroidAppDetailEditor.Pic2img,
            ComponentAndroidAppDetailEditor.Pic3img,
            ComponentAndroidAppDetailEditor.Pic4img,
            ComponentAndroidAppDetailEditor.Pic5img,
            ComponentAndroidAppDetailEditor.Pic6img,
            ComponentAndroidAppDetailEditor.Desc,
            ComponentAndroidAppDetailEditor.Tag1,
            ComponentAndroidAppDetailEditor.Tag2,
            ComponentAndroidAppDetailEditor.Longdesc,
            ComponentAndroidAppDetailEditor.Appid,
            ComponentAndroidAppDetailEditor.Channelid,
            ComponentAndroidAppDetailEditor.Appname,
            ComponentAndroidAppDetailEditor.Apppackagename,
            ComponentAndroidAppDetailEditor.Apppic,
            ComponentAndroidAppDetailEditor.Appdownloadurl,
            ComponentAndroidAppDetailEditor.Appdetailurl,
            ComponentAndroidAppDetailEditor.Appversionname,
            ComponentAndroidAppDetailEditor.Appdeveloper,
            ComponentAndroidAppDetailEditor.Appprivacy,
            ComponentAndroidAppDetailEditor.Apppermission,
            ComponentAndroidAppDetailEditor.MaterialLibRelations,
        };
        /// <summary>
        /// iOS app component with the short header. Appname leads the content, ahead of Desc and
        /// the two tags, followed by Appid, Apppic, Appdownloadurl and MaterialLibRelations. There
        /// is no channel, package, version, developer, privacy or permission column.
        /// </summary>
        private static SqlColumn[] componentCols19 = new SqlColumn[]
        {
            ComponentIosAppEditor.ComponentID,
            ComponentIosAppEditor.ComponentLevel,
            ComponentIosAppEditor.ComponentBindings,
            ComponentIosAppEditor.Pause,

            ComponentIosAppEditor.Appname,
            ComponentIosAppEditor.Desc,
            ComponentIosAppEditor.Tag1,
            ComponentIosAppEditor.Tag2,
            ComponentIosAppEditor.Appid,
            ComponentIosAppEditor.Apppic,
            ComponentIosAppEditor.Appdownloadurl,
            ComponentIosAppEditor.MaterialLibRelations,
        };
        /// <summary>
        /// iOS app detail component: the componentCols19 fields with six pictures inserted after
        /// Pause and Longdesc after the tags, in the same relative order otherwise.
        /// </summary>
        private static SqlColumn[] componentCols20 = new SqlColumn[]
        {
            ComponentIosAppDetailEditor.ComponentID,
            ComponentIosAppDetailEditor.ComponentLevel,
            ComponentIosAppDetailEditor.ComponentBindings,
            ComponentIosAppDetailEditor.Pause,

            ComponentIosAppDetailEditor.Pic1img,
            ComponentIosAppDetailEditor.Pic2img,
            ComponentIosAppDetailEditor.Pic3img,
            ComponentIosAppDetailEditor.Pic4img,
            ComponentIosAppDetailEditor.Pic5img,
            ComponentIosAppDetailEditor.Pic6img,
            ComponentIosAppDetailEditor.Appname,
            ComponentIosAppDetailEditor.Desc,
            ComponentIosAppDetailEditor.Tag1,
            ComponentIosAppDetailEditor.Tag2,
            ComponentIosAppDetailEditor.Longdesc,

            ComponentIosAppDetailEditor.Appid,
            ComponentIosAppDetailEditor.Apppic,
            ComponentIosAppDetailEditor.Appdownloadurl,
            ComponentIosAppDetailEditor.MaterialLibRelations,
        };
        #endregion
        /// <summary>
        /// Phone component with the short header: ButtonText and Telphone, then two relation
        /// columns, MaterialLibRelations and PhoneLibRelations.
        /// </summary>
        private static SqlColumn[] componentCols21 = new SqlColumn[]
        {
            ComponentPhoneEditor.ComponentID,
            ComponentPhoneEditor.ComponentLevel,
            ComponentPhoneEditor.ComponentBindings,
            ComponentPhoneEditor.Pause,
            ComponentPhoneEditor.ButtonText,
            ComponentPhoneEditor.Telphone,
            ComponentPhoneEditor.MaterialLibRelations,
            ComponentPhoneEditor.PhoneLibRelations,
        };
        /// <summary>
        /// Form component with the short header. A Tip, three FormContent columns and ButtonText
        /// follow the four common columns, and there is no library-relation column.
        /// </summary>
        private static SqlColumn[] componentCols22 = new SqlColumn[]
        {
            ComponentFormEditor.ComponentID,
            ComponentFormEditor.ComponentLevel,
            ComponentFormEditor.ComponentBindings,
            ComponentFormEditor.Pause,
            ComponentFormEditor.Tip,
            ComponentFormEditor.FormContent1,
            ComponentFormEditor.FormContent2,
            ComponentFormEditor.FormContent3,
            ComponentFormEditor.ButtonText,
        };
        /// <summary>
        /// Long-chain component list: the componentCols8 header followed by Text and Click_url as
        /// its content.
        /// </summary>
        private static SqlColumn[] componentCols25 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentLongChainEditor.Pause,
            ComponentLongChainEditor.Status,

            ComponentLongChainEditor.ComponentLevel,
            ComponentLongChainEditor.ComponentBindings,
            ComponentLongChainEditor.NegativeReason,
            ComponentLongChainEditor.EditorTag,
            ComponentLongChainEditor.LocalStatus,

            ComponentLongChainEditor.Repeat,
            ComponentLongChainEditor.ComponentTemplateId,
            ComponentLongChainEditor.Text,
            ComponentLongChainEditor.Click_url,
        };
        /// <summary>
        /// Hot-guide component list. Its content is twelve Text_text columns in three groups, each
        /// closed by a link: texts 1 to 6 before Url_link_1, texts 7 to 9 before Url_link_2, and
        /// texts 10 to 12 before Url_link_3.
        /// </summary>
        private static SqlColumn[] componentCols26 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentHotGuideEditor.ComponentTemplateId,
            ComponentHotGuideEditor.Pause,
            ComponentHotGuideEditor.Status,

            ComponentHotGuideEditor.ComponentLevel,
            ComponentHotGuideEditor.ComponentBindings,
            ComponentHotGuideEditor.NegativeReason,
            ComponentHotGuideEditor.EditorTag,
            ComponentHotGuideEditor.LocalStatus,

            ComponentHotGuideEditor.Repeat,
            ComponentHotGuideEditor.ComponentTemplateId,
            ComponentHotGuideEditor.Text_text_1,
            ComponentHotGuideEditor.Text_text_2,
            ComponentHotGuideEditor.Text_text_3,
            ComponentHotGuideEditor.Text_text_4,
            ComponentHotGuideEditor.Text_text_5,
            ComponentHotGuideEditor.Text_text_6,
            ComponentHotGuideEditor.Url_link_1,
            ComponentHotGuideEditor.Text_text_7,
            ComponentHotGuideEditor.Text_text_8,
            ComponentHotGuideEditor.Text_text_9,
            ComponentHotGuideEditor.Url_link_2,
            ComponentHotGuideEditor.Text_text_10,
            ComponentHotGuideEditor.Text_text_11,
            ComponentHotGuideEditor.Text_text_12,
            ComponentHotGuideEditor.Url_link_3
        };
        /// <summary>
        /// Long-label-chain component list whose content is two texts, Text_text_1 and Text_text_2,
        /// followed by a single Url_link_1.
        /// </summary>
        private static SqlColumn[] componentCols27 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentLongLabelChainEditor.ComponentTemplateId,
            ComponentLongLabelChainEditor.Pause,
            ComponentLongLabelChainEditor.Status,

            ComponentLongLabelChainEditor.ComponentLevel,
            ComponentLongLabelChainEditor.ComponentBindings,
            ComponentLongLabelChainEditor.NegativeReason,
            ComponentLongLabelChainEditor.EditorTag,
            ComponentLongLabelChainEditor.LocalStatus,

            ComponentLongLabelChainEditor.Repeat,
            ComponentLongLabelChainEditor.ComponentTemplateId,
            ComponentLongLabelChainEditor.Text_text_1,
            ComponentLongLabelChainEditor.Text_text_2,
            ComponentLongLabelChainEditor.Url_link_1,
        };
        /// <summary>
        /// Short-chain component list whose content members, Text and Click_url, are the same as
        /// those of the long-chain list componentCols25.
        /// </summary>
        private static SqlColumn[] componentCols28 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentShortChainEditor.ComponentTemplateId,
            ComponentShortChainEditor.Pause,
            ComponentShortChainEditor.Status,

            ComponentShortChainEditor.ComponentLevel,
            ComponentShortChainEditor.ComponentBindings,
            ComponentShortChainEditor.NegativeReason,
            ComponentShortChainEditor.EditorTag,
            ComponentShortChainEditor.LocalStatus,

            ComponentShortChainEditor.Repeat,
            ComponentShortChainEditor.ComponentTemplateId,
            ComponentShortChainEditor.Text,
            ComponentShortChainEditor.Click_url,
        };
        /// <summary>
        /// Short-label-chain component list for ComponentShortlabelchainEditor. One Text_text_1
        /// comes first, then three link entries, each a Text_link with its Url_link numbered 1 to
        /// 3.
        /// </summary>
        private static SqlColumn[] componentCols29 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentShortlabelchainEditor.ComponentTemplateId,
            ComponentShortlabelchainEditor.Pause,
            ComponentShortlabelchainEditor.Status,

            ComponentShortlabelchainEditor.ComponentLevel,
            ComponentShortlabelchainEditor.ComponentBindings,
            ComponentShortlabelchainEditor.NegativeReason,
            ComponentShortlabelchainEditor.EditorTag,
            ComponentShortlabelchainEditor.LocalStatus,

            ComponentShortlabelchainEditor.Repeat,
            ComponentShortlabelchainEditor.ComponentTemplateId,
            ComponentShortlabelchainEditor.Text_text_1,
            ComponentShortlabelchainEditor.Text_link_1,
            ComponentShortlabelchainEditor.Url_link_1,
            ComponentShortlabelchainEditor.Text_link_2,
            ComponentShortlabelchainEditor.Url_link_2,
            ComponentShortlabelchainEditor.Text_link_3,
            ComponentShortlabelchainEditor.Url_link_3,
        };
        /// <summary>
        /// Goods-card component list: nine Text_text columns and one Url_link_1, then a picture
        /// given both as Image_url_picture_1 and as Image_id_picture_1.
        /// </summary>
        private static SqlColumn[] componentCols30 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentGoodsCardEditor.ComponentTemplateId,
            ComponentGoodsCardEditor.Pause,
            ComponentGoodsCardEditor.Status,

            ComponentGoodsCardEditor.ComponentLevel,
            ComponentGoodsCardEditor.ComponentBindings,
            ComponentGoodsCardEditor.NegativeReason,
            ComponentGoodsCardEditor.EditorTag,
            ComponentGoodsCardEditor.LocalStatus,

            ComponentGoodsCardEditor.Repeat,
            ComponentGoodsCardEditor.ComponentTemplateId,
            ComponentGoodsCardEditor.Text_text_1,
            ComponentGoodsCardEditor.Text_text_2,
            ComponentGoodsCardEditor.Text_text_3,
            ComponentGoodsCardEditor.Text_text_4,
            ComponentGoodsCardEditor.Text_text_5,
            ComponentGoodsCardEditor.Text_text_6,
            ComponentGoodsCardEditor.Text_text_7,
            ComponentGoodsCardEditor.Text_text_8,
            ComponentGoodsCardEditor.Text_text_9,
            ComponentGoodsCardEditor.Url_link_1,
            ComponentGoodsCardEditor.Image_url_picture_1,
            ComponentGoodsCardEditor.Image_id_picture_1,
            };
        /// <summary>
        /// Goods content-details component list. It has two text pairs, each closed by a link
        /// (Text_text_1 and Text_text_2 then Url_link_1, Text_text_3 and Text_text_4 then
        /// Url_link_2), and two pictures, each as a URL column followed by an id column.
        /// </summary>
        private static SqlColumn[] componentCols31 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentGoodsContentDetailsEditor.ComponentTemplateId,
            ComponentGoodsContentDetailsEditor.Pause,
            ComponentGoodsContentDetailsEditor.Status,

            ComponentGoodsContentDetailsEditor.ComponentLevel,
            ComponentGoodsContentDetailsEditor.ComponentBindings,
            ComponentGoodsContentDetailsEditor.NegativeReason,
            ComponentGoodsContentDetailsEditor.EditorTag,
            ComponentGoodsContentDetailsEditor.LocalStatus,

            ComponentGoodsContentDetailsEditor.Repeat,
            ComponentGoodsContentDetailsEditor.ComponentTemplateId,
            ComponentGoodsContentDetailsEditor.Text_text_1,
            ComponentGoodsContentDetailsEditor.Text_text_2,
            ComponentGoodsContentDetailsEditor.Url_link_1,
            ComponentGoodsContentDetailsEditor.Text_text_3,
            ComponentGoodsContentDetailsEditor.Text_text_4,
            ComponentGoodsContentDetailsEditor.Url_link_2,
            ComponentGoodsContentDetailsEditor.Image_url_picture_1,
            ComponentGoodsContentDetailsEditor.Image_id_picture_1,
            ComponentGoodsContentDetailsEditor.Image_url_picture_2,
            ComponentGoodsContentDetailsEditor.Image_id_picture_2
        };
        /// <summary>
        /// Goods-hologram component list. Unlike the other goods lists, its picture URL and id come
        /// first, before five Text_text columns and Url_link_1.
        /// </summary>
        private static SqlColumn[] componentCols32 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentGoodsHologramEditor.ComponentTemplateId,
            ComponentGoodsHologramEditor.Pause,
            ComponentGoodsHologramEditor.Status,

            ComponentGoodsHologramEditor.ComponentLevel,
            ComponentGoodsHologramEditor.ComponentBindings,
            ComponentGoodsHologramEditor.NegativeReason,
            ComponentGoodsHologramEditor.EditorTag,
            ComponentGoodsHologramEditor.LocalStatus,


            ComponentGoodsHologramEditor.Repeat,
            ComponentGoodsHologramEditor.ComponentTemplateId,
            ComponentGoodsHologramEditor.Image_url_picture_1,
            ComponentGoodsHologramEditor.Image_id_picture_1,
            ComponentGoodsHologramEditor.Text_text_1,
            ComponentGoodsHologramEditor.Text_text_2,
            ComponentGoodsHologramEditor.Text_text_3,
            ComponentGoodsHologramEditor.Text_text_4,
            ComponentGoodsHologramEditor.Text_text_5,
            ComponentGoodsHologramEditor.Url_link_1,
        };
        /// <summary>
        /// Goods-window component list. It has four entries, each two texts and a link, from
        /// Text_text_1 and Text_text_2 with Url_link_1 up to Text_text_7 and Text_text_8 with
        /// Url_link_4. Four pictures follow, each an Image_url_picture column next to its matching
        /// Image_id_picture.
        /// </summary>
        private static SqlColumn[] componentCols33 = new SqlColumn[]
        {
            Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentGoodsWindowEditor.ComponentTemplateId,
            ComponentGoodsWindowEditor.Pause,
            ComponentGoodsWindowEditor.Status,

            ComponentGoodsWindowEditor.ComponentLevel,
            ComponentGoodsWindowEditor.ComponentBindings,
            ComponentGoodsWindowEditor.NegativeReason,
            ComponentGoodsWindowEditor.EditorTag,
            ComponentGoodsWindowEditor.LocalStatus,

            ComponentGoodsWindowEditor.Repeat,
            ComponentGoodsWindowEditor.ComponentTemplateId,
            ComponentGoodsWindowEditor.Text_text_1,
            ComponentGoodsWindowEditor.Text_text_2,
            ComponentGoodsWindowEditor.Url_link_1,
            ComponentGoodsWindowEditor.Text_text_3,
            ComponentGoodsWindowEditor.Text_text_4,
            ComponentGoodsWindowEditor.Url_link_2,
            ComponentGoodsWindowEditor.Text_text_5,
            ComponentGoodsWindowEditor.Text_text_6,
            ComponentGoodsWindowEditor.Url_link_3,
            ComponentGoodsWindowEditor.Text_text_7,
            ComponentGoodsWindowEditor.Text_text_8,
            ComponentGoodsWindowEditor.Url_link_4,
            ComponentGoodsWindowEditor.Image_url_picture_1,
            ComponentGoodsWindowEditor.Image_id_picture_1,
            ComponentGoodsWindowEditor.Image_url_picture_2,
            ComponentGoodsWindowEditor.Image_id_picture_2,
            ComponentGoodsWindowEditor.Image_url_picture_3,
            ComponentGoodsWindowEditor.Image_id_picture_3,
            ComponentGoodsWindowEditor.Image_url_picture_4,
            ComponentGoodsWindowEditor.Image_id_picture_4
        };
        /// <summary>
        /// Service-booking component list, the last in the component region. Its content is
        /// Text_text_1 and Text_text_2 followed by Url_link_1, the same content shape as
        /// componentCols27 under ComponentServiceBookingEditor.
        /// </summary>
        private static SqlColumn[] componentCols34 = new SqlColumn[]
        {
           Prilarix.Data.V3.HuiChuan.ComponentList.ComponentId,
            Prilarix.Data.V3.HuiChuan.ComponentList.AccountId,
            ComponentServiceBookingEditor.ComponentTemplateId,
            ComponentServiceBookingEditor.Pause,
            ComponentServiceBookingEditor.Status,

            ComponentServiceBookingEditor.ComponentLevel,
            ComponentServiceBookingEditor.ComponentBindings,
            ComponentServiceBookingEditor.NegativeReason,
            ComponentServiceBookingEditor.EditorTag,
            ComponentServiceBookingEditor.LocalStatus,

            ComponentServiceBookingEditor.Repeat,
            ComponentServiceBookingEditor.ComponentTemplateId,
            ComponentServiceBookingEditor.Text_text_1,
            ComponentServiceBookingEditor.Text_text_2,
            ComponentServiceBookingEditor.Url_link_1,
        };
        #endregion
    }
}
