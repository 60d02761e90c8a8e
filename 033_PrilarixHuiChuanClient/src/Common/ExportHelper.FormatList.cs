/*
 * Turns stored HuiChuan rows into export and fast-add models. formatList maps an ordinary idea row
 * by its picture mode, and formatProcedurList flattens the JSON columns of a procedural idea into
 * delimited strings. formatListFromGroupData walks the rows selected in a grid and, per account,
 * looks up group, plan and idea data. It builds MFastAdd entries by calling
 * formatListFromGroupData_base, then formatListFromGroupDataPlan, then an idea formatter on the
 * same object. Because formatProcedurList is given an MFastAdd where an MImport is declared, the
 * fast-add entries take the same idea fields as an import row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.SDKV3;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Client.Controls;
using Newtonsoft.Json;
using ELocalMateriayType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Client.Common
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

	public partial class ExportHelper
	{
        /// <summary>
        /// 列表全部素材-程序化创意
        /// </summary>
        static void formatProcedurList(long selectedAccountId, DataReaderItem item, MImport controlMI)
        {
            // The whole conversion sits in one try block, so any exception is only logged and
            // controlMI keeps whatever fields were already assigned before the failing step.
            try
            {
                var showMode = (int)item[HuiChuan.ProceduralIdeaEditor.ShowMode];
                controlMI.ShowMode = GetShowMode(showMode);
                controlMI.ClickMonitorUrl = (string)item[HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl];

                // Titles are joined with "|"; for example ["A","B"] becomes "A|B".
                var titles = MyJson.Deserialize<List<string>>((string)item[HuiChuan.ProceduralIdeaEditor.TitleContent], new List<string>());
                controlMI.IdeaTitle = string.Join("|", titles);

                // Each single picture is first passed through formatUrl with the account, then the
                // results are joined with "|".
                var titlePics = MyJson.Deserialize<List<string>>((string)item[HuiChuan.ProceduralIdeaEditor.PicContent], new List<string>());
                var temps = new List<string>();
                foreach (var pic in titlePics)
                {
                    temps.Add(formatUrl(selectedAccountId, pic));
                }
                controlMI.ProceduralSinglePics =  string.Join("|", temps);

                // Three-picture content is a list of picture groups: pictures inside a group are
                // joined with "*" and groups with ",", so [["a","b","c"],["d","e","f"]] becomes
                // "a*b*c,d*e*f" after each URL is formatted.
                var threePics = MyJson.Deserialize<List<List<string>>>((string)item[HuiChuan.ProceduralIdeaEditor.ThreePicContent], new List<List<string>>());
                temps = new List<string>();
                foreach (var pics in threePics)
                {
                    var temp = new List<string>();
                    foreach (var p in pics)
                    {
                        temp.Add(formatUrl(selectedAccountId, p));
                    }
                    temps.Add(string.Join("*", temp));
                }
                controlMI.ProceduralThreePics = string.Join(",", temps);

                // Each video becomes "ids*picUrl" when a video id can be found and just "picUrl"
                // otherwise; the entries are joined with ",".
                var videos = MyJson.Deserialize<List<ProceduralIdeaModel.Procedural_VideoEditor>>((string)item[HuiChuan.ProceduralIdeaEditor.VideoContent], new List<ProceduralIdeaModel.Procedural_VideoEditor>());
                temps = new List<string>();
                foreach (var video in videos)
                {
                    var tp = new StringBuilder();
                    // A VideoId that converts to 0 means no stored id, so the id is looked up from
                    // the uploaded-video records using the formatted cover URL as the key.
                    var videoId = MyConvert.ToLong(video.VideoId);
                    var picUrl = formatUrl(selectedAccountId, video.PicUrl);
                    if (videoId == 0)
                    {
                        videoId = UploadedVideoIds.GetAfterUploadMessage(selectedAccountId, picUrl);
                    }
                    // When the id is still 0 after the lookup, no "*" prefix is written and the
                    // entry holds only the cover URL.
                    if (videoId != 0)
                    {
                        tp.Append(BAssetVideo.GetVideoIds(selectedAccountId, videoId));
                        tp.Append("*");
                    }
                    tp.Append(picUrl);
                    temps.Add(tp.ToString());
                }
                controlMI.ProceduralVideos =  string.Join(",", temps);

                // CommonSource holds a JSON wrapper whose Content is itself JSON; only the c_text
                // of that inner object is exported, and CommonSource is left unchanged when the
                // wrapper, its content or the inner object is missing.
                var commonSource = MyJson.Deserialize<ComponentTypes>((string)item[HuiChuan.ProceduralIdeaEditor.CommonSource]);
                if (commonSource != null && !string.IsNullOrEmpty(commonSource.Content))
                {
                    var source = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(commonSource.Content);
                    if (source != null)
                    {
                        controlMI.CommonSource = source.c_text;
                    }
                }

                // A null logo id gives an empty string; any other value is resolved to an image
                // URL for the account.
                var logoId = (long?)item[HuiChuan.ProceduralIdeaEditor.LogoId];
                controlMI.IdeaLogo = logoId == null ? "" : BAssetImage.GetUrl(selectedAccountId, logoId.Value);

                var keyId = (string)item[HuiChuan.ProceduralIdeaEditor.Industry];
                controlMI.Industry = GetIndustryFromKeyId(selectedAccountId, keyId);

                // Labels are joined with ","; a null or empty list gives an empty string.
                var labels = MyJson.Deserialize<List<string>>((string)item[HuiChuan.ProceduralIdeaEditor.Label]);
                controlMI.IdeaLabel = labels == null || labels.Count == 0 ? "" : string.Join(",", labels);

                // A pause value of 1 is shown as "暂停"; every other value is shown as "投放".
                var ideaPause = (int)item[HuiChuan.ProceduralIdeaEditor.Pause];
                controlMI.IdeaPause = ideaPause == 1 ? "暂停" : "投放";
            }
            catch (Exception ex)
            {
                log.Error("formatProcedurList:" ,ex);
            }
        }

        /// <summary>
        /// Fills an MImport from an ordinary idea row. It has no try block, so a failed cast or
        /// lookup propagates to the caller.
        /// </summary>
        static void formatList(long selectedAccountId, DataReaderItem item, MImport controlMI)
        {
            // The picture mode is cast to EIdeaStyle to choose which media field is filled; a
            // value matching none of the cases leaves every media field untouched while the common
            // fields are still set.
            var id = (int)item[HuiChuan.Idea.PicMode];
            var showMode = (int)item[HuiChuan.Idea.ShowMode];
            controlMI.ShowMode = GetShowMode(showMode);
            controlMI.ClickMonitorUrl = (string)item[HuiChuan.Idea.ClickMonitorUrl];
            // The title is exported exactly as stored.
            controlMI.IdeaTitle = (string)item[HuiChuan.Idea.Title];
            controlMI.CommonSource = (string)item[HuiChuan.Idea.Dictionary];
            controlMI.ExposureMonitorUrl = (string)item[HuiChuan.Idea.ExposureMonitorUrl];
            var chuangyiType = (EIdeaStyle)id;
            switch (chuangyiType)
            {
                // A universal card exports only Pic4, as BigPic.
                case EIdeaStyle.万能卡片:
                    {
                        controlMI.BigPic = formatUrl(selectedAccountId, (string)item[HuiChuan.Idea.Pic4]);
                    }
                    break;
                // A picture group always exports exactly three slots, Pic4, Pic5 and Pic6, joined
                // with "*", for example "u4*u5*u6".
                case EIdeaStyle.组图:
                    {
                        var pic4 = formatUrl(selectedAccountId, (string)item[HuiChuan.Idea.Pic4]);
                        var pic5 = formatUrl(selectedAccountId, (string)item[HuiChuan.Idea.Pic5]);
                        var pic6 = formatUrl(selectedAccountId, (string)item[HuiChuan.Idea.Pic6]);
                        controlMI.ThreePic = pic4 + "*" + pic5 + "*" + pic6;
                    }
                    break;
                // Large image-text stores its single Pic4 in SmallPic; the small image-text case
                // further down stores it in ShuPic.
                case EIdeaStyle.大图文:
                    controlMI.SmallPic = formatUrl(selectedAccountId, (string)item[HuiChuan.Idea.Pic4]);
                    break;
                // The three video cases share one rule and differ only in the target field: a
                // stored asset id of 0 triggers a lookup by VideoUrl, a non-zero id is exported
                // through GetVideoIds, and otherwise the raw VideoUrl is exported.
                case EIdeaStyle.大视频:
                    {
                        // Unboxing with (long) requires the column to hold a long; a null or
                        // differently typed value throws here.
                        long videoId = (long)item[HuiChuan.Idea.AssetVideoId];
                        if (videoId == 0)
                        {
                            videoId = UploadedVideoIds.GetAfterUploadMessage(selectedAccountId, (string)item[HuiChuan.Idea.VideoUrl]);
                        }
                        if (videoId != 0)
                        {
                            // HorVideo receives the id string built from the asset video id.
                            controlMI.HorVideo = BAssetVideo.GetVideoIds(selectedAccountId, videoId);
                        }
                        else
                        {
                            controlMI.HorVideo = (string)item[HuiChuan.Idea.VideoUrl];
                        }
                        // Each video style also exports Title2 as the subtitle.
                        controlMI.IdeaSubTitle = (string)item[HuiChuan.Idea.Title2];

                    }
                    break;
                case EIdeaStyle.短视频:
                    {
                        // The vertical-video case writes VerVideo using the same id-or-URL rule.
                        long videoId = (long)item[HuiChuan.Idea.AssetVideoId];
                        if (videoId == 0)
                        {
                            videoId = UploadedVideoIds.GetAfterUploadMessage(selectedAccountId, (string)item[HuiChuan.Idea.VideoUrl]);
                        }
                        if (videoId != 0)
                        {
                            // VerVideo receives the id string built from the asset video id.
                            controlMI.VerVideo = BAssetVideo.GetVideoIds(selectedAccountId, videoId);
                        }
                        else
                        {
                            controlMI.VerVideo = (string)item[HuiChuan.Idea.VideoUrl];
                        }
                        controlMI.IdeaSubTitle = (string)item[HuiChuan.Idea.Title2];
                    }
                    break;
                case EIdeaStyle.沉浸式视频:
                    {
                        // The immersive-video case writes TopViewVideo using the same id-or-URL
                        // rule.
                        long videoId = (long)item[HuiChuan.Idea.AssetVideoId];
                        if (videoId == 0)
                        {
                            videoId = UploadedVideoIds.GetAfterUploadMessage(selectedAccountId, (string)item[HuiChuan.Idea.VideoUrl]);
                        }
                        if (videoId != 0)
                        {
                            // TopViewVideo receives the id string built from the asset video id.
                            controlMI.TopViewVideo = BAssetVideo.GetVideoIds(selectedAccountId, videoId);
                        }
                        else 
                        {
                            controlMI.TopViewVideo = (string)item[HuiChuan.Idea.VideoUrl];
                        }
                        
                        controlMI.IdeaSubTitle = (string)item[HuiChuan.Idea.Title2];

                    }
                    break;
                case EIdeaStyle.小图文:
                    controlMI.ShuPic = formatUrl(selectedAccountId, (string)item[HuiChuan.Idea.Pic4]);
                    break;
            }

            // The logo, industry, label and pause steps mirror those for procedural ideas but read
            // Idea columns, with the last three going through the column's Name.
            var logoId = (long?)item[HuiChuan.Idea.LogoId];
            controlMI.IdeaLogo = logoId == null ? "" : BAssetImage.GetUrl(selectedAccountId, logoId.Value);

            var keyId = (string)item[HuiChuan.Idea.Industry.Name];
            // The industry is resolved from its key id for the account.
            controlMI.Industry = GetIndustryFromKeyId(selectedAccountId, keyId);

            // Labels are joined with ","; a null or empty list gives an empty string.
            var labels = MyJson.Deserialize<List<string>>((string)item[HuiChuan.Idea.Label.Name]);
            controlMI.IdeaLabel = labels == null || labels.Count == 0 ? "" : string.Join(",", labels);

            // A pause value of 1 is shown as "暂停"; every other value is shown as "投放".
            var ideaPause = (int)item[HuiChuan.Idea.Pause.Name];
            controlMI.IdeaPause = ideaPause == 1 ? "暂停" : "投放";
        }

        /// <summary>
        /// Builds fast-add entries from the selected grid rows according to materialType. Any
        /// exception is logged with its message only, and an empty list is returned, so entries
        /// built before the failure are dropped.
        /// </summary>
        static List<MFastAdd> formatListFromGroupData(ELocalMateriayType materialType, ExGridData gData)
        {
            try
            {
                // The selected keys are turned into the matching data rows, and each row is
                // processed on its own.
                var currKeys = gData.GetSelectedKeys();
                var currData = gData.GetDataRow(currKeys.ToArray());
                var fastAddList = new List<MFastAdd>();
                MFastAdd fa = null;
                foreach (var item in currData)
                {
                    // Every row carries its own account id, so rows from several accounts can be
                    // mixed in one call.
                    var accId = (long)item[HuiChuan.Account.AccountId];
                    switch (materialType)
                    {
                        // For a group row, one entry is built for each plan that FeedSelect
                        // returns for the group when null is passed as the plan id; a group with
                        // no plans adds nothing.
                        case ELocalMateriayType.group:
                            {
                                var groupId = (long)item[HuiChuan.GroupEditor.GroupId];
                                var planData = BPlan.FeedSelect(accId, groupId, null);
                                if (planData != null && planData.Any())
                                {
                                    foreach (var item1 in planData)
                                    {
                                        fa = new MFastAdd();
                                        fa.AccountId = accId.ToString();
                                        fa.AccName = (string)item[HuiChuan.Account.AccountName];
                                        var planId = (long)item1[HuiChuan.PlanEditor.PlanId];
                                        // In this case the group columns come from the selected
                                        // grid row itself.
                                        formatListFromGroupData_base(item, fa, groupId);
                                        formatListFromGroupDataPlan(accId, item1, fa, planId);
                                        var ideaData = BIdea.Select(accId, null, planId);
                                        if (ideaData != null && ideaData.Any())
                                        {
                                            // Every normal idea of the plan is written onto the
                                            // same entry, so a later idea overwrites fields set by
                                            // an earlier one.
                                            foreach (var item2 in ideaData)
                                            {
                                                formatListFromGroupDataForIdea(accId, item2, fa);
                                            }
                                        }
                                        else
                                        {
                                            // When the plan has no normal ideas, its selected
                                            // procedural idea, if any, fills the idea fields and
                                            // marks the entry as procedural.
                                            var sIdea = BProceduralIdea.GetSelectedItem(accId, planId);
                                            if (sIdea != null)
                                            {
                                                var pData = sIdea.Value;
                                                formatProcedurList(accId, pData, fa);
                                                fa.IdeaType = EIdeaType.程序化创意;
                                            }
                                        }
                                        // The entry is added even when neither kind of idea was
                                        // found, and then it carries only account, group and plan
                                        // fields.
                                        fastAddList.Add(fa);
                                    }
                                }
                            }
                            break;
                        // For a plan row, exactly one entry is built, and only when both the group
                        // lookup and the plan lookup return data; otherwise the row is skipped.
                        case ELocalMateriayType.plan:
                            {
                                var planId = (long)item[HuiChuan.PlanEditor.PlanId];
                                var groupId = (long)item[HuiChuan.PlanList.GroupId];
                                var groupData = BGroup.Select(accId, groupId);
                                var planData = BPlan.FeedSelect(accId, groupId, planId);
                                if (groupData != null && groupData.Any() && planData != null && planData.Any())
                                {
                                    var pItem = groupData.First();
                                    var planItem = planData.First();

                                    var ideaData = BIdea.Select(accId, null, planId);
                                    fa = new MFastAdd();
                                    fa.AccountId = accId.ToString();
                                    fa.AccName = (string)item[HuiChuan.Account.AccountName];
                                    // As in the group case, the group columns are read from the
                                    // selected grid row.
                                    formatListFromGroupData_base(item, fa, groupId);
                                    formatListFromGroupDataPlan(accId, planItem, fa, planId);
                                    // Normal ideas are written in turn onto the entry, with the
                                    // procedural idea as the fallback when there are none.
                                    if (ideaData != null && ideaData.Any())
                                    {
                                        foreach (var item2 in ideaData)
                                        {
                                            formatListFromGroupDataForIdea(accId, item2, fa);
                                        }
                                    }
                                    else
                                    {
                                        var sIdea = BProceduralIdea.GetSelectedItem(accId, planId);
                                        if (sIdea != null)
                                        {
                                            var pData = sIdea.Value;
                                            formatProcedurList(accId, pData, fa);
                                            fa.IdeaType = EIdeaType.程序化创意;
                                        }
                                    }
                                    fastAddList.Add(fa);
                                }
                            }
                            break;
                        // For an idea row, the grid row is the default idea source, and the stored
                        // idea replaces it when the lookup by idea id finds one.
                        case ELocalMateriayType.idea:
                            {
                                var planId = (long)item[HuiChuan.IdeaList.PlanId];
                                var groupId = (long)item[HuiChuan.IdeaList.GroupId];
                                var ideaId = (long)item[HuiChuan.IdeaList.IdeaId];
                                var groupData = BGroup.Select(accId, groupId);
                                var planData = BPlan.FeedSelect(accId, groupId, planId);
                                var ideaData = BIdea.Select(accId, (long?)ideaId, null);
                                DataReaderItem frontIdea = item;
                                if (ideaData != null && ideaData.Count() > 0)
                                {
                                    frontIdea = ideaData.First();
                                }
                                // The row is skipped unless both the plan and the group are found;
                                // the group columns come from the first stored group row.
                                if (planData != null && planData.Any() && groupData != null && groupData.Any())
                                {
                                    var pItem = groupData.First();
                                    var planItem = planData.First();
                                    fa = new MFastAdd();
                                    fa.AccountId = accId.ToString();
                                    fa.AccName = (string)item[HuiChuan.Account.AccountName];
                                    formatListFromGroupData_base(pItem, fa, groupId);
                                    formatListFromGroupDataPlan(accId, planItem, fa, planId);
                                    formatListFromGroupDataForIdea(accId, frontIdea, fa);
                                    // Entries built from idea rows are always typed as 通投,
                                    // whatever the idea holds.
                                    fa.IdeaType = EIdeaType.通投;
                                    fastAddList.Add(fa);
                                }
                            }
                            break;
                        // For a procedural row, the grid row is the default idea data, and it is
                        // replaced by the stored selected procedural idea when one exists.
                        case ELocalMateriayType.procedur:
                            {

                                var planId = (long)item[HuiChuan.PlanList.PlanId];
                                var groupId = (long)item[HuiChuan.PlanList.GroupId];
                                var groupData = BGroup.Select(accId, groupId);
                                var planData = BPlan.FeedSelect(accId, groupId, planId);
                                var sIdea = BProceduralIdea.GetSelectedItem(accId, planId);
                                var pData = item;
                                if (sIdea != null)
                                {
                                    pData = sIdea.Value;
                                }
                                // As with the other cases, nothing is added unless both the plan
                                // and the group lookups return data.
                                if (planData != null && planData.Any() && groupData != null && groupData.Any())
                                {
                                    var pItem = groupData.First();
                                    var planItem = planData.First();

                                    fa = new MFastAdd();
                                    fa.AccountId = accId.ToString();
                                    fa.AccName = (string)item[HuiChuan.Account.AccountName];
                                    formatListFromGroupData_base(pItem, fa, groupId);
                                    formatListFromGroupDataPlan(accId, planItem, fa, planId);
                                    formatProcedurList(accId, pData, fa);
                                    // Entries from this branch are always typed as procedural
                                    // ideas.
                                    fa.IdeaType = EIdeaType.程序化创意;
                                    fastAddList.Add(fa);
                                }
                            }
                            break;
                    }
                }
                return fastAddList;
            }
            catch (Exception ex)
            {
                log.Error("服务器发生错误:" + ex.Message);
                return new List<MFastAdd>();
            }
        }

        /// <summary>
        /// Copies the group columns into display text and also builds the GroupEdit model.
        /// fa.AccountId must already be set, because the model's account id is parsed back from it.
        /// </summary>
        static void formatListFromGroupData_base(DataReaderItem item, MFastAdd fa, long groupId)
        {
            fa.GroupName = (string)item[HuiChuan.GroupEditor.GroupName];
            // The pause column is nullable; null, like any value other than 1, shows as "投放".
            var pause = (int?)item[HuiChuan.GroupEditor.Pause];
            fa.GroupPause = pause == 1 ? "暂停" : "投放";
            var budget = MyConvert.ToDouble((string)item[HuiChuan.GroupEditor.Budget]);
            // A budget of -1 shows as "不限成本"; any other value uses two decimals, so 150 becomes
            // "150.00".
            fa.GroupBudget = budget == -1 ? "不限成本" : budget.ToString("0.00");
            var objective = MyConvert.ToInt((string)item[HuiChuan.GroupEditor.ObjectiveType]);
            // The objective number is turned into display text here, and the GroupEdit below turns
            // that text back into a number through getObjectiveNoByString.
            fa.Objective = getObjectiveType(objective);
            fa.DeliveryMode = GetDeliveryMode((int)item[HuiChuan.GroupEditor.DeliveryMode]);
            // Pause in the model is derived from the display text, so it is true only when the
            // group pause value was 1.
            fa.Group = new GroupEdit()
            {
                GroupId = groupId,
                AccountId = MyConvert.ToLong(fa.AccountId),
                Budget = MyConvert.ToDouble((string)item[HuiChuan.GroupEditor.Budget]),
                GroupName = fa.GroupName,
                Pause = fa.GroupPause == "暂停",
                ObjectiveType = (EObjectiveType)getObjectiveNoByString(fa.Objective),
            };

        }
    }
}
