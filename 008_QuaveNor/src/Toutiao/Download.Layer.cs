using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Toutiao.Model;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// The response cache, SQL and list types that Download.cs (the IDownload of the Toutiao
    /// platform) calls, written from its calls: the answers it caches for a day, the
    /// envelope checks, the account database it writes to, the pages it reads.
    /// </summary>
    public partial class Download
    {
        /// <summary>
        /// 下载视频(含源文件): the video download of 065's "with source files" choice; the video
        /// step (DownloadVideoV2) already fetches each video's file with its row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void DownloadVideoIncludeSourceFiles(long accountId, ProgressGroup progressGroup)
        {
            DownloadVideo(accountId, progressGroup);
        }

        #region 缓存
        /// <summary>Where a cached answer came from.</summary>
        public enum ExtendFrom { DB }

        /// <summary>An answer of the platform: its text, or the exception of a failed request.</summary>
        public class DownloadResult
        {
            public string Caption { get; set; }
            public string Content { get; set; } = string.Empty;
            public Exception Exception { get; set; } = new Exception(string.Empty);
        }

        /// <summary>The key of one account's answer to one path.</summary>
        public class CacheKey
        {
            public string Key { get; set; }
            public bool HasCache1Day() { return CacheHelper.Has(Key); }
            public override string ToString() { return Key; }
        }

        /// <summary>Answers kept in memory for one day.</summary>
        public static class CacheHelper
        {
            static readonly Dictionary<string, KeyValuePair<DateTime, object>> s_items = new Dictionary<string, KeyValuePair<DateTime, object>>();

            internal static bool Has(string key)
            {
                lock (s_items)
                    return s_items.TryGetValue(key, out var v) && v.Key > DateTime.Now.AddDays(-1);
            }

            public static bool TryGetCacheValue<T>(CacheKey key, out T value)
            {
                value = default(T);
                lock (s_items)
                {
                    if (!s_items.TryGetValue(key.Key, out var v) || !(v.Value is T) || v.Key <= DateTime.Now.AddDays(-1)) return false;
                    value = (T)v.Value;
                    return true;
                }
            }

            public static void SetToCache1Day(CacheKey key, object value, ExtendFrom extendFrom = ExtendFrom.DB)
            {
                lock (s_items) s_items[key.Key] = new KeyValuePair<DateTime, object>(DateTime.Now, value);
            }
        }

        /// <summary>Checks that an answer holds the fields the step reads.</summary>
        public static class DownCache
        {
            /// <summary>The answer's text when it holds every one of the fields, else empty.</summary>
            public static string Check(string browserId, DownloadResult dom, string[] fields)
            {
                return Check(browserId, dom?.Content, fields);
            }

            public static string Check(string browserId, string content, string[] fields)
            {
                if (string.IsNullOrEmpty(content)) return string.Empty;
                try
                {
                    var o = JObject.Parse(content);
                    return fields.All(f => o[f] != null) ? content : string.Empty;
                }
                catch (JsonException) { return string.Empty; }
            }

            /// <summary>Whether every one of the fields stands somewhere in the data.</summary>
            public static bool IsExist(string browserId, object data, string[] fields)
            {
                if (data == null) return false;
                var token = JToken.FromObject(data);
                var names = new HashSet<string>(token.Type == JTokenType.Object ? token.Children<JProperty>().Select(p => p.Name) : Enumerable.Empty<string>());
                if (token is JContainer c) names.UnionWith(c.Descendants().OfType<JProperty>().Select(p => p.Name));
                return fields.All(names.Contains);
            }
        }

        /// <summary>The platform's answer envelope around its data.</summary>
        public class DataClass<T>
        {
            [JsonProperty("code")] public long Code { get; set; }
            [JsonProperty("message")] public string Message { get; set; }
            [JsonProperty("request_id")] public string RequestId { get; set; }
            [JsonProperty("data")] public T Data { get; set; }
        }

        /// <summary>
        /// GETs one path of the platform with the account's token; a failed request is kept in
        /// the result's Exception, whose message then holds "error".
        /// </summary>
        internal static DownloadResult GetJson(string caption, string url, Auth auth)
        {
            var dom = new DownloadResult { Caption = caption };
            try
            {
                using (var client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    var header = auth.GetAuth()?.GetAuth() as AuthHeader;
                    if (header != null) client.Headers["Access-Token"] = header.AccessToken;
                    dom.Content = client.DownloadString(url);
                }
            }
            catch (Exception ex)
            {
                dom.Exception = new Exception(GetLang("error") + ": " + ex.Message, ex);
            }
            return dom;
        }

        /// <summary>Keeps the answer to the path for the day, under the path alone.</summary>
        void SaveCache(string urlXmlId, DownloadResult dom)
        {
            CacheHelper.SetToCache1Day(new CacheKey { Key = urlXmlId }, dom);
        }
        #endregion

        #region 数据库
        /// <summary>The account's database, opened for the statements of one step.</summary>
        public class SqlHelper
        {
            readonly DbConnection m_conn;
            DbTransaction m_tran;

            SqlHelper(DbConnection conn) { m_conn = conn; }

            /// <summary>Set in a transaction to undo its statements.</summary>
            public bool Rollback { get; set; }

            public static void Open(EPlatform plat, long accountId, Action<SqlHelper> run)
            {
                var auth = Auth.GetAuth(plat, accountId);
                var index = Prilarix.Data.FeedToutiao.GetIndex(auth.UMainid, auth.Userid, (int)auth.Plat, auth.AccountId);
                SqlGeneration.SqlTextBuilder.ManagerFor(index.SQLType)?.OpenConnection(index, ExecuteType.NonQuery, conn => run(new SqlHelper(conn)));
            }

            public int ExecuteNoQuery(string sql, string[] names, object[] values)
            {
                using (var cmd = m_conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Transaction = m_tran;
                    for (int i = 0; i < names.Length; i++)
                    {
                        var p = cmd.CreateParameter();
                        p.ParameterName = names[i];
                        p.Value = values[i] ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    return cmd.ExecuteNonQuery();
                }
            }

            public void Transaction(Action<SqlHelper> run)
            {
                var t = new SqlHelper(m_conn) { m_tran = m_conn.BeginTransaction() };
                using (t.m_tran)
                {
                    run(t);
                    if (t.Rollback) t.m_tran.Rollback(); else t.m_tran.Commit();
                }
            }
        }

        /// <summary>The material rows of the account's database.</summary>
        public static class MaterialCollection
        {
            public static int Add(SqlHelper sq, MaterialRow m)
            {
                return sq.ExecuteNoQuery("insert into Material (ID,AccountId,Width,Height,Size,Status,IsExist) values (@ID,@AccountId,@Width,@Height,@Size,@Status,@IsExist)",
                    new string[] { "@ID", "@AccountId", "@Width", "@Height", "@Size", "@Status", "@IsExist" },
                    new object[] { m.Id, m.AccountId, m.Width, m.Height, m.Size, m.Status, m.IsExist });
            }
        }

        public class MaterialRow
        {
            public string Id { get; set; }
            public long AccountId { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public long Size { get; set; }
            public int Status { get; set; }
            public bool IsExist { get; set; }
        }
        #endregion

        #region 账户
        /// <summary>The account row that the full download writes.</summary>
        public class AccountInfo
        {
            public long AccountID { get; set; }
            public long UserID { get; set; }
            public string Name { get; set; }
            public string Type { get; set; }
            public string ContractType { get; set; }
            public string LevelName { get; set; }
        }

        public class AccountUser
        {
            public long AccountID { get; set; }
            public string UserName { get; set; }
        }

        /// <summary>The account as the platform knows it (Account.Info), or null.</summary>
        AccountUser GetAccountInfo(Auth auth)
        {
            var r = Account.Info(auth.AccountId);
            if (r == null || r.Status != EStatus.Success || r.Data == null) return null;
            return new AccountUser { AccountID = r.Data.AccountId, UserName = r.Data.AccountName };
        }
        #endregion

        #region 列表
        public class PageInfo
        {
            [JsonProperty("page")] public int Page { get; set; }
            [JsonProperty("page_size")] public int PageSize { get; set; }
            [JsonProperty("total_number")] public int TotalNumber { get; set; }
            [JsonProperty("total_page")] public int TotalPage { get; set; }
        }

        public class ServiceCategory
        {
            public class Industry
            {
                [JsonProperty("industry_id")] public long Id { get; set; }
                [JsonProperty("parent_id")] public long ParentId { get; set; }
                [JsonProperty("industry_name")] public string Name { get; set; }
            }
            [JsonProperty("first_level_industry")] public List<Industry> FirstLevelIndustry { get; set; } = new List<Industry>();
            [JsonProperty("second_level_industry")] public List<Industry> SecondLevelIndustry { get; set; } = new List<Industry>();
            [JsonProperty("third_level_industry")] public List<Industry> ThirdLevelIndustry { get; set; } = new List<Industry>();
        }

        public class PromotionUrl
        {
            public class Item
            {
                public string name { get; set; }
                public string url { get; set; }
            }
            public List<Item> promotion_urls { get; set; }
            public List<Item> profit_urls { get; set; }
            public List<Item> personal_collect_urls { get; set; }
            public List<Item> platform_urls { get; set; }
        }

        public class ImageList
        {
            public class Item
            {
                [JsonProperty("image_id")] public string ImageId { get; set; }
                [JsonProperty("url")] public string Url { get; set; }
                [JsonProperty("width")] public int Width { get; set; }
                [JsonProperty("height")] public int Height { get; set; }
                [JsonProperty("size")] public long Size { get; set; }
            }
            [JsonProperty("list")] public List<Item> List { get; set; } = new List<Item>();
            [JsonProperty("page_info")] public PageInfo PageInfo { get; set; } = new PageInfo();
        }

        public class VideoList
        {
            public class Item
            {
                [JsonProperty("video_id")] public string VideoId { get; set; }
                [JsonProperty("url")] public string Url { get; set; }
                [JsonProperty("width")] public int Width { get; set; }
                [JsonProperty("height")] public int Height { get; set; }
                [JsonProperty("size")] public long Size { get; set; }
            }
            [JsonProperty("list")] public List<Item> List { get; set; } = new List<Item>();
            [JsonProperty("page_info")] public PageInfo PageInfo { get; set; } = new PageInfo();
        }

        public class MicroPageList
        {
            public class Item
            {
                [JsonProperty("id")] public long ID { get; set; }
                [JsonProperty("state")] public string State { get; set; }
                [JsonProperty("advertiser_id")] public long AdvertiserID { get; set; }
                [JsonProperty("title")] public string Title { get; set; }
                [JsonProperty("landing_type")] public string LandingType { get; set; }
                [JsonProperty("creative_element_id")] public long CreativeElementId { get; set; }
                [JsonProperty("item_id")] public long ItemId { get; set; }
                [JsonProperty("level")] public int Level { get; set; }
            }
            [JsonProperty("list")] public List<Item> List { get; set; } = new List<Item>();
        }

        public class AccountBalanceInfo
        {
            [JsonProperty("payment_type")] public string PaymentType { get; set; }
            [JsonProperty("original_amount")] public double OriginalAmount { get; set; }
            [JsonProperty("total_data_consumed")] public double TotalDataConsumed { get; set; }
            [JsonProperty("original_amount_before_tax_in_cents")] public long OriginalAmountBeforeTaxInCents { get; set; }
            [JsonProperty("total_data_consumed_before_tax_in_cents")] public long TotalDataConsumedBeforeTaxInCents { get; set; }
            [JsonProperty("original_amount_in_cents")] public long OriginalAmountInCents { get; set; }
        }

        public static class ToutiaoCreative
        {
            public class Creative
            {
                [JsonProperty("title")] public string Title { get; set; }
                [JsonProperty("description")] public string Description { get; set; }
                [JsonProperty("download_from")] public string DownloadFrom { get; set; }
                [JsonProperty("button_desc")] public string ButtonDesc { get; set; }
            }
            public class Page
            {
                [JsonProperty("state")] public string State { get; set; }
            }
            public class Module
            {
                [JsonProperty("creative")] public Creative Creative { get; set; } = new Creative();
                [JsonProperty("page")] public Page Page { get; set; }
            }
            public class Item
            {
                [JsonProperty("creative_element_id")] public long CreativeElementId { get; set; }
                [JsonProperty("ad_group_id")] public long AdGroupId { get; set; }
                [JsonProperty("name")] public string Name { get; set; }
                [JsonProperty("status")] public string Status { get; set; }
                [JsonProperty("area_type")] public string AreaType { get; set; }
                [JsonProperty("type")] public string Type { get; set; }
                [JsonProperty("image_mode")] public string ImageMode { get; set; }
                [JsonProperty("image_ids")] public string ImageIds { get; set; }
                [JsonProperty("video_ids")] public string VideoIds { get; set; }
                [JsonProperty("landing_type")] public string LandingType { get; set; }
                [JsonProperty("page_id")] public long PageId { get; set; }
                [JsonProperty("creative_mode")] public string CreativeMode { get; set; }
                [JsonProperty("creative_module")] public Module CreativeModule { get; set; } = new Module();
            }
            public class CreativeList
            {
                [JsonProperty("list")] public List<Item> List { get; set; } = new List<Item>();
            }
            public class AdKeyword
            {
                [JsonProperty("id")] public long ID { get; set; }
                [JsonProperty("state")] public string State { get; set; }
                [JsonProperty("advertiser_id")] public long AdvertiserID { get; set; }
                [JsonProperty("keyword")] public string Keyword { get; set; }
            }
            public class AdKeywordList
            {
                [JsonProperty("list")] public List<AdKeyword> List { get; set; } = new List<AdKeyword>();
            }
        }

        /// <summary>Saves one page of the account's image pool as image rows.</summary>
        void SaveToImageTransmission(DataClass<ImageList> imageList)
        {
            var list = imageList?.Data?.List;
            if (list == null || list.Count == 0) return;
            if (t_stepAuth != null) DataManager.Methods.ImageInfo_AddArray(t_stepAuth, list.Select(d => new ImageInfo { Id = d.ImageId, Url = d.Url, Width = d.Width, Height = d.Height, Size = d.Size }).ToArray());
        }

        /// <summary>Saves one page of the account's video pool as video rows.</summary>
        void SaveToVideoTransmission(DataClass<VideoList> videoList)
        {
            var list = videoList?.Data?.List;
            if (list == null || list.Count == 0) return;
            if (t_stepAuth != null) DataManager.Methods.VideoInfo_AddArray(t_stepAuth, list.Select(d => new VideoInfo { Id = d.VideoId, VideoUrl = d.Url, Width = d.Width, Height = d.Height, Size = d.Size }).ToArray());
        }

        /// <summary>
        /// The account of the step running on this thread: each step of the full download asks
        /// its auth for the cache key first (Auth.GetCacheKey), which sets it.
        /// </summary>
        [ThreadStatic] internal static Auth t_stepAuth;

        /// <summary>
        /// The page after the given one of a pool list: the same path asked again with the page
        /// number one higher and the first and last ids of the page it follows.
        /// </summary>
        DataClass<T> ImageList_Next<T>(string urlXmlId, Auth auth, DataClass<T> current, object[] condition)
        {
            object data = current == null ? null : current.Data;
            var info = (data as ImageList)?.PageInfo ?? (data as VideoList)?.PageInfo;
            int page = (info?.Page ?? 0) + 1;
            var query = "{advertiser_id:" + auth.AccountId + ",page:" + page
                + (condition.Length > 0 && condition[0] != null ? ",first_id:" + condition[0] : "")
                + (condition.Length > 1 && condition[1] != null ? ",last_id:" + condition[1] : "") + "}";
            var dom = GetJson(GetLang("DownNextPage"), auth.GetUrl(urlXmlId, 0, page, 20, query), auth);
            return string.IsNullOrEmpty(dom.Content) ? current : Prilarix.Common.MyJson.Deserialize<DataClass<T>>(dom.Content);
        }

        /// <summary>
        /// Fetches one image or video file of the account into the material folder and saves its
        /// row; true when the file was written.
        /// </summary>
        bool DownImage(Account account, Progress step, string url, Progress prg, ImageInfo model, string browserId)
        {
            if (!DownFile(url, EForderType.Image, model.Id ?? model.MaterialId.ToString(), prg)) return false;
            DataManager.Methods.ImageInfo_AddArray(account, new[] { model });
            return true;
        }

        bool DownVideo(Account account, Progress step, string url, Progress prg, VideoInfo model, string browserId)
        {
            if (!DownFile(url, EForderType.Video, model.Id ?? model.MaterialId.ToString(), prg)) return false;
            DataManager.Methods.VideoInfo_AddArray(account, new[] { model });
            return true;
        }

        static bool DownFile(string url, EForderType type, string name, Progress prg)
        {
            if (string.IsNullOrEmpty(url)) return false;
            try
            {
                var path = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.TouTiao, type), name);
                using (var client = new WebClient()) client.DownloadFile(url, path);
                return true;
            }
            catch (Exception ex)
            {
                prg.Exception = ex;
                return false;
            }
        }

        /// <summary>The image pool filter of ToolsService.GetImageList (the whole pool).</summary>
        public class ImageListFilter { }

        /// <summary>The video pool filter of ToolsService.GetVideoList (the whole pool).</summary>
        public class VideoListFilter { }
        #endregion

        #region 报表
        /// <summary>The answer codes of the report calls; E0 is success.</summary>
        public enum EErrorMessage { E0 }

        /// <summary>Log categories of this download.</summary>
        internal static class LogTag
        {
            public const string 运行时 = nameof(运行时);
        }

        /// <summary>Three values handed on together by the report export steps.</summary>
        public class KeyValue<T1, T2, T3>
        {
            public T1 Value1 { get; set; }
            public T2 Value2 { get; set; }
            public T3 Value3 { get; set; }
        }

        /// <summary>An export task of the platform and its result.</summary>
        public class StatementInfo<T>
        {
            public long TaskId { get; set; }
            public T Result { get; set; }
        }

        /// <summary>The state of an export task: its file once it is done.</summary>
        public class ProgressResult
        {
            public long TaskId { get; set; }
            public string Status { get; set; }
            public string FileName { get; set; }
        }

        /// <summary>One downloadable file of an export.</summary>
        public struct DownSource
        {
            public int status;
            public string url;
        }

        /// <summary>The report fields that the account, group and plan reports register.</summary>
        internal static class FieldHelper
        {
            static readonly Dictionary<string, string[]> s_fields = new Dictionary<string, string[]>();

            public static void AddField(long accountId, EPlatform accountType, string platform, string[] fields)
            {
                lock (s_fields) s_fields[platform + "_" + (int)accountType + "_" + accountId] = fields;
            }
        }

        /// <summary>Reads a report file row by row: CurrentRecord holds the row's cells and number.</summary>
        internal sealed class CsvReader : IDisposable
        {
            readonly StreamReader m_reader;
            int m_index = -1;

            CsvReader(StreamReader reader) { m_reader = reader; }

            public static CsvReader CreateFromPath(string path, Encoding encoding)
            {
                return new CsvReader(new StreamReader(path, encoding));
            }

            public Record CurrentRecord { get; private set; }

            public bool Read()
            {
                var line = m_reader.ReadLine();
                if (line == null) return false;
                CurrentRecord = new Record(++m_index, line.Split(','));
                return true;
            }

            public void Dispose() { m_reader.Dispose(); }

            public class Record
            {
                readonly string[] m_cells;
                public Record(int index, string[] cells) { Index = index; m_cells = cells; }
                public int Index { get; }
                public string this[int i] { get { return i < m_cells.Length ? m_cells[i] : string.Empty; } }
            }
        }

        /// <summary>The creative report in the shape of the account, group and plan reports.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadTtIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress(GetLang("GetData"));
            var saveReport = new Progress(GetLang("save") + "Idea" + GetLang("report"));
            getReport.SetNext(saveReport);
            progressGroup.SetChild(getReport, saveReport);
            progressGroup.StartRunFunction = (prg) => prg.SetChild(getReport);
            getReport.StartRunFunction = (prg) => prg.Result = GetIdeaReports(auth, down, prg);
            saveReport.StartRunFunction = (prg) =>
            {
                var localinfos = ((IEnumerable<QuaveNor.Model.IdeaTtReport>)getReport.Result).ToArray();
                prg.Total += localinfos.Length;
                prg.Result = DataManager.Methods.IdeaReport_AddArray(auth, localinfos);
            };
        }

        IEnumerable<QuaveNor.Model.IdeaTtReport> GetIdeaReports(Auth auth, DownReport down, Progress prg)
        {
            foreach (var d in down.Days.GroupBy(day => new { start = day.Start, end = day.End }))
            {
                for (int page = 1, totalPage = 1; page <= totalPage; page++)
                {
                    var result = s_report.Get(auth, EGroupCondition.STAT_GROUP_BY_CREATIVE_ID, d.Key.start, d.Key.end, page);
                    if (result == null || result.Status != EErrorMessage.E0.ToString()) break;
                    foreach (var r in result.Report)
                        yield return r.ToIdeaModel(auth.AccountID, auth.AccountType, d.Key.start, d.Key.end);
                    totalPage = result.PageInfo.TotalPage;
                }
            }
        }
        #endregion
    }
}
