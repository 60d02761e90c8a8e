// QianChuan SDK tool calls (QuaveNor.Feed.Qianchuan.Tools), which no part holds. They are calls to the
// ad platform's web API, which is not rebuilt here: each is a plain stand-in that answers a failed
// call (EStatus.WebFail, no data), which the client's callers already handle by showing nothing.
// Only the members the client calls; the category nodes, keywords and authors are the shared Toutiao
// models the client names (QuaveNor.Model.ToolsInterestActionCategory, Keywrod, Author).
using QuaveNor.Model;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Tools
    {
        /// <summary>
        /// 行为类目 (behaviour categories for the given days and scenes)
        /// </summary>
        public static ReturnArray<ToolsInterestActionCategory> ListInterestActionActionCategory(long accountId, ToolsInterestActionInterestCategory request)
        {
            return NotAvailable<ToolsInterestActionCategory>();
        }

        /// <summary>
        /// 兴趣类目 (interest categories)
        /// </summary>
        public static ReturnArray<ToolsInterestActionCategory> ListInterestActionInterestCategory(long accountId)
        {
            return NotAvailable<ToolsInterestActionCategory>();
        }

        /// <summary>
        /// 兴趣关键词 (interest keywords for the query words)
        /// </summary>
        public static ReturnArray<Keywrod> ListInterestActionInterestKeyword(long accountId, ToolsInterestActionInterestKeyword request)
        {
            return NotAvailable<Keywrod>();
        }

        /// <summary>
        /// 行为关键词 (behaviour keywords for the query words, days and scenes)
        /// </summary>
        public static ReturnArray<Keywrod> ListInterestActionActionKeyword(long accountId, ToolsInterestActionActionKeyword request)
        {
            return NotAvailable<Keywrod>();
        }

        /// <summary>
        /// 抖音类目 (the Douyin category tree for the fan behaviours)
        /// </summary>
        public static ReturnArray<Categories> ListAwemeMultiLevelCategory(long accountId, ToolsAwemeSimilarAuthorSearch request)
        {
            return NotAvailable<Categories>();
        }

        /// <summary>
        /// 类目下top达人 (top authors of a category)
        /// </summary>
        public static ReturnArray<Author> ListAwemeCategoryTopAuthor(long accountId, ToolSawemeCategoryTopAuthor request)
        {
            return NotAvailable<Author>();
        }

        /// <summary>
        /// 行业列表 (the industry tree of the given type)
        /// </summary>
        public static ReturnArray<ToolsAdIndustryGetItem> ListToolsIndustry(long accountId, ToolsAdIndustryGet request)
        {
            return Store(NotAvailable<ToolsAdIndustryGetItem>(), accountId, ListToolsAdIndustryGetEvent);
        }

        // The events the data layer (023 DataManager) hooks: the industry tree (stored by
        // ListToolsIndustry's answer) and the creative words.
        public static event System.Func<Auth, ToolsAdIndustryGetItem[], int> ListToolsAdIndustryGetEvent;
        public static event System.Func<Auth, ToolsCreativeWordInfo[], int> ListToolsCreativeEvent;
        public static event System.Func<Auth, long[], int> DeleteToolsCreativeEvent;

        /// <summary>
        /// Sends one call of the QianChuan API, which is an Ocean Engine API as Toutiao's: the account's
        /// access token (from the sign-in layer, Auth.TryAuthQianchuan) in the token header and the
        /// request as JSON to Config.ApiHost + path, through the Toutiao client; the objects of the
        /// reply's data.list are the answer's Datas. Without a token nothing is sent.
        /// </summary>
        internal static ReturnArray<T> Request<T>(long accountId, string path, object request) where T : class, new()
        {
            AuthQianchuan token;
            if (!Auth.GetAuth(EPlatform.Qianchuan, accountId, DataOperation.Write, 0).TryAuthQianchuan(out token) || token == null)
            {
                return new ReturnArray<T> { Status = EStatus.AuthFail, Message = "QianChuan account is not authorised" };
            }
            var r = global::ApiClient.HttpApiClient.SendJsonRequest<DataList<T>>(new QuaveNor.Toutiao.AuthHeader(accountId, token.AccessToken), Config.ApiHost + path, request ?? new object());
            if (r.status != QuaveNor.Toutiao.ResultStatus.Success)
            {
                return new ReturnArray<T> { Status = EStatus.WebFail, Code = r.code, Message = r.message };
            }
            return new ReturnArray<T> { Status = EStatus.Success, Code = r.code, Message = r.message, Datas = r.data?.list ?? new T[0] };
        }

        /// <summary>
        /// The data of a QianChuan reply: its list of objects.
        /// </summary>
        internal class DataList<T> where T : class, new()
        {
            public T[] list { get; set; }
        }

        internal static ReturnArray<T> NotAvailable<T>() where T : class, new()
        {
            return new ReturnArray<T> { Status = EStatus.WebFail, Message = "QianChuan API is not available in this build" };
        }

        /// <summary>
        /// Hands the data of a successful call to the data layer's handler (the events 023's
        /// DataManager hooks) and answers the call.
        /// </summary>
        internal static ReturnArray<T> Store<T>(ReturnArray<T> ret, long accountId, System.Func<Auth, T[], int> handler) where T : class, new()
        {
            if (ret.Status == EStatus.Success && ret.Datas != null && ret.Datas.Length > 0 && handler != null)
            {
                handler(Auth.GetAuth(EPlatform.Qianchuan, accountId, DataOperation.Write, 0), ret.Datas);
            }
            return ret;
        }
    }

    /// <summary>
    /// Request of the behaviour-category call.
    /// </summary>
    public class ToolsInterestActionInterestCategory
    {
        public long AccountId { get; set; }
        public int? ActionDays { get; set; }
        public EActionScene[] ActionScene { get; set; }
    }

    /// <summary>
    /// Request of the interest-keyword call.
    /// </summary>
    public class ToolsInterestActionInterestKeyword
    {
        public long AccountId { get; set; }
        public string QueryWords { get; set; }
    }

    /// <summary>
    /// Request of the behaviour-keyword call.
    /// </summary>
    public class ToolsInterestActionActionKeyword
    {
        public long AccountId { get; set; }
        public int? ActionDays { get; set; }
        public EActionScene[] ActionScene { get; set; }
        public string QueryWords { get; set; }
    }

    /// <summary>
    /// Request of the Douyin category call.
    /// </summary>
    public class ToolsAwemeSimilarAuthorSearch
    {
        public long AccountId { get; set; }
        public EBehaviors[] Behaviors { get; set; }
    }

    /// <summary>
    /// Request of the category top-author call.
    /// </summary>
    public class ToolSawemeCategoryTopAuthor
    {
        public long AccountId { get; set; }
        public int? CategoryId { get; set; }
        public EBehaviors[] Behaviors { get; set; }
    }
}
