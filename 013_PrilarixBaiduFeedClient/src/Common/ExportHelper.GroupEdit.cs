/*
 * Turns one fast-add row into a group edit record for export, mapping the row's text fields to
 * numeric codes and lookup IDs. GetGroupEdit links the group to the parent plan and, when a group
 * with the same name already exists there, to that group's ID. It then branches twice: on bid
 * type, into OCPC settings or a plain bid, and on whether an ATP feed id is given, into a preset
 * audience or a custom audience assembled from many helper lookups. Along the way it writes
 * normalized values back into the row (lplink, Linktype, paymode, atp, targetconvert, convertname,
 * optimizedeeptrans), so the caller's item is changed as a side effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Login.V3;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using EFeedAppConvertType = Prilarix.Baidu.Feed.Client.Controls.EFeedAppConvertType;

using ExportType = Prilarix.Baidu.Feed.Client.Controls.ExportType;



using Prilarix.Baidu.Feed.Bll;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// 单元操作
        /// </summary>
        private static GroupEdit GetGroupEdit(long Uid, PlanEdit planEdit, MFastAdd item, List<ModuleSitePageItem> pageItems)
        {
            // A row without a group name produces null, so the caller gets no group for it.
            if (string.IsNullOrEmpty(item.groupname))
            {
                return null;
            }
            GroupEdit groupEdit = new GroupEdit();

            // PlanId is copied only when positive; otherwise it keeps its default.
            if (planEdit.PlanId > 0)
            {
                groupEdit.PlanId = planEdit.PlanId;
            }

            groupEdit.GroupName = item.groupname;

            //获取计划下单元ID
            long gid = BGroup.SelectIdByName(Uid, planEdit.PlanId, item.groupname);
            // SelectIdByName is looked up under the same plan ID. A positive ID makes this an edit
            // of that existing group; otherwise GroupId keeps its default.
            if (gid > 0)
            {
                groupEdit.GroupId = gid;
            }

            //信息流类型
            groupEdit.Ftypes = item.ftypes.Select(f => (int)f).ToArray();

            //投放方式
            groupEdit.DeliveryType = GetDeliveryType(item.deliverytype);

            //计费类型
            groupEdit.Bidtype = GetBidType(item.Bidtype);

            // Bid starts at 0. The non-OCPC branch overwrites it with the row's bid, and the OCPC
            // branch leaves it at 0.
            groupEdit.Bid = 0;

            // Producttypes is set to an empty array for every group built here.
            groupEdit.Producttypes = new int[] { };

            //镜像类型
            if (groupEdit.Bidtype == 3)
            {
                // Bid type 3 is the OCPC path. The null-conditional ToLower passes null through to
                // GetPayMode when the row has no pay mode.
                groupEdit.Ocpc = new OCPCType
                {
                    PayMode = GetPayMode(item.paymode?.ToLower())//镜像付费方式
                };

                // Pay mode 1 is the only case that sets IsSkipStageOne.
                if (groupEdit.Ocpc.PayMode == 1)
                {
                    groupEdit.Ocpc.IsSkipStageOne = true;
                }

                //镜像落地页
                if (item.Linktype == ELinkType.Bribevik)
                {
                    //解决旧版本可能存在问题
                    if (!string.IsNullOrEmpty(item.lplink))
                    {
                        // Full-width dot and parentheses become ASCII so the IndexOf calls below
                        // can find the brackets. For example, "页面·A（123）" becomes "页面.A(123)", and
                        // the row keeps the rewritten text.
                        item.lplink = item.lplink
                            .Replace("·", ".")
                            .Replace("（", "(")
                            .Replace("）", ")"); //防止么有输入法输入不了

                        // The page ID is taken between the first '(' and the first ')'. For
                        // "Home(42)", startIndex is 4 and endIndex is 7, so Substring(5, 2) gives
                        // "42". Because startIndex must be above 0, text that begins with '('
                        // falls through to the else branch.
                        int startIndex = item.lplink.IndexOf('('), endIndex = item.lplink.IndexOf(')');
                        if (startIndex > 0 && endIndex > 0 && endIndex > startIndex)
                        {
                            // Text that is not a number converts to 0.
                            var pId = MyConvert.ToLong(item.lplink.Substring(startIndex + 1, endIndex - startIndex - 1), 0);

                            var pagemodel = pageItems.Find(p => p.PageId == pId);
                            // Only a page whose ID matches supplies the online URL. Otherwise the
                            // row's link is cleared and LpUrl stays unset.
                            if (pagemodel != null)
                            {
                                groupEdit.Ocpc.LpUrl = pagemodel?.OnlineUrl;
                            }
                            else
                            {
                                //聚名云站点ID为0 未发布过，重置镜像落地页
                                item.lplink = string.Empty;
                            }
                        }
                        else
                        {
                            //找不到新加的页面，判断模块是否一致
                            var pagemodel = pageItems.Find(p => p.PageName == "模块10即采即用" && p.MoudleType == 10);
                            // Without a "Name(Id)" pair, two fixed module-10 page names are tried
                            // in order. The first match supplies the URL and rewrites the row's
                            // link to "Name(Id)", so the next parse of the row finds that page
                            // directly.
                            if (pagemodel != null)
                            {
                                groupEdit.Ocpc.LpUrl = pagemodel?.OnlineUrl;
                                item.lplink = string.Format("{0}({1})", pagemodel?.PageName, pagemodel?.PageId);
                            }
                            else if ((pagemodel = pageItems.Find(p => p.PageName == "模块10抓取优化" && p.MoudleType == 10)) != null)
                            {
                                groupEdit.Ocpc.LpUrl = pagemodel?.OnlineUrl;
                                item.lplink = string.Format("{0}({1})", pagemodel?.PageName, pagemodel?.PageId);
                            }
                            else if (item.lplink.StartsWith("http://"))
                            {
                                //链接转自定义
                                item.Linktype = ELinkType.Custom;
                                groupEdit.Ocpc.LpUrl = item.lplink;
                            }
                        }
                    }
                }
                else
                {
                    // Link types other than Bribevik use the row's link text as the URL unchanged.
                    groupEdit.Ocpc.LpUrl = item.lplink;
                }

                //镜像付费行为
                groupEdit.Ocpc.TransType = BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.AppActionType, item.targetconvert);

                //镜像APP ID & 镜像目标列表
                var converts = BConvert.OnGetConvertList(Uid, groupEdit.Ocpc.TransType.GetValueOrDefault());
                // The conversion list is fetched for TransType, or for 0 when TransType is null.
                // An entry whose Name equals convertname supplies AppTransId from its Key and
                // TransFrom from the inner Tag of its Tag (0 if that does not convert). A
                // non-empty list with no name match leaves both fields unset and the row
                // unchanged.
                if (converts != null && converts.Count > 0)
                {
                    var convert = converts.Find(c => c.Name == item.convertname);
                    if (convert != null)
                    {
                        groupEdit.Ocpc.AppTransId = MyConvert.ToNullableLong(convert.Key);
                        groupEdit.Ocpc.TransFrom = MyConvert.ToInt(((KeyValueItem)convert.Tag).Tag, 0);
                    }
                }
                else
                {
                    // When no conversions exist for this type, the row's target and conversion
                    // name are cleared.
                    item.targetconvert = null;
                    item.convertname = null;
                }

                //目标转化出价
                groupEdit.Ocpc.OcpcBid = MyConvert.ToNullableDouble(item.ocpcbid);

                // 镜像优化深度转化目标
                groupEdit.Ocpc.OptimizeDeepTrans = GetOptimizedeeptrans(item.optimizedeeptrans);
                //为1时, deepactionun DeepTransType有值
                if (string.IsNullOrEmpty(item.optimizedeeptrans))
                {
                    // The flag above was already computed from the original text, so filling the
                    // empty value only changes what the row shows.
                    item.optimizedeeptrans = "关闭";
                }

                // Deep conversion type and deep bid are read only when the flag is true; otherwise
                // they stay unset.
                if (groupEdit.Ocpc.OptimizeDeepTrans == true)
                {
                    groupEdit.Ocpc.DeepTransType = BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.applevel, item.deeptranstype);
                    groupEdit.Ocpc.DeepOcpcBid = MyConvert.ToNullableDouble(item.deepocpcbid);                    
                }

                //监测链接
                if (item.Subject == ESubject.Ecommercestore)//限制商品-电商
                {
                    // The monitor URL is kept only for the e-commerce store subject.
                    groupEdit.Ocpc.MonitorURL = item.monitorurl;
                }
            }
            else
            {
                //出价
                groupEdit.Bid = MyConvert.ToNullableDouble(item.Bid);

                // The pay-mode text written back to the row follows the bid type: 1 gives CPC and
                // 2 gives CPM. Other values leave the row's pay mode as it was.
                if (groupEdit.Bidtype == 1)
                {
                    item.paymode = "CPC";
                }
                else if (groupEdit.Bidtype == 2)
                {
                    item.paymode = "CPM";
                }
            }

            //excel兼容：重置atp为feedid
            if (!string.IsNullOrEmpty(item.AtpFeedId))
            {
                // GetAtpFeedId resolves the row's ATP text to an ID, and a result of 0 is stored
                // as -1.
                long _atpFeedId = BConvert.GetAtpFeedId(Uid, item.AtpFeedId);

                //-1，不使用特定人群定向投放              
                groupEdit.AtpFeedId = _atpFeedId == 0 ? -1 : _atpFeedId;

                // In this branch the audience gets only the deeplink and excluded-conversion
                // settings; no custom targeting is filled.
                groupEdit.Audience = new AudienceType();

                //德致双通路特殊处理
                if (item.ftypes.ToList().Contains(EFtype.CeladonMobile) && groupEdit.AtpFeedId != -1)
                {
                    // DeeplinkOnly is set only when the row includes CeladonMobile and a real ATP
                    // ID was found. A value of "是" gives 1, and any other value gives 0, including
                    // empty or null, since null is not equal to string.Empty.
                    if (item.DeepLinkOnly != string.Empty)
                    {
                        groupEdit.Audience.DeeplinkOnly = (item.DeepLinkOnly == "是" ? 1 : 0);
                    }
                    else
                    {
                        groupEdit.Audience.DeeplinkOnly = 0;
                    }
                }

                if (item.ExcludeTrans != null)
                {
                    groupEdit.Audience.ExcludeTrans = GetTrans(item.ExcludeTrans);
                }
                // Without an explicit filter time, ExcludeTrans values 1 and 4 get filter time 2.
                // Other values leave the filter time unset.
                if (item.ExcludeTransFilterTime != null)
                {
                    groupEdit.Audience.ExcludeTransFilterTime = GetTransTime(item.ExcludeTransFilterTime);
                }
                else
                {
                    if (groupEdit.Audience.ExcludeTrans == 1 || groupEdit.Audience.ExcludeTrans == 4)
                    {
                        groupEdit.Audience.ExcludeTransFilterTime = 2;
                    }
                }

                // The row's atp mirrors the result: empty when no ATP ID was resolved, otherwise
                // the original ATP text.
                if (groupEdit.AtpFeedId == -1)
                {
                    item.atp = string.Empty;
                }
                    
                else
                {
                    item.atp = item.AtpFeedId;
                }
                    
            }
            else
            {
                // Custom-audience path: the row's atp is set to the custom label, and every
                // targeting field is built from its own row column.
                item.atp = "自定义";

                groupEdit.Audience = new AudienceType();

                groupEdit.Audience.Region = GetRegion(item.Region);

                string id;
                // GetAge returns the age codes and passes a custom age ID out through id, which is
                // stored alongside them.
                groupEdit.Audience.Age = GetAge(item.Age, out id);
                groupEdit.Audience.CustomAge = id;

                groupEdit.Audience.Sex = GetSex(item.Sex);

                groupEdit.Audience.LifeStage = GetLifeStage(item.LifeStage);

                groupEdit.Audience.Education = GetEducation(item.Education);

                groupEdit.Audience.NewInterests = GetNewInterests(item.NewInterests);

                groupEdit.Audience.Keywords = GetKeywords(item.Keywords);

                if (groupEdit.Audience.Keywords != null)
                {
                    // Keyword expansion is turned on when there is more than one keyword, or when
                    // the single keyword is non-empty. An array holding one empty entry leaves it
                    // at its default.
                    if (groupEdit.Audience.Keywords.Length > 1 || !string.IsNullOrEmpty(groupEdit.Audience.Keywords[0]))
                    {
                        groupEdit.Audience.KeywordsExtend = 1; //关键词扩量，默认值为1，不扩量：0，拓展：1
                    }
                }

                var shop = GetShopcrowd(Uid, item.Shopcrowd);
                if (shop != null)
                {
                    // Only the first entry of the shop-crowd result is used. Its key chooses
                    // between the existing-customer crowds and the trade-attribute crowds.
                    if (shop.FirstOrDefault().Key == ShopCrowdType.EldsCrowd)
                    {
                        groupEdit.Audience.Eldscrowds = shop.FirstOrDefault().Value;//老客人群
                    }
                    else
                    {
                        groupEdit.Audience.Tradecrowds = shop.FirstOrDefault().Value;//交易属性人群
                    }
                }

                groupEdit.Audience.Crowd = GetCrowds(Uid, item.Crowd);

                groupEdit.Audience.ExcludeCrowd = GetCrowds(Uid, item.ExcludeCrowd);

                // ExcludeTrans is always set in this branch. A filter time is read only for values
                // 1 and 4.
                groupEdit.Audience.ExcludeTrans = GetTrans(item.ExcludeTrans);
                if (groupEdit.Audience.ExcludeTrans == 1 || groupEdit.Audience.ExcludeTrans == 4)
                {
                    groupEdit.Audience.ExcludeTransFilterTime = GetTransTime(item.ExcludeTransFilterTime);
                }

                groupEdit.Audience.Device = GetDevice(item.Device);

                if (groupEdit.Audience.Device != null && groupEdit.Audience.Device.Length > 0)
                {
                    // When the device list holds both "1" and "2", only the iOS versions are set,
                    // because the "2" test runs only when "1" is absent.
                    if (groupEdit.Audience.Device.Contains("1"))
                    {
                        groupEdit.Audience.IosVersion = GetIosVersion(item.Version);
                    }
                    else if (groupEdit.Audience.Device.Contains("2"))
                    {
                        groupEdit.Audience.AndroidVersion = GetAndroidVersion(item.Version);
                    }
                }

                groupEdit.Audience.App = GetApp(Uid, item.App);

                groupEdit.Audience.Net = GetNet(item.Network);

                // Auto expansion is 1 only for the exact value "是"; anything else, including null,
                // gives 0.
                groupEdit.Audience.AutoExpansion = string.Equals("是", item.AutoExpansion) ? 1 : 0;

                // A null or empty value, or one whose first '|' segment is "不限", gives the single
                // default entry. Otherwise each segment is mapped to its code, in the row's order.
                if (item.EshopCrowds == null || item.EshopCrowds == string.Empty)
                {
                    groupEdit.Audience.Eshopcrowds = new string[] { "无购物车&信息流未访问过" }; //默认
                }
                else
                {
                    var eshopcrowdsstr = item.EshopCrowds.Split(new char[] { '|' });

                    if (eshopcrowdsstr.FirstOrDefault().ToString() == "不限")
                    {
                        groupEdit.Audience.Eshopcrowds = new string[] { "无购物车&信息流未访问过" }; //默认
                    }
                    else
                    {
                        List<string> lsts = new List<string>();
                        foreach (var es in eshopcrowdsstr)
                        {
                            lsts.Add(BaiduFeedEnumManager.GetCodeByDesc(BaiduFeedEnum.EshopCrowds, es).ToString());
                        }
                        groupEdit.Audience.Eshopcrowds = lsts.ToArray();
                    }
                }

                ///定向媒体包
                if (item.MediaPackage != null && item.MediaPackage.Length > 0)
                {
                    string bindType = "";
                    string key = "";
                    var only = new List<string>();

                    ///含有定向媒体分类/粉粉手机/超级业主
                    if (item.MediaPackage.Contains("#"))
                    {
                        key = item.MediaPackage.Split('/')[0];
                        only = item.MediaPackage.Split('/')[1].Split(';').ToList();
                        bindType = only[0];//"提升覆盖","排除" 后续触发
                        only.Remove(only[0]);
                    }
                    else
                    {
                        key = item.MediaPackage.Split(';')[0];
                        only = item.MediaPackage.Split(';').ToList();
                        only.Remove(only[0]);
                    }

                    if (key != "")
                    {
                        ///指定媒体

                        switch (key)
                        {
                            // A bind type of "提升覆盖" gives 1 and searches the PeoPlusCustom list.
                            // Anything else, including empty, gives 2 and searches
                            // PeoPriorityCustom. Names with no match in the custom media list are
                            // dropped.
                            case "官方定向媒体":
                                groupEdit.Audience.MediaidsBindType = bindType == "提升覆盖" ? 1 : 2;
                                var bt = groupEdit.Audience.MediaidsBindType;
                                var bindtypes = bt == 1 ? EMpType.PeoPlusCustom : EMpType.PeoPriorityCustom;

                                var customcode = new List<string>();

                                foreach (var items in only)
                                {
                                    var model = CustomMP.List(Uid).Datas.Where(m => m.MpType == bindtypes)
                                        .Where(m => m.MpName == items).ToList();

                                    if (model.Count > 0)
                                    {
                                        customcode.Add(model[0].MpId?.ToString());
                                    }
                                }

                                groupEdit.Audience.MediaPackage = new string[] { "无" };
                                groupEdit.Audience.MediaCategoriesBindType = 0;
                                groupEdit.Audience.CustomMediaPackage = customcode.ToArray();

                                break;

                            case "粉丝手机定向":
                                // Each name is matched against the user's media packages, and only
                                // the first match's Id is kept. Names with no match are skipped.
                                var mediapacks = Search.GetMediaPackages(Uid, false);
                                var mediaIds = new List<string>();
                                foreach (var cont in only)
                                {
                                    var result = mediapacks.Datas
                                         .Where(m => m.Name == cont).ToList();
                                    if (result.Count > 0)
                                    {
                                        mediaIds.Add(result[0].Id.ToString());
                                    }
                                }
                                groupEdit.Audience.MediaPackage = mediaIds.ToArray();
                                groupEdit.Audience.MediaCategoriesBindType = 0;
                                groupEdit.Audience.MediaidsBindType = 0;

                                break;

                            case "本地新闻媒体":
                                // Names are mapped through the reverse lookup of the local news
                                // media enum, and unknown names are skipped. The bind type rule is
                                // the same as in the first case, but it is applied to
                                // MediaCategoriesBindType.
                                var dicEnum = BaiduFeedEnumManager.GetSourceRe(BaiduFeedEnum.AreaLocalNewsMedia);
                                var cates = new List<string>();
                                foreach (var cont in only)
                                {
                                    int enumVal;
                                    if (dicEnum.TryGetValue(cont, out enumVal))
                                    {
                                        cates.Add(enumVal.ToString());
                                    }
                                }
                                groupEdit.Audience.MediaPackage = new string[] { "无" };
                                groupEdit.Audience.MediaCategories = cates.ToArray();
                                groupEdit.Audience.MediaCategoriesBindType = bindType == "提升覆盖" ? 1 : 2;
                                groupEdit.Audience.MediaidsBindType = 0;
                                break;
                            // An unrecognized key leaves every media field unset, but DeeplinkOnly
                            // below is still applied.
                            default:
                                break;

                        }
                    }

                    // In the custom branch, DeeplinkOnly is set only when a media package is
                    // given, using the same "是" rule as the ATP branch.
                    if (item.DeepLinkOnly != string.Empty)
                    {
                        groupEdit.Audience.DeeplinkOnly = (item.DeepLinkOnly == "是" ? 1 : 0);
                    }
                    else
                    {
                        groupEdit.Audience.DeeplinkOnly = 0;
                    }
                }
            }

            // Pause state is set from grouppause on both audience paths.
            groupEdit.Pause = GetPause(item.grouppause);

            return groupEdit;
        }
    }
}
