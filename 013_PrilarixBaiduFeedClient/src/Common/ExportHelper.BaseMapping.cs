/*
 * Fills one export row (MImport) for an ad group from a reader row, turning stored codes and JSON
 * arrays into display text. The bid section depends on the bid type: type 3 reads the OCPC
 * settings, landing URL and conversion names, and every other type reads only the plain bid.
 * Targeting then branches on the ATP feed id: a positive id exports the ATP package name and its
 * exclusion settings, otherwise each audience column (region, age, sex, keywords, crowds, devices,
 * media packages) is formatted. The method reads mi.Subject and mi.CampaignType without setting
 * them, so the caller must fill those first or the branches that test them never run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// userId scopes every lookup made here (site pages, conversion names, ATP feed names,
        /// crowds, media packages); values are written into mi field by field, and fields whose
        /// source column is null or empty are mostly left as they were.
        /// </summary>
        private static void BaseMapping(long userId, DataReaderItem dr, MImport mi)
        {
            mi.GroupName = (string)dr[GroupList.GroupName];
            // Both columns hold JSON integer arrays, which the helpers turn into display names.
            mi.Ftypes = GetFtypesName(MyJson.Deserialize<int[]>(dr[Group.Ftypes]));
            mi.DeliveryType = GetDeliveryTypeName(MyJson.Deserialize<int[]>(dr[Group.DeliveryType]));
            //出价方式 0cpc 1cpm 3ocpc
            var bidtype = (int)dr[Group.Bidtype];
            mi.Bidtype = GetBidtypeName(bidtype);
            // Only bid type 3 takes the OCPC path; 0, 1 and any other value fall to the else
            // branch, which reads Group.Bid alone.
            if (bidtype == 3)
            {
                mi.PayMode = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.JwFPayMode, (int)dr[GroupOcpcSetting.PayMode]);
                DataReaderValue jumpv = dr[GroupOcpcSetting.LpUrl];
                var jumpUrl = jumpv.ToString();
                long? appNameId = null;
                if (!string.IsNullOrEmpty(jumpUrl))
                {
                    // LpLink starts as the full URL and keeps it when no site page matches;
                    // Linktype and LpLink are only set when the URL is non-empty.
                    mi.LpLink = jumpUrl;
                    // The query string is cut off before the site lookup, so "a.com/p?x=1" is
                    // matched as "a.com/p". The full URL stays in LpLink unless the lookup below
                    // finds a site page.
                    var index = jumpUrl.IndexOf('?');
                    if (index != -1)
                    {
                        jumpUrl = jumpUrl.Substring(0, index);
                    }
                    // The lookup gets the URL without its query string, and appNameId takes the
                    // matched page's site id.
                    var site = ModuleSitePageBLL.Instance.GetSitePageByUrl(userId, jumpUrl);
                    appNameId = site?.SiteId;
                    mi.Linktype = site == null ? ELinkType.Custom.GetAttachBinderData() : ELinkType.Bribevik.GetAttachBinderData();
                    // A matched page is shown by name and id, e.g. page name "Home" with id 12
                    // gives "Home[页面ID: 12]".
                    mi.LpLink = mi.Linktype == ELinkType.Bribevik.GetAttachBinderData()
                        ? $"{site.PageName}[页面ID: {site.PageId}]"
                        : mi.LpLink;
                }

                // With a site page the conversion name comes from the page's site id; otherwise it
                // comes from the AppTransId column, and a null there leaves ConvertName unset.
                if (mi.Linktype == ELinkType.Bribevik.GetAttachBinderData())
                {
                    mi.ConvertName = ModuleSitePageBLL.Instance.GetConvertName(userId, appNameId);
                }
                else
                {
                    appNameId = dr[GroupOcpcSetting.AppTransId];
                    if (appNameId != null)
                    {
                        mi.ConvertName = ModuleSitePageBLL.Instance.GetConvertName(userId, appNameId);
                    }
                }
                // TransType goes through MyConvert.ToInt before the enum description lookup,
                // unlike the PayMode cast above.
                mi.TargetConvert =
                    BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.JwFTransType, MyConvert.ToInt(dr[GroupOcpcSetting.TransType]));
                double? ocpcbid = dr[GroupOcpcSetting.OcpcBid];
                if (ocpcbid != null)
                {
                    // "0.00#" always gives two decimals and at most three, e.g. 2 becomes "2.00",
                    // 1.5 becomes "1.50" and 0.125 stays "0.125".
                    mi.OcpcBid = ocpcbid.Value.ToString("0.00#");
                }
                int? isDeepOcpc = dr[GroupOcpcSetting.OptimizeDeepTrans];
                if (isDeepOcpc != null)
                {
                    // A null flag leaves OptimizeDeepTrans unset; 1 gives 是 and any other value
                    // gives 否.
                    mi.OptimizeDeepTrans = isDeepOcpc == 1 ? "是" : "否";
                }
                // The deep conversion type and deep bid are read only when the flag is 1; a null
                // flag compares false here.
                if (isDeepOcpc == 1)
                {
                    int? transType = dr[GroupOcpcSetting.DeepTransType];
                    if (transType != null)
                    {
                        mi.DeepTransType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.JwFDeepTransType, transType.Value);
                    }
                    double? deepocpcbid = dr[GroupOcpcSetting.DeepOcpcBid];
                    if (deepocpcbid != null)
                    {
                        mi.DeepOcpcBid = deepocpcbid.Value.ToString("0.00#");
                    }
                }
            }
            else
            {
                double? cpcbid = dr[Group.Bid];
                if (cpcbid != null)
                {
                    mi.Bid = cpcbid.Value.ToString("0.00#");
                }
            }
            // A positive ATP feed id switches to ATP targeting; 0 or below exports the audience
            // columns instead.
            var atp = (long)dr[GroupTargeting.AtpFeedId];
            if (atp > 0)
            {
                mi.AtpFeedId = ModuleSitePageBLL.Instance.GetAtpFeedName(userId, atp);
                // In this branch the exclusion settings come from Group columns; the audience
                // branch reads the same settings from MaterialAudience.
                mi.ExcludeTrans = GetExcludeTransName((int?)dr[Group.AExcludeTrans]);
                // The filter period is exported only for the 自定义 and 价值密度 exclusion names.
                if (mi.ExcludeTrans == "自定义" || mi.ExcludeTrans == "价值密度")
                {
                    mi.ExcludeTransFilterTime = GetExcludeTransFilterTimeName((int?)dr[Group.AExcludeTransFilterTime]); //过滤周期
                }
                // DeeplinkOnly is read from the Group column only when the product type matches
                // CeladonMobile.
                if (mi.Ftypes == EFtype.CeladonMobile.GetAttachBinderData())
                {
                    mi.DeeplinkOnly = MyJson.Deserialize<int>(dr[Group.ADeeplinkOnly]) == 1 ? "是" : "否";
                }
            }
            else
            {
                // A null or empty region array leaves Region unset, and the single code "0" means
                // no limit.
                var region = MyJson.Deserialize<string[]>(dr[MaterialAudience.Region]);
                if (region != null && region.Length > 0)
                {
                    if (region.Length == 1 && "0".Equals(region[0]))
                    {
                        //地域不限
                        mi.Region = "不限";
                    }
                    else
                    {
                        var tmp_r = new StringBuilder();
                        foreach (var item in region)
                        {
                            // Each code is mapped to its Baidu region; codes with no match are
                            // dropped, so ["1","2"] with names X and Y gives "X;" then "Y;".
                            var temp = RegionManager.ToMediaRegion(EPlatform.Baidu, MyConvert.ToInt(item));
                            if (temp != null)
                            {
                                tmp_r.Append($"{temp.Name};");
                            }
                        }
                        // Trimming removes the last ';', so the example becomes "X;Y"; if no code
                        // matched, Region is an empty string.
                        mi.Region = tmp_r.ToString().TrimEnd(';');
                    }
                }
                //年龄
                var age = MyJson.Deserialize<string[]>(dr[MaterialAudience.Age]);
                var customAge = (string)dr[MaterialAudience.CustomAge];
                // Age is exported only when the array is non-null and customAge is non-empty;
                // ["0"] together with customAge "0" means no limit.
                if (age != null && !string.IsNullOrEmpty(customAge))
                {
                    if (age.Length == 1 && "0".Equals(age[0]) && "0".Equals(customAge))
                    {
                        mi.Age = "不限";
                    }
                    else
                    {
                        mi.Age = GetAgeName(age, customAge);
                    }
                }
                var sex = (int)dr[MaterialAudience.Sex];
                mi.Sex = GetSexName(sex);
                mi.LifeStage = GetLifeStageName(MyJson.Deserialize<string[]>(dr[MaterialAudience.LifeStage]));
                mi.Education = GetEducationName(MyJson.Deserialize<string[]>(dr[MaterialAudience.Education]));
                mi.NewInterests = GetNewInterestsName(MyJson.Deserialize<string[]>(dr[MaterialAudience.NewInterests]));

                //关键词
                var keywords = MyJson.Deserialize<string[]>(dr[MaterialAudience.Keywords]);
                if (keywords != null && keywords.Length > 0)
                {
                    // A single empty or "0" keyword means no limit; otherwise the keywords are
                    // joined with ';', e.g. ["a","b"] gives "a;b". A null or empty array leaves
                    // Keywords unset.
                    if (keywords.Length == 1 && (string.Empty.Equals(keywords[0]) || "0".Equals(keywords[0])))
                    {
                        mi.Keywords = "不限";
                    }
                    else
                    {
                        mi.Keywords = string.Join(";", keywords);
                    }
                }
                //人群包()
                if (MyJson.Deserialize<string[]>(dr[MaterialAudience.Tradecrowds]) != null)
                {
                    mi.ShopCrowd = GetBDShopCrowd(userId, MyJson.Deserialize<string[]>(dr[MaterialAudience.Tradecrowds]));
                }
                else if (MyJson.Deserialize<string[]>(dr[MaterialAudience.Eldscrowds]) != null)
                {
                    mi.ShopCrowd = GetBDShopCrowd(userId, MyJson.Deserialize<string[]>(dr[MaterialAudience.Eldscrowds]));
                }
                else
                {
                    mi.ShopCrowd = "不限";
                }

                //基础受众
                mi.Crowd = GetBDAudience(userId, MyJson.Deserialize<string[]>(dr[MaterialAudience.Crowd]));
                //排除受众
                mi.ExcludeCrowd = GetBDAudience(userId, MyJson.Deserialize<string[]>(dr[MaterialAudience.ExcludeCrowd]));
                // Unlike the ATP branch, both exclusion settings are read here without conditions.
                mi.ExcludeTrans = GetExcludeTransName((int?)dr[MaterialAudience.ExcludeTrans]);
                mi.ExcludeTransFilterTime = GetExcludeTransFilterTimeName((int?)dr[MaterialAudience.ExcludeTransFilterTime]);
                //定向
                var devicesIn = MyJson.Deserialize<string[]>(dr[MaterialAudience.Device]);
                // Device names are built even when the array is null, because the helper receives
                // it as is; only the version lookup is skipped for null.
                mi.Device = GetGorupList(devicesIn);
                if (devicesIn != null)
                {
                    if (devicesIn.Contains("0") || devicesIn.Contains("1024"))
                    {
                        //选中安卓或ios
                        mi.Version = GetVersion(MyJson.Deserialize<string[]>(dr[MaterialAudience.AndroidVersion]), MyJson.Deserialize<string[]>(dr[MaterialAudience.IosVersion]));
                    }
                }
                var appInfo = MyJson.Deserialize<App>(dr[MaterialAudience.App]);
                mi.App = GetBDApp(appInfo);
                mi.Network = GetNetworkName((int?)dr[MaterialAudience.Net]);
                var autoRef = (int?)dr[MaterialAudience.AutoExpansion];
                // Any non-zero value gives 是; null or 0 gives 否.
                mi.AutoExpansion = autoRef != null && autoRef != 0 ? "是" : "否";
                // Media package text applies only to the CeladonMobile product type.
                if (mi.Ftypes == EFtype.CeladonMobile.GetAttachBinderData())
                {
                    DataReaderValue mediacategories = dr[MaterialAudience.MediaCategoriesBindType];//媒体分类bindType
                    int mediaIdBindType = MyJson.Deserialize<int>(dr[MaterialAudience.MediaidsBindType]);
                    var customMediaPackage = MyJson.Deserialize<string[]>(dr[MaterialAudience.CustomMediaPackage]);//自定义媒体 自定义媒体的Id ["281707578","281707577"]
                    var mediaPackage = MyJson.Deserialize<string[]>(dr[MaterialAudience.MediaPackage]);
                    var mediaCategories = MyJson.Deserialize<string[]>(dr[MaterialAudience.MediaCategories]);
                    // The default is 不限. Each of the three cases below needs a non-empty
                    // mediaPackage and they differ on its first element and on mediaCategories, so
                    // at most one of them overwrites the default.
                    mi.MediaPackage = "不限";
                    // Custom case: first package "0", no categories, category bind type 0, a
                    // non-zero media id bind type and custom ids present.
                    if (mediaPackage != null && mediaPackage.Length > 0 && mediaPackage[0] == "0" && mediaCategories == null && (int)mediacategories == 0 && mediaIdBindType != 0 && customMediaPackage != null)
                    {
                        mi.MediaPackage = "";
                        mi.MediaPackage += "自定义媒体包:";
                        // Bind type 1 selects built-in packages; any other non-zero value selects
                        // custom ones.
                        EMpType bindtype = mediaIdBindType == 1 ? EMpType.BUILDIN : EMpType.CUSTOM;
                        mi.MediaPackage += mediaIdBindType == 1 ? "内置媒体包ID:" : "自定义媒体包ID:";
                        var customMp = CustomMP.List(userId);
                        foreach (var item in customMediaPackage)
                        {
                            var item2 = item;
                            // Each custom id is matched against the user's packages of the chosen
                            // type; unmatched ids are skipped and only the first match's name is
                            // appended.
                            var tmp = customMp.Datas.Where(e => e.MpType == (int)bindtype).Where(x => x.MpId == item2)
                                              .ToList();
                            if (tmp.Count > 0)
                            {
                                // The result reads like "自定义媒体包:内置媒体包ID:;A;B" for matched names A
                                // and B.
                                mi.MediaPackage += $";{tmp[0].MpName}";
                            }
                        }
                    }
                    //全站自定义 bindtype:0 mediaPackage":""["NaN"]" customMediaPackage:""媒体分类":""[]"" 媒体分类bindType:0自定义媒体bindType:0
                    if (mediaPackage != null && mediaPackage.Length > 0 && mediaPackage[0] != "0" && mediaCategories == null && (int)mediacategories == 0 && mediaIdBindType == 0 && customMediaPackage == null)
                    {
                        //全站自定义媒体时
                        mi.MediaPackage = "";
                        // Whole-site case: first package not "0", every bind type 0 and no
                        // categories or custom ids. The fixed text is followed by the names of
                        // matching ALLSITECUSTOM packages.
                        mi.MediaPackage += "全站自定义媒体:自定义全站媒体1,自定义全站媒体2";
                        var medias = Search.GetMediaPackages(userId, false);
                        foreach (var item in mediaPackage)
                        {
                            var tmp = medias.Datas.Where(e => e.MpId == item).Where(e => e.Type == (int)EMpType.ALLSITECUSTOM).ToList();
                            if (tmp.Count > 0)
                            {
                                mi.MediaPackage += $";{tmp[0].Name}";
                            }
                        }
                    }
                    //推荐媒体 bindtype:0 mediaPackage":""["0]" customMediaPackage:""媒体分类":""[1,2]"" 媒体分类bindType:1横幅1联盟自定义媒体bindType:0
                    //推荐媒体 bindtype:0 mediaPackage":""["0]" customMediaPackage:""媒体分类":""[1,2]"" 媒体分类bindType:2精选2联盟 自定义媒体bindType:0
                    if (mediaPackage != null && mediaPackage.Length > 0 && mediaPackage[0] == "0" && mediaCategories != null && (int)mediacategories != 0 && mediaIdBindType == 0 && customMediaPackage == null)
                    {
                        // Recommended case: first package "0", categories present, a non-zero
                        // category bind type and no custom ids. Bind type 1 adds the 横幅 label and
                        // 2 adds 信息流推广; category codes missing from the enum source are skipped,
                        // and any other bind type leaves only the prefix.
                        mi.MediaPackage = "";
                        mi.MediaPackage += "推荐媒体-媒体分类:";
                        var dic = BaiduFeedEnumManager.GetSource(BaiduFeedEnum.JwFCprMpTypeForV2);
                        if ((int)mediacategories == 1)
                        {
                            mi.MediaPackage += "横幅:";
                        }
                        if ((int)mediacategories == 1)
                        {
                            foreach (var item in mediaCategories)
                            {
                                if (dic.TryGetValue(MyConvert.ToInt(item), out string value))
                                {
                                    mi.MediaPackage += $";{value}";
                                }
                            }
                        }
                        if ((int)mediacategories == 2)
                        {
                            mi.MediaPackage += "信息流推广:";
                        }
                        if ((int)mediacategories == 2)
                        {
                            foreach (var item in mediaCategories)
                            {
                                if (dic.TryGetValue(MyConvert.ToInt(item), out string value))
                                {
                                    mi.MediaPackage += $";{value}";
                                }
                            }
                        }
                    }

                    // In the audience branch DeeplinkOnly always comes from the MaterialAudience
                    // column for this product type.
                    mi.DeeplinkOnly = MyJson.Deserialize<int>(dr[MaterialAudience.DeeplinkOnly]) == 1 ? "是" : "否";
                }
                
                // E-commerce store groups export their shop crowds: codes are mapped to
                // descriptions and joined with '&', a null array gives 不限 and an empty array gives
                // an empty string.
                if (mi.Subject == ESubject.Ecommercestore.GetAttachBinderData())
                {
                    //生鲜国际新增电商定向
                    DataReaderValue eShopCrowds = dr[MaterialAudience.Eshopcrowds];
                    var cacheData = new List<string>();
                    if (MyJson.Deserialize<int[]>(eShopCrowds) != null)
                    {
                        foreach (int flag in MyJson.Deserialize<int[]>(eShopCrowds))
                        {
                            cacheData.Add(BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.JwFEshopCrowds, flag));
                        }
                        mi.EshopCrowds = string.Join("&", cacheData.ToArray());
                    }
                    else
                    {
                        mi.EshopCrowds = "不限";
                    }
                }
            }
            var pause = (int?)dr[Group.Pause];
            // Only 1 means paused; null and any other value export as 开启.
            mi.GroupPause = pause == 1 ? "暂停" : "开启";
            // For API campaigns all three bid fields filled above are cleared, so the row exports
            // no bids.
            if (mi.CampaignType == "API")
            {
                mi.Bid = null;
                mi.DeepOcpcBid = null;
                mi.OcpcBid = null;
            }
            // The monitor URL is exported only for e-commerce store groups, whichever targeting
            // branch ran.
            if (mi.Subject == ESubject.Ecommercestore.GetAttachBinderData())
            {
                //生鲜国际新增监控链接
                mi.MonitorUrl = dr[GroupOcpcSetting.MontiorURL];
            }
        }
    }
}
