/*
 * Builds and sends a GET request for a daily summary of promotion data, and declares the types the
 * reply is read into. A caller fills a Model and passes it, with an ApiHeader, to GetAdReport.
 * GetAdReport hands BuildQuery the header's advertiser id and the model, turns the returned
 * collection into a query string, and calls SignedApiRequests.ApiRequestHelper.Get with a path
 * taken from the string lookup. The reply is typed as AdReportResponse, which extends BaseResponse
 * with a list of ReportItem entries, each wrapping one ReportRow. The other result classes keep
 * counts and rates in private fields behind Get/Set method pairs. Both methods use only locals, so
 * nothing carries over from one call to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Login.V3.Common;
using Prilarix.Login.V3.Welvozo.Api;
namespace AdReporting
{
    /// <summary>
    /// Holds no members of its own beyond the nested ReportRequests class, so nothing here needs an
    /// instance before a request can be sent.
    /// </summary>
    internal class ReportApi
    {
        #region 汇总日维度推广数据

        /// <summary>
        /// Groups the request model, the reply shapes and the two static methods that build and
        /// send the request; neither method keeps state in a field.
        /// </summary>
        internal class ReportRequests
        {
            #region 请求模型
            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            [Serializable]
            public class Model
            {
                /// <summary>
                /// 广告主id
                /// </summary>
                public List<long> advertiserIds
                {
                    // BuildQuery reads this list only to test whether it is null or empty. With no
                    // entries, the header's advertiser id is sent instead; with one or more
                    // entries, no advertiser entry is added to the query at all.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get;
                    // Accepts null, and BuildQuery treats a null list the same as an empty one, so
                    // leaving it unset falls back to the header's id.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set;
                }

                /// <summary>
                /// 默认PROMOTION_UNIT_DATA
                /// </summary>
                public string dataType
                {
                    // Starts with a looked-up default assigned when each Model is constructed, so
                    // a caller who never sets it still sends a value for this query entry.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get;
                    // Setting it replaces the default for this instance only, because the
                    // initializer runs again for every new Model; setting it to null removes the
                    // default.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set;
                } = Strings.StringLookup.GuXYJhDvbs(26398);

                /// <summary>
                /// 默认SUMMARY
                /// </summary>
                public string groupUnit
                {
                    // Also gets a looked-up default per instance, so both grouping values are
                    // present in the query even when the caller only fills in the dates.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get;
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set;
                } = Strings.StringLookup.GuXYJhDvbs(26410);

                /// <summary>
                /// 格式 2020-07-10
                /// </summary>
                public string startDate
                {
                    // Has no default and is sent exactly as the string given. Nothing here parses
                    // or checks it, so any format check is left to the caller.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get;
                    // Left unset, it stays null, and BuildQuery still makes its Add call for this
                    // entry with that null value.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set;
                }

                /// <summary>
                /// 格式 2021-03-16
                /// </summary>
                public string endDate
                {
                    // Like startDate, it is a string with no default, and nothing here compares
                    // the two, so keeping the end on or after the start is the caller's job.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get;
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set;
                }
            }
            #endregion

            #region 响应模型

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class ReportRow
            {
                /// <summary>
                /// 广告单元--推广id
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public long GetId()
                {
                    // Returns the stored id; a row whose SetId was never called reads 0, the
                    // default for a long field.
                    return _id;
                }

                /// <summary>
                /// Each Get/Set pair in these classes is a plain method pair over one private
                /// field, with no checks, so any value, including negatives, is stored as given.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetId(long value)
                {
                    _id = value;
                }

                /// <summary>
                /// Backing field for the id pair. ReportRow does no arithmetic across its fields;
                /// each value stays exactly as it was set.
                /// </summary>
                private long _id;

                /// <summary>
                /// 广告单元--推广名称
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public string GetName()
                {
                    // Reads null until SetName runs, because string fields start as null; callers
                    // formatting rows should allow for that.
                    return _name;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetName(string value)
                {
                    _name = value;
                }

                private string _name;

                /// <summary>
                /// 计划名称
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public string GetTitle()
                {
                    return _title;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetTitle(string value)
                {
                    _title = value;
                }

                /// <summary>
                /// Backing field for the title pair; like the other string fields it has no
                /// initializer, so it starts as null.
                /// </summary>
                private string _title;

                /// <summary>
                /// 计划id
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public long GetImpressions()
                {
                    // Held as a long, unlike the int counters in the stats classes, so the row can
                    // carry values above 2,147,483,647 without overflowing.
                    return _impressions;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetImpressions(long value)
                {
                    _impressions = value;
                }

                private long _impressions;

                /// <summary>
                /// 投放类型 大搜索/超级推荐/大商业化
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public string GetLabel()
                {
                    // Returns the label string, or null if SetLabel was never called on this row.
                    return _label;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetLabel(string value)
                {
                    _label = value;
                }

                private string _label;

                /// <summary>
                /// 账户id
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public long GetClicks()
                {
                    // Also a long, so clicks and impressions on one row share the same range and
                    // can be compared without any conversion.
                    return _clicks;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetClicks(long value)
                {
                    _clicks = value;
                }

                private long _clicks;

                /// <summary>
                /// 账户名称
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public string GetCategory()
                {
                    // Returns the category string as set; no lookup or mapping to another value
                    // happens in this class.
                    return _category;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetCategory(string value)
                {
                    _category = value;
                }

                private string _category;

                /// <summary>
                /// 推广计划id
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public long GetCost()
                {
                    // Cost is kept as a whole number of type long; nothing in this class scales it
                    // to or from a fractional amount.
                    return _cost;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetCost(long value)
                {
                    _cost = value;
                }

                private long _cost;

                /// <summary>
                /// 投放日期
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public string GetRemark()
                {
                    // Returns the remark string unchanged, or null when it was never set.
                    return _remark;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetRemark(string value)
                {
                    _remark = value;
                }

                private string _remark;
            }

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class ReportStats
            {
                /// <summary>
                /// 消耗
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public string GetLabel()
                {
                    // Returns this object's own label field, separate from the label on ReportRow;
                    // setting one has no effect on the other.
                    return _label;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetLabel(string value)
                {
                    _label = value;
                }

                private string _label;

                /// <summary>
                /// 展示量
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetViews()
                {
                    // Held as an int, so values are limited to 2,147,483,647, a narrower range
                    // than the long counters on ReportRow.
                    return _views;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetViews(int value)
                {
                    _views = value;
                }

                private int _views;

                /// <summary>
                /// 点击量
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetShows()
                {
                    // Returns its own field; the value is not related by any code here to the
                    // views field or to the click property.
                    return _shows;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetShows(int value)
                {
                    _shows = value;
                }

                private int _shows;

                /// <summary>
                /// 点击量
                /// </summary>
                public int click
                {
                    // Unlike its neighbours, this value is an auto-property rather than a Get/Set
                    // method pair over a named field, so readers use property syntax here and
                    // method calls for the other members.
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    get;
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                    set;
                }

                /// <summary>
                /// 点击单价
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public double GetClickRate()
                {
                    // Stored as a double; nothing here derives it from the count fields, so it
                    // holds whatever value was set, and stays 0.0 otherwise.
                    return _clickRate;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetClickRate(double value)
                {
                    _clickRate = value;
                }

                private double _clickRate;
            }

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class ConversionStats
            {
                /// <summary>
                /// 转化数(转化量)
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetConversions()
                {
                    // Returns the stored int, which is 0 until SetConversions runs; every counter
                    // in this class follows the same rule.
                    return _conversions;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetConversions(int value)
                {
                    _conversions = value;
                }

                private int _conversions;

                /// <summary>
                /// 单次转化成本1
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetInstalls()
                {
                    // The four counters in this class are independent fields; no method adds them
                    // up or checks one against another.
                    return _installs;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetInstalls(int value)
                {
                    _installs = value;
                }

                private int _installs;

                /// <summary>
                /// 关注数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetFollows()
                {
                    // Returns the stored value with no conversion; a negative number set earlier
                    // comes back unchanged.
                    return _follows;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetFollows(int value)
                {
                    _follows = value;
                }

                private int _follows;

                /// <summary>
                /// 互动数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetDownloads()
                {
                    // Last of the four counters; like the others it is an int and starts at 0.
                    return _downloads;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetDownloads(int value)
                {
                    _downloads = value;
                }

                private int _downloads;
            }

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class EngagementStats
            {
                /// <summary>
                /// 分享数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetLikes()
                {
                    // Each EngagementStats counter is an int field that starts at 0 and is changed
                    // only by its own setter.
                    return _likes;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetLikes(int value)
                {
                    _likes = value;
                }

                private int _likes;

                /// <summary>
                /// 评论数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetComments()
                {
                    // Returns the stored value; nothing here totals this counter with the others
                    // in the class.
                    return _comments;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetComments(int value)
                {
                    _comments = value;
                }

                private int _comments;

                /// <summary>
                /// 点赞数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetShares()
                {
                    // Returns the stored int unchanged, with no range check on what was set.
                    return _shares;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetShares(int value)
                {
                    _shares = value;
                }

                private int _shares;

                /// <summary>
                /// 关注数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetVotes()
                {
                    // Reads 0 until SetVotes is called.
                    return _votes;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetVotes(int value)
                {
                    _votes = value;
                }

                private int _votes;

                /// <summary>
                /// 视频创意播放次数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetReposts()
                {
                    // Returns the stored value; no other member of this class reads or updates
                    // this field.
                    return _reposts;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetReposts(int value)
                {
                    _reposts = value;
                }

                private int _reposts;

                /// <summary>
                /// 视频6s播放次数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetFavorites()
                {
                    // Reads 0 until SetFavorites is called, like every other counter in this
                    // class.
                    return _favorites;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetFavorites(int value)
                {
                    _favorites = value;
                }

                private int _favorites;

                /// <summary>
                /// 视频100%播放次数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetReplies()
                {
                    // Returns the stored int; the class has no method that resets its counters, so
                    // a reused instance keeps earlier values until each one is set again.
                    return _replies;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetReplies(int value)
                {
                    _replies = value;
                }

                private int _replies;
            }

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class RowIndex
            {
                /// <summary>
                /// 下载数
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public int GetIndex()
                {
                    // Returns the stored index; nothing here checks that it is non-negative or
                    // unique across items.
                    return _index;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetIndex(int value)
                {
                    _index = value;
                }

                private int _index;
            }

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class ReportItem
            {
                /// <summary>
                /// 推广维度数据
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public ReportApi.ReportRequests.ReportRow GetRow()
                {
                    // Returns the wrapped row, or null if SetRow was never called, so code walking
                    // GetItems should expect a null row.
                    return _row;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetRow(ReportApi.ReportRequests.ReportRow value)
                {
                    // Stores the reference as given; no copy is made here, so later changes
                    // through that reference show up through GetRow.
                    _row = value;
                }

                private ReportApi.ReportRequests.ReportRow _row;
            }

            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            public class AdReportResponse : BaseResponse
            {
                /// <summary>
                /// Returns the item list, which stays null until SetItems runs, so a reply that
                /// never set it yields null rather than an empty list.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public System.Collections.Generic.List<ReportApi.ReportRequests.ReportItem> GetItems()
                {
                    return _items;
                }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
                [System.Runtime.CompilerServices.SpecialName]
                public void SetItems(System.Collections.Generic.List<ReportApi.ReportRequests.ReportItem> value)
                {
                    // Stores the list reference as given; adding to that list afterwards also
                    // changes what GetItems returns.
                    _items = value;
                }

                private System.Collections.Generic.List<ReportApi.ReportRequests.ReportItem> _items;
            }
            #endregion

            #region 调用方法
            /// <summary>
            /// 汇总日维度推广数据
            /// </summary>
            /// <param name="header">ApiHeader</param>
            /// <param name="model">请求模型</param>
            /// <returns>AdReportResponse</returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public static ApiResult<AdReportResponse> GetAdReport(ApiHeader header, Model model)
            {
                // Arguments are evaluated left to right, so BuildQuery runs and its result becomes
                // a query string before Get is called; a null model throws a
                // NullReferenceException inside BuildQuery, and no request is sent.
                return SignedApiRequests.ApiRequestHelper.Get<AdReportResponse>(header,
                    Strings.StringLookup.GuXYJhDvbs(23920),
                    BuildQuery(header.AdvertiserId, model).ToQueryString()
                );
            }

            /// <summary>
            /// Returns a new collection on every call. Example: advertiserId 123 and a Model with
            /// advertiserIds null, the default grouping values and two date strings gives five
            /// entries: 123 under the advertiser key, then the two defaults, then the two dates.
            /// The same model with advertiserIds set to [5, 6] gives four entries, with no
            /// advertiser entry.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private static Prilarix.Common.UrlQuerys BuildQuery(long advertiserId, Model model)
            {
                var pms = new Prilarix.Common.UrlQuerys();
                // The null test comes first, so Count is never read on a null list; because Count
                // cannot be negative, the second test holds only at exactly 0.
                if (model.advertiserIds == null || model.advertiserIds.Count <= 0)
                {
                    // The only place the header's id is used; it is the fallback for when the
                    // model names no advertisers.
                    pms.Add(Strings.StringLookup.GuXYJhDvbs(24020), advertiserId); //广告主id
                }
                // Added on every call, whether or not the caller changed the default, so this
                // entry and the next are always part of the query.
                pms.Add(Strings.StringLookup.GuXYJhDvbs(24050), model.dataType); //分组维度
                pms.Add(Strings.StringLookup.GuXYJhDvbs(24070), model.groupUnit); //默认SUMMARY
                // Both date entries are added even when the strings are null or empty; nothing
                // here skips a missing date.
                pms.Add(Strings.StringLookup.GuXYJhDvbs(24092), model.startDate); //推广创建时间
                pms.Add(Strings.StringLookup.GuXYJhDvbs(24114), model.endDate);   //推广创建时间

                // Returned unsent; GetAdReport converts it to a query string and makes the
                // request.
                return pms;
            }
            #endregion
        }

        #endregion
    }
}
