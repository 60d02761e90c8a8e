/*
 * Downloads one TT advertiser account's data and reports into local storage by building chains of
 * Progress steps on a ProgressGroup. Each step gets a StartRunFunction, SetNext fixes the order,
 * and later steps read earlier steps' Result values. The static entry points resolve an Auth for
 * the account and hand off to the shared s_this instance. The account download follows one pattern
 * per endpoint: reuse a one-day cached response or fetch JSON, check the envelope and data fields
 * through DownCache, deserialize, then write rows through SqlHelper. Reports arrive either as
 * paged API results yielded lazily or as an exported CSV file that is requested, polled,
 * downloaded, parsed and saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor.Model;
using static QuaveNor.DataManager;
using QuaveNor.Toutiao.Api;
using QuaveNor.Toutiao.Model;
using ImageInfo = global::QuaveNor.Toutiao.Model.ImageInfo;

namespace QuaveNor.Toutiao
{
    using ReportService = QuaveNor.Toutiao.Api.ReportService;
    public partial class Download : BasicApiToutiao, IDownload
    {
        /// <summary>
        /// Shared instance used by every static entry point, so its instance state (m_material) is
        /// shared by all downloads started through those methods.
        /// </summary>
        private static Download s_this = new Download();
        /// <summary>
        /// Tool service that supplies the image and video lists consumed by DownloadImageV2 and
        /// DownloadVideoV2.
        /// </summary>
        private static readonly ToolsService s_tools = new ToolsService();
        /// <summary>
        /// Report service used by the export-file chain (Sync, Progress, GetDownUrl, Download) and
        /// by the paged Get calls in the Get*Reports iterators.
        /// </summary>
        private static readonly ReportService s_report = new ReportService();
        /// <summary>
        /// Holds the Data of the last material response deserialized by the getMaterial step. Each
        /// successful run of that step replaces it, and the same step's save loop reads it right
        /// away.
        /// </summary>
        private Material m_material = new Material();

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            // Resolves credentials for this account on the TT platform and passes them to the
            // shared instance.
            var auth = Auth.GetAuth(EPlatform.TT, accountId);
            s_this.DownloadImageV2(auth, progressGroup);
        }

        /// <summary>
        /// 下载视频
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            // Same resolution as DownloadImage, but the shared instance builds the single video
            // step on the group.
            var auth = Auth.GetAuth(EPlatform.TT, accountId);
            s_this.DownloadVideoV2(auth, progressGroup);
        }

        /// <summary>
        /// 下载图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ImageInfo uImage, ProgressGroup progressGroup)
        {
            // Single-image overload: the group gets one step that downloads only the given uImage,
            // not the account's whole image list.
            var auth = Auth.GetAuth(EPlatform.TT, accountId);
            s_this.DownloadImageV2(auth, uImage, progressGroup);
        }

        /// <summary>
        /// Only wires steps and their callbacks; nothing runs until the group starts. Order:
        /// optional delLocal, then getAccount, then getIndirectAdvertiser, then setAccountInfo,
        /// which lists the ten data steps as its next steps. Every fetch step keys a one-day cache
        /// by its endpoint path. When the fetch fails, the step returns with no Result and no
        /// message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            //1]账户信息
            var getAccount = new Progress(GetLang("GetData"));
            var getIndirectAdvertiser = new Progress(GetLang("GetData2"));
            var setAccountInfo = new Progress(GetLang("SetData"));
            var getMaterial = new Progress(GetLang("GetData3"));
            var getServiceCategory = new Progress(GetLang("GetServiceCategory"));
            var getExportFiledInfo = new Progress(GetLang("GetExportFiledInfo"));
            var getPromotion = new Progress(GetLang("GetPromotion"));

            var getImages = new Progress(GetLang("GetImages"));
            var getVideos = new Progress(GetLang("GetVideos"));
            var getCreative = new Progress(GetLang("GetCreative"));
            var getMicroPage = new Progress(GetLang("GetMicroPage"));
            var getAdKeyword = new Progress(GetLang("GetAdKeyword"));

            var getAccountBalanceInfo = new Progress(GetLang("GetAccountBalanceInfo"));

            //第一级
            getAccount.SetNext(getIndirectAdvertiser);
            //第二级
            getIndirectAdvertiser.SetNext(setAccountInfo);


            //第三级
            setAccountInfo.SetNext(getMaterial, getServiceCategory, getExportFiledInfo, getPromotion, getImages, getVideos, getCreative, getMicroPage, getAdKeyword,
                getAccountBalanceInfo);

            //2]事件绑定
            progressGroup.SetChild(
                getAccount, getIndirectAdvertiser,
                setAccountInfo,
                getMaterial, getServiceCategory, getExportFiledInfo, getPromotion, getImages, getVideos, getCreative, getMicroPage, getAdKeyword,
                    getAccountBalanceInfo);

            // With DelLocalData set, a delLocal step is prepended. For this account it deletes the
            // FilterGroup rows with ADType 8 and the TimeTarget rows with ADType 6, then chains
            // into getAccount. AddChild puts it in the group after the SetChild call above, and
            // the group's start function runs delLocal instead of getAccount.
            if (downInfo.DelLocalData)
            {
                var delLocal = new Progress(GetLang("delLocal"));
                delLocal.StartRunFunction = (progress) => SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    sq.ExecuteNoQuery("delete from FilterGroup where accountID=@accountID and ADType=8", new string[] { "@accountID" }, new object[] { auth.AccountID });
                    sq.ExecuteNoQuery("delete from TimeTarget where accountID=@accountID and ADType=6", new string[] { "@accountID" }, new object[] { auth.AccountID });
                });
                delLocal.SetNext(getAccount);
                progressGroup.AddChild(delLocal);
                progressGroup.StartRunFunction = prg => prg.SetChild(delLocal);
            }
            else
            {
                // Without the delete option the group starts straight from getAccount.
                progressGroup.StartRunFunction = (prg) => prg.SetChild(getAccount);
            }

            #region 绑定事件
            getAccount.StartRunFunction = (progress) =>
            {
                // Result is set to an empty list before the API call, so setAccountInfo always
                // finds a list to cast. A null from GetAccountInfo leaves it empty, and the later
                // Count check stops the chain there.
                progress.Result = new List<AccountInfo>();
                var info = GetAccountInfo(auth);
                if (info != null)
                {
                    // Only AccountID and Name come from the response. UserID is forced to 0 and
                    // ContractType to empty, and Type and LevelName are not assigned here, so the
                    // insert below writes whatever the AccountInfo object holds by default.
                    var dwInfo = new AccountInfo();
                    dwInfo.AccountID = info.AccountID;
                    dwInfo.UserID = 0;
                    dwInfo.Name = info.UserName;
                    dwInfo.ContractType = string.Empty;
                    ((List<AccountInfo>)(progress.Result)).Add(dwInfo);
                }
            };
            // Stores the indirect advertiser id on this step's Result; the steps wired below read
            // the account list and their own responses rather than this value.
            getIndirectAdvertiser.StartRunFunction = (progress) => progress.Result = auth.GetIndirectAdvertiserId(EPlatform.TT);
            #endregion
            
            #region 绑定事件
            setAccountInfo.StartRunFunction = (progress) =>
            {
                // Reads getAccount's list directly from that step, which is why getAccount must
                // run earlier in the chain.
                var id = (List<AccountInfo>)getAccount.Result;
                // An empty list means no account came back: the step shows AccountNotFound, calls
                // SetChild with no steps and returns, so no AccountInfo row is inserted.
                if (id.Count == 0) { progress.Message = GetLang("AccountNotFound"); progress.SetChild(); return; }

                SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    foreach (var d in id)
                    {
                        // A plain insert per account entry. Whether a second run with the same ID
                        // adds a row or fails depends on the table's keys, because no delete
                        // precedes it here.
                        sq.ExecuteNoQuery("insert into AccountInfo (a_ID,a_Name,a_Type,a_ContractType,a_LevelName) values (@ID,@Name,@Type,@ContractType,@LevelName)",
                            new string[] { "@ID", "@Name", "@Type", "@ContractType", "@LevelName" },
                            new object[] { d.AccountID, d.Name, d.Type, d.ContractType, d.LevelName });
                    }
                });
            };

            //素材
            getMaterial.StartRunFunction = (progress) =>
            {
                var urlXmlId = "/2/file/photos_get/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                // Because of the short-circuit, TryGetCacheValue is only attempted when the
                // one-day flag exists. A missing flag, or a flag whose value can't be read, both
                // lead to a fresh request.
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    // The query is built comma-first and then trimmed: ",advertiser_id:123" loses
                    // its leading comma and is wrapped to give "{advertiser_id:123}". The fetch
                    // steps below build their queries the same way.
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("Material", url), url, auth);

                    // Only responses whose exception message contains neither localized "error"
                    // nor "exception" are cached. Otherwise the step returns silently, leaving
                    // Result unset. dom.Exception is read without a null check.
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }
                string[] set = { "code", "message", "request_id" };
                // The envelope check's return value is discarded. The second Check, with "data"
                // appended to the field list, yields the data JSON, and an empty string ends the
                // step without a message.
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var material = Prilarix.Common.MyJson.Deserialize<DataClass<Material>>(dataContent);

                var msgSet = new string[] { "page", "page_size", "total_number", "total_page", "list" };
                // Data is rejected when deserialization gives null or when IsExist does not
                // confirm the paging and list fields. The step then reports DataError and calls
                // SetChild with no steps.
                if ((material == null) || (!DownCache.IsExist(auth.BrowserId, material.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }

                progress.Result = material;
                m_material = material.Data;

                //保存素材

                if (m_material.List != null && m_material.List.Length > 0)
                {
                    // This connection is opened with the EPlatform.TT constant, while the other
                    // steps pass auth.AccountType.
                    SqlHelper.Open(EPlatform.TT, auth.AccountID, sq =>
                    {
                        foreach (var d in m_material.List)
                        {
                            try
                            {
                                // Marks the matching UploadPhotosWindow row (filename equal to the
                                // image's ImgID) as downloaded and copies its size data. Errors
                                // are swallowed per image, so one bad row does not stop the loop
                                // or the MaterialCollection add that follows.
                                sq.ExecuteNoQuery("update UploadPhotosWindow set width=@width,height=@height,ctime=@ctime,[size]=@size,isDownImage=1 where filename=@filename",
                                    new string[] { "@width", "@height", "@ctime", "@size", "@filename" },
                                    new object[] { d.Width, d.Height, d.CTime, d.Size, d.ImgID });
                            }
                            catch { }

                            {
                                // Each image is also converted into a material model tagged with
                                // this account, status 1 and IsExist true.
                                var m = d.ToModel();
                                m.AccountId = auth.AccountID;
                                m.Status = 1;
                                m.IsExist = true;
                                // TotalRate is set to 1, not incremented, when Add reports one
                                // affected row. After any successful add it reads 1, and if no add
                                // succeeds it stays untouched.
                                if (MaterialCollection.Add(sq, m) == 1)
                                {
                                    progress.TotalRateText = GetLang("SaveMaterial");
                                    progress.TotalRate = 1;
                                }
                            }
                        }
                    });

                }
            };

            //行业
            getServiceCategory.StartRunFunction = (progress) =>
            {
                var urlXmlId = "/open_api/2/tools/v/categories/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                // Same cache-or-fetch pattern as the material step, keyed by the categories
                // endpoint.
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetServiceCategory"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var serviceCategory = Prilarix.Common.MyJson.Deserialize<DataClass<ServiceCategory>>(dataContent);

                var msgSet = new string[] { "first_level_industry", "second_level_industry", "third_level_industry" };
                if ((serviceCategory == null) || (!DownCache.IsExist(auth.BrowserId, serviceCategory.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }

                // The step's Result is set before the local table is rewritten, so Result is
                // present even if the rewrite rolls back.
                progress.Result = serviceCategory;

                var first = serviceCategory.Data.FirstLevelIndustry;
                var second = serviceCategory.Data.SecondLevelIndustry;
                var three = serviceCategory.Data.ThirdLevelIndustry;

                SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    // The whole category table is emptied and refilled in one transaction.
                    // First-level rows get parent "root", and each level is tagged "first",
                    // "second" or "three". Any exception, including a null level list hitting
                    // foreach, marks the transaction for rollback, so the old rows are kept.
                    sq.Transaction(t =>
                    {
                        try
                        {
                            t.ExecuteNoQuery("delete from Toutiao_ServiceCategory", new string[] { }, new object[] { });

                            foreach (var d in first)
                                t.ExecuteNoQuery("insert into Toutiao_ServiceCategory (id,parent,name,level)values(@id,@parent,@name,@level)",
                                    new string[] { "@id", "@parent", "@name", "@level" }, new object[] { d.Id, "root", d.Name, "first" });

                            foreach (var d in second)
                                t.ExecuteNoQuery("insert into Toutiao_ServiceCategory (id,parent,name,level)values(@id,@parent,@name,@level)",
                                    new string[] { "@id", "@parent", "@name", "@level" }, new object[] { d.Id, d.ParentId, d.Name, "second" });

                            foreach (var d in three)
                                t.ExecuteNoQuery("insert into Toutiao_ServiceCategory (id,parent,name,level)values(@id,@parent,@name,@level)",
                                    new string[] { "@id", "@parent", "@name", "@level" }, new object[] { d.Id, d.ParentId, d.Name, "three" });
                        }
                        catch { t.Rollback = true; }
                    });

                });
            };
            #endregion

            #region 下载投放链接
            getPromotion.StartRunFunction = (progress) =>
            {
                var urlXmlId = "/open_api/2/tools/promotion_urls/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                // Same cache-or-fetch pattern, keyed by the promotion URL endpoint.
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetPromotion"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                // SaveCache receives the response whether it came from the one-day cache or from a
                // fresh request.
                SaveCache(urlXmlId, dom);

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var promotion = Prilarix.Common.MyJson.Deserialize<DataClass<PromotionUrl>>(dataContent);

                var msgSet = new string[] { "promotion_urls" };
                if ((promotion == null) || (DownCache.IsExist(auth.BrowserId, promotion.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }
                progress.Result = promotion;

                //保存投放链接
                if (promotion.Data.profit_urls != null)
                {
                    SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                    {
                        foreach (var d in promotion.Data.profit_urls)
                        {
                            // Names longer than 40 characters are cut to 40 and suffixed with
                            // "...", so a 45-character name becomes a 43-character key for the
                            // TemplateUrl match. A null name throws here, before the try block.
                            string name = "";
                            if (d.name.Length > 40)
                                name = d.name.Substring(0, 40) + "...";
                            else
                                name = d.name;

                            try
                            {
                                // Only updates existing TemplateUrl rows whose name matches, so a
                                // URL with no matching template row is not stored. Per-row
                                // failures are ignored.
                                sq.ExecuteNoQuery("update TemplateUrl set [showurl]=@showurl where name=@name",
                                    new string[] { "@name", "@showurl" },
                                    new object[] { name, d.url });
                            }
                            catch { }
                        }
                    });
                    // Each of the three URL lists is handled on its own. The progress text names
                    // the last list that was present, and TotalRate is 1 once any list has been
                    // processed.
                    progress.TotalRateText = GetLang("PromotionOown");
                    progress.TotalRate = 1;
                }
                if (promotion.Data.personal_collect_urls != null)
                {
                    SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                    {
                        foreach (var d in promotion.Data.personal_collect_urls)
                        {
                            string name = "";
                            if (d.name.Length > 40)
                                name = d.name.Substring(0, 40) + "...";
                            else
                                name = d.name;

                            try
                            {
                                sq.ExecuteNoQuery("update TemplateUrl set [showurl]=@showurl where name=@name",
                                    new string[] { "@name", "@showurl" },
                                    new object[] { name, d.url });
                            }
                            catch { }
                        }
                    });
                    progress.TotalRateText = GetLang("PromotionCollect");
                    progress.TotalRate = 1;
                }

                // Platform URLs go through the same truncate-and-update loop as the two lists
                // above; a null list is skipped.
                if (promotion.Data.platform_urls != null)
                {
                    SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                    {
                        foreach (var d in promotion.Data.platform_urls)
                        {
                            string name = "";
                            if (d.name.Length > 40)
                                name = d.name.Substring(0, 40) + "...";
                            else
                                name = d.name;

                            try
                            {
                                sq.ExecuteNoQuery("update TemplateUrl set [showurl]=@showurl where name=@name",
                                    new string[] { "@name", "@showurl" },
                                    new object[] { name, d.url });
                            }
                            catch { }
                        }
                    });
                    progress.TotalRateText = GetLang("PromotionPlatform");
                    progress.TotalRate = 1;
                }
            };
            #endregion

            #region 下载广告信息
            getImages.MaxCount = 1000;
            getVideos.MaxCount = 1000;
            getCreative.MaxCount = 1000;
            getMicroPage.MaxCount = 1000;
            getAdKeyword.MaxCount = 1000;
            getAccountBalanceInfo.MaxCount = 1000;

            // First page of the image pool. The query carries advertiser_id, a filtering object
            // with an image_ids array, and page 1. The closing brace is appended before the
            // opening one is inserted; the order does not matter because the two calls touch
            // opposite ends.
            getImages.StartRunFunction = (progress) =>
            {
                var urlXmlId = "/2/project/image_pool/image/list/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;

                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Append(",filtering:" + "{" + "\"image_ids\"" + ":" + "[1111111111111111]" + "}");
                    query.Append(",page:" + 1);
                    query.Remove(0, 1);
                    query.Append("}");
                    query.Insert(0, "{");
                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetImages"), url, auth);
                    // A failed first page ends the step here, so no later page is queued.
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else  return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var imageList = Prilarix.Common.MyJson.Deserialize<DataClass<ImageList>>(dataContent);
                var msgSet = new string[] { "list", "page_info" };
                if ((imageList == null) || (!DownCache.IsExist(auth.BrowserId, imageList.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }
                progress.Result = imageList;

                // Page and TotalPage from the first response decide whether the continuation below
                // is queued.
                int page = imageList.Data.PageInfo.Page;
                int totalPage = imageList.Data.PageInfo.TotalPage;

                // The first page is saved to the local transmission table before any further page
                // is requested.
                SaveToImageTransmission(imageList);

                // The next step is a copy of this progress whose name includes the current page
                // number.
                progress.SetChild(progress.CopyTo("GetImages" + page));
                // Queues the next page unless this is the last page or the step is canceled. The
                // page counter only moves forward inside the queued callback.
                if (!progress.IsCanceled && page < totalPage)
                {
                    progress.Data = new Progress[] { new Progress(GetLang("DownNextPage") + page.ToString(), (prg) =>
                        {
                            page++;
                            // The continuation sends the first and last ImageId of the current
                            // page as paging conditions, so an empty List would throw here.
                            // imageList and page are captured variables, so each call advances
                            // from the page the previous call stored.
                            var condition = new object[] { imageList.Data.List[0].ImageId, imageList.Data.List[(imageList.Data.List.Count) - 1].ImageId };
                            imageList = ImageList_Next(urlXmlId, auth, imageList, condition);
                            SaveToImageTransmission(imageList);
                            // Overwrites the cache entry for this endpoint with the newest page
                            // object, so the cached value moves forward with each page fetched.
                            CacheHelper.SetToCache1Day(cacheKey, imageList, extendFrom: ExtendFrom.DB);
                        }), progress.CopyTo("GetImages" + page)
                    };
                }
            };
            getVideos.StartRunFunction = (progress) =>
            {
                // Video counterpart of the image step: same query shape, with a video_ids filter
                // and page 1.
                var urlXmlId = "/2/project/video_pool/video/list/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;

                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Append(",filtering:" + "{" + "\"video_ids\"" + ":" + "[1111111111111111]" + "}");
                    query.Append(",page:" + 1);
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetImages"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var videoList = Prilarix.Common.MyJson.Deserialize<DataClass<VideoList>>(dataContent);
                var msgSet = new string[] { "list", "page_info" };
                if ((videoList == null) || (!DownCache.IsExist(auth.BrowserId, videoList.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }
                progress.Result = videoList;

                int page = videoList.Data.PageInfo.Page;
                int totalPage = videoList.Data.PageInfo.TotalPage;

                SaveToVideoTransmission(videoList);

                progress.SetChild(progress.CopyTo("GetVideos" + page));
                if (!progress.IsCanceled && page < totalPage)
                {
                    progress.Data = new Progress[] { new Progress(GetLang("DownNextPage") + page.ToString(), (prg) =>
                        {
                            page++;
                            // Unlike the image continuation, the first condition slot is null and
                            // only the last VideoId of the current page is sent. The same
                            // ImageList_Next helper fetches the page.
                            var condition = new object[] { null, videoList.Data.List[(videoList.Data.List.Count) - 1].VideoId };
                            videoList = ImageList_Next(urlXmlId, auth, videoList, condition);
                            SaveToVideoTransmission(videoList);
                            CacheHelper.SetToCache1Day(cacheKey, videoList, extendFrom: ExtendFrom.DB);
                        }), progress.CopyTo("GetVideos" + page)
                    };
                }
            };
            getCreative.StartRunFunction = (progress) =>
            {
                // Fetches creative elements for the account, using advertiser_id and
                // creative_element_id in the query.
                var urlXmlId = "/2/project/creative_element/creative_element/module_porfile";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Append(",creative_element_id:1111111111111");
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetCreative"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var creativeList = Prilarix.Common.MyJson.Deserialize<DataClass<ToutiaoCreative.CreativeList>>(dataContent);

                // The list is read through null-conditional access before validation. The insert
                // loop below runs only after the validation passes.
                var dataContentList = creativeList?.Data?.List;
                var msgSet = new string[] { "title", "description", "image_mode", "image_ids", "landing_type", "page_id", "video_ids", "text_mode" };
                if ((creativeList == null) || (!DownCache.IsExist(auth.BrowserId, creativeList.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }

                progress.Result = creativeList;

				#region 增加 downloadFrom app内下载链接 
				// The whole batch shares one try block, so the first failing insert stops the
				// remaining rows and is reported on the step. The campaign ID is looked up from AdStructure,
				// and null title, description and page state are written as empty strings.
				SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    try
                    {
                        foreach (var d in dataContentList)
                        {
                            // Both ID and EleID take the CreativeElementId. ctime comes from the
                            // database server's GETDATE(). download_url is filled from
                            // DownloadFrom and fetch_desc from ButtonDesc. A null CreativeModule
                            // or Creative throws inside the shared try.
                            sq.ExecuteNoQuery(@"insert into Idea (ID,ctime,AccountId,CampaignId,AdgroupId,name,status,AreaType,EleID,type,imagemode,image,videos,landingtype,pid,Title,description,
                        pagestate,creativemode,download_url,fetch_desc)
                        values(@AdStructureId,GETDATE(),@AccountId,(select top 1 AdCampaignId from AdStructure where AAdStructureId=@AdStructureId),@AdGroupId,@Name,@Status,@AreaType,
                        @CreativeElementId,@Type,@ImageMode,@ImageIds,@VideoIds,@LandingType,@PageId,@Title,@Description,@PageState,@CreativeMode,@download_url,@ChuangyiDescription)", new string[]
                            {
                            "@AdStructureId","@AccountId","@AdGroupId","@Name","@Status","@AreaType","@CreativeElementId",
                                    "@Type","@ImageMode","@ImageIds","@VideoIds","@LandingType","@PageId","@Title","@Description","@PageState","@CreativeMode","@download_url","@ChuangyiDescription"
                            }, new object[] { d.CreativeElementId, auth.AccountID, d.AdGroupId, d.Name, d.Status, d.AreaType, d.CreativeElementId,
                                 d.Type, d.ImageMode, d.ImageIds, d.VideoIds, d.LandingType, d.PageId, d.CreativeModule.Creative.Title==null?"":d.CreativeModule.Creative.Title,
                                 d.CreativeModule.Creative.Description==null?"":d.CreativeModule.Creative.Description, d.CreativeModule.Page==null?"":d.CreativeModule.Page.State,
                                 d.CreativeMode, d.CreativeModule.Creative.DownloadFrom, d.CreativeModule.Creative.ButtonDesc
                         });
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the step keeps the exception and shows DataError but does not
                        // clear its next steps, unlike the validation failure above.
                        Logger.Error(LogTag.运行时, ex);
                        progress.Exception = ex;
                        progress.Message = GetLang("DataError");
                    }
                });
				#endregion
			};
            getMicroPage.StartRunFunction = (progress) =>
            {
                // Fetches micro pages. page_size 10 is set both in the query and in the GetUrl
                // argument, and the filter limits landing types to LINK.
                var urlXmlId = "/2/project/page/list/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Append(",filtering:" + "{" + "\"ids\"" + ":" + "[1111111111111111]" + ",\"creative_element_ids"+ "\":[1111111111111111],\"landing_types\":[\"LINK\"]}");
                    query.Append(",page:" + 1);
                    query.Append(",page_size:" + 10);
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 10, query.ToString());
                    dom = Download.GetJson(GetLang("GetMicroPage"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var microPageList = Prilarix.Common.MyJson.Deserialize<DataClass<MicroPageList>>(dataContent);

                var dataContentList = microPageList?.Data?.List;
                var msgSet = new string[] { "id", "state", "advertiser_id", "title", "landing_type", "creative_element_id", "item_id", "level" };
                if ((microPageList == null) || (!DownCache.IsExist(auth.BrowserId, microPageList.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }

                progress.Result = microPageList;

                SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    try
                    {
                        // One MicroPage row per list entry. As with creatives, the first failing
                        // insert stops the rest and is recorded on the step.
                        foreach (var d in dataContentList)
                        {
                            sq.ExecuteNoQuery("insert into MicroPage(ID,State,AdvertiserID,Title,LandingType,CreativeElementId,ItemId,Level) values(@id,@state,@advertiserId,@title,@landingType,@creative_element_id,@item_id,@level)", new string[] { "@id", "@state", "@advertiserId", "@title", "@landingType", "@creative_element_id", "@item_id", "@level" }, new object[] { d.ID,d.State,d.AdvertiserID,d.Title,d.LandingType,d.CreativeElementId,d.ItemId,d.Level});
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(LogTag.运行时, ex);
                        progress.Exception = ex;
                        progress.Message = GetLang("DataError");
                    }
                });
            };
            getAdKeyword.StartRunFunction = (progress) =>
            {
                // Fetches ad keywords for the account, filtered by a keyword_ids array on page 1.
                var urlXmlId = "/2/project/adkeyword/list/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Append(",filtering:" + "{" + "\"keyword_ids\"" + ":" + "[1111111111111111]" + "}");
                    query.Append(",page:" + 1);
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetAdKeyword"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var adKeywordList = Prilarix.Common.MyJson.Deserialize<DataClass<ToutiaoCreative.AdKeywordList>>(dataContent);

                var dataContentList = adKeywordList?.Data?.List;
                var msgSet = new string[] { "id", "state", "advertiser_id", "keyword"};
                if ((adKeywordList == null) || (!DownCache.IsExist(auth.BrowserId, adKeywordList.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }

                progress.Result = adKeywordList;

                SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    try
                    {
                        foreach (var d in dataContentList)
                        {
                            // Inserts one AdKeyword row per entry. The catch is empty, so a failed
                            // insert skips the remaining rows and leaves no message or exception
                            // on the step.
                            sq.ExecuteNoQuery("insert into AdKeyword(ID,State,AdvertiserID,Word) values(@id,@state,@advertiserId,@keyword)", new string[] { "@id", "@state", "@advertiserId", "@keyword"}, new object[] { d.ID, d.State, d.AdvertiserID, d.Keyword});
                        }
                    }
                    catch { }
                });
            };

            // Runs after setAccountInfo, whose inserted AccountInfo row this step updates.
            getAccountBalanceInfo.StartRunFunction = (progress) =>
            {
                var urlXmlId = "/2/project/queryAccountBalanceInfo/";
                var cacheKey = auth.GetCacheKey(urlXmlId);
                DownloadResult dom = null;
                if (!cacheKey.HasCache1Day() || !CacheHelper.TryGetCacheValue(cacheKey, out dom))
                {
                    StringBuilder query = new StringBuilder();
                    query.Append(",advertiser_id:" + auth.AccountID.ToString());
                    query.Remove(0, 1);
                    query.Insert(0, "{");
                    query.Append("}");

                    string url = auth.GetUrl(urlXmlId, 0, 0, 20, query.ToString());
                    dom = Download.GetJson(GetLang("GetAccountBalanceInfo"), url, auth);
                    if (dom.Exception.Message.IndexOf(GetLang("error")) == -1 && dom.Exception.Message.IndexOf(GetLang("exception")) == -1)
                        CacheHelper.SetToCache1Day(cacheKey, dom, extendFrom: ExtendFrom.DB);
                    else return;
                }

                string[] set = { "code", "message", "request_id" };
                DownCache.Check(auth.BrowserId, dom, set);

                var dataSet = set.Concat(new string[] { "data" });
                string dataContent = DownCache.Check(auth.BrowserId, dom.Content, dataSet.ToArray());
                if (dataContent == string.Empty) return;

                var accountBalanceInfoList = Prilarix.Common.MyJson.Deserialize<DataClass<AccountBalanceInfo>>(dataContent);

                var msgSet = new string[] { "original_amount", "total_data_consumed","original_amount_before_tax_in_cents", "total_data_consumed_before_tax_in_cents",
                    "original_amount_in_cents"};
                if ((accountBalanceInfoList == null) || (!DownCache.IsExist(auth.BrowserId, accountBalanceInfoList.Data, msgSet.ToArray())))
                {
                    progress.Message = GetLang("DataError");
                    progress.SetChild();
                    return;
                }

                progress.Result = accountBalanceInfoList;

                SqlHelper.Open(auth.AccountType, auth.AccountID, sq =>
                {
                    try
                    {
                        // Writes PaymentType to a_PayType and OriginalAmount to a_BalanceType on
                        // this account's row. If setAccountInfo inserted no row, the update
                        // changes nothing; errors are ignored.
                        sq.ExecuteNoQuery("update AccountInfo set a_PayType=@payType,a_BalanceType=@accountBalance where a_ID=@accountId" , new string[] { "@payType", "@accountBalance", "@accountId" }, new object[] { accountBalanceInfoList.Data.PaymentType, accountBalanceInfoList.Data.OriginalAmount, auth.AccountID });
                    }
                    catch { }
                });
            };

            #endregion
        }

        /// <summary>
        /// Builds one step that fetches the account's image list with an empty filter, sets Total
        /// to its count and downloads each image. Rate grows only when DownImage returns true, so
        /// failures leave Rate below Total. The group both registers the step and starts from it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadImageV2(Auth auth, ProgressGroup progressGroup)
        {
            var downImage = new Progress(GetLang("_DownImage"));
            downImage.StartRunFunction = prg =>
            {
                var info = s_tools.GetImageList(auth, new ImageListFilter());

                prg.Total = info.Count;

                foreach (var d in info)
                {
                    if (DownImage((Account)auth, downImage, d.Url, prg, d.ToModel(auth.AccountID), auth.BrowserId))
                    {
                        prg.ProgressValues.Rate += 1;
                    }
                }
            };

            progressGroup.StartRunFunction = (prg) => prg.SetChild(downImage);
            progressGroup.SetChild(downImage);
        }

        /// <summary>
        /// Video counterpart of DownloadImageV2: Total is the video count and Rate counts only the
        /// downloads that succeed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadVideoV2(Auth auth, ProgressGroup progressGroup)
        {
            var downVideo = new Progress(GetLang("DownVideo"));

            downVideo.StartRunFunction = prg =>
            {
                var videoList = s_tools.GetVideoList(auth, new VideoListFilter());

                prg.Total = videoList.Count;

                foreach (var d in videoList)
                {
                    if (DownVideo((Account)auth, downVideo, d.Url, prg, d.ToModel(auth.AccountID), auth.BrowserId))
                    {
                        prg.ProgressValues.Rate += 1;
                    }
                }
            };

            progressGroup.StartRunFunction = (prg) => prg.SetChild(downVideo);
            progressGroup.SetChild(downVideo);
        }

        /// <summary>
        /// The step name is formatted with the image's MaterialId. Total is not set here, and Rate
        /// becomes 1 only when the single download succeeds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadImageV2(Auth auth, ImageInfo uImage, ProgressGroup progressGroup)
        {
            var downImage = new Progress(string.Format(GetLang("UploadImage"), uImage.MaterialId));
            downImage.StartRunFunction = prg =>
            {
                if (DownImage((Account)auth, downImage, uImage.Url, prg, uImage.ToModel(auth.AccountID), auth.BrowserId))
                {
                    prg.ProgressValues.Rate += 1;
                }
            };

            progressGroup.StartRunFunction = (prg) => prg.SetChild(downImage);
            progressGroup.SetChild(downImage);
        }

        /// <summary>
        /// The four report methods below delegate to the API-paged step builders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup download)
        {
            DownloadTtAccountReport(auth, down, download);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup download)
        {
            DownloadTtPlanReport(auth, down, download);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup download)
        {
            DownloadTtGroupReport(auth, down, download);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup download)
        {
            DownloadTtIdeaReport(auth, down, download);
        }

        /// <summary>
        /// The *ReportFile methods share the export-file chain in DownloadReport. The group
        /// condition chooses the level: account uses ADVERTISER_ID, plan uses AD_ID, group uses
        /// CAMPAIGN_ID and creative uses CREATIVE_ID. Each supplies the index fetch, the model
        /// conversion and the array insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReport<AccountTtReport, AccountTtReportIndex>(
                auth, EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID
                , down, progressGroup,
                (v, idx, rIndex) => { rIndex.Fetch(v, idx); },
                (idx, fields, rIndex) => rIndex.ToModel(idx, fields, auth),
                (iAuth, models) => Methods.AccountReport_AddArray(iAuth, models),
                Methods.AccountReport_Delete);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReport<PlanTtReport, PlanTtReportIndex>(
                auth, EGroupCondition.STAT_GROUP_BY_AD_ID
                , down, progressGroup,
                (v, idx, rIndex) => { rIndex.Fetch(v, idx); },
                (idx, fields, rIndex) => rIndex.ToModel(idx, fields, auth),
                Methods.PlanReport_AddArray);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReport<GroupTtReport, GroupTtReportIndex>(
                auth, EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID
                , down, progressGroup,
                (v, idx, rIndex) => { rIndex.Fetch(v, idx); },
                (idx, fields, rIndex) => rIndex.ToModel(idx, fields, auth),
                Methods.GroupReport_AddArray,
                Methods.GroupReport_Delete);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadReport<IdeaTtReport, IdeaTtReportIndex>(
                auth, EGroupCondition.STAT_GROUP_BY_CREATIVE_ID
                , down, progressGroup,
                (v, idx, rIndex) => { rIndex.Fetch(v, idx); },
                (idx, fields, rIndex) => rIndex.ToModel(idx, fields, auth),
                Methods.IdeaReport_AddArray);
        }

        /// <summary>
        /// 下载精选词报表文件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

        }

        /// <summary>
        /// 下载搜索词报表文件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

        }

        /// <summary>
        /// 下载转化报表文件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

        }

        /// <summary>
        /// 下载转化自定义报表文件
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

        }

        /// <summary>
        /// Adds no steps to the group; the group is left as the caller passed it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

        }

        /// <summary>
        /// Adds no steps to the group; the group is left as the caller passed it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

        }

        /// <summary>
        /// Builds the export-file chain: getFile starts the export, fileStatus queries its result,
        /// downFileUrl fetches the CSV, downReport parses and stores it, and saveReport totals the
        /// count. Each step casts the previous step's Result to the exact KeyValue or string type
        /// that step stored. saveProgress is registered on the group but not linked by SetNext;
        /// downReport only adds to its Total.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadReport<TModel, TReportIndex>(Auth auth, EGroupCondition gcondition, DownReport down, ProgressGroup progressGroup,
            Action<string, int, TReportIndex> action, Func<int, string[], TReportIndex, TModel> func, Func<Auth, TModel[], int> funcIn,
            Func<Auth, DownReport, IProgress, int> funcDelete = null)
            where TModel : new()
            where TReportIndex : new()
        {
            #region 绑定事件
            string condition = string.Empty;
            // The label only feeds the step names; a condition outside the four cases leaves it
            // empty.
            switch (gcondition)
            {
                case EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID:
                    condition = "account";
                    break;
                case EGroupCondition.STAT_GROUP_BY_AD_ID:
                    condition = "计划";
                    break;
                case EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID:
                    condition = "单元";
                    break;
                case EGroupCondition.STAT_GROUP_BY_CREATIVE_ID:
                    condition = "创意";
                    break;
            }

            var getFile = new Progress(GetLang("StartExportFile"));//开始导出报表
            var fileStatus = new Progress(GetLang("getDreportResult"));//获取导出结果
            var downFileUrl = new Progress(GetLang("downloadReportFile"));//下载报表文件
            var downReport = new Progress(GetLang("downLoad") + condition + GetLang("report")) { ValueType = ProgressValueType.Total };//下载account报表
            var saveReport = new Progress(GetLang("save") + condition + GetLang("report"));//保存account报表  
            var saveProgress = new Progress(GetLang("saveProgress") + condition + GetLang("saveProgressEnd"));
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(saveReport);

            progressGroup.SetChild(getFile, fileStatus, downFileUrl, downReport, saveReport, saveProgress);
            // Clears the group's result (its Tag) at the start, so a rerun does not see a value
            // from an earlier run.
            progressGroup.SetStartRunFunction((prg) =>
            {
                prg.Tag = null;
            });


            getFile.StartRunFunction = prg =>
            {
                // Starts the export for the chosen grouping, date range and field list. The
                // returned KeyValue's Value3 is what fileStatus reads.
                var info = s_report.Sync(2, auth, gcondition, down.StartDay, down.EndDay, down.Fields);

                prg.Result = info;
            };

            fileStatus.StartRunFunction = prg =>
            {
                var info = s_report.Progress(auth, ((KeyValue<int, DownloadResult, StatementInfo<int>>)getFile.Result).Value3);

                prg.Result = info;
            };

            downFileUrl.StartRunFunction = prg =>
            {
                // Takes the first download entry. Any status other than 2 stops the step with a
                // message and no file name stored.
                var info = s_report.GetDownUrl(auth, ((KeyValue<int, DownloadResult, StatementInfo<ProgressResult>>)fileStatus.Result).Value3.Result);
                var source = info.Value.FirstOrDefault();
                if (source.status != 2)
                {
                    prg.Message = "文件不可用";
                    return;
                }

                try
                {
                    // Download returns the local CSV path. downReport opens that path from this
                    // step's Result.
                    var csvFileName = s_report.Download(source.url);
                    prg.Result = csvFileName;
                }
                catch (Exception ex)
                {
                    Logger.Error(LogTag.运行时, ex);
                    prg.Exception = ex;
                    prg.Message = "文件下载失败";
                    return;
                }

            };

            downReport.StartRunFunction = prg =>
            {
                // Row rules: row 0's first cell gives Total from its first run of digits; rows 1
                // to PlanRegion-1 are skipped; parsing stops at row Total+PlanRegion or
                // Total+PlanData, whichever comes first. With PlanRegion 3 and Total 100, rows 1
                // and 2 are skipped, rows 3 onward become models, and reaching row 103 ends the
                // loop.
                using (var csv = CsvReader.CreateFromPath((string)downFileUrl.Result, Encoding.UTF8))
                {
                    List<TModel> localinfos = new List<TModel>();
                    string[] head = down.Fields as string[];
                    while (csv.Read())
                    {
                        int rowNum = csv.CurrentRecord.Index;

                        if (rowNum < QuaveNor.Config.Fields.Main.Toutiao.Report.PlanRegion && rowNum > 0)
                            continue;

                        if (rowNum == 0)
                        {
                            // A first cell without digits gives an empty match, and int.Parse then
                            // throws.
                            prg.Total = int.Parse(Regex.Match(csv.CurrentRecord[0], @"\d+").ToString());
                            continue;
                        }

                        if (rowNum == prg.Total + QuaveNor.Config.Fields.Main.Toutiao.Report.PlanRegion || rowNum == prg.Total + QuaveNor.Config.Fields.Main.Toutiao.Report.PlanData)
                            break;

                        // A fresh index object per row is filled by the caller's action and then
                        // converted by func, using the requested field names as the header.
                        TReportIndex rIndex = new TReportIndex();

                        action(down.EndDay, rowNum, rIndex);//得到rIndex

                        localinfos.Add(func(rowNum, head, rIndex));
                        // Rate is the raw row index, so it includes the skipped header rows.
                        prg.ProgressValues.Rate = rowNum;
                    }

                    // The parsed row count is added to saveProgress, which sums across runs
                    // because it is added rather than assigned.
                    saveProgress.Total += localinfos.Count;

                    Account account = (Account)auth;
                    // Existing report rows for this account and range are deleted through the
                    // caller's funcDelete before the new array is inserted, so a repeated download
                    // replaces the rows instead of doubling them. The account and group reports
                    // pass their delete; the plan and creative reports pass none and are not
                    // deleted here.
                    funcDelete?.Invoke(account, down, prg);//删除数据
                    funcIn.Invoke(account, localinfos.ToArray());


                    // Stores the last record index minus PlanRegion. In the example above, a loop
                    // that stops at row 103 yields 100. saveReport reads this value.
                    prg.Result = csv.CurrentRecord.Index - QuaveNor.Config.Fields.Main.Toutiao.Report.PlanRegion;
                }
            };

            saveReport.StartRunFunction = prg =>
            {
                // A zero count clears the save step's next steps; otherwise the count is added to
                // its Total.
                if ((int)downReport.Result == 0)
                {
                    prg.SetChild();
                    prg.Total += 0;
                }
                else
                    prg.Total += (int)downReport.Result;
            };
            #endregion
        }


        /// <summary>
        /// getReport stores a lazy iterator, not fetched data. The API requests, and the TotalRate
        /// and TotalRateText updates on getReport's progress, happen only when saveReport's ToArray
        /// enumerates it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadTtAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            #region 绑定事件
            var getReport = new Progress(GetLang("GetData"));
            var saveReport = new Progress(GetLang("save") + "Account" + GetLang("report"));

            getReport.SetNext(saveReport);

            progressGroup.SetChild(getReport, saveReport);
            progressGroup.StartRunFunction = (prg) => prg.SetChild(getReport);


            getReport.StartRunFunction = (prg) =>
            {
                prg.Result = GetAccountReports(auth, down, prg);
            };

            saveReport.StartRunFunction = (prg) =>
            {
                var localinfos = ((IEnumerable<AccountTtReport>)getReport.Result).ToArray();

                prg.Total += localinfos.Count();
                // For one-day intervals, each report row registers the requested fields for its
                // account through FieldHelper before the rows are inserted.
                if (down.DayInterval == 1)
                    foreach (var v in localinfos)
                    {
                        FieldHelper.AddField(v.AccountId, v.AccountType, "Toutiao", down.Fields);
                    }

                // Rows are inserted without deleting earlier rows for the range.
                prg.Result = QuaveNor.DataManager.Methods.AccountReport_AddArray((Account)auth, localinfos.ToArray());
            };
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<AccountTtReport> GetAccountReports(Auth auth, DownReport down, Progress prg)
        {
            // Days with the same Start and End are grouped, so each distinct date range is
            // requested once.
            var s_days = from day in down.Days
                         group day by new { start = day.Start, end = day.End } into gd
                         select gd;

            foreach (var d in s_days)
            {
                var result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID, d.Key.start, d.Key.end);
                // A null result or a status other than E0 skips this range entirely, including its
                // later pages.
                if (result == null || result.Status != EErrorMessage.E0.ToString() || result == null) continue;

                foreach (var r in result.Report)
                    yield return r.ToAccountModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);

                // Pages after the first are requested up to TotalPage. For Page 1 and TotalPage 3,
                // pages 2 and 3 are fetched. These later results are not status-checked before
                // their Report is read.
                int page = result.PageInfo.Page + 1;
                int totalPage = result.PageInfo.TotalPage;
                prg.TotalRate = totalPage;

                while (page <= totalPage)
                {
                    result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID, d.Key.start, d.Key.end,page);
                    foreach (var r in result.Report)
                        yield return r.ToAccountModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);

                    page++;
                    // The text shows the next page number, so after the last page of a three-page
                    // range it reads 4.
                    prg.TotalRateText = page.ToString();
                }
            }
        }

        /// <summary>
        /// Same lazy two-step chain as the account report, grouped by campaign id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadTtGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            #region 绑定事件
            var getReport = new Progress(GetLang("GetData"));
            var saveReport = new Progress(GetLang("save") + "Group" + GetLang("report"));

            getReport.SetNext(saveReport);

            progressGroup.SetChild(getReport, saveReport);
            progressGroup.StartRunFunction = (prg) => prg.SetChild(getReport);


            getReport.StartRunFunction = (prg) =>
            {
                prg.Result = GetGroupReports(auth, down, prg);
            };

            saveReport.StartRunFunction = (prg) =>
            {
                var localinfos = ((IEnumerable<GroupTtReport>)getReport.Result).ToArray();

                prg.Total += localinfos.Count();

                Account account = (Account)auth;
                
                if (down.DayInterval == 1)
                    foreach (var v in localinfos)
                    {
                        FieldHelper.AddField(v.AccountId, v.AccountType, "Toutiao", down.Fields);
                    }


                // Unlike the account and plan paths, existing group report rows for the range are
                // deleted before the new array is inserted.
                Methods.GroupReport_Delete(account, down, prg);//删除报表
                prg.Result = Methods.GroupReport_AddArray((Account)auth, localinfos.ToArray());
            };
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<GroupTtReport> GetGroupReports(Auth auth, DownReport down, Progress prg)
        {
            // Same range grouping and paging as GetAccountReports, but requests rows grouped by
            // campaign id and converts them with ToGroupModel.
            var s_days = from day in down.Days
                         group day by new { start = day.Start, end = day.End } into gd
                         select gd;

            foreach (var d in s_days)
            {
                var result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID, d.Key.start, d.Key.end);
                if (result == null || result.Status != EErrorMessage.E0.ToString() || result == null) continue;

                foreach (var r in result.Report)
                    yield return r.ToGroupModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);

                int page = result.PageInfo.Page + 1;
                int totalPage = result.PageInfo.TotalPage;
                prg.TotalRate = totalPage;

                while (page <= totalPage)
                {
                    result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID, d.Key.start, d.Key.end,page);
                    foreach (var r in result.Report)
                        yield return r.ToGroupModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);

                    page++;
                    prg.TotalRateText = page.ToString();
                }
            }
        }

        /// <summary>
        /// Same lazy two-step chain, grouped by ad id. As in the account path, rows are inserted
        /// without a prior delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadTtPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            #region 绑定事件
            var getReport = new Progress(GetLang("GetData"));
            var saveReport = new Progress(GetLang("save") + "Plan" + GetLang("report"));

            getReport.SetNext(saveReport);

            progressGroup.SetChild(getReport, saveReport);
            progressGroup.StartRunFunction = (prg) => prg.SetChild(getReport);


            getReport.StartRunFunction = (prg) =>
            {
                prg.Result = GetPlanReports(auth, down, prg);
            };

            saveReport.StartRunFunction = (prg) =>
            {
                var localinfos = ((IEnumerable<PlanTtReport>)getReport.Result).ToArray();

                prg.Total += localinfos.Count();

                if (down.DayInterval == 1)
                    foreach (var v in localinfos)
                    {
                        FieldHelper.AddField(v.AccountId, v.AccountType, "Toutiao", down.Fields);
                    }

                prg.Result = QuaveNor.DataManager.Methods.PlanReport_AddArray((Account)auth, localinfos.ToArray());
            };
            #endregion
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<PlanTtReport> GetPlanReports(Auth auth, DownReport down, Progress prg)
        {
            var s_days = from day in down.Days
                         group day by new { start = day.Start, end = day.End } into gd
                         select gd;

            foreach (var d in s_days)
            {
                // Each distinct range is requested by ad id. The skip rule and paging match the
                // account iterator, and rows are converted with ToPlanModel.
                var result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_AD_ID, d.Key.start, d.Key.end);
                if (result == null || result.Status != EErrorMessage.E0.ToString() || result == null) continue;

                foreach (var r in result.Report)
                    yield return r.ToPlanModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);

                int page = result.PageInfo.Page + 1;
                int totalPage = result.PageInfo.TotalPage;
                prg.TotalRate = totalPage;

                while (page <= totalPage)
                {
                    result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_AD_ID, d.Key.start, d.Key.end,page);
                    foreach (var r in result.Report)
                        yield return r.ToPlanModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);

                    page++;
                    prg.TotalRateText = page.ToString();
                }
            }
        }

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        // The region reports (Download.Region.cs): the account, plan (ad) and group (campaign) level.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Each region level passes its grouping condition and report type to the shared region
            // builder.
            DownloadTtRegionReport(auth, down, progressGroup, EGroupCondition.STAT_GROUP_BY_ADVERTISER_ID, EReportType.AccountRegion);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtRegionReport(auth, down, progressGroup, EGroupCondition.STAT_GROUP_BY_AD_ID, EReportType.PlanRegion);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownloadTtRegionReport(auth, down, progressGroup, EGroupCondition.STAT_GROUP_BY_CAMPAIGN_ID, EReportType.GroupRegion);
        }

        /// <summary>
        /// The account and plan hour reports add no steps to the group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
