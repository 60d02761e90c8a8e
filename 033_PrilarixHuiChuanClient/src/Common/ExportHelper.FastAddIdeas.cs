/*
 * Turns database reader rows into the export models used for fast-add. GetPlanEdit builds a plan
 * edit object from a plan row. AddIdea and AddProceduralIdea each fill one shared MFastAdd from an
 * idea row: AddIdea handles a normal idea, and AddProceduralIdea handles a procedural idea whose
 * titles, pictures, three-picture sets and videos are JSON lists. Both write display strings on
 * the model. They resolve logos, industries and videos through the static editor fields
 * m_LogoEditor, m_VideoEditor and m_PlanEditor, and resolve picture paths through GetFullFile.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Path = System.IO.Path;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;
using MFileItem = Prilarix.LanmeNia.MFileItem;
using EPlatform = QuaveNor.EPlatform;
using IdeaContent = QuaveNor.Feed.Lanmenia.Model.IdeaContent;

namespace Prilarix.HuiChuan.Client.Common
{
    using static Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 导出到CSV
    /// </summary>
    public partial class ExportHelper
    {
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public static List<MFastAdd> GetFastAdd(ELocalMateriayType type, ExGridData datagrid)
        {
            // Passes both arguments unchanged to LoadFastAdd and returns its list as is.
            return LoadFastAdd(type, datagrid);
        }
        static QuaveNor.Feed.Lanmenia.Model.PlanEdit GetPlanEdit(DataReaderItem dataReader2, MFastAdd addmodel)
        {
            // Copies each plan column into a new PlanEdit. Integer columns are cast to their
            // enums. JSON string columns are deserialized into lists and arrays. Integer flags
            // such as EnableAnxt, EnableChengxt and Pause become true only when the value is
            // exactly 1, and any other value gives false.
            return new PlanEdit()
            {
                PlanName = addmodel.PlanName,
                DeliveryMode = (EDeliveryMode)(int)dataReader2[PlanEditor.DeliveryMode],
                OptTarget = (EOptTarget)(int)dataReader2[PlanEditor.OptTarget],
                Delivery = (EDelivery)(int)dataReader2[PlanEditor.Delivery],
                groupTargetUrl = Prilarix.Common.MyJson.Deserialize<List<QuaveNor.Feed.Lanmenia.Model.UrlType>>((string)dataReader2[PlanEditorObjective.GroupTargetUrl]),
                Bids = new[]{new BidType
                {
                    // The bid block holds a single BidType. For OptBid, DeepConvertStrategy and
                    // DeepBid, the column string is parsed as a double with 0 as the fallback.
                    // When that yields 0, the field becomes null, and otherwise the column value
                    // is cast. For example, "0", an empty string or unparseable text gives null,
                    // while "1.5" keeps 1.5.
                    Bid = (double?)dataReader2[PlanEditorBidType.Bid],
                    OptBid = (double?)((MyConvert.ToDouble((string)dataReader2[PlanEditorBidType.OptBid], 0) == 0) ? DataReaderValue.Null : dataReader2[PlanEditorBidType.OptBid]),
                    DeepConvertStrategy = (int?)((MyConvert.ToDouble((string)dataReader2[PlanEditorBidType.DeepConvertStrategy], 0) == 0) ? DataReaderValue.Null : dataReader2[PlanEditorBidType.DeepConvertStrategy]),
                    DeepBid = (double?)((MyConvert.ToDouble((string)dataReader2[PlanEditorBidType.DeepBid], 0) == 0) ? DataReaderValue.Null : dataReader2[PlanEditorBidType.DeepBid]),
                } }.ToArray(),
                Budget = (double?)dataReader2[PlanEditor.Budget],
                ChargeType = (EChargeType)(int)dataReader2[PlanEditor.ChargeType],
                TrackArgs = (string)dataReader2[PlanEditor.TrackArgs],
                AbroadRotio = (string)dataReader2[PlanEditor.AbroadRatio],
                Targetings = MyJson.Deserialize<Targeting[]>((string)dataReader2[PlanEditor.Targetings]),
                DirectLink = (string)dataReader2[PlanEditorObjective.SchemeUrl],
                ComponentFlag = (int?)dataReader2[PlanEditor.ComponentFlag],
                EnableAnxt = ((int)dataReader2[PlanEditor.EnableAnxt]) == 1,
                EnableChengxt = ((int)dataReader2[PlanEditor.EnableChengxt]) == 1,
                Paused = ((int)dataReader2[PlanEditor.Pause]) == 1,
                Objectives = MyJson.Deserialize<Objective[]>((string)dataReader2[PlanEditor.Objectives]),
                MatchFactor = (string)dataReader2[PlanEditor.MatchFactor],
                ExactNegativeWords = MyJson.Deserialize<string[]>((string)dataReader2[PlanEditor.ExactNegativeWords]),
                ExactRotio = (string)dataReader2[PlanEditor.ExactRatio],
                NegativeWords = MyJson.Deserialize<string[]>((string)dataReader2[PlanEditor.NegativeWords]),
                PhraseRotio = (string)dataReader2[PlanEditor.PhraseRatio],
                Type = (EObjectiveType)(int)dataReader2[PlanEditor.Type],
                PlanId = (long?)dataReader2[PlanEditor.PlanId],
                GroupId = (long)dataReader2[IdeaList.GroupId],
                ConvertInfoType = MyJson.Deserialize<ConvertInfoType>(dataReader2[PlanEditor.ConvertInfoType].Value),
                CpcBid = (string)dataReader2[PlanEditor.CpcBid]
            };
        }
        /// <summary>
        /// Picks the charge type by priority. If temp is true, the result is CPC whatever temp2
        /// holds. Otherwise temp2 equal to activation gives CPA, and anything else, including null,
        /// gives CPM. For example, (null, activation) returns CPA and (false, null) returns CPM.
        /// </summary>
        static EChargeType GetChargeType(bool? temp, EOptTarget? temp2)
        {
            if (true == temp)
            {
                return EChargeType.CPC;
            }
            if (EOptTarget.activation.Equals(temp2))
                return EChargeType.CPA;
            else
                return EChargeType.CPM;
        }
        /// <summary>
        /// Copies one normal idea row into addmodel. Each call sets the model's display fields,
        /// which overwrites values from an earlier call, and appends exactly one IdeaEdit to
        /// addmodel.Idea and one IdeaGridItem to addmodel.IdeaGridItems.
        /// </summary>
        static void AddIdea(long accountId, DataReaderItem dataReader3, MFastAdd addmodel)
        {
            // The style number is read once and drives both switches below, so the material field
            // that gets filled and the video image fallback agree.
            int type = (int)dataReader3[Idea.Style.Name];
            var showmode = (int)dataReader3[IdeaPubEdit.ShowMode.Name];
            addmodel.ShowMode = showmodec(showmode);
            addmodel.ClickMonitorUrl = (string)dataReader3[IdeaPubEdit.ClickMonitorUrl.Name];
            // The title gets a leading "^" through GetNumContent, only for sensitive leading
            // characters.
            addmodel.IdeaTitle = GetNumContent((string)dataReader3[IdeaList.Title.Name]);
            addmodel.IdeaSubTitle = (string)dataReader3[Idea.SubTitle.Name];
            addmodel.Source = (string)dataReader3[Idea.Source.Name];
            addmodel.CommonSource = (string)dataReader3[IdeaPubEdit.CommonSource.Name];
            // Only the material field that matches the style is set, and the other material fields
            // keep their previous values. A style value not listed sets none of them. For
            // three-picture ideas the three resolved paths are joined as "p1,p2,p3".
            switch ((EIdeaStyle)type)
            {
                case EIdeaStyle.DaTu:
                    addmodel.BigPic = GetFullFile(accountId, (string)dataReader3[Idea.Pic1Img.Name]);
                    break;
                case EIdeaStyle.SanTu:
                    string str1 = GetFullFile(accountId, (string)dataReader3[Idea.Pic1Img.Name]);
                    string str2 = GetFullFile(accountId, (string)dataReader3[Idea.Pic2Img.Name]);
                    string str3 = GetFullFile(accountId, (string)dataReader3[Idea.Pic3Img.Name]);
                    addmodel.ThreePic = str1 + "," + str2 + "," + str3;
                    break;
                case EIdeaStyle.XiaoTu:
                    addmodel.SmallPic = GetFullFile(accountId, (string)dataReader3[Idea.Pic1Img.Name]);
                    break;
                // The three video styles differ only in the target field. Each one resolves a
                // display name from the row's video id through m_VideoEditor.
                case EIdeaStyle.HengShiPin:
                    long hcVideoId1 = (long)dataReader3[Idea.VideoId.Name];
                    addmodel.HorVideo = m_VideoEditor.GetName(accountId, hcVideoId1);
                    break;
                case EIdeaStyle.ShuShiPin:
                    long hcVideoId2 = (long)dataReader3[Idea.VideoId.Name];
                    addmodel.VerVideo = m_VideoEditor.GetName(accountId, hcVideoId2);
                    break;
                case EIdeaStyle.TopView:
                    long hcVideoId3 = (long)dataReader3[Idea.VideoId.Name];
                    addmodel.TopviewVideo = m_VideoEditor.GetName(accountId, hcVideoId3);
                    break;
                case EIdeaStyle.ShuPic:
                    addmodel.ShuPic = GetFullFile(accountId, (string)dataReader3[Idea.Pic1Img.Name]);
                    break;
            }
            // When the row has no logo id, IdeaLogo becomes an empty string and IdeaLogoId becomes
            // 0. The editor lookup is skipped in that case.
            long? logoId = (long?)dataReader3[IdeaPubEdit.LogoId];
            addmodel.IdeaLogo = logoId == null ? "" : m_LogoEditor.GetLogo(accountId, logoId.Value);
            addmodel.IdeaLogoId = logoId ?? 0;
            string industryString = (string)dataReader3[IdeaPubEdit.Industry];
            addmodel.Industry = Getindustry(accountId, industryString);
            // This runs before the IdeaEdit is appended, so Count + 1 is the position of the idea
            // being added. With two ideas already stored, the text reads "3个创意了".
            addmodel.IdeaContentStr = (addmodel.Idea.Count + 1).ToString() + "个创意了";
            // The label column is a JSON list of strings. A null or empty list shows as "", and
            // otherwise the labels are joined with commas. The same list and the industry array,
            // with an empty array as the default, are combined by IndustryHelper into
            // IndustryAndLabel.
            var tempString = Prilarix.Common.MyJson.Deserialize<List<string>>((string)dataReader3[IdeaPubEdit.Label]);
            addmodel.IdeaLabel = tempString == null || tempString.Count == 0 ? "" : string.Join(",", tempString);
            addmodel.IndustryAndLabel = IndustryHelper.GetLabelFullValues(accountId, tempString?.ToArray(), MyJson.Deserialize<int[]>(industryString, new int[0]));

            // The display text treats only 1 as paused. In the IdeaEdit below, the Idea.Pause
            // column is read as paused for any non-zero value.
            int pause = (int)dataReader3[IdeaPubEdit.Pause.Name];
            addmodel.IdeaPause = pause == 1 ? "暂停" : "开启";
            addmodel.Idea.Add(new IdeaEdit()
            {
                IdeaId = (long?)dataReader3[Idea.IdeaId],
                AttachCreative = dataReader3[Idea.AttachCreative],
                ClickMonitorUrl = (string)dataReader3[IdeaPubEdit.ClickMonitorUrl],
                ExposureMonitorUrl = (string)dataReader3[IdeaPubEdit.ExposureMonitorUrl],
                Industry = MyJson.Deserialize<int[]>((string)dataReader3[IdeaPubEdit.Industry]),
                Label = MyJson.Deserialize<string[]>((string)dataReader3[IdeaPubEdit.Label]),
                LogoId = (long?)dataReader3[IdeaPubEdit.LogoId],
                Paused = ((int)dataReader3[Idea.Pause]) == 0 ? false : true,
                ShowMode = (int?)dataReader3[IdeaPubEdit.ShowMode],
                Style = (int?)dataReader3[Idea.Style],
                VideoId = (long?)dataReader3[Idea.VideoId],
                Wildcards = (string)dataReader3[Idea.Wildcards],
                Content = MyJson.Deserialize<IdeaContent>((string)dataReader3[Idea.Content]),
                GroupId = (long)dataReader3[IdeaList.GroupId],
                PlanId = (long)dataReader3[IdeaList.PlanId],
                CommonSource = (string)dataReader3[IdeaPubEdit.CommonSource]
            });

            // The three picture columns start as raw strings. Each one is replaced by the matching
            // file item's FileFullFile when GetImageFileItem finds one, and otherwise the raw
            // string is kept.
            string pic1 = dataReader3[Idea.Pic1Img].ToString();
            string pic2 = dataReader3[Idea.Pic2Img].ToString();
            string pic3 = dataReader3[Idea.Pic3Img].ToString();

            MFileItem Fileitem1 = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(accountId, pic1);
            MFileItem Fileitem2 = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(accountId, pic2);
            MFileItem Fileitem3 = Prilarix.HuiChuan.Bll.BIdea.GetImageFileItem(accountId, pic3);

            // 视频
            switch ((EIdeaStyle)type)
            {
                // For the three video styles, a missing second file item falls back to the first
                // one. Image2 then carries the first picture's full path. If the first item is
                // also missing, pic2 keeps its raw value.
                case EIdeaStyle.ShuShiPin:
                case EIdeaStyle.HengShiPin:
                case EIdeaStyle.TopView:
                    if (Fileitem2 == null)
                        Fileitem2 = Fileitem1;
                    break;
            }

            if (Fileitem1 != null)
                pic1 = Fileitem1.FileFullFile;
            if (Fileitem2 != null)
                pic2 = Fileitem2.FileFullFile;
            if (Fileitem3 != null)
                pic3 = Fileitem3.FileFullFile;

            // The grid item repeats the row's text fields both on itself and on its IdeaContent.
            // Both video URIs are tagged with the MediaCenter platform and the current account.
            // Unlike the IdeaEdit above, LogoId is cast here to a non-nullable long.
            addmodel.IdeaGridItems.Add(new IdeaGridItem()
            {
                IdeaTitle = (string)dataReader3[IdeaList.Title],
                AttachCreative = (string)dataReader3[Idea.AttachCreative],
                Description = (string)dataReader3[Idea.Description],
                exposureMonitorUrl = (string)dataReader3[Idea.ExposureMonitorUrl],
                HalfTitle = (string)dataReader3[Idea.SubTitle],
                IdeaContent = new Controls.ModuleIdeaContentValue()
                {
                    Style = (EIdeaStyle)(int)dataReader3[Idea.Style],
                    Image1 = pic1,
                    Image2 = pic2,
                    Image3 = pic3,
                    VideoUri = new MyUriEx()
                    {
                        Plat = EPlatform.MediaCenter,
                        AccountId = accountId,
                        Uri = (string)dataReader3[MaterialMcVideo.VideoUrl]
                    },
                    AccId = accountId,
                    AttachCreative = (string)dataReader3[Idea.AttachCreative],
                    Description = (string)dataReader3[Idea.Description],
                    exposureMonitorUrl = (string)dataReader3[IdeaPubEdit.ExposureMonitorUrl],
                    HalfTitle = (string)dataReader3[Idea.SubTitle],
                    Industry = MyJson.Deserialize<int[]>((string)dataReader3[IdeaPubEdit.Industry]),
                    Label = MyJson.Deserialize<string[]>((string)dataReader3[IdeaPubEdit.Label]),
                    Source = (string)dataReader3[Idea.Source],
                    Title = (string)dataReader3[IdeaList.Title],
                    VideoId = (long?)dataReader3[MaterialMcVideo.HcVideoId],
                    VideoName = (string)dataReader3[MaterialMcVideo.VideoName],
                    WordPackageId = (long?)dataReader3[Idea.Wildcards]
                },
                Image1 = pic1,
                Image2 = pic2,
                Image3 = pic3,
                LogoId = (long)dataReader3[IdeaPubEdit.LogoId],
                Industry = MyJson.Deserialize<int[]>((string)dataReader3[IdeaPubEdit.Industry]),
                Label = MyJson.Deserialize<string[]>((string)dataReader3[IdeaPubEdit.Label]),
                LogoPath = (string)dataReader3[MaterialMcLogo.LogoUrl],
                Source = (string)dataReader3[Idea.Source],
                Style = (EIdeaStyle)(int)dataReader3[Idea.Style],
                VideoUri = new MyUriEx()
                {
                    AccountId = accountId,
                    Plat = EPlatform.MediaCenter,
                    Uri = (string)dataReader3[MaterialMcVideo.VideoUrl]
                },
                CommonSource = (string)dataReader3[IdeaPubEdit.CommonSource]

            });

        }
        /// <summary>
        /// Fills addmodel from one procedural idea row. Titles, single pictures, three-picture sets
        /// and videos are stored as JSON lists. Each call replaces ProceduralIdeaItem with a fresh
        /// grid item holding one IdeaGridItem per picture, per three-picture set and per video.
        /// Nothing is added to addmodel.Idea.
        /// </summary>
        static void AddProceduralIdea(long accountId, DataReaderItem dataReader3, MFastAdd addmodel)
        {
            int showmode = (int)dataReader3[ProceduralIdeaEditor.ShowMode.Name];
            addmodel.ShowMode = showmodec(showmode);
            addmodel.ClickMonitorUrl = (string)dataReader3[ProceduralIdeaEditor.ClickMonitorUrl.Name];
            // The CommonSource column holds a ComponentTypes object whose Content is itself JSON
            // for the titles. Its c_text becomes CommonSource. If the object is null or Content is
            // empty, CommonSource keeps its earlier value, and a null inner title gives "".
            ComponentTypes componentTypes = MyJson.Deserialize<ComponentTypes>((string)dataReader3[ProceduralIdeaEditor.CommonSource]);
            if (componentTypes != null && !string.IsNullOrEmpty(componentTypes.Content))
            {
                ProceduralIdeaModel.Procedural_Titles titles = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(componentTypes.Content);
                addmodel.CommonSource = titles == null ? "" : titles.c_text;
            }

            // When the idea has no logo id of its own, the plan's logo id is looked up through
            // m_PlanEditor using the row's PlanId.
            long? logoId = (long?)dataReader3[ProceduralIdeaEditor.LogoId];
            if (!logoId.HasValue)
                logoId = m_PlanEditor.GetLogoId(accountId, (long)dataReader3[ProceduralIdeaEditor.PlanId]);
            addmodel.IdeaLogo = logoId == null ? "" : m_LogoEditor.GetLogo(accountId, logoId.Value);
            addmodel.IdeaLogoId = logoId ?? 0;
            string industryString = (string)dataReader3[ProceduralIdeaEditor.Industry];
            addmodel.Industry = Getindustry(accountId, industryString);
            // This count text is replaced at the end of the method by the per-style summary.
            addmodel.IdeaContentStr = (addmodel.Idea.Count + 1).ToString() + "个创意了";
            var tempString = Prilarix.Common.MyJson.Deserialize<List<string>>((string)dataReader3[ProceduralIdeaEditor.Label]);
            // Every label equal to "补充更新" is removed before the labels are displayed and passed
            // on. A list holding only that label therefore shows as "".
            if (tempString != null)
                tempString.RemoveAll(rm => rm == "补充更新");
            addmodel.IdeaLabel = tempString == null || tempString.Count == 0 ? "" : string.Join(",", tempString);
            addmodel.IndustryAndLabel = IndustryHelper.GetLabelFullValues(accountId, tempString?.ToArray(), MyJson.Deserialize<int[]>(industryString, new int[0]));

            int pause = (int)dataReader3[ProceduralIdeaEditor.Pause.Name];
            addmodel.IdeaPause = pause == 1 ? "暂停" : "开启";



            addmodel.ProceduralIdeaItem = new ProceduralIdeaGridItem();
            addmodel.ProceduralIdeaItem.IdeaSource = new List<IdeaGridItem>();

            // An empty list is passed as the default, and the result is used without a null check.
            // The titles are joined with commas into IdeaTitle, for example ["a","b"] gives "a,b".
            List<string> titlecontent = MyJson.Deserialize<List<string>>((string)dataReader3[ProceduralIdeaEditor.TitleContent], new List<string>());
            addmodel.IdeaTitle = string.Join(",", titlecontent);
            addmodel.ProceduralIdeaItem.TitlesContent = titlecontent;

            List<string> picmodes = MyJson.Deserialize<List<string>>((string)dataReader3[ProceduralIdeaEditor.PicContent], new List<string>());
            // Each single picture path becomes one grid item holding its resolved full file. Its
            // style is chosen by IdeaStyleHelper from the path and account.
            if (picmodes.Count > 0)
            {
                addmodel.ProceduralSinglePic = string.Join(",", picmodes);
                picmodes.ForEach(pic =>
                {
                    addmodel.ProceduralIdeaItem.IdeaSource.Add(new IdeaGridItem()
                    {
                        Image1 = GetFullFile(accountId, pic),
                        Style = IdeaStyleHelper.GetImageStyle(pic, accountId)
                    });
                });
            }

            List<List<string>> threemodes = MyJson.Deserialize<List<List<string>>>((string)dataReader3[ProceduralIdeaEditor.ThreePicContent], new List<List<string>>());
            if (threemodes.Count > 0)
            {
                // All paths of all sets are joined with commas into one flat string. The grid
                // items below carry the actual images.
                addmodel.ProceduralThreePic = string.Join(",", threemodes.SelectMany(l => l));
                // Each set becomes one three-picture grid item. Images are filled by position only
                // while the set is long enough, so ["a","b"] sets Image1 and Image2 and leaves
                // Image3 unset. Paths beyond the third are not shown in the grid, though they
                // still appear in ProceduralThreePic.
                foreach (List<string> lists in threemodes)
                {
                    IdeaGridItem igi = new IdeaGridItem();
                    igi.Style = EIdeaStyle.SanTu;
                    if (lists.Count > 0)
                        igi.Image1 = GetFullFile(accountId, lists[0]);
                    if (lists.Count > 1)
                        igi.Image2 = GetFullFile(accountId, lists[1]);
                    if (lists.Count > 2)
                        igi.Image3 = GetFullFile(accountId, lists[2]);
                    addmodel.ProceduralIdeaItem.IdeaSource.Add(igi);
                }
            }

            List<ProceduralIdeaModel.Procedural_VideoEditor> videomodes = MyJson.Deserialize<List<ProceduralIdeaModel.Procedural_VideoEditor>>((string)dataReader3[ProceduralIdeaEditor.VideoContent], new List<ProceduralIdeaModel.Procedural_VideoEditor>());
            if (videomodes.Count > 0)
            {
                List<string> tmp = new List<string>();
                // For each video, PicUrl becomes Image1 and VideoPicUrl becomes Image2, and both
                // are mirrored into IdeaContent. VideoId stays 0 when the video belongs to another
                // account, when its id is empty, or when the id fails to parse. For example, the
                // same account with "123" gives 123.
                foreach (ProceduralIdeaModel.Procedural_VideoEditor proceduralvideomode in videomodes)
                {
                    IdeaGridItem igi = new IdeaGridItem();
                    igi.IdeaContent = new Controls.ModuleIdeaContentValue();
                    igi.Image1 = GetFullFile(accountId, proceduralvideomode.PicUrl);
                    igi.IdeaContent.Image1 = igi.Image1;
                    igi.Image2 = GetFullFile(accountId, proceduralvideomode.VideoPicUrl);
                    igi.IdeaContent.Image2 = igi.Image2;
                    igi.VideoUri = new MyUriEx()
                    {
                        AccountId = proceduralvideomode.AccId,
                        Uri = proceduralvideomode.VideoOnlineUrl
                    };
                    igi.IdeaContent.VideoUri = igi.VideoUri;
                    igi.IdeaContent.AccId = proceduralvideomode.AccId;
                    igi.IdeaContent.VideoId = proceduralvideomode.AccId != accountId || string.IsNullOrEmpty(proceduralvideomode.VideoId) ? 0 : Prilarix.Common.MyConvert.ToInt(proceduralvideomode.VideoId, 0);
                    igi.Style = IdeaStyleHelper.GetVideoStyle(igi.Image1, proceduralvideomode.AccId);
                    addmodel.ProceduralIdeaItem.IdeaSource.Add(igi);
                    // Each video adds a "url,cover,0" triple, and the triples are joined with
                    // commas. Two videos therefore give "u1,p1,0,u2,p2,0".
                    tmp.Add(proceduralvideomode.VideoUrl + "," + igi.Image1 + ",0");
                }
                addmodel.ProceduralVideo = string.Join(",", tmp);
            }
            // The final count text reports how many entries each list held. For example, two
            // pictures, one three-picture set and no video give "创意样式：单图2个、三图1个、视频0个".
            addmodel.IdeaContentStr = string.Format("创意样式：单图{0}个、三图{1}个、视频{2}个", picmodes.Count, threemodes.Count, videomodes.Count);
        }

    }
}
