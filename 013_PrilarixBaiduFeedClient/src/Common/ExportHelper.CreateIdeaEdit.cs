/*
 * Builds Baidu feed edit requests from fast-add rows and collects those rows from the grid
 * selection. CreateIdeaEdit turns one MFastAdd row into an IdeaEdit. It reuses an existing idea id
 * when the name matches, uploads each referenced image or poster through GetCreativeRepAndUpload,
 * and fills either an Elements block or a flat picture and video material. Import reads the rows
 * selected in the grid held by MFastModel.Tag and expands each into plan, group and idea rows
 * through BPlan, BGroup and BIdea. It fills MImport objects with Setplan, SetGroup and SetIdea,
 * converts them to MFastAdd and hands the list to FastImport. Any exception in Import is logged
 * and the method returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Data.V3.Baidufeed;
using System.Linq;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Returns null when the row has no idea name. Plan and group ids are copied only when
        /// positive, so unsaved parents leave them unset. The idea id is looked up by name so that
        /// an existing idea is targeted instead of a new one.
        /// </summary>
        static IdeaEdit CreateIdeaEdit(long accountId, PlanEdit plan, GroupEdit group, MFastAdd item)
        {
            // An empty or null idea name means the row carries no idea, and the caller receives
            // null instead of an edit object.
            if (string.IsNullOrEmpty(item.IdeaName)) return null;
            IdeaEdit idea = new IdeaEdit();
            // A zero or negative id leaves PlanId unset rather than sending a non-positive value;
            // GroupId below follows the same rule.
            if (plan.PlanId > 0) idea.PlanId = plan.PlanId;
            if (group.GroupId > 0) idea.GroupId = group.GroupId;
            idea.IdeaName = item.IdeaName;
            // When GroupId is unset the lookup runs with group 0. A positive result makes this
            // edit update the existing idea of that name.
            long ideaid = BIdea.SelectIdByName(accountId, idea.GroupId.GetValueOrDefault(), item.IdeaName);
            if (ideaid > 0) idea.IdeaId = ideaid;
            // The mapping inverts the row value: ideatype 0 gives IdeaType 1, which selects the
            // Elements branch below, and any other value gives 0, which selects the picture
            // branch.
            idea.IdeaType = item.ideatype == 0 ? 1 : 0;
            // The style arrives as a description and is turned into its code through the enum
            // manager. That code is passed to every later upload call and drives the switch in the
            // picture branch.
            idea.Materialstyle = MyConvert.ToNullableLong(BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.Materialstyle, item.Materialstyle));
            idea.Material = new Material();
            idea.Material.Brand = item.brand;
            // The user portrait is uploaded with the fixed style argument 4, not with the idea's
            // Materialstyle.
            idea.Material.UserPortrait = GetCreativeRepAndUpload(accountId, item.userportrait, 4);
            idea.Material.Url = item.url;
            idea.Material.MonitorUrl = item.monitorurl;
            idea.Material.ExposureUrl = item.exposureurl;
            if (idea.IdeaType == 1)
            {
                // Titles are split on '|' and every piece is kept, empty ones included; for
                // example "A||B" gives three titles, the middle one empty.
                List<string> titels = new List<string>();
                if (!string.IsNullOrEmpty(item.Title))
                {
                    string[] titelArray = item.Title.Split(new char[] { '|' });
                    for (int i = 0; i < titelArray.Length; i++)
                    {
                        string tmp = titelArray[i];
                        titels.Add(tmp);
                    }
                }
                List<string> singlePic = new List<string>();
                List<string> largePic = new List<string>();
                List<string> package3Pic = new List<string>();
                List<string> HorizontalVideos = new List<string>();
                List<string> VerticalVideos = new List<string>();
                // first is declared outside the video loop, so it keeps the last value assigned to
                // it across videos.
                string first = "";
                // Image1 holds single pictures separated by ';'. Each one is uploaded, and entries
                // whose upload returns an empty result are dropped.
                if (!string.IsNullOrEmpty(item.Image1))
                {
                    string[] singlePicArray = item.Image1.Split(new char[] { ';' });
                    for (int i = 0; i < singlePicArray.Length; i++)
                    {
                        string tmp = singlePicArray[i];
                        string rep = GetCreativeRepAndUpload(accountId, tmp, idea.Materialstyle.GetValueOrDefault());
                        if (!string.IsNullOrEmpty(rep)) singlePic.Add(rep);
                    }
                }
                // Image2 follows the same ';' list rule as Image1 but fills the large-picture
                // list.
                if (!string.IsNullOrEmpty(item.Image2))
                {
                    string[] largePicArray = item.Image2.Split(new char[] { ';' });
                    for (int i = 0; i < largePicArray.Length; i++)
                    {
                        string tmp = largePicArray[i];
                        string rep = GetCreativeRepAndUpload(accountId, tmp, idea.Materialstyle.GetValueOrDefault());
                        if (!string.IsNullOrEmpty(rep)) largePic.Add(rep);
                    }
                }
                // Image3 uses ';' between groups and '|' inside a group. A group is kept only if
                // it has exactly three parts and all three uploads succeed. For "a|b|c;d|e" only
                // the first group can be added.
                if (!string.IsNullOrEmpty(item.Image3))
                {
                    string[] package3PicArray = item.Image3.Split(new char[] { ';' });
                    for (int i = 0; i < package3PicArray.Length; i++)
                    {

                        string[] arr = package3PicArray[i].Split(new char[] { '|' });
                        if (arr.Length == 3)
                        {
                            string p1 = GetCreativeRepAndUpload(accountId, arr[0], idea.Materialstyle.GetValueOrDefault());
                            string p2 = GetCreativeRepAndUpload(accountId, arr[1], idea.Materialstyle.GetValueOrDefault());
                            string p3 = GetCreativeRepAndUpload(accountId, arr[2], idea.Materialstyle.GetValueOrDefault());
                            if (!string.IsNullOrEmpty(p1) && !string.IsNullOrEmpty(p2) && !string.IsNullOrEmpty(p3))
                            {
                                package3Pic.Add(p1 + "|" + p2 + "|" + p3);
                            }
                        }
                    }
                }
                // Video is a flat ';' list of triples: type, video name and posters. If the count
                // is not a multiple of three, no video is added. For example "横屏;v1;p1|p2" has
                // three parts and gives one triple.
                if (!string.IsNullOrEmpty(item.Video))
                {
                    string[] videoArray = item.Video.Split(new char[] { ';' });
                    if (videoArray.Length % 3 == 0)
                    {
                        for (int i = 0; i < videoArray.Length; i += 3)
                        {
                            string type = videoArray[i];
                            // The type text is compared with "横屏" here and with "竖屏" further down.
                            // Any other text adds no video entry, although the lookups and poster
                            // uploads still run.
                            bool isHorizontal = "横屏".Equals(type);
                            // The video id is found by name, and SelectById returns key-value
                            // items. The loop leaves the Value of the last item in first.
                            long vid = BVideo.SelectIdByName(accountId, videoArray[i + 1]);
                            List<KeyValueItem> res1 = BVideo.SelectById(accountId, vid);
                            if (res1 != null)
                                foreach (var kv in res1)
                                {
                                    first = kv.Value;
                                }
                            StringBuilder sb = new StringBuilder();
                            string[] arr = videoArray[i + 2].Split(new char[] { '|' });
                            string poster = null;
                            // A poster segment that is empty splits to a single empty string. In
                            // that case the poster is generated by CreateVideoPC from the video
                            // and the group's Ftypes instead of being uploaded.
                            if (arr.Length == 1 && string.IsNullOrEmpty(arr[0]))
                            {
                                poster = CreateVideoPC(accountId, vid, isHorizontal, true, group.Ftypes, 0);
                            }
                            else
                            {
                                for (int j = 0; j < arr.Length; j++)
                                {
                                    string tmp = arr[j];
                                    // For an empty poster piece, vertical videos skip it.
                                    // Horizontal videos append a bare '|' to hold its position and
                                    // then continue to the upload call with the empty piece.
                                    if (string.IsNullOrEmpty(tmp))
                                    {
                                        if (!isHorizontal) continue;
                                        else sb.Append("|");
                                    }
                                    string rep = GetCreativeRepAndUpload(accountId, tmp, idea.Materialstyle.GetValueOrDefault());
                                    if (!string.IsNullOrEmpty(rep)) sb.Append(rep + "|");
                                }
                                poster = sb.ToString();
                                // Trailing separators are trimmed, all of them: "x|y|" becomes
                                // "x|y", and "x||" becomes "x", so placeholders at the end are
                                // removed as well.
                                if (poster.Length > 0) poster = poster.TrimEnd(new char[] { '|' });
                            }
                            if (isHorizontal)
                            {
                                // Each video entry is stored as "first|vid|poster", for example
                                // "abc|123|p1|p2" when the poster holds two images.
                                HorizontalVideos.Add(string.Format("{0}|{1}|{2}", first, vid, poster));
                            }
                            else if ("竖屏".Equals(type))
                            {
                                VerticalVideos.Add(string.Format("{0}|{1}|{2}", first, vid, poster));
                            }
                        }
                    }
                }
                idea.Material.Subtitle = item.SubTitle;
                // Each list becomes an array even when empty, so every Elements property is a
                // non-null array.
                var ele = new Elements
                {
                    SinglePic = singlePic.ToArray(),
                    LargePic = largePic.ToArray(),
                    Package3Pic = package3Pic.ToArray(),
                    HorizontalVideos = HorizontalVideos.ToArray(),
                    VerticalVideos = VerticalVideos.ToArray(),
                    Titles = titels.ToArray()
                };
                idea.Material.Elements = ele;
            }
            else
            {
                // In the picture branch the Materialstyle code decides which image field is read.
                // A code outside the listed cases adds no picture from the image fields.
                List<PictureInfo> picinfos = new List<PictureInfo>();
                string tmpLongPic = null;
                BfImageInfo bimage = null;
                // With no Materialstyle the switch is skipped, and only the video block below can
                // add a picture.
                if (idea.Materialstyle.HasValue)
                {
                    switch (idea.Materialstyle.GetValueOrDefault())
                    {
                        // Codes 101 and 105 upload Image1 as one whole value, not split, unlike
                        // the element branch.
                        case 101:
                        case 105:
                            if (!string.IsNullOrEmpty(item.Image1))
                            {
                                tmpLongPic = GetCreativeRepAndUpload(accountId, item.Image1, idea.Materialstyle.GetValueOrDefault());
                                if (!string.IsNullOrEmpty(tmpLongPic)) picinfos.Add(new PictureInfo { Image = tmpLongPic });
                            }
                            break;
                        // Codes 106 and 107 use Image2 in the same whole-value way. Like 101 and
                        // 105, they fetch no image info, so picture height and width stay unset.
                        case 106:
                        case 107:
                            if (!string.IsNullOrEmpty(item.Image2))
                            {
                                tmpLongPic = GetCreativeRepAndUpload(accountId, item.Image2, idea.Materialstyle.GetValueOrDefault());
                                if (!string.IsNullOrEmpty(tmpLongPic)) picinfos.Add(new PictureInfo { Image = tmpLongPic });
                            }
                            break;
                        // Codes 102 and 104 split Image3 on '|' and upload each part. Height and
                        // width come only from the first part that uploads successfully.
                        case 102:
                        case 104:
                            if (!string.IsNullOrEmpty(item.Image3))
                            {
                                string[] fs = item.Image3.Split(new char[] { '|' });
                                for (int i = 0; i < fs.Length; i++)
                                {
                                    string tmp = fs[i];
                                    string img = GetCreativeRepAndUpload(accountId, tmp, idea.Materialstyle.GetValueOrDefault());
                                    if (!string.IsNullOrEmpty(img))
                                    {
                                        if (bimage == null) bimage = ImageHelper.GetImage(accountId, img);
                                        picinfos.Add(new PictureInfo { Image = img });
                                    }
                                }
                            }
                            break;
                        // Codes 401 and 403 use the Kaiping image and take the picture dimensions
                        // from it.
                        case 401:
                        case 403:
                            if (!string.IsNullOrEmpty(item.Kaiping))
                            {
                                tmpLongPic = GetCreativeRepAndUpload(accountId, item.Kaiping, idea.Materialstyle.GetValueOrDefault());
                                if (!string.IsNullOrEmpty(tmpLongPic))
                                {
                                    bimage = ImageHelper.GetImage(accountId, tmpLongPic);
                                    picinfos.Add(new PictureInfo { Image = tmpLongPic });
                                }
                            }
                            break;
                        // Codes 402 and 404 use the Banner image and take the picture dimensions
                        // from it.
                        case 402:
                        case 404:
                            if (!string.IsNullOrEmpty(item.Banner))
                            {
                                tmpLongPic = GetCreativeRepAndUpload(accountId, item.Banner, idea.Materialstyle.GetValueOrDefault());
                                if (!string.IsNullOrEmpty(tmpLongPic))
                                {
                                    bimage = ImageHelper.GetImage(accountId, tmpLongPic);
                                    picinfos.Add(new PictureInfo { Image = tmpLongPic });
                                }
                            }
                            break;
                    }
                }
                // Dimensions are written only when image info was fetched, which happens only for
                // the 102, 104 and 401 to 404 cases.
                if (bimage != null)
                {
                    idea.Material.PictureHeight = bimage.Height;
                    idea.Material.PictureWidth = bimage.Width;
                }
                // Here Video must be exactly "name;poster". Any other number of parts leaves the
                // video unset. The video counts as horizontal only for styles 111 and 112.
                if (!string.IsNullOrEmpty(item.Video))
                {
                    string[] vs = item.Video.Split(new char[] { ';' });
                    if (vs.Length == 2)
                    {
                        bool isHorizontal = idea.Materialstyle == 111 || idea.Materialstyle == 112;
                        long videoId = BVideo.SelectIdByName(accountId, vs[0]);
                        idea.Material.Videoid = videoId;
                        string tmp = string.Empty;
                        // An empty poster part makes CreateVideoPC generate one, with the fourth
                        // argument false where the element branch passes true. A non-empty part is
                        // uploaded instead. A successful poster is also added to Pictures.
                        if (string.IsNullOrEmpty(vs[1])) tmp = CreateVideoPC(accountId, videoId, isHorizontal, false, group.Ftypes.ToArray(), 0);
                        else tmp = GetCreativeRepAndUpload(accountId, vs[1], idea.Materialstyle.GetValueOrDefault());
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            idea.Material.Poster = tmp;
                            picinfos.Add(new PictureInfo { Image = tmp });
                        }
                    }
                }
                idea.Material.Pictures = picinfos.ToArray();
                // Title is stored whole here, while the element branch splits it on '|' into
                // separate titles.
                idea.Material.Title = item.Title;
                idea.Material.Subtitle = item.SubTitle;

            }

            // DownloadUrl and the pause flag are set for both idea types. ideapause is converted
            // by ParseIntBool.
            idea.Material.DownloadUrl = item.DownloadUrl;
            idea.Pause = ParseIntBool(item.ideapause);
            return idea;
        }
        /// <summary>
        /// 快速导入
        /// </summary>
        public static List<MFastAdd> Import(MFastModel mFastModel)
        {
            // Everything runs inside one try. Any exception is logged and the method returns null,
            // and it also returns null when no rows are selected.
            try
            {
                // The model's Tag is used as the grid. The selected keys are read first and then
                // used to fetch the matching data rows.
                List<SearchKey> keys = (mFastModel.Tag as ExGridData).GetSelectedKeys();
                IEnumerable<DataReaderItem> data = (mFastModel.Tag as ExGridData).GetDataRow(keys.ToArray());
                if (keys == null || keys.Count == 0) return null;
                List<MImport> imports = new List<MImport>();
                MImport import = null;
                // dpSet caches each account's app info keyed by AppID, so BApp is queried once per
                // account no matter how many rows that account has.
                Dictionary<long, Dictionary<long, AppinfoType>> dpSet = new Dictionary<long, Dictionary<long, AppinfoType>>();
                foreach (var item in data)
                {
                    // When the model's IsRepeat flag is set, collection stops at once.
                    if (mFastModel.IsRepeat) break;
                    long accountId = (long)item[Account.AccountId];
                    if (!dpSet.ContainsKey(accountId))
                    {
                        var apptype = BApp.GetAppinfoTypes(accountId);
                        dpSet[accountId] = apptype.ToDictionary(n => n.AppID, default(EReppaceMode));
                    }
                    // The campaign type is parsed from the grid row with 0 as the default. The
                    // group and idea tabs overwrite it with the value in the plan row.
                    int t = MyConvert.ToInt((string)item[Plan.CampaignType], 0);
                    // TabTitle decides what a grid row is: "计划包" treats rows as plans, "单元包"
                    // treats them as groups, and any other title treats them as ideas.
                    if ("计划包".Equals(mFastModel.TabTitle))
                    {
                        object planSubject = item[Plan.Subject];
                        long planId = (long)item[Plan.PlanId];
                        // A plan becomes one row per idea in each of its groups, one
                        // plan-and-group row for a group with no ideas, or one plan-only row when
                        // it has no groups. For example, groups with 3 ideas and 0 ideas give 4
                        // rows.
                        IEnumerable<DataReaderItem> gs = BGroup.Select(accountId, null, planId);
                        if (gs != null && gs.Any())
                        {
                            foreach (DataReaderItem group in gs)
                            {
                                long groupId = (long)group[Group.GroupId];
                                IEnumerable<DataReaderItem> ideas = BIdea.Select(accountId, null, groupId);
                                if (ideas != null && ideas.Any())
                                {
                                    foreach (var idea in ideas)
                                    {
                                        import = new MImport();
                                        // CampaignType is filled only for a non-zero type: 4 gives
                                        // "应用推广类型" and any other non-zero value gives "普通推广类型".
                                        if (t != 0)
                                            import.CampaignType = MyConvert.ToString(t == 4 ? "应用推广类型" : "普通推广类型");
                                        import.AccountId = accountId.ToString();
                                        import.AccountName = (string)item[Account.AccountName];
                                        // Setplan receives the cached app dictionary of this row's
                                        // account along with the plan row.
                                        Setplan(item, import, dpSet[accountId]);
                                        SetGroup(accountId, group, import);
                                        SetIdea(accountId, idea, import);
                                        imports.Add(import);
                                    }
                                    // continue skips the plan-and-group row that follows, which is
                                    // added only for groups without ideas.
                                    continue;
                                }
                                import = new MImport();
                                if (t != 0)
                                    import.CampaignType = MyConvert.ToString(t == 4 ? "应用推广类型" : "普通推广类型");
                                import.AccountId = accountId.ToString();
                                import.AccountName = (string)item[Account.AccountName];
                                Setplan(item, import, dpSet[accountId]);
                                SetGroup(accountId, group, import);
                                imports.Add(import);
                            }
                        }
                        else
                        {
                            import = new MImport();
                            import.AccountId = accountId.ToString();
                            if (t != 0)
                                import.CampaignType = MyConvert.ToString(t == 4 ? "应用推广类型" : "普通推广类型");
                            import.AccountName = (string)item[Account.AccountName];
                            Setplan(item, import, dpSet[accountId]);
                            imports.Add(import);
                        }
                    }
                    else if ("单元包".Equals(mFastModel.TabTitle))
                    {
                        long groupId = (long)item[Group.GroupId];
                        long planId = (long)item[GroupList.PlanId];
                        // A group row needs its plan to be found by id. If none is returned, the
                        // group contributes no rows at all.
                        IEnumerable<DataReaderItem> plans = BPlan.Select(accountId, planId);
                        object planSubject = item[Plan.CampaignType];
                        if (plans != null && plans.Any())
                        {
                            DataReaderItem plan = plans.First();
                            // The campaign type is re-read from the sixth column of the plan row
                            // and replaces the value parsed from the grid row.
                            t = MyConvert.ToInt((string)plan.Data[5], 0);
                            // A group with ideas gives one row per idea. A group without ideas
                            // gives one plan-and-group row.
                            IEnumerable<DataReaderItem> ideas = BIdea.Select(accountId, null, groupId);
                            if (ideas != null && ideas.Any())
                            {
                                foreach (var idea in ideas)
                                {
                                    import = new MImport();
                                    if (t != 0)
                                        import.CampaignType = MyConvert.ToString(t == 4 ? "应用推广类型" : "普通推广类型");
                                    import.AccountId = accountId.ToString();
                                    import.AccountName = (string)item[Account.AccountName];
                                    Setplan(plan, import, dpSet[accountId]);
                                    SetGroup(accountId, item, import);
                                    SetIdea(accountId, idea, import);
                                    imports.Add(import);
                                }
                                continue;
                            }
                            import = new MImport();
                            if (t != 0)
                                import.CampaignType = MyConvert.ToString(t == 4 ? "应用推广类型" : "普通推广类型");
                            import.AccountId = accountId.ToString();
                            import.AccountName = (string)item[Account.AccountName];
                            Setplan(plan, import, dpSet[accountId]);
                            SetGroup(accountId, item, import);
                            imports.Add(import);
                        }
                    }
                    else
                    {
                        // An idea row gives at most one MImport and is skipped unless both its
                        // plan and its group are found.
                        long ideaId = (long)item[Idea.IdeaId];
                        long groupId = (long)item[IdeaList.GroupId];
                        long planId = (long)item[IdeaList.PlanId];
                        IEnumerable<DataReaderItem> plans = BPlan.Select(accountId, planId);
                        IEnumerable<DataReaderItem> groups = BGroup.Select(accountId, groupId, null);
                        if (plans != null && plans.Any() && groups != null && groups.Any())
                        {
                            DataReaderItem plan = plans.First();
                            DataReaderItem group = groups.First();
                            t = MyConvert.ToInt((string)plan.Data[5], 0);
                            import = new MImport();
                            if (t != 0)
                                import.CampaignType = MyConvert.ToString(t == 4 ? "应用推广类型" : "普通推广类型");
                            import.AccountId = accountId.ToString();
                            import.AccountName = (string)item[Account.AccountName];
                            Setplan(plan, import, dpSet[accountId]);
                            SetGroup(accountId, group, import);
                            // The grid row itself is passed as the idea source, since in this tab
                            // each row is an idea.
                            SetIdea(accountId, item, import);

                            imports.Add(import);
                        }
                    }
                }
                // The second pass maps each MImport to an MFastAdd and parses its text fields.
                // Account id and budget fall back to 0. Subject, link type and idea type are
                // parsed from their descriptions. Ftypes is split on ';', and null stays null.
                List<MFastAdd> adds = new List<MFastAdd>();
                foreach (var import in imports)
                {
                    // The same IsRepeat check stops the conversion loop, so it ends as soon as the
                    // flag is set.
                    if (mFastModel.IsRepeat) break;
                    adds.Add(new MFastAdd()
                        {
                            AccountId = MyConvert.ToLong(import.AccountId, 0),
                            accountname = import.AccountName,
                            planname = import.PlanName,
                            Subject = EnumHelper.ParesByDesc<ESubject>(import.Subject),
                            appname = import.AppName,
                            appurl = import.AppUrl,
                            openurl = import.OpenUrl,
                            budget = MyConvert.ToDouble(import.Budget, 0),
                            bgtctltype = import.Bgtctltype,
                            promotetime = import.PromoteTime,
                            schedule = import.Schedule,
                            planpause = import.PlanPause,
                            groupname = import.GroupName,
                            ftypes = import.Ftypes == null ? null : EnumHelper.ParesByDesc<EFtype>(import.Ftypes.Split(new char[] { ';' })),
                            deliverytype = import.DeliveryType,
                            Bidtype = import.Bidtype,
                            paymode = import.PayMode,
                            lplink = import.LpLink,
                            Linktype = EnumHelper.ParesByDesc<ELinkType>(import.Linktype),
                            convertname = import.ConvertName,
                            targetconvert = import.TargetConvert,
                            Bid = import.Bid,
                            ocpcbid = import.OcpcBid,
                            optimizedeeptrans = import.OptimizeDeepTrans,
                            deeptranstype = import.DeepTransType,
                            deepocpcbid = import.DeepOcpcBid,
                            AtpFeedId = import.AtpFeedId,
                            MediaPackage = import.MediaPackage,
                            DeepLinkOnly = import.DeeplinkOnly,
                            Region = import.Region,
                            Age = import.Age,
                            Sex = import.Sex,
                            LifeStage = import.LifeStage,
                            Education = import.Education,
                            NewInterests = import.NewInterests,
                            Keywords = import.Keywords,
                            Shopcrowd = import.ShopCrowd,
                            Crowd = import.Crowd,
                            ExcludeCrowd = import.ExcludeCrowd,
                            EshopCrowds = import.EshopCrowds,
                            ExcludeTrans = import.ExcludeTrans,
                            ExcludeTransFilterTime = import.ExcludeTransFilterTime,
                            Device = import.Device,
                            Version = import.Version,
                            App = import.App,
                            Network = import.Network,
                            AutoExpansion = import.AutoExpansion,
                            grouppause = import.GroupPause,
                            IdeaName = import.IdeaName,
                            ideatype = EnumHelper.ParesByDesc<EIdeatype>(import.IdeaType),
                            Materialstyle = import.Materialstyle,
                            Title = import.Title,
                            SubTitle = import.SubTitle,
                            Image1 = import.Image1,
                            Image2 = import.Image2,
                            Image3 = import.Image3,
                            Video = import.Video,
                            Kaiping = import.Kaiping,
                            Banner = import.Banner,
                            brand = import.Brand,
                            userportrait = import.UserPortrait,
                            url = import.Url,
                            naurl = import.NaUrl,
                            DownloadUrl = import.DownloadUrl,
                            monitorurl = import.MonitorUrl,
                            exposureurl = import.ExposureUrl,
                            ulink = import.ULink,
                            ulinkscheme = import.ULinkScheme,
                            campaigntype = import.CampaignType,
                            ideapause = import.IdeaPause
                        });
                }
                // The converted rows and the IsRepeat flag are passed to FastImport, and its
                // result becomes the method's result.
                return FastImport(adds, mFastModel.IsRepeat);
            }
            catch (Exception ex)
            {
                // The exception is logged with its message, and control falls through to the final
                // return of null.
                Log.Logger.Error("快速导入异常信息", ex);
            }
            return null;
        }
    }
}
