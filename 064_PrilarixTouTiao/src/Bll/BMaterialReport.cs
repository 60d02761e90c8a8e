/*
 * Finds image and video materials already known for an account, and starts material report
 * downloads. An image URL is reduced to its last path segment, which is used to match stored
 * upload rows; each match is then confirmed through the remote `ImageList` call before a
 * `MFileItem` is returned. Video lookups go straight to `VideoList`, by numeric id or by a string
 * key. `BuildReport` builds one statistics request for the Toutiao platform, can reset report
 * indexes first, and puts the resulting progress items in the shared `AppConfig.DownReportPool`.
 * Static maps and lists pair Chinese display labels or aggregate expressions with report columns
 * for use elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Caching;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Toutiao;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using File = global::QuaveNor.Toutiao.Material;
using EPlatform = global::Prilarix.Common.EPlatform;

namespace Prilarix.TouTiao.Bll
{
    /// <summary>
    /// Every member is static, so the class is used without an instance, and its mutable static
    /// fields are shared by every caller in the process.
    /// </summary>
    public class BMaterialReport
    {
        #region 获取图片信息，上传使用
        /// <summary>
        /// Gives back the first stored upload whose URL ends in the same last segment as
        /// `hcimageUrl` and which the remote `ImageList` call still returns for `accId`. It returns
        /// null when the input is empty, when no key can be taken from it, when the query finds no
        /// rows, or when no row passes both checks.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static MFileItem GetImageFileItem(long accId, string hcimageUrl)
        {
            // An empty or null URL stops here, before any database query or remote call.
            if (string.IsNullOrEmpty(hcimageUrl))
            {
                return null;
            }
            // The key is everything from the last slash on, slash included. For example,
            // "a/b/abc.jpg" gives "/abc.jpg".
            string md5 = GetWebMd5(hcimageUrl);
            // A null key means the URL has no slash, or has one only at index 0, so there is
            // nothing to match on.
            if (string.IsNullOrEmpty(md5))
            {
                return null;
            }
            // The leading % wildcard turns the key into an ends-with pattern, so "%/abc.jpg"
            // matches any stored URL whose last segment is "abc.jpg", whatever its host or
            // folders.
            string likeStr = "%" + md5;
            // Only the id, the stored URL and the name are read. These three are enough to recheck
            // the key and to build the result.
            Command command = Prilarix.Data.V3.TouTiao.MaterialUploadImage.Select(
                Prilarix.Data.V3.TouTiao.MaterialUploadImage.Id,
                Prilarix.Data.V3.TouTiao.MaterialUploadImage.HcImageUrl,
                Prilarix.Data.V3.TouTiao.MaterialUploadImage.Name
            );
            // The pattern is passed as a single-element `Value` array to the `HcImageUrl` column
            // operator, which forms the WHERE clause of the select.
            command.WhereBuilder = Prilarix.Data.V3.TouTiao.MaterialUploadImage.HcImageUrl * new Value[] { likeStr };
            // The database to query is chosen from the account id through `GetDBIndex`, so each
            // account is looked up in its own index.
            DataReader dr = command.ExecuteDataReader(accId.GetDBIndex());
            // A null reader and an empty result are treated the same way: no match.
            if (dr == null || dr.Count <= 0)
            {
                return null;
            }
            // Rows are visited in the order the reader yields them. The first row that passes both
            // the key recheck and the remote check ends the search, and later rows are never
            // examined.
            foreach (var item in dr.Read())
            {
                // The stored id is later passed to `ImageList` as a one-item list. The URL and
                // name go into the result unchanged.
                long fileTtId = item[Prilarix.Data.V3.TouTiao.MaterialUploadImage.Id].ToLong();
                string fileTtHcUrl = item[Prilarix.Data.V3.TouTiao.MaterialUploadImage.HcImageUrl].ToString();
                string fileTtName = item[Prilarix.Data.V3.TouTiao.MaterialUploadImage.Name].ToString();
                // `string.Compare` returns 0 only when both strings are equal. A stored URL with
                // no usable slash gives a null key, which never equals a non-null key, so that row
                // is skipped.
                if (string.Compare(GetWebMd5(fileTtHcUrl), md5) != 0)
                {
                    //将数据库的哈希值截取后做比较
                    continue;
                }
                // The remote lookup for this single file id, scoped to the account, supplies
                // `FullFile` and `Md5`. Both are read from element 0 of the returned data.
                var item1 = File.ImageList(accId, new List<long>() { fileTtId });
                // A failed status, a null array or an empty array leaves this row unconfirmed, and
                // the loop moves on to the next candidate.
                if (item1.Status == EStatus.Success && item1.Datas != null && item1.Datas.Length > 0)
                {
                    // The result combines values from the database row (URL, id, name) with values
                    // from the remote response (`FullFile`, `Md5`), and carries the account id it
                    // was resolved under.
                    return new MFileItem()
                    {
                        AccId = accId,
                        FileTtUrl = fileTtHcUrl,
                        FileId = fileTtId,
                        FileFullFile = item1.Datas[0].FullFile,
                        FileMd5 = item1.Datas[0].Md5,
                        FileTtName = fileTtName,
                    };
                }
            }
            // Reached when rows matched the pattern but none survived both checks.
            return null;
        }
        /// <summary>
        /// Takes the key shared by the caller's URL and each stored URL: the substring from the
        /// last slash to the end. The argument must be non-null, because `LastIndexOf` is called on
        /// it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string GetWebMd5(string webUrl)
        {
            // `LastIndexOf` searches from the end, so in "x/y/abc" it finds the slash before "abc"
            // (index 3), not the first one.
            int indexOf = webUrl.LastIndexOf("/");
            // -1 means there is no slash. 0 means the only slash is the first character, as in
            // "/abc". Both return null, so such strings never produce a key.
            if (indexOf <= 0)
            {
                return null;
            }
            // The slash is kept: "x/y/abc" gives "/abc". The LIKE pattern built by the caller
            // depends on it, because "%/abc" then needs a whole last segment to match.
            return webUrl.Substring(indexOf);
        }

        /// <summary>
        /// Asks the remote `VideoList` for a single video id under the account. It returns element
        /// 0 on success with non-empty data, otherwise null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static VideoFileInfo GetVideoFileItem(long accId, long videoId)
        {
            // The id is wrapped in a one-item `List<long>`, which picks the numeric-id overload of
            // `VideoList`.
            var items = File.VideoList(accId, new List<long>() { videoId });
            if (items.Status == EStatus.Success && items.Datas != null && items.Datas.Length > 0)
            {
                return items.Datas[0];
            }
            return null;
        }
        /// <summary>
        /// Resolves a local file to a remote video id. The value produced by
        /// `fullFile.GetFileMD5()` becomes the lookup key for the string-keyed `VideoList`
        /// overload, and the id of the first returned video is handed back. `fullFile` is
        /// dereferenced directly, so it must not be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetVideoId(long accId, string fullFile)
        {
            string md5 = fullFile.GetFileMD5();
            // A one-item `List<string>` selects the overload that looks videos up by this key
            // instead of by numeric id.
            var items = File.VideoList(accId, new List<string>() { md5 });
            if (items.Status == EStatus.Success && items.Datas != null && items.Datas.Length > 0)
            {
                return items.Datas[0].Id;
            }
            // With no match, the string "-1" is returned instead of null, so callers have to
            // compare against that text to detect a miss.
            return "-1";
        }
        /// <summary>
        /// Same lookup as the file-based method, but the caller already has the key string. It
        /// returns the whole `VideoFileInfo` (element 0), or null on failure or empty data.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static VideoFileInfo GetVideoFileItem(long accId, string md5)
        {
            // A one-item string list selects the key-based `VideoList` overload, as in
            // `GetVideoId`.
            var items = File.VideoList(accId, new List<string>() { md5 });

            if (items.Status == EStatus.Success && items.Datas != null && items.Datas.Length > 0)
            {
                return items.Datas[0];
            }
            return null;
        }
        #endregion
        /// <summary>
        /// Builds one statistics request covering every account in `reportItem` over its date
        /// range. When `IsClear` is set, it first resets each account's report index for that
        /// range. It then starts the downloads through `ReportManager` and adds every returned
        /// progress item to the shared download pool. It returns early, queuing nothing, when no
        /// progress items come back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void BuildReport(MMaterialReportItem reportItem)
        {
            // The request groups accounts by platform, keyed by the platform's int value. Only the
            // Toutiao key is filled here, so every account id in `reportItem` is treated as a
            // Toutiao account.
            Dictionary<int, List<long>> dicAccount = new Dictionary<int, List<long>>();
            dicAccount[(int)EPlatform.Toutiao] = new List<long>();
            // `AccountIds` must be non-null, because `List.AddRange` throws on a null collection.
            // Duplicate ids are copied as they are.
            dicAccount[(int)EPlatform.Toutiao].AddRange(reportItem.AccountIds);

            // The same `reportParam` object drives both the optional reset and the download, so
            // both cover exactly the same accounts, dates and report types.
            MStatisBuild reportParam = new MStatisBuild();
            reportParam.Accounts = dicAccount;
            reportParam.isMomRatio = false;
            reportParam.startTime = reportItem.StartDate;
            reportParam.endTime = reportItem.EndDate;
            // Six report types are requested. Any type added to or removed from this list also
            // changes what the reset loop clears.
            reportParam.rType = new List<EReportType>() { EReportType.Ad, EReportType.Campaign, EReportType.Adgroup, EReportType.Cretive, EReportType.Material, EReportType.VideoMaterial };
            // The reset loop runs before `StatisReportWithDownload`, so index entries for the
            // range are cleared ahead of the download request that follows.
            if (reportItem.IsClear)
            {
                // The outer loop walks platform keys (only Toutiao is present). The inner loop
                // walks that platform's account ids, so each account gets one reset call.
                foreach (var item in reportParam.Accounts)
                {
                    foreach (long accId in item.Value)
                    {
                        // The int key is cast back to `EPlatform` to fetch authorization for this
                        // account with `DataOperation.Matching`. That authorization is what the
                        // reset call receives.
                        var au = Auth.GetAuth((EPlatform)item.Key, accId, DataOperation.Matching);
                        // The reset uses the same start date, end date and type array as the
                        // download. `rType` was assigned just above, so the null-conditional
                        // always yields an array here.
                        Prilarix.Data.V3.Toutiao.DataManager.Methods.ResetReportIndexEvent(au, reportParam.startTime, reportParam.endTime, reportParam.rType?.ToArray());
                    }
                }
            }
            // The returned array holds one progress entry per download task. Its length is checked
            // next, and it is iterated as `IProgress` items.
            var pr = ReportManager.StatisReportWithDownload(reportParam);
            // A null or empty result means nothing was started, so nothing is added to the pool.
            if (pr == null || pr.Length == 0)
            {
                return;
            }
            // Each item goes into `AppConfig.DownReportPool`, a static pool outside this class,
            // where it stays visible to other parts of the program.
            foreach (IProgress item in pr)
            {
                AppConfig.DownReportPool.Add(item);
            }
            // The group gets a copy of the progress array (`ToArray` on an array creates a new
            // one) under a fixed Chinese title. It references the same progress items that went
            // into the pool.
            ProgressGroup pg = new ProgressGroup("订单报表下载列表", pr.ToArray());
            // The completion handler attached here takes no action when the group finishes.
            pg.CompleteCallback += (progressitem) =>
            {
            };
        }
        #region 订单数据
        #region 数据库查询Orderinfo
        /// <summary>
        /// A static settable property, so a single column selection is shared process-wide until
        /// some caller replaces it.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get; set; }
        #endregion
        /// <summary>
        /// Created once, when the type is first initialized. A new Guid string gives this cache
        /// instance its name.
        /// </summary>
        private static MemoryCache reportCache = new MemoryCache(Guid.NewGuid().ToString());
        /// <summary>
        /// Returns null for every `dbIndex`, so callers receive no join tables and must handle
        /// null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static JoinTable[] GetIdeaJoins(DBIndex dbIndex)
        {
            // No join is built, and the argument is not read.
            return null;
        }
        /// <summary>
        /// 报表转换需要检索的字段
        /// </summary>
        public static readonly Dictionary<string, Column> DisplayImageColumn = new Dictionary<string, Column>()
        {
            { "文件名",TouTiaoReport.MaterialReportImage.FileName},
            { "MD5",TouTiaoReport.MaterialReportImage.MD5},
            { "创意个数",TouTiaoReport.MaterialReportImage.IdeaCount},
            { "计划个数",TouTiaoReport.MaterialReportImage.PlanCount},
            { "展示数",   TouTiaoReport.MaterialReportImage.Display },
            { "点击数", TouTiaoReport.MaterialReportImage.Click},
            { "消费",TouTiaoReport.MaterialReportImage.Cost},
            { "下载完成数", TouTiaoReport.MaterialReportImage.DownloadFinish},
            { "激活数激活",TouTiaoReport.MaterialReportImage.Active},
            { "表单提交数", TouTiaoReport.MaterialReportImage.Form},
            { "安装完成数", TouTiaoReport.MaterialReportImage.Install},
            { "用户注册数",TouTiaoReport.MaterialReportImage.Register},
            { "转化数", TouTiaoReport.MaterialReportImage.Conv},
            { "深度转化数", TouTiaoReport.MaterialReportImage.DeepConv},
            { "更新次数", TouTiaoReport.MaterialReportImage.UpdateTime},
            { "分享数", TouTiaoReport.MaterialReportImage.Share},
            { "评论数", TouTiaoReport.MaterialReportImage.Comment},
            { "点赞数", TouTiaoReport.MaterialReportImage.Like},
            { "关注按钮点击数", TouTiaoReport.MaterialReportImage.Follow},
            { "下载开始数", TouTiaoReport.MaterialReportImage.DownloadStart},
            { "点击安装数",TouTiaoReport.MaterialReportImage.ClickInstall},
            { "次留次日打开数",TouTiaoReport.MaterialReportImage.AttributionNextDayOpenCnt},
            { "游戏成瘾数",TouTiaoReport.MaterialReportImage.GameAddiction},
            { "付费成功数",TouTiaoReport.MaterialReportImage.PayCount},
            { "贷款成功数",TouTiaoReport.MaterialReportImage.LoanCompletion},
            { "预授信数",TouTiaoReport.MaterialReportImage.PreLoanCredit},
            { "授信通过数",TouTiaoReport.MaterialReportImage.LoanCredit},
            { "应用内下单uv",TouTiaoReport.MaterialReportImage.InAppUv},
            { "应用内商详页UV",TouTiaoReport.MaterialReportImage.InAppDetailUv},
            { "应用内加购",TouTiaoReport.MaterialReportImage.InAppCart},
            { "应用内付费",TouTiaoReport.MaterialReportImage.InAppPay},
            { "应用内购物订单完成数",TouTiaoReport.MaterialReportImage.InAppOrder},
            { "拨打电话按钮点击数",TouTiaoReport.MaterialReportImage.Phone},
            { "地址搜索/定位按钮点击数",TouTiaoReport.MaterialReportImage.MapSearch},
            { "按钮类组件点击数",TouTiaoReport.MaterialReportImage.Button},
            { "视频类组件查看数",TouTiaoReport.MaterialReportImage.View},
            { "下载按钮下载数",TouTiaoReport.MaterialReportImage.Download},
            { "QQ咨询数",TouTiaoReport.MaterialReportImage.Qq},
            { "非金融抽奖数",TouTiaoReport.MaterialReportImage.Lottery},
            { "问卷点击数",TouTiaoReport.MaterialReportImage.Vote},
            { "私信触达",TouTiaoReport.MaterialReportImage.Message},
            { "跳转与第三方H5页面跳转数",TouTiaoReport.MaterialReportImage.Redirect},
            { "留资咨询数",TouTiaoReport.MaterialReportImage.Consult},
            { "微信名片点击数",TouTiaoReport.MaterialReportImage.Wechat},
            { "电话号码直拨点击数",TouTiaoReport.MaterialReportImage.PhoneConfirm},
            { "微信复制转化数",TouTiaoReport.MaterialReportImage.PhoneConnect},
            { "留资咨询有效数",TouTiaoReport.MaterialReportImage.ConsultEffective},
            { "卡券组件查看量",TouTiaoReport.MaterialReportImage.Coupon},
            { "卡券领取量",TouTiaoReport.MaterialReportImage.CouponSinglePage},
            { "总播放数",TouTiaoReport.MaterialReportImage.TotalPlay},
            { "有效播放数",TouTiaoReport.MaterialReportImage.ValidPlay},
            { "2S播放数",TouTiaoReport.MaterialReportImage.Play25FeedBreak},
            { "5S播放数",TouTiaoReport.MaterialReportImage.Play50FeedBreak},
            { "7S播放数",TouTiaoReport.MaterialReportImage.Play75FeedBreak},
            { "10S播放数",TouTiaoReport.MaterialReportImage.Play100FeedBreak},
            { "平均播放时长",TouTiaoReport.MaterialReportImage.AveragePlayTimePerPlay}
        };
        /// <summary>
        /// 报表转换需要检索的字段
        /// </summary>
        public static readonly Dictionary<string, Column> DisplayVideoColumn = new Dictionary<string, Column>()
        {
            { "MD5",TouTiaoReport.MaterialReportVideo.MD5},
            { "创意个数",TouTiaoReport.MaterialReportVideo.IdeaCount},
            { "计划个数",TouTiaoReport.MaterialReportVideo.PlanCount},
            { "文件名",TouTiaoReport.MaterialReportVideo.FileName},
            { "展示数",   TouTiaoReport.MaterialReportVideo.Display },
            { "点击数", TouTiaoReport.MaterialReportVideo.Click},
            { "消费",TouTiaoReport.MaterialReportVideo.Cost},
            { "下载完成数",TouTiaoReport.MaterialReportVideo.DownloadFinish},
            { "激活数激活",TouTiaoReport.MaterialReportVideo.Active},
            { "表单提交数", TouTiaoReport.MaterialReportVideo.Form},
            { "安装完成数",TouTiaoReport.MaterialReportVideo.Install},
            { "用户注册数",TouTiaoReport.MaterialReportVideo.Register},
            { "转化数", TouTiaoReport.MaterialReportVideo.Conv},
            { "深度转化数", TouTiaoReport.MaterialReportVideo.DeepConv},
            { "更新次数", TouTiaoReport.MaterialReportVideo.UpdateTime},
            { "分享数", TouTiaoReport.MaterialReportVideo.Share},
            { "评论数", TouTiaoReport.MaterialReportVideo.Comment},
            { "点赞数", TouTiaoReport.MaterialReportVideo.Like},
            { "关注按钮点击数", TouTiaoReport.MaterialReportVideo.Follow},
            { "下载开始数", TouTiaoReport.MaterialReportVideo.DownloadStart},
            { "点击安装数",TouTiaoReport.MaterialReportVideo.ClickInstall},
            { "次留次日打开数",TouTiaoReport.MaterialReportVideo.AttributionNextDayOpenCnt},
            { "游戏成瘾数",TouTiaoReport.MaterialReportVideo.GameAddiction},
            { "付费成功数",TouTiaoReport.MaterialReportVideo.PayCount},
            { "贷款成功数",TouTiaoReport.MaterialReportVideo.LoanCompletion},
            { "预授信数",TouTiaoReport.MaterialReportVideo.PreLoanCredit},
            { "授信通过数",TouTiaoReport.MaterialReportVideo.LoanCredit},
            { "应用内下单uv",TouTiaoReport.MaterialReportVideo.InAppUv},
            { "应用内商详页UV",TouTiaoReport.MaterialReportVideo.InAppDetailUv},
            { "应用内加购",TouTiaoReport.MaterialReportVideo.InAppCart},
            { "应用内付费",TouTiaoReport.MaterialReportVideo.InAppPay},
            { "应用内购物订单完成数",TouTiaoReport.MaterialReportVideo.InAppOrder},
            { "拨打电话按钮点击数",TouTiaoReport.MaterialReportVideo.Phone},
            { "地址搜索/定位按钮点击数",TouTiaoReport.MaterialReportVideo.MapSearch},
            { "按钮类组件点击数",TouTiaoReport.MaterialReportVideo.Button},
            { "视频类组件查看数",TouTiaoReport.MaterialReportVideo.View},
            { "下载按钮下载数",TouTiaoReport.MaterialReportVideo.Download},
            { "QQ咨询数",TouTiaoReport.MaterialReportVideo.Qq},
            { "非金融抽奖数",TouTiaoReport.MaterialReportVideo.Lottery},
            { "问卷点击数",TouTiaoReport.MaterialReportVideo.Vote},
            { "私信触达",TouTiaoReport.MaterialReportVideo.Message},
            { "跳转与第三方H5页面跳转数",TouTiaoReport.MaterialReportVideo.Redirect},
            { "留资咨询数",TouTiaoReport.MaterialReportVideo.Consult},
            { "微信名片点击数",TouTiaoReport.MaterialReportVideo.Wechat},
            { "电话号码直拨点击数",TouTiaoReport.MaterialReportVideo.PhoneConfirm},
            { "微信复制转化数",TouTiaoReport.MaterialReportVideo.PhoneConnect},
            { "留资咨询有效数",TouTiaoReport.MaterialReportVideo.ConsultEffective},
            { "卡券组件查看量",TouTiaoReport.MaterialReportVideo.Coupon},
            { "卡券领取量",TouTiaoReport.MaterialReportVideo.CouponSinglePage},
            { "总播放数",TouTiaoReport.MaterialReportVideo.TotalPlay},
            { "有效播放数",TouTiaoReport.MaterialReportVideo.ValidPlay},
            { "2S播放数",TouTiaoReport.MaterialReportVideo.Play25FeedBreak},
            { "5S播放数",TouTiaoReport.MaterialReportVideo.Play50FeedBreak},
            { "7S播放数",TouTiaoReport.MaterialReportVideo.Play75FeedBreak},
            { "10S播放数",TouTiaoReport.MaterialReportVideo.Play100FeedBreak},
            { "平均播放时长",TouTiaoReport.MaterialReportVideo.AveragePlayTimePerPlay}
        };
        /// <summary>
        /// Starts with two `IdeaList` id columns, followed by `SUM` expressions over `IdeaReport`
        /// metrics. This is a public static mutable `List`, so any `Add` or `Remove` by one caller
        /// changes the list every other caller sees.
        /// </summary>
        public static List<SqlColumn> ColumnsIdeaReport = new List<SqlColumn>()
        {
            Prilarix.Data.V3.TouTiao.IdeaList.IdeaId,
            Prilarix.Data.V3.TouTiao.IdeaList.PlanId,
            //以下开始计算
            Prilarix.Data.V3.TouTiao.IdeaReport.Display.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Click.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Cost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.CTR.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.CPC.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.CPM.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DownloadFinish.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Active.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Form.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Install.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Register.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Conv.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DeepConv.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.UpdateTime.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Share.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Comment.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Like.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Follow.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DownloadStart.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ClickInstall.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionNextDayOpenCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.GameAddiction.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PayCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LoanCompletion.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PreLoanCredit.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LoanCredit.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InAppUv.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InAppDetailUv.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InAppCart.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InAppPay.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InAppOrder.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Phone.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.MapSearch.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Button.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.View.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Download.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Qq.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Lottery.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Vote.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Message.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Redirect.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Consult.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Wechat.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PhoneConfirm.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PhoneConnect.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ConsultEffective.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Coupon.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.CouponSinglePage.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.TotalPlay.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ValidPlay.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Play25FeedBreak.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Play50FeedBreak.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Play75FeedBreak.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Play100FeedBreak.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AveragePlayTimePerPlay.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WifiPlay.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PlayDurationSum.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AdvancedCreativePhoneClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AdvancedCreativeCounselClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AdvancedCreativeFormClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AdvancedCreativeCouponAddition.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.HomeVisited.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.IesChallengeClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.IesMusicClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LocationClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.Shopping.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ConvCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ConvRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ActiveCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.RegisterCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.RegisterRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ShoppingCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ShoppingRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DeepConvRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DeepConvCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DownloadStartRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DownloadStartCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DownloadRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.DownloadCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InstallCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.InstallRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ActiveRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionConvert.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionDeepConvert.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionConvertCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionDeepConvertCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionNextDayOpenCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionNextDayOpenRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatLogin30dCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WechatLoginCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLivePayOrderStatCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLivePayOrderCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveClickProductCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveSlidecartClickCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveGiftAmount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveGiftCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveShareCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveCommentCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LiveFansClubJoinCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveFollowCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LiveWatchOneMinuteCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanLiveEnterCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanOrderRoi.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanOrderStatAmount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LubanOrderCnt.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PoiAddressClick.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PoiCollect.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.RedirectToShop.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionGamePay7dCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionGamePay7dCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionActivePay7dPerCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.GameAddictionCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.GameAddictionRation.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ActivePayCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ActivePayRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LoanCompletionCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LoanCompletionRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PreLoanCreditCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LoanCreditCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LoanCreditRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.GamePayCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.GamePayCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WechatLoginCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatLogin30dCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WechatFirstPayCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatFirstPay30dCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WechatFirstPayCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatFirstPay30dCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WechatFirstPayRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatFirstPay30dRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WechatPayAmount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatPay30dAmount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AttributionWechatPay30dRoi.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PhoneEffective.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ValidPlayCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ValidPlayRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.WifiPlayRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.PlayOverRatio.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.AdvancedCreativeFormSubmit.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.CardShow.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.MessageAction.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ClickLandingPage.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ClickShopwindow.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ClickWebsite.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ClickDownload.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ClickCallDy.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LiveComponentClickCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LiveComponentClickCost.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.LiveComponentClickRate.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.ApprovalCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.FirstRentalOrderCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.FirstOrderCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.CommuteFirstPayCount.SUM(),
            Prilarix.Data.V3.TouTiao.IdeaReport.SubmitCertificationCount.SUM()
        };
        #endregion
    }
}
