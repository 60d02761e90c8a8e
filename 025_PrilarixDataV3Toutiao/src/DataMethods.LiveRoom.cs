/*
 * Turns batches of live-room report records into database rows for five report tables: overall
 * room analysis, traffic-source breakdown, product breakdown, audience age and audience city. Each
 * public method loops over its input array and hands every record to a private builder. The
 * builder fills a ParameterArray keyed by that table's column fields. The method then passes all
 * rows to a single Insert on that table and runs it once with the connection settings from
 * GetAuth. Every builder splits the record's Date through Tools.GetDate into year, month, day and
 * week columns first. The two broader builders also compute ratio columns with
 * CalHelper.GetExcepts, while the product, age and city builders only copy fields.
 */
using QuaveNor.Toutiao.Model;
using Prilarix.Common;
using QuaveNor;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Toutiao
{
    public partial class DataMethods
    {
        #region 直播间数据

        #region 直播间数据

        /// <summary>
        /// NoInlining keeps this method as its own frame, so the JIT never folds it into a caller
        /// and it shows up by name in stack traces. The return value is whatever ExecuteNonQuery
        /// reports for the batch insert into LiveRoomAnalysisReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LiveRoomEvent(Auth auth, LiveRoomReport[] infoArray)
        {
            // Rows are collected as the base Parameters type because Insert takes a Parameters
            // array; each ParameterArray from the builder is added to it. A null infoArray throws
            // in the foreach before anything is written. An empty one still reaches Insert, with
            // zero rows.
            var parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                // Rows keep the order of infoArray, one row per record, and duplicate records
                // become duplicate rows because nothing here checks for them.
                parameters.Add(GetParameters(info));
            }
            // All rows go into one Insert built from the whole array and executed once, so the
            // caller's Auth is converted by GetAuth only once per batch rather than once per
            // record.
            var result = TouTiao.LiveRoomAnalysisReport.Insert(parameters.ToArray()).ExecuteNonQuery(GetAuth(auth));
            return result;
        }

        /// <summary>
        /// Builds the widest row of the five: date columns, anchor and room identity, traffic and
        /// order counts, and derived ratios. It also copies component clicks and shows, app
        /// download and activation funnel counts, group-buy and form-submit counts. The ratio
        /// columns are computed here and are not read from the record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetParameters(LiveRoomReport info)
        {
            // The same record Date feeds all four date columns, so Year, Month, Day and Week
            // always describe one calendar day and never drift apart.
            var mDate = Tools.GetDate(info.Date);

            // Column values are added against the LiveRoomAnalysisReport field descriptors, so
            // this row only fits the table that LiveRoomEvent inserts into.
            var parameters = new ParameterArray();
            parameters.Add(TouTiao.LiveRoomAnalysisReport.Year, mDate.Year);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.Month, mDate.Month);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.Day, mDate.Day);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.Week, mDate.Week);

            // Device and AccountId appear in every builder of this file, next to the date columns,
            // and they are the only record fields besides the dimension columns that all five
            // tables share.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.Device, info.Device);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.AccountId, info.AccountId);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.AnchorAvatar, info.AnchorAvatar);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.AnchorId, info.AnchorId);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.AnchorNick, info.AnchorNick);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomCover, info.RoomCover);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomCreateTime, info.RoomCreateTime);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomFinishTime, info.RoomFinishTime);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomId, info.RoomId);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomQrcode, info.RoomQrcode);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomStatus, info.RoomStatus);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.RoomTitle, info.RoomTitle);

            // These four totals, watch count, unique watchers, watch duration and paid GMV, are
            // copied as they are; the averages that follow are also taken from the record and not
            // derived from them here.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveWatchCount, info.LiveWatchCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveWatchUcount, info.LiveWatchUcount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveWatchDuration, info.LiveWatchDuration);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.PayOrderGmv, info.PayOrderGmv);

            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveCount, info.LiveCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAvgWatchCount, info.LiveAvgWatchCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAvgWatchDuration, info.LiveAvgWatchDuration);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LivePayAvgOrderGmv, info.LivePayAvgOrderGmv);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveDuration60sCount, info.LiveDuration60sCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveDuration60sUcount, info.LiveDuration60sUcount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveOnlineUcount, info.LiveOnlineUcount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.ClickProductCount, info.ClickProductCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.ClickProductUcount, info.ClickProductUcount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveOrdersCount, info.LiveOrdersCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.OrderUcount, info.OrderUcount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.PayOrderCount, info.PayOrderCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.PayOrderUcount, info.PayOrderUcount);
            // PayOrderCount is read through .Value here, so a record reaching this line needs it
            // set, while ClickProductUcount is passed as it is. The rate compares paid orders with
            // unique product clickers, a count against a unique count. For example, PayOrderCount
            // 5 and ClickProductUcount 40 become the call GetExcepts(5, 40, 4).
            parameters.Add(TouTiao.LiveRoomAnalysisReport.OrderConvertRate, CalHelper.GetExcepts(info.PayOrderCount.Value, info.ClickProductUcount, 4));

            parameters.Add(TouTiao.LiveRoomAnalysisReport.PerCustomerTransaction, info.PerCustomerTransaction);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveFollowCount, info.LiveFollowCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveFansCount, info.LiveFansCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveCommentCount, info.LiveCommentCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveShareCount, info.LiveShareCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveGiftCount, info.LiveGiftCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveGiftMoney, info.LiveGiftMoney);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.ClickCartCount, info.ClickCartCount);
            // The eight rates below follow one pattern: the first argument is the stage named
            // first in the column, the second is the stage it is measured against, and 4 is always
            // the third argument. For LiveDuration60sCount 30 and LiveWatchCount 120 the call is
            // GetExcepts(30, 120, 4).
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveDuration60sCountToLiveWatchCountRate, CalHelper.GetExcepts(info.LiveDuration60sCount, info.LiveWatchCount, 4));
            parameters.Add(TouTiao.LiveRoomAnalysisReport.ClickProductCountToLiveDuration60sCountRate, CalHelper.GetExcepts(info.ClickProductCount, info.LiveDuration60sCount, 4));
            // LiveOrdersCount and PayOrderCount are unwrapped with .Value in this line and the
            // next one, so both must carry values for every record, whereas ClickProductCount is
            // passed straight through.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveOrdersCountToClickProductCountRate, CalHelper.GetExcepts(info.LiveOrdersCount.Value, info.ClickProductCount, 4));
            parameters.Add(TouTiao.LiveRoomAnalysisReport.PayOrderCountToLiveOrdersCountRate, CalHelper.GetExcepts(info.PayOrderCount.Value, info.LiveOrdersCount.Value, 4));
            // The second group of four mirrors the count-based funnel above but uses the
            // unique-user fields, from watchers to 60-second viewers to product clickers to
            // orderers to payers.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveDuration60sUcountToLiveWatchUcountRate, CalHelper.GetExcepts(info.LiveDuration60sUcount, info.LiveWatchUcount, 4));
            parameters.Add(TouTiao.LiveRoomAnalysisReport.ClickProductUcountToLiveDuration60sUcountRate, CalHelper.GetExcepts(info.ClickProductUcount, info.LiveDuration60sUcount, 4));
            parameters.Add(TouTiao.LiveRoomAnalysisReport.OrderUcountToClickProductUcountRate, CalHelper.GetExcepts(info.OrderUcount, info.ClickProductUcount, 4));
            parameters.Add(TouTiao.LiveRoomAnalysisReport.PayOrderUcountToOrderUcountRate, CalHelper.GetExcepts(info.PayOrderUcount, info.OrderUcount, 4));

            // Both component counts are stored raw and then reused as the numerator and
            // denominator of the click-through rate on the next column.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveCardIconComponentClickCount, info.LiveCardIconComponentClickCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveCardIconComponentShowCount, info.LiveCardIconComponentShowCount);
            // LiveComponentCtr divides clicks by shows in argument order: ClickCount 12 and
            // ShowCount 300 give GetExcepts(12, 300, 4).
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveComponentCtr, CalHelper.GetExcepts(info.LiveCardIconComponentClickCount, info.LiveCardIconComponentShowCount, 4));

            // The app funnel counts are copied raw; only the next-day open rate below is derived
            // from them.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppDownloadStartCount, info.LiveAppDownloadStartCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppDownloadFinishCount, info.LiveAppDownloadFinishCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppInstallFinishCount, info.LiveAppInstallFinishCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppActiveCount, info.LiveAppActiveCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppActiveRegisterCount, info.LiveAppActiveRegisterCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppGamePayCount, info.LiveAppGamePayCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppActivePayCount, info.LiveAppActivePayCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenCount, info.LiveAppAttributionNextDayOpenCount);
            // The next-day open rate is measured against LiveAppActiveCount and not against
            // install or download counts, so it compares returning opens with activations.
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveAppAttributionNextDayOpenRate, CalHelper.GetExcepts(info.LiveAppAttributionNextDayOpenCount, info.LiveAppActiveCount, 4));
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveGroupbuyOrderCount, info.LiveGroupbuyOrderCount);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.StatLiveGroupbuyOrderGmv, info.StatLiveGroupbuyOrderGmv);
            parameters.Add(TouTiao.LiveRoomAnalysisReport.LiveFormSubmitCount, info.LiveFormSubmitCount);
            // The row holds every column listed above, and the eleven derived rate columns are
            // filled here whatever the record carries for those names.
            return parameters;
        }
        #endregion

        #region 直播间数据（流量来源）

        /// <summary>
        /// 直播间数据（流量来源）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LiveRoomFlowCategoryEvent(Auth auth, LiveRoomReport[] infoArray)
        {
            // Builds the whole batch before any database call, the same way LiveRoomEvent does, so
            // a builder exception on any record, such as an unset value read through .Value, stops
            // the batch before Insert runs.
            var parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                // GetParameters0 is the traffic-source builder; it reads the same LiveRoomReport
                // type and ignores the anchor and room fields.
                parameters.Add(GetParameters0(info));
            }
            // Goes to LiveRoomFlowCategoryReport, so callers pass records already split by traffic
            // source, one row per record.
            var result = TouTiao.LiveRoomFlowCategoryReport.Insert(parameters.ToArray()).ExecuteNonQuery(GetAuth(auth));
            return result;
        }

        /// <summary>
        /// Produces a row keyed by date, Device, AccountId and FirstFlowCategory. Its metric
        /// columns and the nine rate calls are the ones in GetParameters up to
        /// PayOrderUcountToOrderUcountRate. Component, app, group-buy and form columns are not set
        /// here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetParameters0(LiveRoomReport info)
        {
            // Date splitting matches the other builders, so rows from different tables for one day
            // share the same Year, Month, Day and Week values.
            var mDate = Tools.GetDate(info.Date);

            var parameters = new ParameterArray();
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.Year, mDate.Year);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.Month, mDate.Month);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.Day, mDate.Day);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.Week, mDate.Week);

            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.Device, info.Device);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.AccountId, info.AccountId);

            // FirstFlowCategory is the only dimension column this table adds beyond date, device
            // and account.
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.FirstFlowCategory, info.FirstFlowCategory);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveWatchCount, info.LiveWatchCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveWatchUcount, info.LiveWatchUcount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveWatchDuration, info.LiveWatchDuration);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.PayOrderGmv, info.PayOrderGmv);

            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveCount, info.LiveCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveAvgWatchCount, info.LiveAvgWatchCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveAvgWatchDuration, info.LiveAvgWatchDuration);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LivePayAvgOrderGmv, info.LivePayAvgOrderGmv);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveDuration60sCount, info.LiveDuration60sCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveDuration60sUcount, info.LiveDuration60sUcount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveOnlineUcount, info.LiveOnlineUcount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.ClickProductCount, info.ClickProductCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.ClickProductUcount, info.ClickProductUcount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveOrdersCount, info.LiveOrdersCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.OrderUcount, info.OrderUcount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.PayOrderCount, info.PayOrderCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.PayOrderUcount, info.PayOrderUcount);
            // The same .Value reads of PayOrderCount and LiveOrdersCount appear in this builder,
            // so the requirement that both are set also holds for traffic-source records.
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.OrderConvertRate, CalHelper.GetExcepts(info.PayOrderCount.Value, info.ClickProductUcount, 4));

            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.PerCustomerTransaction, info.PerCustomerTransaction);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveFollowCount, info.LiveFollowCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveFansCount, info.LiveFansCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveCommentCount, info.LiveCommentCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveShareCount, info.LiveShareCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveGiftCount, info.LiveGiftCount);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveGiftMoney, info.LiveGiftMoney);
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.ClickCartCount, info.ClickCartCount);
            // The eight funnel rates repeat the argument order of GetParameters exactly, so equal
            // record values give equal rates in both tables.
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveDuration60sCountToLiveWatchCountRate, CalHelper.GetExcepts(info.LiveDuration60sCount, info.LiveWatchCount, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.ClickProductCountToLiveDuration60sCountRate, CalHelper.GetExcepts(info.ClickProductCount, info.LiveDuration60sCount, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveOrdersCountToClickProductCountRate, CalHelper.GetExcepts(info.LiveOrdersCount.Value, info.ClickProductCount, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.PayOrderCountToLiveOrdersCountRate, CalHelper.GetExcepts(info.PayOrderCount.Value, info.LiveOrdersCount.Value, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.LiveDuration60sUcountToLiveWatchUcountRate, CalHelper.GetExcepts(info.LiveDuration60sUcount, info.LiveWatchUcount, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.ClickProductUcountToLiveDuration60sUcountRate, CalHelper.GetExcepts(info.ClickProductUcount, info.LiveDuration60sUcount, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.OrderUcountToClickProductUcountRate, CalHelper.GetExcepts(info.OrderUcount, info.ClickProductUcount, 4));
            parameters.Add(TouTiao.LiveRoomFlowCategoryReport.PayOrderUcountToOrderUcountRate, CalHelper.GetExcepts(info.PayOrderUcount, info.OrderUcount, 4));

            // Fewer columns than GetParameters: there is no anchor, room, component or app data in
            // this row.
            return parameters;
        }
        #endregion

        #region 直播间数据（商品维度）
        /// <summary>
        /// 直播间数据（商品维度）
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LiveRoomProductEvent(Auth auth, LiveRoomReport[] infoArray)
        {
            // Builds product rows with GetParameters1 and inserts them into LiveRoomProductReport;
            // like the other events, it returns the ExecuteNonQuery result for the whole batch.
            var parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(GetParameters1(info));
            }
            // The product table gets one row per record, so each record stands for one product on
            // one date for one account and device.
            var result = TouTiao.LiveRoomProductReport.Insert(parameters.ToArray()).ExecuteNonQuery(GetAuth(auth));
            return result;
        }

        /// <summary>
        /// Copies product identity fields and seven order and click counts. It computes no rates
        /// and reads no watch or interaction fields. It never calls .Value, so here unset counts
        /// pass through to Add as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetParameters1(LiveRoomReport info)
        {
            var mDate = Tools.GetDate(info.Date);

            var parameters = new ParameterArray();
            parameters.Add(TouTiao.LiveRoomProductReport.Year, mDate.Year);
            parameters.Add(TouTiao.LiveRoomProductReport.Month, mDate.Month);
            parameters.Add(TouTiao.LiveRoomProductReport.Day, mDate.Day);
            parameters.Add(TouTiao.LiveRoomProductReport.Week, mDate.Week);

            parameters.Add(TouTiao.LiveRoomProductReport.Device, info.Device);
            parameters.Add(TouTiao.LiveRoomProductReport.AccountId, info.AccountId);

            // ProductId, ProductName, ProductPicture, ProductUrl and ProductCategory describe the
            // product; the columns after them are its click and order counts.
            parameters.Add(TouTiao.LiveRoomProductReport.ProductId, info.ProductId);
            parameters.Add(TouTiao.LiveRoomProductReport.ProductName, info.ProductName);
            parameters.Add(TouTiao.LiveRoomProductReport.ProductPicture, info.ProductPicture);
            parameters.Add(TouTiao.LiveRoomProductReport.ProductUrl, info.ProductUrl);
            parameters.Add(TouTiao.LiveRoomProductReport.ProductCategory, info.ProductCategory);
            parameters.Add(TouTiao.LiveRoomProductReport.ClickProductCount, info.ClickProductCount);
            parameters.Add(TouTiao.LiveRoomProductReport.ClickProductUcount, info.ClickProductUcount);
            parameters.Add(TouTiao.LiveRoomProductReport.LiveOrdersCount, info.LiveOrdersCount);
            parameters.Add(TouTiao.LiveRoomProductReport.OrderUcount, info.OrderUcount);
            parameters.Add(TouTiao.LiveRoomProductReport.PayOrderCount, info.PayOrderCount);
            parameters.Add(TouTiao.LiveRoomProductReport.PayOrderGmv, info.PayOrderGmv);
            parameters.Add(TouTiao.LiveRoomProductReport.PayOrderUcount, info.PayOrderUcount);
            // GMV sits among the order counts here, not with the watch totals as in the broader
            // builders.
            return parameters;
        }
        #endregion

        #region 分直播间年龄数据

        /// <summary>
        /// 分直播间年龄数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LiveRoomAudienceAgeEvent(Auth auth, LiveRoomReport[] infoArray)
        {
            // Inserts age-split rows into LiveRoomAudienceAgeReport, one row per record, through
            // GetParameters2.
            var parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(GetParameters2(info));
            }
            var result = TouTiao.LiveRoomAudienceAgeReport.Insert(parameters.ToArray()).ExecuteNonQuery(GetAuth(auth));
            return result;
        }

        /// <summary>
        /// Keys each row by date, Device, AccountId and Age, then copies thirteen engagement and
        /// order counts. The city builder copies the same thirteen counts in the same order. No
        /// rates are derived, and none of these fields is read through .Value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetParameters2(LiveRoomReport info)
        {
            var mDate = Tools.GetDate(info.Date);

            var parameters = new ParameterArray();
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.Year, mDate.Year);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.Month, mDate.Month);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.Day, mDate.Day);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.Week, mDate.Week);

            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.Device, info.Device);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.AccountId, info.AccountId);
            // Age is copied straight from the record; it is the only age-specific column, and
            // everything after it is shared with the city table.
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.Age, info.Age);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.PayOrderGmv, info.PayOrderGmv);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.ClickProductCount, info.ClickProductCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveOrdersCount, info.LiveOrdersCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.ClickCartCount, info.ClickCartCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveCommentCount, info.LiveCommentCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveFansCount, info.LiveFansCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveFollowCount, info.LiveFollowCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveGiftCount, info.LiveGiftCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveGiftMoney, info.LiveGiftMoney);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveShareCount, info.LiveShareCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.LiveWatchCount, info.LiveWatchCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.PayOrderCount, info.PayOrderCount);
            parameters.Add(TouTiao.LiveRoomAudienceAgeReport.PerCustomerTransaction, info.PerCustomerTransaction);

            // Unique-user counts and funnel rates are absent from this row; only the raw totals
            // reach the age table.
            return parameters;
        }
        #endregion

        #region 分直播间城市数据

        /// <summary>
        /// 分直播间城市数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int LiveRoomAudienceCityEvent(Auth auth, LiveRoomReport[] infoArray)
        {
            // Inserts city-split rows into LiveRoomAudienceCityReport, one row per record, through
            // GetParameters3.
            var parameters = new List<Parameters>();
            foreach (var info in infoArray)
            {
                parameters.Add(GetParameters3(info));
            }
            var result = TouTiao.LiveRoomAudienceCityReport.Insert(parameters.ToArray()).ExecuteNonQuery(GetAuth(auth));
            return result;
        }

        /// <summary>
        /// Matches GetParameters2 column for column, except that the age dimension is replaced by
        /// City and ProvinceName.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray GetParameters3(LiveRoomReport info)
        {
            var mDate = Tools.GetDate(info.Date);

            var parameters = new ParameterArray();
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.Year, mDate.Year);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.Month, mDate.Month);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.Day, mDate.Day);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.Week, mDate.Week);

            parameters.Add(TouTiao.LiveRoomAudienceCityReport.Device, info.Device);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.AccountId, info.AccountId);
            // City and ProvinceName are stored side by side, so each row carries both place names
            // rather than a city alone.
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.City, info.City);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.ProvinceName, info.ProvinceName);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.PayOrderGmv, info.PayOrderGmv);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.ClickProductCount, info.ClickProductCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveOrdersCount, info.LiveOrdersCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.ClickCartCount, info.ClickCartCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveCommentCount, info.LiveCommentCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveFansCount, info.LiveFansCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveFollowCount, info.LiveFollowCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveGiftCount, info.LiveGiftCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveGiftMoney, info.LiveGiftMoney);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveShareCount, info.LiveShareCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.LiveWatchCount, info.LiveWatchCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.PayOrderCount, info.PayOrderCount);
            parameters.Add(TouTiao.LiveRoomAudienceCityReport.PerCustomerTransaction, info.PerCustomerTransaction);

            // With the age builder, this is one of two rows whose metric columns line up one for
            // one, so the age and city tables can be compared on the same thirteen counts.
            return parameters;
        }
        #endregion

        #region 分直播间性别数据
        // LiveRoomAudienceGenderEvent is written in DataMethods.LiveRoomAudience.cs.
        #endregion
        #endregion
    }
}
