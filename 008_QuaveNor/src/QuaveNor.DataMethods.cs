/*
 * Turns arrays of group and keyword model objects into batches of database parameter rows and
 * writes them through the SEM and BidDB table helpers. Each add method loops over its input and
 * calls a private builder per item. The builder returns the main row's parameters and, through an
 * out argument, the matching list row. List rows are insert-ignored first, and main rows are
 * inserted only when that step returns zero or more; otherwise -1 is returned. Tables are chosen
 * by MainTBId(auth), except for hourly keyword reports, which use an index built from the auth's
 * user, platform and account fields, and keyword updates are queued as paired commands and run in
 * one Operation call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor.Model;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {

        /// <summary>
        /// Returns the count from the report insert, or -1 when the group list insert-ignore
        /// returns a negative value. Both lists are filled in the same loop, so entry i of each
        /// comes from infoArray[i]. A null infoArray throws in the foreach before any database
        /// call.
        /// </summary>
        public int GroupReport_AddArrayEvent(Auth auth, GroupReport[] infoArray)
        {
            List<Parameter[]> ReceiveGroupReport = new List<Parameter[]>();
            List<Parameter[]> ReceiveGroupList = new List<Parameter[]>();

            foreach (var item in infoArray)
            {
                Parameter[] groupListInfo = null;
                ReceiveGroupReport.Add(GroupReport_getParameter(item, out groupListInfo));
                ReceiveGroupList.Add(groupListInfo);
            }

            // Group list rows go in first with InsertIgnore, so rows already present are skipped.
            // Report rows are inserted only after this step returns a non-negative value.
            if (SEM.GroupList.InsertIgnore(MainTBId(auth), ReceiveGroupList.ToArray()).ExecuteNonQuery() >= 0)
            {
                return SEM.GroupReport.Insert(MainTBId(auth), ReceiveGroupReport.ToArray()).ExecuteNonQuery();
            }

            return -1;
        }

        /// <summary>
        /// Builds the group row parameters and, via groupListInfo, the plan id, group id and group
        /// name row for the group list table. SetNull is passed unchanged to every Add call, so
        /// this one flag governs how all fields are handled.
        /// </summary>
        private Parameter[] GroupInfo_getParameter(GroupInfo model, out Parameter[] groupListInfo, bool SetNull = false)
        {
            var _groupListInfo = new ParameterArray();
            _groupListInfo.Add(SEM.GroupList.PlanId, model.PlanId, SetNull);
            _groupListInfo.Add(SEM.GroupList.GroupId, model.GroupId, SetNull);
            _groupListInfo.Add(SEM.GroupList.GroupName, model.GroupName, SetNull);
            groupListInfo = _groupListInfo.ToArray();

            var _group = new ParameterArray();
            _group.Add(SEM.Group.GroupId, model.GroupId, SetNull);
            // Repeat is always written as 0 for every group passed in.
            _group.Add(SEM.Group.Repeat, 0, SetNull);

            _group.Add(SEM.Group.MaxPrice, model.MaxPrice, SetNull);
            _group.Add(SEM.Group.NegativeWords, model.NegativeWords, SetNull);
            _group.Add(SEM.Group.ExactNegativeWords, model.ExactNegativeWords, SetNull);
            // Each count is the array length, and a null array counts as 0. For example,
            // NegativeWords with three entries and a null ExactNegativeWords give counts of 3 and
            // 0.
            _group.Add(SEM.Group.NegativeWordsCount, (model.NegativeWords == null ? 0 : model.NegativeWords.Length), SetNull);
            _group.Add(SEM.Group.ExactNegativeWordsCount, (model.ExactNegativeWords == null ? 0 : model.ExactNegativeWords.Length), SetNull);

            _group.Add(SEM.Group.Pause, model.Pause, SetNull);
            _group.Add(SEM.Group.Status, model.Status, SetNull);
            _group.Add(SEM.Group.PriceRatio, model.PriceRatio, SetNull);
            _group.Add(SEM.Group.PcPriceRatio, model.PcPriceRatio, SetNull);

            _group.Add(SEM.Group.AccuPriceFactor, model.AccuPriceFactor, SetNull);
            _group.Add(SEM.Group.WordPriceFactor, model.WordPriceFactor, SetNull);
            _group.Add(SEM.Group.WidePriceFactor, model.WidePriceFactor, SetNull);
            _group.Add(SEM.Group.MatchPriceStatus, model.MatchPriceStatus, SetNull);

            _group.Add(SEM.Group.Opt, model.Opt, SetNull);
            _group.Add(SEM.Group.AdPlatformOS, model.AdPlatformOS, SetNull);

            _group.Add(SEM.Group.ExactRotio, model.ExactRotio, SetNull);
            _group.Add(SEM.Group.PhraseRotio, model.PhraseRotio, SetNull);
            _group.Add(SEM.Group.AbroadRotio, model.AbroadRotio, SetNull);

            _group.Add(SEM.Group.AddTime, model.AddTime, SetNull);
            _group.Add(SEM.Group.AdType, model.AdType, SetNull);
            // UpdateTime comes from the local clock when the row is built, not from the model.
            _group.Add(SEM.Group.UpdateTime, DateTime.Now, SetNull);

            var negativeCount = (model.NegativeWords != null ? model.NegativeWords.Length : 0);
            var exactNegativeCount = (model.ExactNegativeWords != null ? model.ExactNegativeWords.Length : 0);

            _group.Add(SEM.Group.NegativeWordsCount, negativeCount, SetNull);
            _group.Add(SEM.Group.ExactNegativeWordsCount, exactNegativeCount, SetNull);

            return _group.ToArray();
        }

        /// <summary>
        /// Builds one group report row plus its group list row. The list row uses the == operator
        /// on column definitions to pair each column with the model value, which produces Parameter
        /// entries directly without going through ParameterArray.
        /// </summary>
        private Parameter[] GroupReport_getParameter(GroupReport model, out Parameter[] groupListInfo)
        {
            groupListInfo = new Parameter[]{
                SEM.GroupList.PlanId == model.PlanId,
                SEM.GroupList.GroupId == model.GroupId,
                SEM.GroupList.GroupName == model.GroupName,
            };
            // Tools.GetDate splits model.Date into the Year, Month, Day and Week columns written
            // below, so the report row stores the date parts rather than model.Date itself.
            MDate mDate = Tools.GetDate(model.Date);

            var _groupReport = new ParameterArray();
            _groupReport.Add(SEM.GroupReport.GroupId, model.GroupId);

            _groupReport.Add(SEM.GroupReport.Year, mDate.Year);
            _groupReport.Add(SEM.GroupReport.Month, mDate.Month);
            _groupReport.Add(SEM.GroupReport.Day, mDate.Day);
            _groupReport.Add(SEM.GroupReport.Week, mDate.Week);

            _groupReport.Add(SEM.GroupReport.Device, model.Device);
            _groupReport.Add(SEM.GroupReport.Display, model.Display);
            _groupReport.Add(SEM.GroupReport.Click, model.Click);
            _groupReport.Add(SEM.GroupReport.Cost, model.Cost);
            // Each rate passes a scaled numerator, a divisor and 4 to Div. CTR uses Click×100 over
            // Display, so Click 5 and Display 200 give 500 over 200. CPC uses Cost over Click, and
            // CPM uses Cost×1000 over Display. What happens when the divisor is zero is decided
            // inside Div.
            _groupReport.Add(SEM.GroupReport.CTR, (model.Click * 100).Div(model.Display, 4));
            _groupReport.Add(SEM.GroupReport.CPC, model.Cost.Div(model.Click, 4));
            _groupReport.Add(SEM.GroupReport.CPM, (model.Cost * 1000).Div(model.Display, 4));

            // Each conversion detail value is copied unchanged to the column of the same name. The
            // list is not in numeric order of the detail suffix.
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail1, model.OcpcConversionsDetail1);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail19, model.OcpcConversionsDetail19);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail17, model.OcpcConversionsDetail17);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail18, model.OcpcConversionsDetail18);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail43, model.OcpcConversionsDetail43);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail51, model.OcpcConversionsDetail51);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail5, model.OcpcConversionsDetail5);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail16, model.OcpcConversionsDetail16);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail3, model.OcpcConversionsDetail3);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail2, model.OcpcConversionsDetail2);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail30, model.OcpcConversionsDetail30);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail35, model.OcpcConversionsDetail35);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail32, model.OcpcConversionsDetail32);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail7, model.OcpcConversionsDetail7);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail10, model.OcpcConversionsDetail10);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail20, model.OcpcConversionsDetail20);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail6, model.OcpcConversionsDetail6);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail50, model.OcpcConversionsDetail50);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail41, model.OcpcConversionsDetail41);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail42, model.OcpcConversionsDetail42);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail8, model.OcpcConversionsDetail8);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail31, model.OcpcConversionsDetail31);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail33, model.OcpcConversionsDetail33);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail12, model.OcpcConversionsDetail12);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail34, model.OcpcConversionsDetail34);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail36, model.OcpcConversionsDetail36);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail40, model.OcpcConversionsDetail40);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail15, model.OcpcConversionsDetail15);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail9, model.OcpcConversionsDetail9);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail14, model.OcpcConversionsDetail14);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail27, model.OcpcConversionsDetail27);
            _groupReport.Add(SEM.GroupReport.OcpcLandingPageConversionsDetail99, model.OcpcLandingPageConversionsDetail99);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail4, model.OcpcConversionsDetail4);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail25, model.OcpcConversionsDetail25);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail26, model.OcpcConversionsDetail26);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail52, model.OcpcConversionsDetail52);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail28, model.OcpcConversionsDetail28);
            _groupReport.Add(SEM.GroupReport.OcpcConversionsDetail49, model.OcpcConversionsDetail49);
            _groupReport.Add(SEM.GroupReport.OcpcAppConversionsDetail99, model.OcpcAppConversionsDetail99);

            _groupReport.Add(SEM.GroupReport.BzTelClicks, model.BzTelClicks);
            _groupReport.Add(SEM.GroupReport.BzMsgClicks, model.BzMsgClicks);
            _groupReport.Add(SEM.GroupReport.BzFormSubmits, model.BzFormSubmits);
            _groupReport.Add(SEM.GroupReport.BzValidConsultNum, model.BzValidConsultNum);
            _groupReport.Add(SEM.GroupReport.BzHighqualityNum, model.BzHighqualityNum);

            _groupReport.Add(SEM.GroupReport.ZxServiceOnlineNum, model.ZxServiceOnlineNum);
            _groupReport.Add(SEM.GroupReport.ZxValidConsultNum, model.ZxValidConsultNum);
            _groupReport.Add(SEM.GroupReport.ZxHighqualityNum, model.ZxHighqualityNum);
            _groupReport.Add(SEM.GroupReport.ZxPhoneNum, model.ZxPhoneNum);
            _groupReport.Add(SEM.GroupReport.ZxSiteClicks, model.ZxSiteClicks);
            _groupReport.Add(SEM.GroupReport.ZxArticleClicks, model.ZxArticleClicks);
            return _groupReport.ToArray();
        }


        /// <summary>
        /// Follows the same two steps as the group report path: keyword list rows are
        /// insert-ignored, then keyword rows are inserted. The method returns that insert's count,
        /// or -1 if the list step returns a negative value.
        /// </summary>
        public int KeywordInfo_AddArrayEvent(Auth auth, Model.KeywordInfo[] infoArray)
        {
            List<Parameter[]> ReceiveKeyword = new List<Parameter[]>();
            List<Parameter[]> ReceiveKeywordList = new List<Parameter[]>();

            foreach (var item in infoArray)
            {
                Parameter[] keywordListInfo = null;
                ReceiveKeyword.Add(KeywordInfoGetParameter(item, out keywordListInfo));
                ReceiveKeywordList.Add(keywordListInfo);
            }

            if (SEM.KeywordList.InsertIgnore(MainTBId(auth), ReceiveKeywordList.ToArray()).ExecuteNonQuery() >= 0)
            {
                return SEM.Keyword.Insert(MainTBId(auth), ReceiveKeyword.ToArray()).ExecuteNonQuery();
            }

            return -1;
        }

        /// <summary>
        /// Queues two updates per item, one for the keyword table and one for the keyword list
        /// table, both matched on item.KeywordId.Value. All of them then run in a single
        /// Operation.ExecuteNonQuery call, whose result is returned. An empty array queues no
        /// commands.
        /// </summary>
        public int KeywordInfo_UpdateArrayEvent(Auth auth, Model.KeywordInfo[] infoArray)
        {
            List<Command> PrepareCommands = new List<Command>();
            foreach (var item in infoArray)
            {
                Parameter[] KeywordListParam = null;
                // KeywordInfoGetParameter is called here with true as its third argument, unlike
                // in the add path. It fills KeywordListParam through the out argument, so this
                // line must stay before the list update on the next line, which would otherwise
                // receive null.
                var commandKeyword = SEM.Keyword.Update(MainTBId(auth), KeywordInfoGetParameter(item, out KeywordListParam, true), SEM.Keyword.KeywordId == item.KeywordId.Value);
                var commandKeywordList = SEM.KeywordList.Update(MainTBId(auth), KeywordListParam, SEM.KeywordList.KeywordId == item.KeywordId.Value);

                PrepareCommands.Add(commandKeyword);
                PrepareCommands.Add(commandKeywordList);
            }

            return Operation.ExecuteNonQuery(PrepareCommands.ToArray());
        }

        #region KeywordInfo_DeleteArrayEvent
        /// <summary>
        /// 删除关键词
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public int KeywordInfo_DeleteEvent(Auth auth, KeywordDelete data)
        {
            // A null request returns -1 without touching the database, and so does a platform that
            // TestPlat rejects.
            if (data == null) return -1;

            if (TestPlat((int)auth.Plat))
            {
                var ParameterBuilder = new ParameterBuilder();
                // When KeywordIds is null or empty, no condition is added, and Delete is called
                // with an empty builder.
                if (data.KeywordIds != null && data.KeywordIds.Length > 0)
                {
                    // Each id is cast to Value so the whole array can be compared in a single
                    // KeywordId condition.
                    ParameterBuilder.And(SEM.Keyword.KeywordId == data.KeywordIds.Select(x => (Value)x).ToArray());
                }
                return SEM.Keyword.Delete(MainTBId(auth), ParameterBuilder).ExecuteNonQuery();
            }

            return -1;
        }
        #endregion


        /// <summary>
        /// Hourly keyword rows have no list-table step and go to BidDB rather than SEM. The target
        /// is chosen by BidDB.GetIndex from the auth's main id, user id, platform and account id
        /// instead of MainTBId. The insert's result is returned directly.
        /// </summary>
        public int KeywordHourReport_AddArrayEvent(Auth auth, KeywordHourReport[] infoArray)
        {
            List<Parameter[]> ReceiveKeywordHourReport = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                ReceiveKeywordHourReport.Add(KeywordGetHourParameter(item));
            }

            return BidDB.KeywordHourReport.Insert(BidDB.GetIndex(auth.UMainid, auth.Userid, (int)auth.Plat, auth.AccountId), ReceiveKeywordHourReport.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// Maps one hourly report to its row. From model.Date only the value returned by GetDay is
        /// stored, alongside Hour, Device and the traffic figures.
        /// </summary>
        private Parameter[] KeywordGetHourParameter(KeywordHourReport model)
        {
            var _KeywordReport = new ParameterArray();
            _KeywordReport.Add(BidDB.KeywordHourReport.KeywordId, model.KeywordId);
            _KeywordReport.Add(BidDB.KeywordHourReport.Day, model.Date.GetDay());
            _KeywordReport.Add(BidDB.KeywordHourReport.Hour, model.Hour);
            _KeywordReport.Add(BidDB.KeywordHourReport.Device, model.Device);
            _KeywordReport.Add(BidDB.KeywordHourReport.Display, model.Display);
            _KeywordReport.Add(BidDB.KeywordHourReport.Click, model.Click);
            _KeywordReport.Add(BidDB.KeywordHourReport.Cost, model.Cost);
            _KeywordReport.Add(BidDB.KeywordHourReport.AvgRank, model.AvgRank);
            return _KeywordReport.ToArray();
        }

        /// <summary>
        /// Builds keyword report rows with KeywordReportGetParameter and the matching keyword list
        /// rows in the same loop, so both lists line up by input index.
        /// </summary>
        public int KeywordReport_AddArrayEvent(Auth auth, KeywordReport[] infoArray)
        {
            List<Parameter[]> ReceiveKeywordReport = new List<Parameter[]>();
            List<Parameter[]> ReceiveKeywordList = new List<Parameter[]>();

            foreach (var item in infoArray)
            {
                Parameter[] keywordListInfo = null;
                ReceiveKeywordReport.Add(KeywordReportGetParameter(item, out keywordListInfo));
                ReceiveKeywordList.Add(keywordListInfo);
            }

            // As in the group and keyword paths, keyword list rows are insert-ignored first, so a
            // keyword already listed is skipped.
            if (SEM.KeywordList.InsertIgnore(MainTBId(auth), ReceiveKeywordList.ToArray()).ExecuteNonQuery() >= 0)
            {
                return SEM.KeywordReport.Insert(MainTBId(auth), ReceiveKeywordReport.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }
    }
}
