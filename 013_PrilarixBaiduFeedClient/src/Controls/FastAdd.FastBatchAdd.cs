/*
 * Publishes each imported row to Baidu Feed in three dependent steps: create or edit the plan,
 * then the group under that plan, then the ideas under that group. Each step needs the id the step
 * before it returned. Rows already Published or LocalErro are skipped. A failing step logs the
 * error, sets the row to PublishedErro and moves on to the next row. Video ideas can reuse cached
 * frames from the ExtractImageManage table, which may be rescaled, re-uploaded and written back.
 * The class fields bofs, app, trues and mFastAddInfo carry per-row and per-batch results, and the
 * return value compares app with list_import.Count.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Linq;
using Prilarix.Control;
using Prilarix.Common;

using QuaveNor;
using FsPlanAdd = QuaveNor.Baidu.Feed.Plan;
using FsGroupAdd = QuaveNor.Baidu.Feed.Group;
using FsIdeaAdd = QuaveNor.Baidu.Feed.Idea;
using System.IO;
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using Prilarix.Baidu.Feed.Helper;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using System.Drawing.Imaging;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanInfo = QuaveNor.Model.PlanBfInfo;
using GroupInfo = QuaveNor.Model.GroupBfInfo;
using IdeaInfo = QuaveNor.Model.IdeaBfInfo;
using Config = QuaveNor.Config;
using Thumbnail = QuaveNor.Thumbnail;
using OCPCType = QuaveNor.Baidu.Feed.Model.OCPCType;
using Elements = QuaveNor.Baidu.Feed.Model.Elements;
using PictureInfo = QuaveNor.Baidu.Feed.Model.PictureInfo;
using ImageInfo = QuaveNor.Baidu.Feed.Model.ImageInfo;
using ImageEdit = QuaveNor.Baidu.Feed.Model.ImageEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd.xaml 的交互逻辑
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        /// <summary>
        /// 批量新建--一键添加
        /// </summary>
        /// <param name="adds"></param>
        /// <returns></returns>
        private bool FastBatchAdd(List<MFastAdd> adds)
        {
            // The grid selection is cleared before the batch starts, so rows whose status changes
            // below are not shown as selected.
            DataGrid_Import.SetSelectedNone();
            //首先添加计划
            Dictionary<string, long> dicPlan = new Dictionary<string, long>();
            // Rows are handled one after another. Within a row, plan, group and ideas run in that
            // order, and a `continue` at any failing step leaves the later steps of that row
            // undone.
            foreach (var add in adds)
            {
                // bofs is reset to true for every row. Any failing step sets it to false, and only
                // a row that reaches the end with true is counted and marked Published.
                bofs = true;
                // Published rows are finished and LocalErro rows are not sent, so running the
                // batch again only retries rows that are pending or failed remotely.
                if ((EBachAddState)add.Status == EBachAddState.Published || (EBachAddState)add.Status == EBachAddState.LocalErro)
                    continue;

                // The account id is stored as text on the row and is parsed here, falling back to
                // 0 when it cannot be parsed. Every API and database call below uses this value.
                long accountId = MyConvert.ToLong(add.AccountId, 0);
                // The row shows Loading while its calls run. Each exit path below replaces that
                // status with PublishedErro or Published.
                add.SetStatus(EBachAddState.Loading);

                ReturnArray<PlanInfo> rPlan = null;
                string planKey = add.AccountId + add.Plan.PlanName;
                //拓展渠道=>常规链接api：1，贴片api：4
                int sourcelanding = add.campaigntype == "CAMPAIGN_TYPE_DISPLAY" ? (int)EBaiduLandings.常规组件api推广 : (int)EBaiduLandings.常规api推广;

                // Radar-subject plans get the numeric value of 雷达商品库 as a string in EshopType.
                // Every other subject has EshopType cleared to null, so a value left over from an
                // earlier run is not sent.
                add.Plan.EshopType = add.Plan.Subject == (int)EBaiduMaterialSubject.雷达 ? ((int)EBaiduMaterialProductTypes.雷达商品库).ToString() : null;

                // A plan created earlier in this call for the same key lends its id here. The row
                // then goes through Edit below instead of Add.
                if (dicPlan.ContainsKey(planKey))
                {
                    add.Plan.PlanId = dicPlan[planKey];
                }
                // A positive plan id means the plan already exists remotely and is edited. Zero or
                // less means it is created.
                if (add.Plan.PlanId > 0)
                {
                    rPlan = FsPlanAdd.Edit(accountId, add.Plan);
                }
                else
                {
                    rPlan = FsPlanAdd.Add(accountId, add.Plan);
                }

                // On failure only the first entry of Fails is logged and shown on the row. The
                // `continue` skips the group and idea steps, because they need a valid plan id.
                if (rPlan.Status != EStatus.Success)
                {
                    bofs = false;
                    MyLog.Error($@"{add.planname}(账户Id：{add.AccountId},计划Id：{add.Plan.PlanId})添加计划失败：{rPlan.Fails[0].Message}({rPlan.Fails[0].Code})");
                    add.SetStatus(EBachAddState.PublishedErro, $@"添加计划失败：{rPlan.Fails[0].Message}");
                    continue;
                }
                else
                {
                    // Success with no returned data changes neither the flags nor the plan id. The
                    // row then goes on to the group step with its current id.
                    if (rPlan.Datas.Count() > 0)
                    {
                        mFastAddInfo.IsPlanSucceed = true;
                        // This check must run before the plan id is assigned below, because it
                        // relies on PlanId still being zero or less to detect a newly created
                        // plan. The FindIndex guard adds the Plan-level selection entry only once,
                        // however many rows create plans.
                        if (add.Plan.PlanId <= 0 && mFastAddInfo.SelectedIndexes.FindIndex(t => t.ViewId == (long)EDataTableLevelIndex.Plan) < 0)
                        {
                            mFastAddInfo.SelectedIndexes.Add(new SelectedIndex<long>((long)EDataTableLevelIndex.Plan, accountId, new List<long>()));
                        }

                        if (add.Plan.PlanId <= 0)
                        {
                            // A missing id in the response becomes 0. Storing the id in dicPlan
                            // lets later rows with the same account and plan name reuse this plan.
                            add.Plan.PlanId = rPlan.Datas[0].PlanId ?? 0;
                            dicPlan[planKey] = add.Plan.PlanId;
                        }
                        // Called after every successful plan step, for both new and edited plans,
                        // with the account and the final plan id.
                        FsPlanAdd.List(accountId, add.Plan.PlanId);
                    }
                }
                //为计划创建分组
                if (add.Group != null)
                {
                    // The group points at another plan, for example when the plan was just created
                    // or was reused from dicPlan. In that case it is moved to the current plan and
                    // its id is reset to 0, so the branch below adds a new group instead of
                    // editing the old one.
                    if (add.Plan.PlanId != add.Group.PlanId)
                    {
                        add.Group.PlanId = add.Plan.PlanId;
                        add.Group.GroupId = 0;
                    }

                    ReturnArray<GroupInfo> rGroup = null;

                    // Display campaigns get a fresh OCPCType that copies only the seven listed
                    // fields. Every other field of the previous object falls back to its default
                    // value.
                    if (sourcelanding == (int)EBaiduLandings.常规组件api推广)
                    {
                        add.Group.Ocpc = new OCPCType
                        {
                            DeepTransType = add.Group.Ocpc.DeepTransType,
                            OptimizeDeepTrans = add.Group.Ocpc.OptimizeDeepTrans,
                            PayMode = add.Group.Ocpc.PayMode,
                            AppTransId = add.Group.Ocpc.AppTransId,
                            LpUrl = add.Group.Ocpc.LpUrl,
                            TransFrom = add.Group.Ocpc.TransFrom,
                            TransType = add.Group.Ocpc.TransType,
                        };
                    }

                    // The same rule as for plans applies: a positive group id means Edit,
                    // otherwise Add. Either way the group is sent as a one-element array.
                    if (add.Group.GroupId > 0)
                    {
                        rGroup = Baidu.Feed.Helper.GroupHelper.Edit(accountId, new GroupEdit[] { add.Group }, true);
                    }
                    else
                    {
                        rGroup = Baidu.Feed.Helper.GroupHelper.Add(accountId, new GroupEdit[] { add.Group }, true);
                    }
                    // IsGroupSucceed is set only when the call succeeded and returned data. With
                    // several returned entries, the id of the last one stays on the row.
                    if (rGroup.Status == EStatus.Success && rGroup.Datas.Length > 0)
                    {
                        mFastAddInfo.IsGroupSucceed = true;
                        foreach (var item in rGroup.Datas)
                        {
                            add.Group.GroupId = item.GroupId.Value;
                            FsGroupAdd.List(accountId, EIdType.Group, item.GroupId.Value);
                        }
                    }

                    // Only the first failure is reported. The `continue` skips the idea step,
                    // which needs a group id.
                    if (rGroup.Status != EStatus.Success)
                    {
                        bofs = false;
                        MyLog.Error($@"{add.groupname}(账户Id：{add.AccountId},计划Id：{add.Plan.PlanId},分组Id：{add.Group.GroupId ?? 0})添加分组失败：{rGroup.Fails[0].Message}({rGroup.Fails[0].Code})");
                        add.SetStatus(EBachAddState.PublishedErro, $@"添加分组失败：{rGroup.Fails[0].Message}");
                        continue;
                    }
                }

                //创建推广创意
                if (add.Group != null && add.Group.GroupId > 0)
                {
                    if (add.IdeaGridItems.Count > 0)
                    {
                        try
                        {
                            IdeaEdit ideaBfEdit;
                            List<long> lsIdeaId = new List<long>();

                            ideaBfEdit = new IdeaEdit();
                            Elements elem = new Elements();
                            PictureInfo picInfoItem = new PictureInfo();
                            List<PictureInfo> lsPictureInfo = new List<PictureInfo>();

                            ReturnArray<IdeaInfo> rIdea = new ReturnArray<IdeaInfo>();
                            long ideaId = 0;
                            // The style of the first grid item picks the mode for the whole row.
                            // When IsProcStyle accepts it, every item is merged into one material
                            // that is submitted once after the loop. Otherwise each item is
                            // submitted as its own idea in the branch at the bottom.
                            if (MaterialStyleHelper.IsProcStyle(add.IdeaGridItems.FirstOrDefault()?.Style ?? 0))
                            {
                                // These lists collect values across all items of the row. Each
                                // Elements array below is replaced with the full list gathered so
                                // far, so after the loop elem holds every item's entries for each
                                // style.
                                List<string> listself = new List<string>();
                                List<string> listlarge = new List<string>();
                                List<string> listpack = new List<string>();
                                List<string> listhori = new List<string>();
                                List<string> listver = new List<string>();
                                foreach (var idea in add.IdeaGridItems)
                                {
                                    // indexnow is 0 in every iteration, so the fallback poster
                                    // lookup below reads the first entry of add.Idea.
                                    int indexnow = 0;
                                    // Every item takes the row's naurl before its material is
                                    // built.
                                    idea.IdeaContent.NaUrl = add.naurl;
                                    picInfoItem = new PictureInfo();
                                    ideaId = 0;

                                    // A VideoId of 0 is turned into null. Without this, HasValue
                                    // would be true for "no video" and the item would be routed
                                    // into the video branch below.
                                    if (idea.VideoId != null && idea.VideoId == 0)
                                    {
                                        idea.VideoId = null;
                                    }
                                    KeyValueItem kv = null;

                                    if (MaterialStyleHelper.IsVideoStyle(idea.Style))
                                    {
                                        // The key of the upload result must parse to a positive
                                        // id. Otherwise the item is skipped with an upload error,
                                        // and bofs is set to false so the row cannot end as
                                        // Published.
                                        kv = FileUploadHelper.ForceUploadVideo(accountId, idea.VideoUri);
                                        if (kv == null || MyConvert.ToLong(kv.Key, 0) <= 0)
                                        {
                                            bofs = false;
                                            string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:视频上传错误";
                                            add.SetStatus(EBachAddState.PublishedErro, err);
                                            continue;
                                        }
                                        idea.VideoId = MyConvert.ToLong(kv.Key, 0);
                                    }

                                    // GetMaterialId reports problems through the out string. Any
                                    // non-empty text skips this item and marks the row failed.
                                    var materialInfo = MaterialAdd.GetMaterialId(accountId, idea.IdeaContent, add.url, out var err3);
                                    if (!string.IsNullOrEmpty(err3))
                                    {
                                        bofs = false;
                                        string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:{err3}";
                                        add.SetStatus(EBachAddState.PublishedErro, err);
                                        continue;
                                    }

                                    // ideaBfEdit is rebuilt for each item. After the loop it holds
                                    // the last processed item's edit, which is the one that
                                    // receives the merged elements and pictures.
                                    ideaBfEdit = add.ToIdeaEdit(add.Plan.PlanId, add.Group.GroupId ?? 0, kv, materialInfo, idea);

                                    // An idea that already exists in the same group gives its id
                                    // to this edit, which makes the later call an Edit instead of
                                    // an Add. The second condition repeats the predicate of Find.
                                    IdeaEdit eIdea = add.Idea.Find(t => t.GroupId == add.Group.GroupId);
                                    if (eIdea != null && eIdea.GroupId == add.Group.GroupId)
                                    {
                                        ideaBfEdit.IdeaId = eIdea.IdeaId;
                                    }

                                    // The style number picks the element list. 1 goes to LargePic,
                                    // 0 to SinglePic, and 2 to Package3Pic as three URLs joined by
                                    // spaces, for example "a.jpg b.jpg c.jpg". Style 3, or any
                                    // item that still has a VideoId, takes the video branch. The
                                    // tests run in order, so a style 0 item with a VideoId still
                                    // goes to SinglePic.
                                    if (idea.Style == 1)
                                    {
                                        listlarge.Add(idea.IdeaContent.Image1Url);
                                        elem.LargePic = listlarge.ToArray();
                                    }
                                    else if (idea.Style == 0)
                                    {
                                        listself.Add(idea.IdeaContent.Image1Url);
                                        elem.SinglePic = listself.ToArray();
                                    }
                                    else if (idea.Style == 2)
                                    {
                                        listpack.Add(idea.IdeaContent.Image1Url + " " + idea.IdeaContent.Image2Url + " " + idea.IdeaContent.Image3Url);
                                        elem.Package3Pic = listpack.ToArray();
                                    }
                                    else if (idea.Style == 3 || idea.VideoId.HasValue)
                                    {
                                        // Orientation comes from the size of the uploaded video.
                                        // Height greater than width, such as 720 by 1280, counts
                                        // as vertical; a square video counts as horizontal.
                                        Thumbnail.Size vSize = FileUploadHelper.GetSize(accountId, idea.VideoId);
                                        bool isVertical = vSize.Height > vSize.Width;
                                        long posterVideoId = 0;
                                        // The poster lookup uses the item's own video id when it
                                        // is positive. Otherwise it falls back to the first video
                                        // entry of the existing idea in the matching orientation,
                                        // taking the second space-separated token of that entry
                                        // and parsing it with MyConvert.ToInt.
                                        if (idea.VideoId != null && idea.VideoId > 0)
                                        {
                                            posterVideoId = (long)idea.VideoId;
                                        }
                                        else if (add.Idea.Count > indexnow)
                                        {
                                            if (isVertical)
                                            {
                                                if (add.Idea[indexnow]?.Material?.Elements?.VerticalVideos?.Length > 0)
                                                {
                                                    var videoInfo = add.Idea[indexnow].Material.Elements.VerticalVideos[0].Split(' ');
                                                    if (videoInfo != null && videoInfo.Length > 1)
                                                    {
                                                        posterVideoId = MyConvert.ToInt(videoInfo[1]);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (add.Idea[indexnow]?.Material?.Elements?.HorizontalVideos?.Length > 0)
                                                {
                                                    var videoInfo = add.Idea[indexnow].Material.Elements.HorizontalVideos[0].Split(' ');
                                                    if (videoInfo != null && videoInfo.Length > 1)
                                                    {
                                                        posterVideoId = MyConvert.ToInt(videoInfo[1]);
                                                    }
                                                }
                                            }
                                        }
                                        // Without a poster video id, the cached frames are not
                                        // used and the image fields keep their current values.
                                        if (posterVideoId > 0)
                                        {
                                            //查找截取图片记录表
                                            Prilarix.Data.V3.Command cmdSelect = Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Select(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url, Prilarix.Data.V3.BaiduFeed.ExtractImageManage.PosterId, Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId, Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height, Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width);
                                            // Frames are cached per video id in the database that
                                            // DBKeyHelper picks for this account.
                                            cmdSelect.WhereBuilder = (Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId == posterVideoId);
                                            var select = cmdSelect.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read();
                                            List<PosterImageType> lsPics = new List<PosterImageType>();
                                            foreach (var item in select)
                                            {
                                                PosterImageType info = new PosterImageType();
                                                info.Width = (int)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width];
                                                info.PosterId = (string)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.PosterId];
                                                info.Height = (int)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height];
                                                info.Url = (string)item[Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url];
                                                lsPics.Add(info);
                                            }
                                            if (lsPics.Count > 0)
                                            {
                                                //截取的图片需符合一定的尺寸（9:16：720*1280 或 16:9：1280*720）不满足的判定为旧数据
                                                bool blsave = false;
                                                // Only frames at 720x1280 or 1080x1920 (vertical)
                                                // and at 1280x720 or 1920x1080 (horizontal) are
                                                // downloaded. They are rescaled to 640x1140 or
                                                // 1140x640 and uploaded again. Frames of any other
                                                // size are left untouched.
                                                foreach (var item in lsPics)
                                                {
                                                    var strNewFile = MyGuid.NewGuid();
                                                    // The extension is the text after the last dot, for
                                                    // example "png" for "frame.png". A URL with no dot
                                                    // yields the whole URL.
                                                    string strExtend = item.Url.Split('.')[item.Url.Split('.').Length - 1];
                                                    // A new GUID name keeps every download in its own
                                                    // file under the material download folder.
                                                    string downFileVertical = Path.Combine(Config.GetDownMaterialFilePath(), strNewFile + "." + strExtend);//图片保存路径
                                                    if ((item.Width == 720 && item.Height == 1280) || (item.Width == 1080 && item.Height == 1920))
                                                    {
                                                        // A frame is used when the download reports Done, or
                                                        // when the target file already exists.
                                                        if (MyRequest.GetDown(new Prilarix.Common.Progress("下载文件" + item.Url), item.Url, Encoding.UTF8, downFileVertical) == ProgressState.Done || File.Exists(downFileVertical))
                                                        {
                                                            // The downloaded bitmap goes to ImageScale with 640
                                                            // and 1140, and the result is saved as JPEG under a
                                                            // second GUID name in the temp folder before it is
                                                            // uploaded.
                                                            var img = ImageScale(new System.Drawing.Bitmap(downFileVertical), 640, 1140);

                                                            string url = Path.Combine(Config.TempFilePath, $@"{MyGuid.NewGuid()}.jpg");
                                                            img.Save(url, ImageFormat.Jpeg);
                                                            // The upload is named with the download GUID and the
                                                            // original extension, not with the name of the temp
                                                            // JPEG.
                                                            ReturnArray<ImageInfo> rest2 = QuaveNor.Baidu.Feed.Image.Add(accountId, new ImageEdit(url)
                                                            {
                                                                ImageName = $@"{strNewFile}.{strExtend}"
                                                            });
                                                            if (rest2.Status == EStatus.Success)
                                                            {
                                                                // A successful upload replaces the frame's URL and
                                                                // size with the uploaded image and its 640x1140
                                                                // size. Setting blsave then triggers the cache
                                                                // rewrite below.
                                                                item.Url = rest2.Datas[0].Url;
                                                                item.Width = 640;
                                                                item.Height = 1140;
                                                                blsave = true;
                                                            }
                                                        }
                                                    }
                                                    else if ((item.Width == 1280 && item.Height == 720) || (item.Width == 1920 && item.Height == 1080))
                                                        if (MyRequest.GetDown(new Prilarix.Common.Progress("下载文件" + item.Url), item.Url, Encoding.UTF8, downFileVertical) == ProgressState.Done || File.Exists(downFileVertical))
                                                        {
                                                            // The horizontal branch mirrors the vertical one,
                                                            // with 1140 and 640 swapped.
                                                            var img = ImageScale(new System.Drawing.Bitmap(downFileVertical), 1140, 640);

                                                            string url = Path.Combine(Config.TempFilePath, $@"{MyGuid.NewGuid()}.jpg");
                                                            img.Save(url, ImageFormat.Jpeg);
                                                            ReturnArray<ImageInfo> rest2 = QuaveNor.Baidu.Feed.Image.Add(accountId, new ImageEdit(url)
                                                            {
                                                                ImageName = $@"{strNewFile}.{strExtend}"
                                                            });
                                                            if (rest2.Status == EStatus.Success)
                                                            {
                                                                // On success the frame takes the uploaded URL and
                                                                // the 1140x640 size.
                                                                item.Url = rest2.Datas[0].Url;
                                                                item.Width = 1140;
                                                                item.Height = 640;
                                                                blsave = true;
                                                            }
                                                        }
                                                }
                                                //重新缓存图片到表
                                                if (blsave)
                                                {
                                                    // The rows for this video are deleted before the
                                                    // insert below. The whole lsPics list, changed and
                                                    // unchanged frames alike, then replaces them, so no
                                                    // duplicates remain.
                                                    Prilarix.Data.V3.Command cmdDelete = Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Delete();
                                                    cmdDelete.WhereBuilder = Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId == posterVideoId;
                                                    cmdDelete.ExecuteNonQuery(DBKeyHelper.GetDBIndex(accountId));

                                                    // Each frame becomes one parameter set with video
                                                    // id, poster id, URL, height and width. All sets are
                                                    // inserted in a single command.
                                                    List<Parameters> lps = new List<Parameters>();
                                                    foreach (var item in lsPics)
                                                    {
                                                        ParameterArray parameter = new ParameterArray();
                                                        parameter.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.VideoId, posterVideoId);
                                                        parameter.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.PosterId, item.PosterId);
                                                        parameter.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Url, item.Url);
                                                        parameter.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Height, item.Height);
                                                        parameter.Add(Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Width, item.Width);
                                                        lps.Add(parameter);
                                                    }
                                                    Prilarix.Data.V3.BaiduFeed.ExtractImageManage.Insert(lps.ToArray()).ExecuteNonQuery(DBKeyHelper.GetDBIndex(accountId));
                                                }

                                                // RandomHelper.RandomArray is given the 720x1280
                                                // frames and the 1280x720 frames separately, with 6
                                                // as its count. The picks are then split back by
                                                // size below.
                                                var sVideo = new List<PosterImageType>();
                                                sVideo.AddRange(RandomHelper.RandomArray(lsPics.FindAll(t => t.Width == 720 && t.Height == 1280), 6));
                                                sVideo.AddRange(RandomHelper.RandomArray(lsPics.FindAll(t => t.Width == 1280 && t.Height == 720), 6));

                                                var arrHori = sVideo.FindAll(t => (t.Width == 1280 && t.Height == 720));
                                                string[] picHori = new string[] { };
                                                if (arrHori.Count > 0)
                                                {
                                                    // The poster ids of the chosen frames are joined
                                                    // with commas, such as "p1,p2,p3", and passed to
                                                    // GetPosterImage. Its returned array feeds the image
                                                    // fields below.
                                                    var name = string.Join(",", arrHori.Select(t => t.PosterId).ToArray());
                                                    picHori = GetPosterImage(accountId, name);
                                                }

                                                var arrVer = sVideo.FindAll(t => (t.Width == 720 && t.Height == 1280));
                                                string[] picVer = new string[] { };
                                                if (arrVer.Count > 0)
                                                {
                                                    var name = string.Join(",", arrVer.Select(t => t.PosterId).ToArray());
                                                    picVer = GetPosterImage(accountId, name);
                                                }

                                                // A vertical video takes six vertical frames for
                                                // Image2 to Image7 and six horizontal frames for
                                                // Image8 to Image13. A horizontal video takes six
                                                // horizontal frames and clears Image8 to Image13.
                                                // With fewer than six frames in an array a branch
                                                // needs, the fields keep the values they had.
                                                if (isVertical && picVer.Length >= 6 && picHori.Length >= 6)
                                                {
                                                    idea.IdeaContent.Image2 = picVer[0];
                                                    idea.IdeaContent.Image2Path = picVer[0];
                                                    idea.IdeaContent.Image3 = picVer[1];
                                                    idea.IdeaContent.Image3Path = picVer[1];
                                                    idea.IdeaContent.Image4 = picVer[2];
                                                    idea.IdeaContent.Image4Path = picVer[2];
                                                    idea.IdeaContent.Image5 = picVer[3];
                                                    idea.IdeaContent.Image5Path = picVer[3];
                                                    idea.IdeaContent.Image6 = picVer[4];
                                                    idea.IdeaContent.Image6Path = picVer[4];
                                                    idea.IdeaContent.Image7 = picVer[5];
                                                    idea.IdeaContent.Image7Path = picVer[5];
                                                    idea.IdeaContent.Image8 = picHori[0];
                                                    idea.IdeaContent.Image8Path = picHori[0];
                                                    idea.IdeaContent.Image9 = picHori[1];
                                                    idea.IdeaContent.Image9Path = picHori[1];
                                                    idea.IdeaContent.Image10 = picHori[2];
                                                    idea.IdeaContent.Image10Path = picHori[2];
                                                    idea.IdeaContent.Image11 = picHori[3];
                                                    idea.IdeaContent.Image11Path = picHori[3];
                                                    idea.IdeaContent.Image12 = picHori[4];
                                                    idea.IdeaContent.Image12Path = picHori[4];
                                                    idea.IdeaContent.Image13 = picHori[5];
                                                    idea.IdeaContent.Image13Path = picHori[5];
                                                }
                                                else if (!isVertical && picHori.Length >= 6)
                                                {
                                                    idea.IdeaContent.Image2 = picHori[0];
                                                    idea.IdeaContent.Image2Path = picHori[0];
                                                    idea.IdeaContent.Image3 = picHori[1];
                                                    idea.IdeaContent.Image3Path = picHori[1];
                                                    idea.IdeaContent.Image4 = picHori[2];
                                                    idea.IdeaContent.Image4Path = picHori[2];
                                                    idea.IdeaContent.Image5 = picHori[3];
                                                    idea.IdeaContent.Image5Path = picHori[3];
                                                    idea.IdeaContent.Image6 = picHori[4];
                                                    idea.IdeaContent.Image6Path = picHori[4];
                                                    idea.IdeaContent.Image7 = picHori[5];
                                                    idea.IdeaContent.Image7Path = picHori[5];
                                                    idea.IdeaContent.Image8 = null;
                                                    idea.IdeaContent.Image8Path = null;
                                                    idea.IdeaContent.Image9 = null;
                                                    idea.IdeaContent.Image9Path = null;
                                                    idea.IdeaContent.Image10 = null;
                                                    idea.IdeaContent.Image10Path = null;
                                                    idea.IdeaContent.Image11 = null;
                                                    idea.IdeaContent.Image11Path = null;
                                                    idea.IdeaContent.Image12 = null;
                                                    idea.IdeaContent.Image12Path = null;
                                                    idea.IdeaContent.Image13 = null;
                                                    idea.IdeaContent.Image13Path = null;
                                                }
                                            }
                                        }
                                        // The size of Image2Path decides further down whether this
                                        // item fills VerticalVideos or HorizontalVideos, and it is
                                        // also passed to SetImageUrl.
                                        Thumbnail.Size sizeImage = MaterialHelper.GetImageSize(idea.IdeaContent.Image2Path);
                                        // Twelve slots hold Image2 through Image13, each run
                                        // through GetImage with the item's style, in field order.
                                        string[] StrImageUrl = new string[12];
                                        StrImageUrl[0] = GetImage(accountId, idea.IdeaContent.Image2Path, idea.Style);
                                        StrImageUrl[1] = GetImage(accountId, idea.IdeaContent.Image3Path, idea.Style);
                                        StrImageUrl[2] = GetImage(accountId, idea.IdeaContent.Image4Path, idea.Style);
                                        StrImageUrl[3] = GetImage(accountId, idea.IdeaContent.Image5Path, idea.Style);
                                        StrImageUrl[4] = GetImage(accountId, idea.IdeaContent.Image6Path, idea.Style);
                                        StrImageUrl[5] = GetImage(accountId, idea.IdeaContent.Image7Path, idea.Style);
                                        StrImageUrl[6] = GetImage(accountId, idea.IdeaContent.Image8Path, idea.Style);
                                        StrImageUrl[7] = GetImage(accountId, idea.IdeaContent.Image9Path, idea.Style);
                                        StrImageUrl[8] = GetImage(accountId, idea.IdeaContent.Image10Path, idea.Style);
                                        StrImageUrl[9] = GetImage(accountId, idea.IdeaContent.Image11Path, idea.Style);
                                        StrImageUrl[10] = GetImage(accountId, idea.IdeaContent.Image12Path, idea.Style);
                                        StrImageUrl[11] = GetImage(accountId, idea.IdeaContent.Image13Path, idea.Style);

                                        // SetImageUrl gets the twelve URLs and the image size and
                                        // returns an imageType and an imageUrl. Type 1 fills the
                                        // horizontal list, type 2 fills the vertical list, and any
                                        // other type adds nothing.
                                        var imageNow = SetImageUrl(StrImageUrl.ToList(), sizeImage.Width, sizeImage.Height);

                                        // A non-empty VideoUri is uploaded again into VideoID, a
                                        // separate field from VideoId. A null result or a key that
                                        // cannot be parsed leaves 0.
                                        if (!string.IsNullOrEmpty((string)idea.IdeaContent.VideoUri))
                                        {
                                            //重新上传视频
                                            idea.IdeaContent.VideoID = MyConvert.ToLong(FileUploadHelper.ForceUploadVideo(accountId, idea.IdeaContent.VideoUri)?.Key, 0);
                                        }

                                        if (imageNow.imageType == 1)
                                        {
                                            // Video entries are written as the upload key and the
                                            // image URL separated by one space.
                                            listhori.Add($@"{kv.Key} {imageNow.imageUrl}");
                                        }
                                        else if (imageNow.imageType == 2)
                                        {
                                            listver.Add($@"{kv.Key} {imageNow.imageUrl}");
                                        }
                                        // Only one of the two video arrays is refreshed per item,
                                        // chosen by image size. Equal width and height count as
                                        // horizontal.
                                        if (sizeImage.Width < sizeImage.Height)
                                        {
                                            elem.VerticalVideos = listver.ToArray();
                                        }
                                        else
                                        {
                                            elem.HorizontalVideos = listhori.ToArray();
                                        }
                                    }
                                    // Materialstyle first takes IdeaTypeInt and is then
                                    // overwritten: 113 when HalfTitle is non-empty, 114 otherwise.
                                    ideaBfEdit.Materialstyle = idea.IdeaContent.IdeaTypeInt;
                                    ideaBfEdit.Material.Subtitle = idea.IdeaContent.HalfTitle;
                                    if (!string.IsNullOrEmpty(idea.IdeaContent.HalfTitle))
                                    {
                                        ideaBfEdit.Materialstyle = 113;
                                    }
                                    else
                                        ideaBfEdit.Materialstyle = 114;
                                    // Each processed item adds one PictureInfo holding its
                                    // Image1Url. picInfoItem is recreated at the top of the loop,
                                    // so list entries are distinct objects. Items skipped by a
                                    // `continue` add no picture.
                                    picInfoItem.Image = idea.IdeaContent.Image1Url;
                                    lsPictureInfo.Add(picInfoItem);
                                }
                                //素材化具体的创意
                                var vebebe = add.IdeaGridItems.FirstOrDefault();
                                if (vebebe != null)
                                {
                                    elem.Titles = MyJson.Deserialize<string[]>(vebebe.IdeaTitle);
                                }
                                ideaBfEdit.Material.Elements = elem;
                                ideaBfEdit.Material.Pictures = lsPictureInfo.ToArray();

                                //检查一遍待添加的创意中标题是否符合规范
                                if (string.IsNullOrEmpty(elem.Titles[0]))
                                {
                                    string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:标题为空";
                                    add.SetStatus(EBachAddState.PublishedErro, err);
                                    // This `continue` moves to the next row and skips the
                                    // Published marking, even though bofs is not changed here.
                                    continue;
                                }
                                // The merged material goes out as a single call: Edit when an
                                // existing idea id was found, Add otherwise.
                                if (ideaBfEdit.IdeaId > 0)
                                {
                                    rIdea = FsIdeaAdd.Edit(accountId, ideaBfEdit);
                                }
                                else
                                {
                                    rIdea = IdeaHelper.Add(accountId, ideaBfEdit);
                                }

                                // All failure messages are joined with CRLF into one error, which
                                // is logged together with the account, plan, group and idea ids
                                // and then shown on the row.
                                if (rIdea.Status != EStatus.Success)
                                {
                                    StringBuilder sb = new StringBuilder();
                                    if (rIdea.Fails != null)
                                    {
                                        foreach (var item in rIdea.Fails)
                                        {
                                            sb.Append(item.Message);
                                            sb.Append("\r\n");
                                        }
                                    }
                                    bofs = false;
                                    string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:{sb.ToString()}";
                                    MyLog.Error($@"{ideaBfEdit.IdeaName}(账户Id：{add.AccountId},计划Id：{add.Plan.PlanId},分组Id：{add.Group.GroupId ?? 0},Id：{ideaBfEdit.IdeaId ?? 0})添加创意失败：{err}({rIdea.Code})");
                                    add.SetStatus(EBachAddState.PublishedErro, err);
                                    continue;
                                }
                                else
                                {
                                    // IsIdeaSucceed is set only when data came back, and the new
                                    // idea id is then passed to FsIdeaAdd.List.
                                    if (rIdea.Status == EStatus.Success && rIdea.Datas.Length > 0)
                                    {
                                        mFastAddInfo.IsIdeaSucceed = true;
                                        FsIdeaAdd.List(accountId, EIdType.Idea, rIdea.Datas[0].IdeaId.GetValueOrDefault());
                                    }
                                    ideaId = rIdea.Datas[0].IdeaId.Value;
                                    lsIdeaId.Add(ideaId);
                                }
                            }
                            else
                            {
                                // In this mode every grid item is submitted on its own, with the
                                // same upload, material and existing-idea checks as above.
                                foreach (var idea in add.IdeaGridItems)
                                {
                                    idea.IdeaContent.NaUrl = add.naurl;
                                    ideaId = 0;
                                    KeyValueItem kv = null;

                                    if (MaterialStyleHelper.IsVideoStyle(idea.Style))
                                    {
                                        // A video item must get a positive VideoId back from
                                        // SmartCropVideo. Otherwise it is skipped and the row is
                                        // marked failed. kv stays null and is passed as such to
                                        // ToIdeaEdit.
                                        var videoResult = MaterialStyleHelper.SmartCropVideo(accountId, idea.VideoUri);
                                        if (videoResult == null || videoResult.VideoId <= 0)
                                        {
                                            bofs = false;
                                            string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:视频上传错误";
                                            add.SetStatus(EBachAddState.PublishedErro, err);
                                            continue;
                                        }
                                    }

                                    var materialInfo = MaterialAdd.GetMaterialId(accountId, idea.IdeaContent, add.url, out var err3);
                                    if (!string.IsNullOrEmpty(err3))
                                    {
                                        bofs = false;
                                        string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:{err3}";
                                        add.SetStatus(EBachAddState.PublishedErro, err);
                                        continue;
                                    }

                                    // The group is known to be non-null here, so the group id
                                    // comes from add.Group or falls back to 0.
                                    ideaBfEdit = add.ToIdeaEdit(add.Plan.PlanId, add.Group?.GroupId ?? 0, kv, materialInfo, idea);

                                    IdeaEdit eIdea = add.Idea.Find(t => t.GroupId == add.Group.GroupId);
                                    if (eIdea != null && eIdea.GroupId == add.Group.GroupId)
                                    {
                                        ideaBfEdit.IdeaId = eIdea.IdeaId;
                                    }

                                    if (ideaBfEdit.IdeaId > 0)
                                    {
                                        rIdea = FsIdeaAdd.Edit(accountId, ideaBfEdit);
                                    }
                                    else
                                    {
                                        rIdea = IdeaHelper.Add(accountId, ideaBfEdit);
                                    }

                                    // A failed item is logged and reported in the same way as in
                                    // the merged path. The other items are still sent.
                                    if (rIdea.Status != EStatus.Success)
                                    {
                                        StringBuilder sb = new StringBuilder();
                                        if (rIdea.Fails != null)
                                        {
                                            foreach (var item in rIdea.Fails)
                                            {
                                                sb.Append(item.Message);
                                                sb.Append("\r\n");
                                            }
                                        }
                                        bofs = false;
                                        string err = $@"有异常创意：创意{(lsIdeaId.Count + 1).ToString()}:{sb.ToString()}";
                                        MyLog.Error($@"{ideaBfEdit.IdeaName}(账户Id：{add.AccountId},计划Id：{add.Plan.PlanId},分组Id：{add.Group?.GroupId ?? 0},Id：{ideaBfEdit.IdeaId ?? 0})添加创意失败：{err}({rIdea.Code})");
                                        add.SetStatus(EBachAddState.PublishedErro, err);
                                        continue;
                                    }
                                    else
                                    {
                                        if (rIdea.Status == EStatus.Success && rIdea.Datas.Length > 0)
                                        {
                                            mFastAddInfo.IsIdeaSucceed = true;
                                            FsIdeaAdd.List(accountId, EIdType.Idea, rIdea.Datas[0].IdeaId.GetValueOrDefault());
                                        }
                                        ideaId = rIdea.Datas[0].IdeaId.Value;
                                        lsIdeaId.Add(ideaId);
                                    }
                                }
                                // When any item failed to produce an idea id, the row moves on
                                // without being marked Published, even if some of its ideas were
                                // created.
                                if (lsIdeaId.Count != add.IdeaGridItems.Count)
                                {
                                    continue;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            bofs = false;
                            MyLog.Error("创意添加失败：", ex);
                            add.SetStatus(EBachAddState.PublishedErro, "创意添加失败：" + ex.Message);
                        }
                    }
                }

                // trues records that at least one row in this call was published. app counts
                // published rows and is kept across calls.
                if (bofs == true)
                {
                    app++;
                    trues = true;
                    // Only rows without a failed step are marked Published and disabled.
                    add.SetStatus(EBachAddState.Published, "");
                    // SetDisabled runs only here, on rows that end as Published.
                    add.SetDisabled();
                }
            }

            // app is a running count kept across calls, and rows already Published are skipped
            // without being counted again. Example: with three imported rows, a first call that
            // publishes two leaves app at 2 and returns false. A later call that publishes the
            // third brings app to 3, resets it to 0 and returns true.
            if (app == list_import.Count)
            {
                app = 0;
                return true;
            }
            // This is reached only when the counts differ, so it returns false.
            return app == list_import.Count;
        }
    }
}
