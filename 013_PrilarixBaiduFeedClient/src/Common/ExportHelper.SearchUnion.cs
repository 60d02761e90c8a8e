/*
 * Builds export support data: two header-row templates (Chinese and English) for the import sheet
 * columns, a formatter that turns crowd-targeting ids into display text for union search fields,
 * and a routine that builds the image string for a creative's covers. The crowd formatter writes
 * into a StringBuilder passed in by the caller and returns nothing, so the caller owns the builder
 * and reads the combined text from it. The image routine fetches two lists from
 * MaterialStyleHelper, posters and banner posters. It then either joins their ids, or resolves
 * only the first of each to an image reference through GetIamgeOrTitle.
 */
using Prilarix.Common;
using Prilarix.Login.V3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 导入信息
    /// </summary>
    public partial class ExportHelper
    {
        /// <summary>
        /// Returns two MImport objects whose properties hold column header text rather than data.
        /// Index 0 holds the Chinese labels and index 1 the English ones. Every call builds new
        /// instances.
        /// </summary>
        private static List<Prilarix.Baidu.Feed.Client.Controls.MImport> ExportTypes()
        {
            return new List<Controls.MImport>()
            {
                new Controls.MImport(){AccountId =    "账户ID",  AccountName=    "账户名称", PlanName =    "计划名称", Subject =    "推广单元", AppName =    "产品推广名称", OpenUrl =    "产品推广URL", AppUrl =    "Android推广应用包名", EshopType =    "电商推广类型", CampaignType=    "推广目的", Budget =    "账户层预算", Bgtctltype =    "预算控制计划类型", PromoteTime =    "推广时段", Schedule =    "下线时间", PlanPause =    "计划状态", GroupName =    "单元名称", Ftypes =    "定向版位", DeliveryType =    "定向投放方式", Bidtype =    "出价", PayMode =    "付费模式", Linktype =    "链接类型", LpLink =    "落地页链接", ConvertName =    "转化源名称", TargetConvert =    "优化方式", Bid =    "自定义出价", OcpcBid =    "自定义CPA出价", OptimizeDeepTrans =    "是否深度优化转化", DeepTransType =    "深度优化方式", DeepOcpcBid =    "自定义深度优化CPA出价", AtpFeedId =    "智能优选流式创意场景实验ID", MediaPackage =    "媒体分类包", DeeplinkOnly =    "是否只尝试唤醒", Region =    "地域", Age =    "年龄", Sex =    "性别", LifeStage =    "人生阶段", Education =    "学历", NewInterests =    "兴趣标签", Keywords =    "搜索词定向", Crowd =    "人群包", EshopCrowds =    "电商人群扩展", ShopCrowd =    "店铺客户", ExcludeCrowd =    "除去人群", ExcludeTrans =    "转化已成交用户", ExcludeTransFilterTime =    "转化日期过滤条件", Device =    "设备指定", Version =    "系统版本", App =    "App行为", Network =    "联网方式", AutoExpansion =    "精准扩展", GroupPause =    "单元状态", IdeaName =    "创意名称・必填", IdeaType =    "创意类型", Materialstyle =    "创意样式", Title =    "标题", SubTitle =    "副标题", Image1 =    "图片地址一", Image2 =    "图片地址二", Image3 =    "图片地址三", Video =    "图片、视频合成短视频", Kaiping =    "开屏视频", Banner=    "视频横封", Brand =    "品牌名称", UserPortrait =    "用户头像", Url =    "跳转URL", NaUrl =    "原生广告跳转URL", DownloadUrl =    "应用下载URL", MonitorUrl =    "第三方点击监测", ExposureUrl =    "第三方曝光监测", ULink =    "U-Link协议", ULinkScheme =    "U-Link未安装落地页", IdeaPause =    "创意状态"},
                new Controls.MImport(){AccountId =    "Account ID",  AccountName=    "Account Name", PlanName =    "Plan Name", Subject =    "Promotion", AppName =    "Product Promotion Name", OpenUrl=    "Product Promotion URL", AppUrl =    "App Package Name", EshopType=    "E-Commerce Promotion Type", CampaignType =    "Purpose", Budget =    "Plan Budget", Bgtctltype =    "Plan Budget Type", PromoteTime =    "Ad Delivery Time", Schedule =    "End Time", PlanPause =    "Plan Status", GroupName =    "Promotion Name", Ftypes =    "Placement", DeliveryType =    "Delivery Type", Bidtype =    "Price", PayMode =    "Payment Method", Linktype =    " Link Type", LpLink =    "Landing Page Url", ConvertName =    "Conversion Source Name", TargetConvert =    "Method", Bid =    "Custom Price", OcpcBid =    "Custom cpa Bid", OptimizeDeepTrans =    "Deep Optimize ", DeepTransType =    "Deep Optimize Method ", DeepOcpcBid =    "Custom cpa Bid", AtpFeedId =    "Intelligent streaming creative scene experiment id", MediaPackage =    "The media classification package ", DeeplinkOnly =    "Whether it tries only to wake up", Region =    "Location Targeting", Age =    "Age Targeting", Sex =    "Gender", LifeStage =    "Lifestage", Education =    "Education", Crowd =    "Crowds", ShopCrowd =    "Shop Customer", NewInterests =    "Category", Keywords =    "Keyword Targeting", EshopCrowds =    "E-Commerce Crowd", ExcludeCrowd =    "Exclude Crowds", ExcludeTrans =    "Exclude Transaction Crowd", ExcludeTransFilterTime =    "Date filtering for Exclude Crowds", Device =    "Device", Version =    "OS", App =    "App Behaviour", Network =    "Network", AutoExpansion =    "Expand Targeting Population Range ", GroupPause =    "Promotion status", IdeaName =    "Creative Name -Required", IdeaType =    "Creative Type", Materialstyle =    "Creative Size Type", Title =    "Creative Title", SubTitle =    "Creative Subtitle", Image1 =    "Image Address 1 ", Image2 =    "Image Address 2 ", Image3 =    "Image Address 3 ", Video =    " Image, video synthesis short video", Kaiping =    "Open Screen Video", Banner =    "Open Screen Video", Brand =    "Brand Name", UserPortrait =    "User Profile Picture", Url=    "Jump URL", NaUrl =    "Native Advertising Jump URL", DownloadUrl =    "Application Download Url", MonitorUrl =    "Third Party Click Monitoring", ExposureUrl =    "Third Party Monitoring", ULink =    "U-link Protocol", ULinkScheme =    "U-Link Not Installed Landing Page", IdeaPause =    "Promotion status",}
            };
        }

        /// <summary>
        /// 用于联合搜索的单个值得联合情况
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private static string SearchUnionNameString(long a, string b)
        {
            // The id argument is never read. Null and empty input both come back as null, so
            // callers only need to test for null.
            if (string.IsNullOrEmpty(b))
            {
                return null;
            }
            else
            {
                return b;
            }
        }

        /// <summary>
        /// 用于联合搜索的圈定名
        /// </summary>
        /// <param name="a"></param>
        /// <param name="sb"></param>
        /// <param name="value_a"></param>
        /// <param name="seat_names_value"></param>
        private static void SearchUnionStringBuild(long a, StringBuilder sb, string value_a, string seat_names_value)
        {
            long aAccId = a;
            // Splits on single spaces, so two spaces in a row produce an empty entry and change
            // the count checked below.
            var seat_names = seat_names_value.Split(' ');
            // With any count other than four, nothing is appended, not even value_a. Example:
            // value_a "X" and "123 0 11|22 0" give "X:<name of 123>:<name of 11>,<name of 22>:".
            // The second and fourth parts are not read here.
            if (seat_names.Length == 4)//必须是4个（本账户、其它账户、本账户的商城人群包、账户分享的商城人群包）
            {
                sb.Append(value_a + ":");

                //首先1# 从当前账户查获取人群包名称，获取人群包名称，如果没有，则使用其中的id
                string crowds_name_value = Data.V3.BaiduFeed.BaiduFeedManager.GetCrowdsBundleType(aAccId, seat_names[0].ToLong());
                if (!string.IsNullOrEmpty(crowds_name_value))
                {
                    sb.Append(crowds_name_value + ":");
                }
                else
                {
                    sb.Append(seat_names[0] + ":");
                }

                var shop_crowds_name_value = seat_names[2].Split('|');
                // String.Split never returns an empty array, so this branch runs for every
                // four-part input. If the third part is empty, one empty id is passed to
                // GetShopCrowdSelectionNames.
                if (shop_crowds_name_value.Length > 0)
                {
                    sb.Append(string.Join(",", shop_crowds_name_value.Select(x =>
                    {
                        //2#首先，去shopCrowdsDataGridView这个grid中查找名称，查获取人群包名称，如果没有，则使用其中的id，注意其中有分享的情况
                        return Controls.CrowdDataHandle.GetShopCrowdSelectionNames(aAccId, x);
                    }).ToArray()));
                    // The segment always ends with a colon, so the appended text ends in ":".
                    sb.Append(":");
                }
            }
        }

        #region 创意标题、图片 获取 branchType 405  406   内部特定

        /// <summary>
        /// 创意标题图片获取  有别于before,本方法主要是导出验证使用。
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="createivtyId"></param>
        /// <param name="isVideo">是否视频。否既是系统默认图片</param>
        /// <param name="ftypes"></param>
        /// <param name="branchType"></param>
        /// <returns></returns>
        internal static string GetTitleImage(long aAccId, long createivtyId, bool isVideo, bool ftypes, int[] pFtypeValue, int branchType = 0)
        {
            // Stays empty when no branch below finds an image.
            string titleImages = string.Empty;
            // The bool ftypes is passed on as 1 or 0. The returned flags decide below whether a
            // horizontal video cover is included.
            var typeIsBooL = MaterialStyleHelper.IsFtypes(pFtypeValue, ftypes ? 1 : 0);

            //405 406 不导出视频横封。
            if (branchType == 405 || branchType == 406)
            {
                // Clearing VideoHCover drops banner posters from the id branch and from the video
                // part of the other branch. The non-video path below never checks this flag, so it
                // still uses the banner list.
                typeIsBooL.VideoHCover = false;
            }

            // Both lists are fetched before branching, even when only one is used. The boolean
            // argument is the only difference between this call and the next one.
            var posterImageTypes = MaterialStyleHelper.RandomVideoExtractImage(aAccId, createivtyId, false, 6);

            var bannerPosterImages = MaterialStyleHelper.RandomVideoExtractImage(aAccId, createivtyId, true, 6);

            StringBuilder sbl = new StringBuilder();
            // When ftypes is true, ids are joined with commas within a list and a semicolon
            // between lists. Example: posters [a,b] and banners [c] with isVideo give "a,b;c".
            // Without isVideo the result is just "c".
            if (ftypes)//不带过滤器
            {

                if (isVideo && posterImageTypes.Count > 0)
                {
                    sbl.Append(string.Join(",", posterImageTypes.Select(x => x.ImageId).ToArray()));
                }

                if (typeIsBooL.VideoHCover && bannerPosterImages.Count > 0)
                {
                    // The semicolon is written only if poster ids were written first, so the
                    // result never starts with ";".
                    if (isVideo && posterImageTypes.Count > 0)
                    {
                        sbl.Append(";");
                    }
                    sbl.Append(string.Join(",", bannerPosterImages.Select(x => x.ImageId).ToArray()));
                }

                titleImages = sbl.ToString();
            }
            else
            {
                // This branch uses only the first element of each list and ignores the rest.
                var posterImageType = posterImageTypes.FirstOrDefault();
                var bannerPosterImage = bannerPosterImages.FirstOrDefault();
                if (isVideo)
                {
                    if (typeIsBooL.VideoHCover)
                    {
                        if (posterImageType != null)
                        {
                            // The first poster is resolved from GetImageFullfile to
                            // ImageCommon.GetImageFile, using its height and width, and then to
                            // GetIamgeOrTitle with 3. The first banner poster is added after ";"
                            // only if one exists. If there is no poster but a banner exists, the
                            // result stays empty.
                            titleImages = GetIamgeOrTitle(aAccId, Controls.ImageCommon.GetImageFile(GetImageFullfile(aAccId, createivtyId, posterImageTypes[0])?.FullFile, posterImageTypes[0].Height, posterImageTypes[0].Width), 3) + (bannerPosterImage != null ? ";" + GetIamgeOrTitle(aAccId, Controls.ImageCommon.GetImageFile(GetImageFullfile(aAccId, createivtyId, bannerPosterImages[0])?.FullFile, bannerPosterImages[0].Height, bannerPosterImages[0].Width), 3) : string.Empty);
                        }
                    }
                    else
                    {
                        // A video without a horizontal cover produces only the first poster's
                        // reference.
                        if (posterImageType != null)
                        {
                            titleImages = GetIamgeOrTitle(aAccId, Controls.ImageCommon.GetImageFile(GetImageFullfile(aAccId, createivtyId, posterImageTypes[0])?.FullFile, posterImageTypes[0].Height, posterImageTypes[0].Width), 3);
                        }
                    }

                }
                else
                {
                    // For non-video creatives only the first banner poster is used, whether or not
                    // VideoHCover is set.
                    if (bannerPosterImage != null)
                    {
                        titleImages = GetIamgeOrTitle(aAccId, Controls.ImageCommon.GetImageFile(GetImageFullfile(aAccId, createivtyId, bannerPosterImages[0])?.FullFile, bannerPosterImages[0].Height, bannerPosterImages[0].Width), 3);
                    }
                }

            }

            // Returns either ids joined with "," and ";", or one or two image references joined
            // with ";", or the empty string when nothing matched.
            return titleImages;
        }
        #endregion
    }
}
