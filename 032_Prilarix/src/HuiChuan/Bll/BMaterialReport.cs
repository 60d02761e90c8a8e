/*
 * Builds per-account material reports that sum ad-idea statistics by image or video MD5, and
 * offers lookups for uploaded images, videos, logos and cached idea titles. BuildReport hands the
 * accounts, date range and report types to ReportManager.StatisReportWithDownload, then calls
 * BuildReportReal either at once or from a progress group's completion callback, while the calling
 * thread waits on a shared static ManualResetEvent. BuildReportReal empties both material report
 * tables and, for each account in parallel, runs the image build and then the video build. In each
 * build, GetReportBasicData sums per-idea statistics over the day range, a Get*MaterialReport
 * method maps file MD5s to the ideas using them, and a Get*Parameters method turns each summed
 * group into an insert row. The display dictionaries pair column labels with report-table columns,
 * and ColumnsIdeaReport is the select list that GetReportBasicData reads back through the same
 * SUM() expressions.
 */
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.LanmeNia;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    public partial class BMaterialReport
    {
        /// <summary>
        /// 缓存创意列表
        /// </summary>
        private static MemoryCache _cacheIdeaName = new MemoryCache(Guid.NewGuid().ToString());

        /// <summary>
        /// Starts signalled. BuildReport resets it before it waits for a download to finish, and
        /// BuildReportReal sets it in its finally block. Because it is static, every call of
        /// BuildReport in the process shares this one event.
        /// </summary>
        private static ManualResetEvent _manualResetEvent = new ManualResetEvent(true);

        /// <summary>
        /// What stands before the "/name" tail in the LIKE match of an uploaded image's URL: any address.
        /// </summary>
        private const string _JoinURLImageFileName = "%";

        #region  配置可视化列 
        /// <summary>
        /// 图片报表的展现列
        /// </summary>
        public static readonly Dictionary<string, Column> DisplayImageColumn = new Dictionary<string, Column>
        {
            { "图片名称", HuiChuanReport.MaterialReportImage.FileName},
            { "图片MD5", HuiChuanReport.MaterialReportImage.MD5},
            { "绑定创意数", HuiChuanReport.MaterialReportImage.IdeaCount},
            { "绑定计划数", HuiChuanReport.MaterialReportImage.PlanCount},
            { "展现数", HuiChuanReport.MaterialReportImage.Display},
            { "点击数", HuiChuanReport.MaterialReportImage.Click},
            { "消费", HuiChuanReport.MaterialReportImage.Cost},
            { "深度转化数", HuiChuanReport.MaterialReportImage.DeepBindingConversion},
            { "转化数", HuiChuanReport.MaterialReportImage.BindingConversion},
            { "开始下载16s数", HuiChuanReport.MaterialReportImage.DownloadCreate_conversion},
            { "完成下载数", HuiChuanReport.MaterialReportImage.Downloaded_conversion},
            { "9s激活数", HuiChuanReport.MaterialReportImage.Activate_conversion},
            { "注册数", HuiChuanReport.MaterialReportImage.CompleteRegistrationApi_conversion},
            { "加购物车数",HuiChuanReport.MaterialReportImage.AddToCartApi_conversion},
            { "购买数", HuiChuanReport.MaterialReportImage.PurchaseApi_conversion},
            { "次日留存", HuiChuanReport.MaterialReportImage.Retained_conversion},
            { "查看页面", HuiChuanReport.MaterialReportImage.ViewContent_conversion},
            { "搜索",HuiChuanReport.MaterialReportImage.Search_conversion},
            { "内部表单提交数",HuiChuanReport.MaterialReportImage.FormSubmit_conversion},
            { "电话拨打数",HuiChuanReport.MaterialReportImage.Phone_conversion},
            { "点击下载",HuiChuanReport.MaterialReportImage.Download_conversion},
            { "加入购物车",HuiChuanReport.MaterialReportImage.AddToCart_conversion},
            { "加入收藏",HuiChuanReport.MaterialReportImage.AddToWishlist_conversion},
            { "去结算",HuiChuanReport.MaterialReportImage.InitiateCheckout_conversion},
            { "网页购买数",HuiChuanReport.MaterialReportImage.Purchase_conversion},
            { "网页注册数",HuiChuanReport.MaterialReportImage.CompleteRegistration_conversion},
            { "咨询",HuiChuanReport.MaterialReportImage.Consult_conversion},
            { "其他",HuiChuanReport.MaterialReportImage.Other_conversion},
            { "应用唤起",HuiChuanReport.MaterialReportImage.Scheme_schemeNum},
            { "组件电话拨打数",HuiChuanReport.MaterialReportImage.AttachCreative_phoneClick},
            { "组件表单提交数",HuiChuanReport.MaterialReportImage.AttachCreative_formSubmit},
            { "7日消费", HuiChuanReport.MaterialReportImage.SevenDayConsume},
            { "7日转化",HuiChuanReport.MaterialReportImage.SevenDayConversion},
            { "7日消费转化数",HuiChuanReport.MaterialReportImage.SevenDayCostState},
            { "7日深度转化数",HuiChuanReport.MaterialReportImage.SevenDayDeepConversion},
            { "当日消费转化数",HuiChuanReport.MaterialReportImage.DayCostState},
            { "账户接受资金",HuiChuanReport.MaterialReportImage.AcceptAmount},
            { "付费消耗",HuiChuanReport.MaterialReportImage.PaidState},
            { "账户消费",HuiChuanReport.MaterialReportImage.Amount},
            { "付费消耗占比",HuiChuanReport.MaterialReportImage.PaidRate},
            { "视频播放数",HuiChuanReport.MaterialReportImage.Video_playNum},
            { "视频有效播放数",HuiChuanReport.MaterialReportImage.Video_effectPlayNum},
            { "视频播放25%进度数",HuiChuanReport.MaterialReportImage.Video_p25PlayNum},
            { "视频播放50%进度数",HuiChuanReport.MaterialReportImage.Video_p50PlayNum},
            { "视频播放75%进度数",HuiChuanReport.MaterialReportImage.Video_p75PlayNum},
            { "视频播放90%进度数",HuiChuanReport.MaterialReportImage.Video_p90PlayNum},
            { "视频播放100%进度数",HuiChuanReport.MaterialReportImage.Video_p100PlayNum},
            { "视频平均播放时长",HuiChuanReport.MaterialReportImage.Video_viewTimeCvr}
        };

        /// <summary>
        /// 视频报表的展现列
        /// </summary>
        public static readonly Dictionary<string, Column> DisplayVideoColumn = new Dictionary<string, Column>()
        {
            {"图片MD5",HuiChuanReport.MaterialReportVideo.MD5 },
            {"绑定创意数",HuiChuanReport.MaterialReportVideo.IdeaCount },
            {"绑定计划数",HuiChuanReport.MaterialReportVideo.PlanCount },
            { "图片名称",HuiChuanReport.MaterialReportVideo.FileName},
            { "展现数", HuiChuanReport.MaterialReportVideo.Display},
            { "点击数", HuiChuanReport.MaterialReportVideo.Click},
            { "消费", HuiChuanReport.MaterialReportVideo.Cost},
            { "深度转化数", HuiChuanReport.MaterialReportVideo.DeepBindingConversion},
            { "转化数", HuiChuanReport.MaterialReportVideo.BindingConversion},
            { "开始下载16s数", HuiChuanReport.MaterialReportVideo.DownloadCreate_conversion},
            { "完成下载数", HuiChuanReport.MaterialReportVideo.Downloaded_conversion},
            { "9s激活数", HuiChuanReport.MaterialReportVideo.Activate_conversion},
            { "注册数", HuiChuanReport.MaterialReportVideo.CompleteRegistrationApi_conversion},
            { "加购物车数",HuiChuanReport.MaterialReportVideo.AddToCartApi_conversion},
            { "购买数", HuiChuanReport.MaterialReportVideo.PurchaseApi_conversion},
            { "次日留存", HuiChuanReport.MaterialReportVideo.Retained_conversion},
            { "查看页面", HuiChuanReport.MaterialReportVideo.ViewContent_conversion},
            { "搜索",HuiChuanReport.MaterialReportVideo.Search_conversion},
            { "内部表单提交数",HuiChuanReport.MaterialReportVideo.FormSubmit_conversion},
            { "电话拨打数",HuiChuanReport.MaterialReportVideo.Phone_conversion},
            { "点击下载",HuiChuanReport.MaterialReportVideo.Download_conversion},
            { "加入购物车",HuiChuanReport.MaterialReportVideo.AddToCart_conversion},
            { "加入收藏",HuiChuanReport.MaterialReportVideo.AddToWishlist_conversion},
            { "去结算",HuiChuanReport.MaterialReportVideo.InitiateCheckout_conversion},
            { "网页购买数",HuiChuanReport.MaterialReportVideo.Purchase_conversion},
            { "网页注册数",HuiChuanReport.MaterialReportVideo.CompleteRegistration_conversion},
            { "咨询",HuiChuanReport.MaterialReportVideo.Consult_conversion},
            { "其他",HuiChuanReport.MaterialReportVideo.Other_conversion},
            { "应用唤起",HuiChuanReport.MaterialReportVideo.Scheme_schemeNum},
            { "组件电话拨打数",HuiChuanReport.MaterialReportVideo.AttachCreative_phoneClick},
            { "组件表单提交数",HuiChuanReport.MaterialReportVideo.AttachCreative_formSubmit},
            { "7日消费", HuiChuanReport.MaterialReportVideo.SevenDayConsume},
            { "7日转化",HuiChuanReport.MaterialReportVideo.SevenDayConversion},
            { "7日消费转化数",HuiChuanReport.MaterialReportVideo.SevenDayCostState},
            { "7日深度转化数",HuiChuanReport.MaterialReportVideo.SevenDayDeepConversion},
            { "当日消费转化数",HuiChuanReport.MaterialReportVideo.DayCostState},
            { "账户接受资金",HuiChuanReport.MaterialReportVideo.AcceptAmount},
            { "付费消耗",HuiChuanReport.MaterialReportVideo.PaidState},
            { "账户消费",HuiChuanReport.MaterialReportVideo.Amount},
            { "付费消耗占比",HuiChuanReport.MaterialReportVideo.PaidRate},
            { "视频播放数",HuiChuanReport.MaterialReportVideo.Video_playNum},
            { "视频有效播放数",HuiChuanReport.MaterialReportVideo.Video_effectPlayNum},
            { "视频播放25%进度数",HuiChuanReport.MaterialReportVideo.Video_p25PlayNum},
            { "视频播放50%进度数",HuiChuanReport.MaterialReportVideo.Video_p50PlayNum},
            { "视频播放75%进度数",HuiChuanReport.MaterialReportVideo.Video_p75PlayNum},
            { "视频播放90%进度数",HuiChuanReport.MaterialReportVideo.Video_p90PlayNum},
            { "视频播放100%进度数",HuiChuanReport.MaterialReportVideo.Video_p100PlayNum},
            { "视频平均播放时长",HuiChuanReport.MaterialReportVideo.Video_viewTimeCvr}
        };
        /// <summary>
        /// 报表的基本信息列
        /// </summary>
        public static List<SqlColumn> ColumnsIdeaReport = new List<SqlColumn>()
        {
            HuiChuan.IdeaList.IdeaId,
            HuiChuan.IdeaList.PlanId,
            HuiChuan.IdeaReport.Display.SUM(),
            HuiChuan.IdeaReport.Click.SUM(),
            HuiChuan.IdeaReport.Cost.SUM(),
            HuiChuan.IdeaReport.BindingConversion.SUM(),
            HuiChuan.IdeaReport.DeepBindingConversion.SUM(),
            HuiChuan.IdeaReport.DownloadCreate_conversion.SUM(),
            HuiChuan.IdeaReport.Downloaded_conversion.SUM(),
            HuiChuan.IdeaReport.Activate_conversion.SUM(),
            HuiChuan.IdeaReport.CompleteRegistrationApi_conversion.SUM(),
            HuiChuan.IdeaReport.AddToCartApi_conversion.SUM(),
            HuiChuan.IdeaReport.PurchaseApi_conversion.SUM(),
            HuiChuan.IdeaReport.Retained_conversion.SUM(),
            HuiChuan.IdeaReport.ViewContent_conversion.SUM(),
            HuiChuan.IdeaReport.Search_conversion.SUM(),
            HuiChuan.IdeaReport.FormSubmit_conversion.SUM(),
            HuiChuan.IdeaReport.Phone_conversion.SUM(),
            HuiChuan.IdeaReport.Download_conversion.SUM(),
            HuiChuan.IdeaReport.AddToCart_conversion.SUM(),
            HuiChuan.IdeaReport.AddToWishlist_conversion.SUM(),
            HuiChuan.IdeaReport.InitiateCheckout_conversion.SUM(),
            HuiChuan.IdeaReport.Purchase_conversion.SUM(),
            HuiChuan.IdeaReport.CompleteRegistration_conversion.SUM(),
            HuiChuan.IdeaReport.Consult_conversion.SUM(),
            HuiChuan.IdeaReport.Other_conversion.SUM(),
            HuiChuan.IdeaReport.Scheme_schemeNum.SUM(),
            HuiChuan.IdeaReport.AttachCreative_phoneClick.SUM(),
            HuiChuan.IdeaReport.AttachCreative_formSubmit.SUM(),
            HuiChuan.IdeaReport.SevenDayConsume.SUM(),
            HuiChuan.IdeaReport.SevenDayConversion.SUM(),
            HuiChuan.IdeaReport.SevenDayCostState.SUM(),
            HuiChuan.IdeaReport.SevenDayDeepConversion.SUM(),
            HuiChuan.IdeaReport.DayCostState.SUM(),
            HuiChuan.IdeaReport.AcceptAmount.SUM(),
            HuiChuan.IdeaReport.PaidState.SUM(),
            HuiChuan.IdeaReport.Amount.SUM(),
            HuiChuan.IdeaReport.PaidRate.SUM(),
            HuiChuan.IdeaReport.PaidReason.SUM(),
            HuiChuan.IdeaReport.Video_playNum.SUM(),
            HuiChuan.IdeaReport.Video_effectPlayNum.SUM(),
            HuiChuan.IdeaReport.Video_p25PlayNum.SUM(),
            HuiChuan.IdeaReport.Video_p50PlayNum.SUM(),
            HuiChuan.IdeaReport.Video_p75PlayNum.SUM(),
            HuiChuan.IdeaReport.Video_p90PlayNum.SUM(),
            HuiChuan.IdeaReport.Video_p100PlayNum.SUM(),
            HuiChuan.IdeaReport.Video_viewTimeCvr.SUM(),
            HuiChuan.IdeaReport.CTR.SUM(),
            HuiChuan.IdeaReport.CPC.SUM(),
            HuiChuan.IdeaReport.CPM.SUM(),
            HuiChuan.IdeaReport.BindingCvr.SUM(),
            HuiChuan.IdeaReport.BindingCpa.SUM(),
            HuiChuan.IdeaReport.DeepBindingCvr.SUM(),
            HuiChuan.IdeaReport.DeepBindingCpa.SUM(),
            HuiChuan.IdeaReport.DownloadCreate_cvr.SUM(),
            HuiChuan.IdeaReport.DownloadCreate_cpa.SUM(),
            HuiChuan.IdeaReport.Downloaded_cvr.SUM(),
            HuiChuan.IdeaReport.Downloaded_cpa.SUM(),
            HuiChuan.IdeaReport.Activate_cvr.SUM(),
            HuiChuan.IdeaReport.Activate_cpa.SUM(),
            HuiChuan.IdeaReport.CompleteRegistrationApi_cvr.SUM(),
            HuiChuan.IdeaReport.CompleteRegistrationApi_cpa.SUM(),
            HuiChuan.IdeaReport.AddToCartApi_cvr.SUM(),
            HuiChuan.IdeaReport.AddToCartApi_cpa.SUM(),
            HuiChuan.IdeaReport.PurchaseApi_cvr.SUM(),
            HuiChuan.IdeaReport.PurchaseApi_cpa.SUM(),
            HuiChuan.IdeaReport.Retained_cvr.SUM(),
            HuiChuan.IdeaReport.Retained_cpa.SUM(),
            HuiChuan.IdeaReport.ViewContent_cvr.SUM(),
            HuiChuan.IdeaReport.ViewContent_cpa.SUM(),
            HuiChuan.IdeaReport.Search_cvr.SUM(),
            HuiChuan.IdeaReport.Search_cpa.SUM(),
            HuiChuan.IdeaReport.FormSubmit_cvr.SUM(),
            HuiChuan.IdeaReport.FormSubmit_cpa.SUM(),
            HuiChuan.IdeaReport.Phone_cvr.SUM(),
            HuiChuan.IdeaReport.Phone_cpa.SUM(),
            HuiChuan.IdeaReport.Download_cvr.SUM(),
            HuiChuan.IdeaReport.Download_cpa.SUM(),
            HuiChuan.IdeaReport.AddToCart_cvr.SUM(),
            HuiChuan.IdeaReport.AddToCart_cpa.SUM(),
            HuiChuan.IdeaReport.AddToWishlist_cvr.SUM(),
            HuiChuan.IdeaReport.AddToWishlist_cpa.SUM(),
            HuiChuan.IdeaReport.InitiateCheckout_cvr.SUM(),
            HuiChuan.IdeaReport.InitiateCheckout_cpa.SUM(),
            HuiChuan.IdeaReport.Purchase_cvr.SUM(),
            HuiChuan.IdeaReport.Purchase_cpa.SUM(),
            HuiChuan.IdeaReport.CompleteRegistration_cvr.SUM(),
            HuiChuan.IdeaReport.CompleteRegistration_cpa.SUM(),
            HuiChuan.IdeaReport.Consult_cvr.SUM(),
            HuiChuan.IdeaReport.Consult_cpa.SUM(),
            HuiChuan.IdeaReport.Other_cvr.SUM(),
            HuiChuan.IdeaReport.Other_cpa.SUM(),
            HuiChuan.IdeaReport.Scheme_cvr.SUM(),
            HuiChuan.IdeaReport.Scheme_cpa.SUM(),
            HuiChuan.IdeaReport.SevenDayCvr.SUM(),
            HuiChuan.IdeaReport.SevenDayCpa.SUM(),
            HuiChuan.IdeaReport.SevenDayDeepCvr.SUM(),
            HuiChuan.IdeaReport.SevenDayDeepCpa.SUM(),
            HuiChuan.IdeaReport.Video_effectPlayCvr.SUM(),
            HuiChuan.IdeaReport.Video_effectPlayCpa.SUM(),
            HuiChuan.IdeaReport.Video_finishPlayCvr.SUM(),
            HuiChuan.IdeaReport.Video_finishPlayCpa.SUM(),
            HuiChuan.IdeaReport.AttachCreative_phoneCtr.SUM(),
            HuiChuan.IdeaReport.AttachCreative_formCtr.SUM()
        };
        #endregion

        #region 构建报表

        /// <summary>
        /// 获取图片的文件信息
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="hcimageUrl">慧川返回的图片地址</param>
        /// <returns></returns>
        public static MFileItem GetImageFileItem(long accId, string hcimageUrl)
        {
            // Builds the file item for an image from the file-name tail of its platform URL. The
            // tail is matched against stored upload rows, and the first row that has an exactly
            // equal tail and whose id ImageList resolves gives the result. A null or empty URL
            // returns null before any query runs.
            if (string.IsNullOrEmpty(hcimageUrl))
                return null;

            // For a URL such as "a/b/c.jpg" the tail is "/c.jpg", slash included. A URL with no
            // slash, or with only a slash at index 0, yields null, and the method then returns
            // null.
            string urlFileName = GetHcUrlImageFileName(hcimageUrl);
            if (string.IsNullOrEmpty(urlFileName))
                return null;
            // With the tail "/c.jpg" the pattern becomes "%/c.jpg", so the query selects rows
            // whose stored URL ends in that tail after any prefix.
            string urlFilename = _JoinURLImageFileName + urlFileName;

            // Only the id, the stored URL and the name are read here. The MD5 and the full file
            // path come later from ImageList.
            Command imageCommand = HuiChuan.MaterialUploadImage.Select(
               HuiChuan.MaterialUploadImage.Id,
               HuiChuan.MaterialUploadImage.HcImageUrl,
               HuiChuan.MaterialUploadImage.Name);
            // The array holds a single pattern. Because this is a pattern match, it can admit rows
            // that the exact tail check further down rejects.
            imageCommand.WhereBuilder = HuiChuan.MaterialUploadImage.HcImageUrl * new Value[] { urlFilename };

            // The query runs against the account's own database, which is picked from accId.
            DataReader reader = imageCommand.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));

            // If no upload row matches, the image is unknown for this account and null is
            // returned.
            if (reader == null || reader.Count <= 0)
                return null;

            // Rows are tried in the order the reader yields them, and the first one that passes
            // both checks wins. A row whose ImageList call fails or returns nothing is skipped,
            // and the search does not end there.
            foreach (DataReaderItem readerItem in reader.Read())
            {
                // An id that cannot be converted becomes 0, and that 0 is passed to ImageList as
                // it is.
                long fid = MyConvert.ToLong(readerItem[HuiChuan.MaterialUploadImage.Id], 0);
                string fhcUrl = readerItem[HuiChuan.MaterialUploadImage.HcImageUrl].ToString();
                string flocalUrl = readerItem[HuiChuan.MaterialUploadImage.Name].ToString();
                // The tail is compared again in code with string.Compare, which is culture-aware
                // and case-sensitive. A row that the pattern admitted but whose tail is not equal
                // under that comparison is passed over. A stored URL with no usable slash gives a
                // null tail, which never compares equal to the non-empty search tail.
                if (string.Compare(GetHcUrlImageFileName(fhcUrl), urlFileName) == 0)
                {
                    // ImageList is asked for this one id, and only the first entry it returns is
                    // used.
                    var ret = Material.ImageList(accId , new List<long>() { fid });
                    if(ret.Status == EStatus.Sucess && ret.Datas != null && ret.Datas.Length > 0)
                    {
                        // FileHcUrl keeps the full stored URL, not just the tail. FileHcName takes
                        // the stored Name column, and FileFullFile and FileMd5 come from the
                        // ImageList entry.
                        return new MFileItem() { AccId = accId, FileHcUrl = fhcUrl, FileId = fid,
                            FileFullFile = ret.Datas[0].FullFile ,FileMd5 = ret.Datas[0].Md5 , FileHcName = flocalUrl};
                    }
                }
            }
            // Reached when the reader is exhausted without any row passing both the tail check and
            // the ImageList lookup.
            return null;
        }

        /// <summary>
        /// Returns the part of the path from its last slash to the end, slash included, or null
        /// when there is no slash or the last slash is at index 0. For "x/y.png" the result is
        /// "/y.png". A null path throws at LastIndexOf. The empty check in GetImageFileItem guards
        /// only the URL passed in, not the URLs read from the database.
        /// </summary>
        private static string GetHcUrlImageFileName(string urlPath)
        {
            int index = urlPath.LastIndexOf("/");
            if (index <= 0)
                return null;
            return urlPath.Substring(index);
        }


        /// <summary>
        /// 得到视频信息
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="videoId">视频ID</param>
        public static VideoFileInfo GetVideoFileItem(long accId, long videoId)
        {
            // Asks for one video by its platform id. Only the first entry of a successful,
            // non-empty result is returned.
            var ret = Material.VideoList(accId, new List<long>() { videoId });

            // A failed status, a null Datas array or an empty array all lead to the null return
            // below.
            if (ret.Status == EStatus.Sucess && ret.Datas != null && ret.Datas.Length > 0)
            {
                return ret.Datas[0];
            }
            return null;
        }

        /// <summary>
        /// 获取视频ID
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="fullFile">视频全文件</param>
        public static long GetVideoId(long accId, string fullFile)
        {
            // Hashes the local file's content and looks up the video by that MD5. The id of the
            // first returned entry is the result, and 0 is returned when the call fails or finds
            // nothing.
            string md5 = MyMD5.GetFileMD5(fullFile);

            var ret = Material.VideoList(accId , new List<string>() { md5 } );

            if (ret.Status == EStatus.Sucess && ret.Datas != null && ret.Datas.Length > 0)
            {
                return ret.Datas[0].Id;
            }
            return 0;
        }


        /// <summary>
        /// Returns the first logo that LogoList yields for the account, or null when the call fails
        /// or returns an empty list.
        /// </summary>
        public static ImageFileInfo GetIdeaLogo(long accId)
        {
            // The cast decides which LogoList overload the bare null argument binds to. A null id
            // list is passed rather than specific ids.
            var res = Material.LogoList(accId, (List<long>)null);
            if(res.Status == EStatus.Sucess && res.Datas != null && res.Datas.Length > 0)
            {
                return res.Datas[0];
            }
            return null;
        }


        /// <summary>
        /// 获取视频信息
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="md5">视频文件的MD5</param>
        public static VideoFileInfo GetVideoFileItem(long accId, string md5)
        {
            // The MD5 overload of the video lookup. Like the id overload, it returns the first
            // entry of a successful, non-empty result, or null.
            var ret = Material.VideoList(accId, new List<string>() { md5 });

            if (ret.Status == EStatus.Sucess && ret.Datas != null && ret.Datas.Length > 0)
            {
                return ret.Datas[0];
            }
            return null;
        }

        /// <summary>
        /// 获取创意名称
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="ideaId"></param>
        /// <returns></returns>
        public static string GetIdeaName(long accId, long ideaId, bool isCache = true)
        {
            // An account id of 0 returns an empty title at once, with no query and no cache entry.
            if (accId == 0)
                return string.Empty;

            // The key joins the platform's integer value, the account id and the idea id with
            // underscores. For account 123 and idea 456 the key ends in "_123_456", so the same
            // idea id under two accounts gets two separate entries.
            string key = ((int)EPlatform.Huichuan).ToString() + "_" + accId.ToString() + "_" + ideaId.ToString();
            // 先获取缓存数据
            if (isCache)
            {
                // When isCache is true, a cached title is returned without touching the database.
                // On a miss, or when isCache is false, the query below runs.
                object objCache = _cacheIdeaName.Get(key);
                if (objCache != null)
                    return objCache.ToString();
            }

            // Reads the IdeaList title column while the condition below filters on the Idea
            // table's id.
            Command ideaCommand = HuiChuan.Idea.Select(
              HuiChuan.IdeaList.Title
              );

            // Only one idea id is compared, so the scalar is the title of that idea.
            ideaCommand.WhereBuilder = HuiChuan.Idea.IdeaId == ideaId;


            // The scalar runs on the account's own database. A null result returns an empty string
            // and is not cached, so an unknown idea is queried again on every call.
            object val = ideaCommand.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            if (val != null)
            {

                // Set replaces an existing entry, so a call made with isCache set to false also
                // refreshes an older cached title. The entry expires CacheTimeout seconds after it
                // was last read.
                _cacheIdeaName.Set(key, val, new CacheItemPolicy() { SlidingExpiration = TimeSpan.FromSeconds(AppConfig.CacheTimeout) });
                // The raw scalar is what sits in the cache. Both this return and the cached path
                // convert it with ToString.
                return val.ToString();
            }
            return string.Empty;
        }


        /// <summary>
        /// Entry point for a report run. It passes the accounts, the date range and six report
        /// types to ReportManager.StatisReportWithDownload. It then rebuilds the material tables
        /// either at once or after the returned downloads complete, and it blocks the caller until
        /// that rebuild has run.
        /// </summary>
        public static void BuildReport(MMaterialReportItem reportItem)
        {
            // Every account id is filed under the single Huichuan platform key. Duplicates in
            // AccountIds are kept.
            Dictionary<int, List<long>> accounts = new Dictionary<int, List<long>>();
            accounts[(int)EPlatform.Huichuan] = new List<long>();
            accounts[(int)EPlatform.Huichuan].AddRange(reportItem.AccountIds);

            MStatisBuild mStatisBuild = new MStatisBuild();

            mStatisBuild.Accounts = accounts;
            mStatisBuild.isMomRatio = false;
            mStatisBuild.startTime = reportItem.StartDate;
            mStatisBuild.endTime = reportItem.EndDate;
            // The six report types cover both the account report data and the material data. The
            // clearing step below uses this same list.
            mStatisBuild.rType = new List<EReportType>()
            {
                EReportType.ReportBaseData,
                EReportType.ReportChange,
                EReportType.ReportCustomerFlowData,
                EReportType.ReportIM,
                EReportType.MaterialBase,
                EReportType.MaterialCustomerFlowData
            };
            // With IsClear set, the index events for the date range and these report types are
            // reset for each account before the statistics call is made. Each reset uses a
            // data-download auth built for that account.
            if (reportItem.IsClear)
            {
                foreach (var ac in mStatisBuild.Accounts)
                {
                    foreach (var acId in ac.Value)
                    {
                        // The null-conditional on rType only matters if the list is removed. As
                        // written, the six types are always passed.
                        Prilarix.Data.V3.Huichuan.DataManager.Methods.ResetReportIndexEvent(Auth.GetAuth((EPlatform)ac.Key, acId, DataOperation.DataDownload, 0), mStatisBuild.startTime, mStatisBuild.endTime, mStatisBuild.rType?.ToArray());
                    }
                }
            }
            // A null or empty result means there is nothing to wait for, so the tables are rebuilt
            // at once on this thread.
            var ret = ReportManager.StatisReportWithDownload(mStatisBuild);

            if (ret == null || ret.Length <= 0)
            {
                // 直接构建
                BuildReportReal(reportItem);
                return;
            }

            // Each returned item goes into the shared download pool before the progress group that
            // tracks those items is created.
            foreach (var item in ret)
            {
                AppConfig.DownReportPool.Add(item);
            }
            // The reset must come before the wait. It arms the event so that WaitOne below blocks
            // until BuildReportReal, run by the completion callback, sets it again in its finally
            // block. WaitOne has no timeout, so the wait lasts until that callback has run.
            _manualResetEvent.Reset();
            ProgressGroup progressgroup = new ProgressGroup("报表统计下载", ret.ToArray());

            // The callback ignores the notice it receives and rebuilds the report from the
            // reportItem captured here.
            progressgroup.CompleteCallback += delegate (ProgressNotice progressitem)
            {
                BuildReportReal(reportItem);
            };
            // BuildReport returns only after the callback's rebuild has finished or thrown.
            _manualResetEvent.WaitOne();
        }
        /// <summary>
        /// Converts both dates to day numbers with Tools.GetDay, clears both material report tables
        /// in the shared report database, and then builds image and video rows for each account in
        /// parallel. The per-account builders catch and log their own errors, so one failing
        /// account does not stop the others. The finally block runs whatever happens in the deletes
        /// or the loop.
        /// </summary>
        private static void BuildReportReal(MMaterialReportItem reportItem)
        {
            int startDate = Tools.GetDay(reportItem.StartDate);
            int endDate = Tools.GetDay(reportItem.EndDate);
            // Every account writes into this one report database, while each builder reads its
            // source data from the account's own database.
            DBIndex dbReportIndex = DBKeyHelper.GetDBReportIndex();
            try
            {
                // The deletes are given no condition here, so both tables are emptied before any
                // account is rebuilt. Afterwards they hold rows only for the accounts of this run.
                HuiChuanReport.MaterialReportImage.Delete().ExecuteNonQuery(dbReportIndex);
                HuiChuanReport.MaterialReportVideo.Delete().ExecuteNonQuery(dbReportIndex);

                // Different accounts run concurrently, and each one issues its own inserts into
                // the shared tables.
                Parallel.ForEach(reportItem.AccountIds, accId =>
                {
                    BuildReportImage(accId, startDate, endDate, dbReportIndex);
                    // Within one account, the video build always starts after the image build has
                    // returned.
                    BuildReportVideo(accId, startDate, endDate, dbReportIndex);
                });
            }
            finally
            {
                // This must stay the last step of the rebuild, because it releases the thread waiting
                // in BuildReport, also when the rebuild throws. On the direct path the event is
                // already signalled, so setting it again changes nothing.
                _manualResetEvent.Set();
            }
        }

        /// <summary>
        /// 构建图片素材的报表数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        private static void BuildReportImage(long accId, int startDate, int endDate, DBIndex dbIndex)
        {
            // Builds one row per image MD5 for an account. The per-idea sums for the four image
            // styles are grouped by the MD5 of the images those ideas use, and all rows are
            // inserted in one batch into the report database. Any exception is logged and
            // swallowed, and the account then contributes no image rows.
            try
            {
                // Only ideas of these four styles are read. GetImageMaterialReport looks at the
                // second and third pictures only for For_Mutiple.
                List<Value> szStyles = new List<Value>
                {
                    (int)EIdeaStyle.For_Fict ,
                    ( int)EIdeaStyle.For_SinglePic ,
                    (int)EIdeaStyle.For_Mutiple  ,
                    (int)EIdeaStyle.For_Triple
                };

                // Idea data comes from the account's database. The report database in dbIndex is
                // used only for the insert.
                DBIndex index = DBKeyHelper.GetDBIndex(accId);

                Dictionary<long, BasicHcMaterialReport> DicBasic = GetReportBasicData(index, szStyles, startDate, endDate);

                // If no idea of these styles has statistics in the range, the account gets no
                // image rows.
                if (DicBasic == null || DicBasic.Count <= 0)
                {
                    return;
                }

                // 查询图片数据
                Dictionary<string, string> dicStatis = new Dictionary<string, string>();
                // dicReport maps each image MD5 to the ids of the ideas that use it, and dicStatis
                // maps the MD5 to a display file name. The out argument replaces the dictionary
                // created just above.
                Dictionary<string, List<long>> dicReport = GetImageMaterialReport(index, DicBasic.Keys.ToList(), out dicStatis);

                if (dicReport.Count <= 0)
                {
                    return;
                }

                List<Parameters> paramss = new List<Parameters>();
                // Each MD5 group is summed through BasicHcMaterialReport.Add over those of its
                // ideas that have a statistics row. Ideas without a row are skipped.
                foreach (var item in dicReport)
                {
                    BasicHcMaterialReport materialReport = new BasicHcMaterialReport();

                    // PlanCount is the number of distinct plan ids among the summed ideas. For
                    // example, ideas 1, 2 and 3 under plans 10, 10 and 11 give a PlanCount of 2.
                    var planIds = new List<long>();
                    foreach (long ideaId in item.Value)
                    {
                        if (DicBasic.ContainsKey(ideaId))
                        {
                            BasicHcMaterialReport reportItem = DicBasic[ideaId];
                            if (!planIds.Contains(reportItem.PlanId))
                            {
                                planIds.Add(reportItem.PlanId);
                            }
                            materialReport.Add(DicBasic[ideaId]);
                        }
                    }
                    // This assignment replaces whatever PlanCount the summed entries carried with
                    // the distinct count.
                    materialReport.PlanCount = planIds.Count;
                    // If an MD5 has no file-name entry, TryGetValue leaves fileName null and the
                    // row is written with a null name.
                    string fileName = null;
                    dicStatis.TryGetValue(item.Key, out fileName);

                    materialReport.FileName = fileName;

                    Parameter[] parameters = GetImageParameters(item.Key, accId, materialReport);

                    paramss.Add(parameters);
                }

                // dicReport was checked to be non-empty, so this single insert always carries at
                // least one row for the account.
                HuiChuanReport.MaterialReportImage.Insert(paramss.ToArray()).ExecuteNonQuery(dbIndex);
            }
            catch (Exception e)
            {
                // Only the log keeps the exception. The account's image rows are simply absent
                // from the table.
                Diagnostics.AppLogger.Logger.Error("提取图片素材报表错误", e);
            }

        }

        /// <summary>
        /// 生成构建图片创意的参数
        /// </summary>
        /// <param name="md5"></param>
        /// <param name="accId"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        private static Parameter[] GetImageParameters(string md5, long accId, BasicHcMaterialReport report)
        {
            // Maps a summed group to the image report columns. Device, Year, Month, Day and Week
            // are written as 0, since the row is not split by date or device. PhoneCallCount fills
            // both Phone_conversion and AttachCreative_phoneClick. WebAddToCartCount goes back
            // into AddToCartApi_conversion, the column it was read from. Columns not listed here,
            // such as AddToCart_conversion, AttachCreative_formSubmit and the seven-day and amount
            // columns, receive no value.
            return new Parameter[]
            {
                HuiChuanReport.MaterialReportImage.MD5 == md5,
                HuiChuanReport.MaterialReportImage.AccountId == accId,
                HuiChuanReport.MaterialReportImage.IdeaCount == report.IdeaCount,
                HuiChuanReport.MaterialReportImage.PlanCount == report.PlanCount,
                HuiChuanReport.MaterialReportImage.FileName == report.FileName,
                HuiChuanReport.MaterialReportImage.Device == 0,
                HuiChuanReport.MaterialReportImage.Year == 0,
                HuiChuanReport.MaterialReportImage.Month == 0,
                HuiChuanReport.MaterialReportImage.Day == 0,
                HuiChuanReport.MaterialReportImage.Week == 0,
                HuiChuanReport.MaterialReportImage.Cost == report.Cost,
                HuiChuanReport.MaterialReportImage.Display == report.Display,
                HuiChuanReport.MaterialReportImage.Click == report.Click,
                HuiChuanReport.MaterialReportImage.BindingConversion == report.Conv,
                HuiChuanReport.MaterialReportImage.DeepBindingConversion == report.DeepConv,
                HuiChuanReport.MaterialReportImage.DownloadCreate_conversion == report.DownloadStarted,
                HuiChuanReport.MaterialReportImage.Downloaded_conversion == report.DownloadFinish,
                HuiChuanReport.MaterialReportImage.Activate_conversion == report.Active,
                HuiChuanReport.MaterialReportImage.CompleteRegistrationApi_conversion == report.Register,
                HuiChuanReport.MaterialReportImage.PurchaseApi_conversion == report.AppBuy,
                HuiChuanReport.MaterialReportImage.Retained_conversion == report.EventNextDayStay,
                HuiChuanReport.MaterialReportImage.ViewContent_conversion == report.View,
                HuiChuanReport.MaterialReportImage.Search_conversion == report.Search,
                HuiChuanReport.MaterialReportImage.FormSubmit_conversion == report.Form,
                HuiChuanReport.MaterialReportImage.Phone_conversion == report.PhoneCallCount,
                HuiChuanReport.MaterialReportImage.Download_conversion == report.DownloadClick,
                HuiChuanReport.MaterialReportImage.AddToCartApi_conversion == report.WebAddToCartCount,
                HuiChuanReport.MaterialReportImage.AddToWishlist_conversion == report.AddToWishListCount,
                HuiChuanReport.MaterialReportImage.InitiateCheckout_conversion == report.GoToCheckCount,
                HuiChuanReport.MaterialReportImage.Purchase_conversion == report.WebBuy,
                HuiChuanReport.MaterialReportImage.CompleteRegistration_conversion == report.WebRegisterCount,
                HuiChuanReport.MaterialReportImage.Consult_conversion == report.Consult,
                HuiChuanReport.MaterialReportImage.Other_conversion == report.OtherConv,
                HuiChuanReport.MaterialReportImage.Scheme_schemeNum == report.AppCallSuccess,
                HuiChuanReport.MaterialReportImage.AttachCreative_phoneClick == report.PhoneCallCount,
                HuiChuanReport.MaterialReportImage.Video_playNum == report.TotalPlay,
                HuiChuanReport.MaterialReportImage.Video_effectPlayNum == report.ValidPlay,
                HuiChuanReport.MaterialReportImage.Video_p25PlayNum == report.Play25FeedBreak,
                HuiChuanReport.MaterialReportImage.Video_p50PlayNum == report.Play50FeedBreak,
                HuiChuanReport.MaterialReportImage.Video_p75PlayNum == report.Play75FeedBreak,
                HuiChuanReport.MaterialReportImage.Video_p90PlayNum == report.Play90FeedBreak,
                HuiChuanReport.MaterialReportImage.Video_p100PlayNum == report.Play100FeedBreak,
                HuiChuanReport.MaterialReportImage.Video_viewTimeCvr == report.AveragePlayTime
            };
        }

        /// <summary>
        /// 查询图片的其他材料的数据
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="ideaIds"></param>
        /// <param name="dicStatis"></param>
        /// <returns></returns>
        private static Dictionary<string, List<long>> GetImageMaterialReport(DBIndex dbIndex, List<long> ideaIds, out Dictionary<string, string> dicStatis)
        {
            // For the given ideas, returns a map from image MD5 to the ids of the ideas showing
            // that image, and through dicStatis a map from MD5 to "name.extension". The ideas are
            // first turned into a map from picture URL to idea ids, and the MD5 table then
            // translates each URL into its MD5. An empty result from either query returns an empty
            // map and leaves dicStatis empty.
            dicStatis = new Dictionary<string, string>();
            // The ids are wrapped as Value items so that the == condition below can compare
            // against all of them at once.
            List<Value> hcIds = new List<Value>();
            foreach (var id in ideaIds)
            {
                hcIds.Add(id);
            }

            // 查询图片数据
            Command command1 = HuiChuan.IdeaList.Select(
                HuiChuan.Idea.IdeaId,
                HuiChuan.Idea.Style,
                HuiChuan.Idea.Pic1Img,
                HuiChuan.Idea.Pic2Img,
                HuiChuan.Idea.Pic3Img
                );

            command1.WhereBuilder = HuiChuan.Idea.IdeaId == hcIds.ToArray();

            // This query, like the second one, runs on the account's database.
            DataReader reader1 = command1.ExecuteDataReader(dbIndex);
            if (reader1 == null || reader1.Count <= 0)
            {
                return new Dictionary<string, List<long>>();
            }
            Dictionary<string, List<long>> hcImages = new Dictionary<string, List<long>>();
            foreach (DataReaderItem readerItem in reader1.Read())
            {
                // An id that cannot be converted becomes 0. A style that cannot be converted
                // becomes 0 and is therefore treated as a non-multiple style.
                long ideaId = MyConvert.ToLong(readerItem[HuiChuan.Idea.IdeaId], 0);
                int style = MyConvert.ToInt(readerItem[HuiChuan.Idea.Style], 0);

                List<string> imagesTxt = new List<string>();

                // Pic1Img is read for every style. A null column adds nothing.
                object obj1 = readerItem[HuiChuan.Idea.Pic1Img];
                if (obj1 != null)
                    imagesTxt.Add(obj1.ToString());

                // Only For_Mutiple ideas contribute Pic2Img and Pic3Img, so For_Triple and the
                // other styles map through their first picture alone.
                if (style == (int)EIdeaStyle.For_Mutiple)
                {
                    obj1 = readerItem[HuiChuan.Idea.Pic2Img];
                    if (obj1 != null)
                        imagesTxt.Add(obj1.ToString());
                    obj1 = readerItem[HuiChuan.Idea.Pic3Img];
                    if (obj1 != null)
                        imagesTxt.Add(obj1.ToString());
                }

                foreach (var item in imagesTxt)
                {
                    // Empty URLs are skipped. Each idea is listed at most once per URL, even when
                    // two of its pictures share that URL.
                    if (string.IsNullOrEmpty(item)) continue;

                    if (!hcImages.ContainsKey(item))
                    {
                        hcImages[item] = new List<long>();
                    }
                    if (!hcImages[item].Contains(ideaId))
                    {
                        hcImages[item].Add(ideaId);
                    }
                }
            }

            // This query has no condition, so every row it returns is scanned. Only rows whose URL
            // appears in hcImages add ideas to the result.
            Command command2 = HuiChuan.ImagesMd5.Select(
              HuiChuan.ImagesMd5.MD5,
              HuiChuan.MaterialUploadImage.Name,
              HuiChuan.ImagesMd5.Extension,
              HuiChuan.MaterialUploadImage.HcImageUrl);


            DataReader reader2 = command2.ExecuteDataReader(dbIndex);
            if (reader2 == null || reader2.Count <= 0)
            {
                return new Dictionary<string, List<long>>();
            }
            Dictionary<string, List<long>> dicReport = new Dictionary<string, List<long>>();

            foreach (var item in reader2.Read())
            {
                // The MD5 cell is cast to string for this check. Rows with an empty MD5, or with
                // an empty URL as checked below, are ignored.
                if (!string.IsNullOrEmpty((string)item[HuiChuan.ImagesMd5.MD5]))
                {
                    string fileName = MyConvert.ToString(item[HuiChuan.MaterialUploadImage.Name]);
                    string fileExt = MyConvert.ToString(item[HuiChuan.ImagesMd5.Extension]);
                    string md5 = item[HuiChuan.ImagesMd5.MD5].ToString();
                    string hcUrl = MyConvert.ToString(item[HuiChuan.MaterialUploadImage.HcImageUrl]);

                    if (!string.IsNullOrEmpty(hcUrl))
                    {
                        // The first name seen for an MD5 is kept, even when that row's URL is not
                        // used by any of these ideas. A name "banner" with extension "png" gives
                        // "banner.png", and an empty extension leaves a trailing dot.
                        if (!dicStatis.ContainsKey(md5))
                            dicStatis[md5] = fileName + "." + fileExt;

                        // The URL must match a picture URL exactly as stored on the idea. Two URLs
                        // that share one MD5 merge their idea lists under that MD5.
                        if (hcImages.ContainsKey(hcUrl))
                        {
                            if (!dicReport.ContainsKey(md5))
                            {
                                dicReport[md5] = new List<long>();
                            }
                            dicReport[md5].AddRange(hcImages[hcUrl]);
                        }
                    }
                }
            }
            return dicReport;
        }

        /// <summary>
        /// 构建视频素材的报表数据
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        private static void BuildReportVideo(long accId, int startDate, int endDate, DBIndex dbIndex)
        {
            // Does for video ideas what BuildReportImage does for image ideas. It sums per-idea
            // statistics for the two video styles, groups them by the MD5 of each idea's video,
            // and inserts one row per MD5 into the report database in one batch. Exceptions are
            // logged and swallowed, and the account is then left without video rows.
            try
            {
                // Ideas of these two styles are the ones whose VideoId GetVideoMaterialReport
                // reads.
                List<Value> szStyles = new List<Value>
                {
                    (int)EIdeaStyle.For_DemandTemplate_MobileCenterTemplate,
                    ( int)EIdeaStyle.For_VideoTemplate
                };

                // As in the image build, source data comes from the account's database, and the
                // insert goes to dbIndex.
                DBIndex index = DBKeyHelper.GetDBIndex(accId);

                Dictionary<long, BasicHcMaterialReport> DicBasic = GetReportBasicData(index, szStyles, startDate, endDate);

                if (DicBasic == null || DicBasic.Count <= 0)
                {
                    return;
                }

                // 查询视频数据
                Dictionary<string, string> dicStatis = new Dictionary<string, string>();
                Dictionary<string, List<long>> dicReport = GetVideoMaterialReport(index, DicBasic.Keys.ToList(), out dicStatis);

                // An empty map, whether no idea had a video row or no MD5 row matched, ends the
                // account's video build without an insert.
                if (dicReport == null || dicReport.Count <= 0)
                {
                    return;
                }

                List<Parameters> paramss = new List<Parameters>();
                foreach (var item in dicReport)
                {
                    BasicHcMaterialReport materialReport = new BasicHcMaterialReport();

                    var planIds = new List<long>();
                    // As for images, only ideas with a statistics row are summed, and PlanCount
                    // counts their distinct plan ids.
                    foreach (long ideaId in item.Value)
                    {
                        if (DicBasic.ContainsKey(ideaId))
                        {
                            BasicHcMaterialReport reportItem = DicBasic[ideaId];
                            if (!planIds.Contains(reportItem.PlanId))
                            {
                                planIds.Add(reportItem.PlanId);
                            }
                            materialReport.Add(DicBasic[ideaId]);
                        }
                    }
                    materialReport.PlanCount = planIds.Count;

                    string fileName = null;
                    // The file name is the video name stored with the MD5, or null when none was
                    // found.
                    dicStatis.TryGetValue(item.Key, out fileName);

                    materialReport.FileName = fileName;
                    Parameter[] parameters = GetVideoParameters(item.Key, accId, materialReport);

                    paramss.Add(parameters);
                }

                // The map was checked to be non-empty, so this insert carries at least one row.
                HuiChuanReport.MaterialReportVideo.Insert(paramss.ToArray()).ExecuteNonQuery(dbIndex);
            }
            catch (Exception e)
            {
                // The exception is kept only in the log, and the account's video rows stay absent.
                Diagnostics.AppLogger.Logger.Error("提取视频素材报表错误", e);
            }
        }

        /// <summary>
        /// 生成构建视频创意的参数
        /// </summary>
        /// <param name="md5"></param>
        /// <param name="accId"></param>
        /// <param name="report"></param>
        /// <returns></returns>
        private static Parameter[] GetVideoParameters(string md5, long accId, BasicHcMaterialReport report)
        {
            // Applies the same column mapping as GetImageParameters to the video report table. The
            // date and device columns are 0, PhoneCallCount fills both phone columns, and the
            // columns left out there are left out here as well.
            return new Parameter[]
            {
                HuiChuanReport.MaterialReportVideo.MD5 == md5,
                HuiChuanReport.MaterialReportVideo.AccountId == accId,
                HuiChuanReport.MaterialReportVideo.IdeaCount == report.IdeaCount,
                HuiChuanReport.MaterialReportVideo.PlanCount == report.PlanCount,
                HuiChuanReport.MaterialReportVideo.FileName == report.FileName,
                HuiChuanReport.MaterialReportVideo.Device == 0,
                HuiChuanReport.MaterialReportVideo.Year == 0,
                HuiChuanReport.MaterialReportVideo.Month == 0,
                HuiChuanReport.MaterialReportVideo.Day == 0,
                HuiChuanReport.MaterialReportVideo.Week == 0,
                HuiChuanReport.MaterialReportVideo.Cost == report.Cost,
                HuiChuanReport.MaterialReportVideo.Display == report.Display,
                HuiChuanReport.MaterialReportVideo.Click == report.Click,
                HuiChuanReport.MaterialReportVideo.BindingConversion == report.Conv,
                HuiChuanReport.MaterialReportVideo.DeepBindingConversion == report.DeepConv,
                HuiChuanReport.MaterialReportVideo.DownloadCreate_conversion == report.DownloadStarted,
                HuiChuanReport.MaterialReportVideo.Downloaded_conversion == report.DownloadFinish,
                HuiChuanReport.MaterialReportVideo.Activate_conversion == report.Active,
                HuiChuanReport.MaterialReportVideo.CompleteRegistrationApi_conversion == report.Register,
                HuiChuanReport.MaterialReportVideo.PurchaseApi_conversion == report.AppBuy,
                HuiChuanReport.MaterialReportVideo.Retained_conversion == report.EventNextDayStay,
                HuiChuanReport.MaterialReportVideo.ViewContent_conversion == report.View,
                HuiChuanReport.MaterialReportVideo.Search_conversion == report.Search,
                HuiChuanReport.MaterialReportVideo.FormSubmit_conversion == report.Form,
                HuiChuanReport.MaterialReportVideo.Phone_conversion == report.PhoneCallCount,
                HuiChuanReport.MaterialReportVideo.Download_conversion == report.DownloadClick,
                HuiChuanReport.MaterialReportVideo.AddToCartApi_conversion == report.WebAddToCartCount,
                HuiChuanReport.MaterialReportVideo.AddToWishlist_conversion == report.AddToWishListCount,
                HuiChuanReport.MaterialReportVideo.InitiateCheckout_conversion == report.GoToCheckCount,
                HuiChuanReport.MaterialReportVideo.Purchase_conversion == report.WebBuy,
                HuiChuanReport.MaterialReportVideo.CompleteRegistration_conversion == report.WebRegisterCount,
                HuiChuanReport.MaterialReportVideo.Consult_conversion == report.Consult,
                HuiChuanReport.MaterialReportVideo.Other_conversion == report.OtherConv,
                HuiChuanReport.MaterialReportVideo.Scheme_schemeNum == report.AppCallSuccess,
                HuiChuanReport.MaterialReportVideo.AttachCreative_phoneClick == report.PhoneCallCount,
                HuiChuanReport.MaterialReportVideo.Video_playNum == report.TotalPlay,
                HuiChuanReport.MaterialReportVideo.Video_effectPlayNum == report.ValidPlay,
                HuiChuanReport.MaterialReportVideo.Video_p25PlayNum == report.Play25FeedBreak,
                HuiChuanReport.MaterialReportVideo.Video_p50PlayNum == report.Play50FeedBreak,
                HuiChuanReport.MaterialReportVideo.Video_p75PlayNum == report.Play75FeedBreak,
                HuiChuanReport.MaterialReportVideo.Video_p90PlayNum == report.Play90FeedBreak,
                HuiChuanReport.MaterialReportVideo.Video_p100PlayNum == report.Play100FeedBreak,
                HuiChuanReport.MaterialReportVideo.Video_viewTimeCvr == report.AveragePlayTime
            };
        }

        /// <summary>
        /// 查询视频的其他材料的数据
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="ideaIds"></param>
        /// <param name="dicStatis"></param>
        /// <returns></returns>
        private static Dictionary<string, List<long>> GetVideoMaterialReport(DBIndex dbIndex, List<long> ideaIds, out Dictionary<string, string> dicStatis)
        {
            // Maps each video MD5 to the ideas using that video, and through dicStatis maps the
            // MD5 to the video name. The first query gives each idea's platform video id, and the
            // second looks those ids up in the video MD5 table. An empty result from either query
            // returns an empty map.
            dicStatis = new Dictionary<string, string>();
            List<Value> hcIds = new List<Value>();
            foreach (var id in ideaIds)
            {
                hcIds.Add(id);
            }

            // 查询视频数据
            Command command1 = HuiChuan.IdeaList.Select(
                HuiChuan.Idea.IdeaId, HuiChuan.Idea.VideoId);

            // The ideas are matched by any of the wrapped ids, as in the image lookup.
            command1.WhereBuilder = HuiChuan.Idea.IdeaId == hcIds.ToArray();

            DataReader reader1 = command1.ExecuteDataReader(dbIndex);
            if (reader1 == null || reader1.Count <= 0)
            {
                return new Dictionary<string, List<long>>();
            }
            Dictionary<long, List<long>> hcVideos = new Dictionary<long, List<long>>();
            List<Value> szVideos = new List<Value>();
            foreach (DataReaderItem readerItem in reader1.Read())
            {
                long ideaId = MyConvert.ToLong(readerItem[HuiChuan.Idea.IdeaId], 0);
                // A missing or unconvertible video id becomes 0, so all such ideas are grouped
                // under id 0.
                long hcVideoId = MyConvert.ToLong(readerItem[HuiChuan.Idea.VideoId], 0);
                if (!hcVideos.ContainsKey(hcVideoId))
                {
                    hcVideos[hcVideoId] = new List<long>();
                }
                // Ideas are appended without a duplicate check, and szVideos gets one entry per
                // idea row. A video shared by three ideas therefore appears three times in the
                // filter list.
                hcVideos[hcVideoId].Add(ideaId);
                szVideos.Add(new Value( hcVideoId));
            }

            Command command2 = HuiChuan.VideosMd5.Select(
              HuiChuan.VideosMd5.HcVideoId,
              HuiChuan.VideosMd5.MD5,
              HuiChuan.MaterialMcVideo.VideoName);

            // Only MD5 rows for these video ids are read, unlike the unfiltered query in the image
            // lookup.
            command2.WhereBuilder = HuiChuan.VideosMd5.HcVideoId == szVideos.ToArray();

            DataReader reader2 = command2.ExecuteDataReader(dbIndex);
            if (reader2 == null || reader2.Count <= 0)
            {
                return new Dictionary<string, List<long>>();
            }
            Dictionary<string, List<long>> dicReport = new Dictionary<string, List<long>>();

            foreach (var item in reader2.Read())
            {
                // Rows with an empty MD5 are skipped. The cell is cast to string for this check.
                if (!string.IsNullOrEmpty((string)item[HuiChuan.VideosMd5.MD5]))
                {
                    string md5 = item[HuiChuan.VideosMd5.MD5].ToString();
                    long vid = MyConvert.ToLong(item[HuiChuan.VideosMd5.HcVideoId], 0);
                    string name = MyConvert.ToString(item[HuiChuan.MaterialMcVideo.VideoName]);
                    // A returned video id that is not in hcVideos adds neither ideas nor a name.
                    if (hcVideos.ContainsKey(vid))
                    {
                        if (!dicReport.ContainsKey(md5))
                        {
                            dicReport[md5] = new List<long>();
                        }
                        // The name is overwritten on each matching row, so the last row read for
                        // an MD5 decides it, whereas the image lookup keeps the first. Video ids
                        // that share an MD5 merge their idea lists.
                        dicStatis[md5] = name;
                        dicReport[md5].AddRange(hcVideos[vid]);
                    }
                }
            }
            return dicReport;
        }

        /// <summary>
        /// 获取慧川的基础数据
        /// </summary>
        /// <param name="dbIndex"></param>
        /// <param name="szStyles"></param>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        private static Dictionary<long, BasicHcMaterialReport> GetReportBasicData(DBIndex dbIndex, List<Value> szStyles, int startDate, int endDate)
        {
            // 从慧川账户报表中提取计划下的创意。
            Command command = HuiChuan.IdeaReport.Select(

                ColumnsIdeaReport.ToArray());
            // Grouping on both the idea id and the plan id gives one row per pair.
            // ColumnsIdeaReport selects these two keys plus the SUM() of each statistic, and the
            // row reads below look cells up by those same SUM() expressions.
            command.Group = new GroupBy(HuiChuan.IdeaList.IdeaId, HuiChuan.IdeaList.PlanId);

            // Days are compared as the numbers produced by Tools.GetDay, with both ends included.
            // The style condition matches any value in szStyles.
            command.WhereBuilder = HuiChuan.Idea.Style == szStyles.ToArray() & HuiChuan.IdeaReport.Day >= startDate & HuiChuan.IdeaReport.Day <= endDate;

            DataReader reader = command.ExecuteDataReader(dbIndex);

            Dictionary<long, BasicHcMaterialReport> BasicData = new Dictionary<long, BasicHcMaterialReport>();

            // Entries are stored by idea id alone, so an idea returned under more than one plan id
            // keeps only the last row read. Each entry starts with IdeaCount and PlanCount set to
            // 1.
            foreach (DataReaderItem row in reader.Read())
            {
                // Ids that cannot be converted become 0, so such rows share the key 0.
                long ideaId = MyConvert.ToLong(row[HuiChuan.IdeaList.IdeaId], 0);
                long planId = MyConvert.ToLong(row[HuiChuan.IdeaList.PlanId], 0);

                BasicData[ideaId] = new BasicHcMaterialReport()
                {
                    PlanId = planId,
                    PlanCount = 1,
                    IdeaCount = 1,
                    Display = MyConvert.ToInt(row[HuiChuan.IdeaReport.Display.SUM()], 0),
                    Click = MyConvert.ToInt(row[HuiChuan.IdeaReport.Click.SUM()], 0),
                    Cost = MyConvert.ToDouble(row[HuiChuan.IdeaReport.Cost.SUM()], 0),
                    Conv = MyConvert.ToInt(row[HuiChuan.IdeaReport.BindingConversion.SUM()], 0),
                    DeepConv = MyConvert.ToInt(row[HuiChuan.IdeaReport.DeepBindingConversion.SUM()], 0),
                    DownloadStarted = MyConvert.ToInt(row[HuiChuan.IdeaReport.DownloadCreate_conversion.SUM()], 0),
                    DownloadFinish = MyConvert.ToInt(row[HuiChuan.IdeaReport.Downloaded_conversion.SUM()], 0),
                    Active = MyConvert.ToInt(row[HuiChuan.IdeaReport.Activate_conversion.SUM()], 0),
                    Register = MyConvert.ToInt(row[HuiChuan.IdeaReport.CompleteRegistrationApi_conversion.SUM()], 0),
                    AppBuy = MyConvert.ToInt(row[HuiChuan.IdeaReport.PurchaseApi_conversion.SUM()], 0),
                    EventNextDayStay = MyConvert.ToInt(row[HuiChuan.IdeaReport.Retained_conversion.SUM()], 0),
                    View = MyConvert.ToInt(row[HuiChuan.IdeaReport.ViewContent_conversion.SUM()], 0),
                    Search = MyConvert.ToInt(row[HuiChuan.IdeaReport.Search_conversion.SUM()], 0),
                    Form = MyConvert.ToInt(row[HuiChuan.IdeaReport.FormSubmit_conversion.SUM()], 0),
                    PhoneCallCount = MyConvert.ToInt(row[HuiChuan.IdeaReport.Phone_conversion.SUM()], 0),
                    DownloadClick = MyConvert.ToInt(row[HuiChuan.IdeaReport.Download_conversion.SUM()], 0),
                    WebAddToCartCount = MyConvert.ToInt(row[HuiChuan.IdeaReport.AddToCartApi_conversion.SUM()], 0),
                    AddToWishListCount = MyConvert.ToInt(row[HuiChuan.IdeaReport.AddToWishlist_conversion.SUM()], 0),
                    GoToCheckCount = MyConvert.ToInt(row[HuiChuan.IdeaReport.InitiateCheckout_conversion.SUM()], 0),
                    WebBuy = MyConvert.ToInt(row[HuiChuan.IdeaReport.Purchase_conversion.SUM()], 0),
                    WebRegisterCount = MyConvert.ToInt(row[HuiChuan.IdeaReport.CompleteRegistration_conversion.SUM()], 0),
                    Consult = MyConvert.ToInt(row[HuiChuan.IdeaReport.Consult_conversion.SUM()], 0),
                    OtherConv = MyConvert.ToInt(row[HuiChuan.IdeaReport.Other_conversion.SUM()], 0),
                    AppCallSuccess = MyConvert.ToInt(row[HuiChuan.IdeaReport.Scheme_schemeNum.SUM()], 0),
                    TotalPlay = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_playNum.SUM()], 0),
                    ValidPlay = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_effectPlayNum.SUM()], 0),
                    Play25FeedBreak = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_p25PlayNum.SUM()], 0),
                    Play50FeedBreak = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_p50PlayNum.SUM()], 0),
                    Play75FeedBreak = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_p75PlayNum.SUM()], 0),
                    Play90FeedBreak = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_p90PlayNum.SUM()], 0),
                    Play100FeedBreak = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_p100PlayNum.SUM()], 0),
                    AveragePlayTime = MyConvert.ToInt(row[HuiChuan.IdeaReport.Video_viewTimeCvr.SUM()], 0)
                };
            }
            // An empty dictionary means no idea of these styles had statistics in the range. The
            // seven-day, amount and ratio sums that ColumnsIdeaReport selects are not copied into
            // the entries.
            return BasicData;
        }
        #endregion
        #region 构建查询sql条件

        public static SqlColumn[] SelectedColumn { get; set; }

        public static JoinTable[] GetIdeaJoins(DBIndex dbIndex)
        {

            return null;
        }

        #endregion

    }
}
