/*
 * Writes SEM advertising data through the Prilarix V3 command builders, and every command it
 * builds is aimed at the database that Index(auth) picks. The account report path reads the day
 * rows for PC and Mobile, adds up their metrics, and inserts one combined row per day through a
 * single INSERT ... SELECT. The industry URL methods insert, update and delete records. Insert and
 * update share one helper that maps the model onto column parameters. A second helper maps a
 * Bribevik report model onto its columns and splits its date into year, month, day and week parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data;
using Prilarix.Data.V3;

using Data = Prilarix.Data;
namespace QuaveNor
{
    /// <summary>
    /// DAO实现类
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        #region AccountReport

        /// <summary>
        /// Combines the stored PC and Mobile rows for each day from startDate to endDate into new
        /// rows marked as the All device. It returns whatever ExecuteNonQuery reports for that
        /// single INSERT ... SELECT, or 0 without touching the database when the platform is
        /// excluded.
        /// </summary>
        public int AccountReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // The platform enum is cast to int for the support check. Any platform that fails the
            // check gets the same 0 that a range with no rows could also give.
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                //不需要统计的平台引擎直接返回
                return 0;
            }
            // Both dates become integer day keys. The >= and <= filters below make the range
            // inclusive at both ends, so a startDate equal to endDate covers exactly one day.
            int start = Prilarix.Data.V3.Tools.GetDay(startDate);
            int end = Prilarix.Data.V3.Tools.GetDay(endDate);
            var dbIndex = Index(auth);
            var group = new ParameterBuilder();
            group.And(Data.SEM.AccountReport.Day >= start);
            group.And(Data.SEM.AccountReport.Day <= end);
            // Only PC and Mobile rows are read as sources. The rows this method writes carry
            // Device All, because the select below sets the device column to that constant.
            group.And(Data.SEM.AccountReport.Device == new Prilarix.Data.V3.Value[] { Constant.Device.PC, Constant.Device.Mobile });

            // The first three columns are constants and not read from the table: Device All, the
            // caller's platform and the caller's account id. The count metrics are summed, while
            // CPC, CTR and CPM use their CustomFormat expression, so those ratios are not simply
            // added across devices.
            var select = Data.SEM.AccountReport.Select(dbIndex, new Prilarix.Data.V3.Column[]{
                Data.SEM.AccountReport.Device.Value( Constant.Device.All),
                Data.SEM.AccountReport.PlatId.Value( (int)auth.Plat),
                Data.SEM.AccountReport.AccountId.Value(auth.AccountId),
                Data.SEM.AccountReport.Year,
                Data.SEM.AccountReport.Month,
                Data.SEM.AccountReport.Day,
                Data.SEM.AccountReport.Week,
                
                Data.SEM.AccountReport.Display.Sum(),
                Data.SEM.AccountReport.Click.Sum(),
                Data.SEM.AccountReport.Cost.Sum(),
                Data.SEM.AccountReport.CPC.CustomFormat(), 
                Data.SEM.AccountReport.CTR.CustomFormat(),
                Data.SEM.AccountReport.CPM.CustomFormat(),
                Data.SEM.AccountReport.OcpcConversionsDetail1.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail19.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail17.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail18.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail43.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail51.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail5.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail16.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail3.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail2.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail30.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail35.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail32.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail7.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail10.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail20.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail6.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail50.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail41.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail42.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail8.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail31.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail33.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail12.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail34.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail36.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail40.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail15.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail9.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail14.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail27.Sum(),
                Data.SEM.AccountReport.OcpcLandingPageConversionsDetail99.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail4.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail25.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail26.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail52.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail28.Sum(),
                Data.SEM.AccountReport.OcpcConversionsDetail49.Sum(),
                Data.SEM.AccountReport.OcpcAppConversionsDetail99.Sum(),

                Data.SEM.AccountReport.BzTelClicks.Sum(),
                Data.SEM.AccountReport.BzMsgClicks.Sum(),
                Data.SEM.AccountReport.BzFormSubmits.Sum(),
                Data.SEM.AccountReport.BzValidConsultNum.Sum(),
                Data.SEM.AccountReport.BzHighqualityNum.Sum(),

                Data.SEM.AccountReport.ZxServiceOnlineNum.Sum(),
                Data.SEM.AccountReport.ZxValidConsultNum.Sum(),
                Data.SEM.AccountReport.ZxHighqualityNum.Sum(),
                Data.SEM.AccountReport.ZxPhoneNum.Sum(),
                Data.SEM.AccountReport.ZxSiteClicks.Sum(),
                Data.SEM.AccountReport.ZxArticleClicks.Sum(),
            }, group);
            // Grouping by Day gives one source row per day. For example, a three-day range that
            // has PC and Mobile rows on every day yields three inserted rows, each holding the PC
            // and Mobile sums for its day. The insert column list below is paired with this select
            // list by position. A new metric must be added at the same place in both lists, or
            // values land in the wrong columns.
            select.Group = new GroupBy(new Prilarix.Data.V3.Column[] { Data.SEM.AccountReport.Day });

            //插入新数据，统计信息
            return Data.SEM.AccountReport.InsertSelect(dbIndex, new Prilarix.Data.V3.Column[]{
                Data.SEM.AccountReport.Device,
                Data.SEM.AccountReport.PlatId,
                Data.SEM.AccountReport.AccountId,
                Data.SEM.AccountReport.Year,
                Data.SEM.AccountReport.Month,
                Data.SEM.AccountReport.Day,
                Data.SEM.AccountReport.Week,
                Data.SEM.AccountReport.Display,
                Data.SEM.AccountReport.Click,
                Data.SEM.AccountReport.Cost,
                Data.SEM.AccountReport.CPC,
                Data.SEM.AccountReport.CTR,
                Data.SEM.AccountReport.CPM,
                Data.SEM.AccountReport.OcpcConversionsDetail1,
                Data.SEM.AccountReport.OcpcConversionsDetail19,
                Data.SEM.AccountReport.OcpcConversionsDetail17,
                Data.SEM.AccountReport.OcpcConversionsDetail18,
                Data.SEM.AccountReport.OcpcConversionsDetail43,
                Data.SEM.AccountReport.OcpcConversionsDetail51,
                Data.SEM.AccountReport.OcpcConversionsDetail5,
                Data.SEM.AccountReport.OcpcConversionsDetail16,
                Data.SEM.AccountReport.OcpcConversionsDetail3,
                Data.SEM.AccountReport.OcpcConversionsDetail2,
                Data.SEM.AccountReport.OcpcConversionsDetail30,
                Data.SEM.AccountReport.OcpcConversionsDetail35,
                Data.SEM.AccountReport.OcpcConversionsDetail32,
                Data.SEM.AccountReport.OcpcConversionsDetail7,
                Data.SEM.AccountReport.OcpcConversionsDetail10,
                Data.SEM.AccountReport.OcpcConversionsDetail20,
                Data.SEM.AccountReport.OcpcConversionsDetail6,
                Data.SEM.AccountReport.OcpcConversionsDetail50,
                Data.SEM.AccountReport.OcpcConversionsDetail41,
                Data.SEM.AccountReport.OcpcConversionsDetail42,
                Data.SEM.AccountReport.OcpcConversionsDetail8,
                Data.SEM.AccountReport.OcpcConversionsDetail31,
                Data.SEM.AccountReport.OcpcConversionsDetail33,
                Data.SEM.AccountReport.OcpcConversionsDetail12,
                Data.SEM.AccountReport.OcpcConversionsDetail34,
                Data.SEM.AccountReport.OcpcConversionsDetail36,
                Data.SEM.AccountReport.OcpcConversionsDetail40,
                Data.SEM.AccountReport.OcpcConversionsDetail15,
                Data.SEM.AccountReport.OcpcConversionsDetail9,
                Data.SEM.AccountReport.OcpcConversionsDetail14,
                Data.SEM.AccountReport.OcpcConversionsDetail27,
                Data.SEM.AccountReport.OcpcLandingPageConversionsDetail99,
                Data.SEM.AccountReport.OcpcConversionsDetail4,
                Data.SEM.AccountReport.OcpcConversionsDetail25,
                Data.SEM.AccountReport.OcpcConversionsDetail26,
                Data.SEM.AccountReport.OcpcConversionsDetail52,
                Data.SEM.AccountReport.OcpcConversionsDetail28,
                Data.SEM.AccountReport.OcpcConversionsDetail49,
                Data.SEM.AccountReport.OcpcAppConversionsDetail99,
                Data.SEM.AccountReport.BzTelClicks,
                Data.SEM.AccountReport.BzMsgClicks,
                Data.SEM.AccountReport.BzFormSubmits,
                Data.SEM.AccountReport.BzValidConsultNum,
                Data.SEM.AccountReport.BzHighqualityNum,
                Data.SEM.AccountReport.ZxServiceOnlineNum,
                Data.SEM.AccountReport.ZxValidConsultNum,
                Data.SEM.AccountReport.ZxHighqualityNum,
                Data.SEM.AccountReport.ZxPhoneNum,
                Data.SEM.AccountReport.ZxSiteClicks,
                Data.SEM.AccountReport.ZxArticleClicks,
            }, select).ExecuteNonQuery();
        }
        #endregion

        #region IndustryUrlInfo
        /// <summary>
        /// Builds one full parameter set per model and sends all of them as one multi-row insert. A
        /// null infoArray throws in the foreach before any database call.
        /// </summary>
        public int IndustryUrlInfo_AddArrayEvent(Auth auth, Model.IndustryUrlInfo[] infoArray)
        {
            var array = new System.Collections.Generic.List<Parameter[]>();
            foreach (var item in infoArray)
            {
                // Uses the default onlyNonNull of false, so every mapped column is part of each
                // insert row, including those the model leaves null.
                array.Add(GetParameters_IndustryUrlInfo(item));
            }
            return Data.SEM.IndustryUrl.Insert(Index(auth), array).ExecuteNonQuery();
        }

        /// <summary>
        /// Builds one update command per model, each matched on its UrlInfoId, then runs the whole
        /// batch through one Operation.ExecuteNonQuery call. The result is the count that call
        /// returns for the batch.
        /// </summary>
        public int IndustryUrlInfo_UpdateArrayEvent(Auth auth, Model.IndustryUrlInfo[] infoArray)
        {
            var command = new System.Collections.Generic.List<Prilarix.Data.V3.Command>();
            foreach (var info in infoArray)
            {
                // Passes true for onlyNonNull, so columns whose model value is null are left out
                // of the SET list. UrlInfoId is also read through .Value for the filter, so every
                // model in the batch needs it set.
                command.Add(Prilarix.Data.SEM.IndustryUrl.Update(Index(auth), GetParameters_IndustryUrlInfo(info, true), Data.SEM.IndustryUrl.UrlInfoId == info.UrlInfoId.Value));
            }
            return Prilarix.Data.V3.Operation.ExecuteNonQuery(command.ToArray());
        }

        /// <summary>
        /// Shared by insert and update, so any column added here reaches both paths. Several model
        /// members map onto columns with different names: UrlStatus to Status, MobileTarGetUrl to
        /// MobileTargetUrl, and TarGetUrl to IndustryTarGetUrl.
        /// </summary>
        Parameter[] GetParameters_IndustryUrlInfo(Model.IndustryUrlInfo info, bool onlyNonNull = false)
        {
            var array = new Prilarix.Data.V3.ParameterArray();
            array.Add(Data.SEM.IndustryUrl.UrlInfoId, info.UrlInfoId, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.AccountId, info.AccountId, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.PlanName, info.PlanName, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.PlanId, info.PlanId, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.GroupId, info.GroupId, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.GroupName, info.GroupName, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.MaxPrice, info.MaxPrice, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.UrlPrice, info.UrlPrice, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.Status, info.UrlStatus, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.Pause, info.Pause, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.Url, info.Url, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.UrlId, info.UrlId, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.IsDelete, info.IsDelete, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.MobileTargetUrl, info.MobileTarGetUrl, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.IndustryTarGetUrl, info.TarGetUrl, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.SubmitStatus, info.SubmitStatus, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.ReasonId, info.ReasonId, onlyNonNull);
            array.Add(Data.SEM.IndustryUrl.ReasonText, info.ReasonText, onlyNonNull);
            // Repeat is always reset to 0, on inserts and on partial updates alike, whatever
            // the record holds.
            array.Add(Data.SEM.IndustryUrl.Repeat, 0, onlyNonNull);
            return array.ToArray();
        }

        /// <summary>
        /// Returns -1 for a null request, a null id list or an empty id list. This lets callers
        /// tell a rejected request apart from a valid delete that matched no rows and returned 0.
        /// </summary>
        public int IndustryUrlInfo_DeleteArrayEvent(Auth auth, Model.IndustryUrlDelete data)
        { 
            if (data == null || data.UrlInfoIds == null || data.UrlInfoIds.Length == 0)
            {
                return -1;
            }
            var group = new ParameterBuilder();
            if (data.UrlInfoIds != null && data.UrlInfoIds.Length > 0)
            {
                // Each id is converted to a V3 Value, and the column is compared against the whole
                // array. As a result, one delete command removes every listed record; ids 5 and 9,
                // for example, give a single delete that matches both rows.
                group.And(Data.SEM.IndustryUrl.UrlInfoId == data.UrlInfoIds.Select(v => (Prilarix.Data.V3.Value)v).ToArray());
            }

            // The delete runs against the caller's database chosen by Index(auth). Its
            // ExecuteNonQuery result is returned unchanged.
            return Data.SEM.IndustryUrl.Delete(Index(auth), group).ExecuteNonQuery();
        }
        #endregion

        #region BribevikReport

        /// <summary>
        /// Builds the full column set for a Bribevik report row from the model. Unlike the industry
        /// URL helper, it has no onlyNonNull option, so each listed column is always added with the
        /// model's value.
        /// </summary>
        private Parameter[] GetBribevikReportParameter(Model.BribevikReport info)
        {
            // Tools.GetDate turns the model's Date into a date object. Year, Month, Day and Week
            // are then read from that object, so all four date columns come from the same source
            // value.
            var date = Prilarix.Data.V3.Tools.GetDate(info.Date);
            var parameters = new Prilarix.Data.V3.ParameterArray();
            parameters.Add(Data.SEM.BribevikReport.Year,           date.Year);
            parameters.Add(Data.SEM.BribevikReport.Month,          date.Month);
            parameters.Add(Data.SEM.BribevikReport.Day,            date.Day);
            parameters.Add(Data.SEM.BribevikReport.Week,           date.Week);
            parameters.Add(Data.SEM.BribevikReport.Device,         info.Device);
            parameters.Add(Data.SEM.BribevikReport.PlanName,       info.PlanName);
            parameters.Add(Data.SEM.BribevikReport.GroupName,      info.GroupName);
            // The model names its keyword members keyword and Searchword. They map onto the
            // Keyword and SearchWord columns, so a rename on either side must follow this pairing.
            parameters.Add(Data.SEM.BribevikReport.Keyword,        info.keyword);
            parameters.Add(Data.SEM.BribevikReport.SearchWord,     info.Searchword);
            parameters.Add(Data.SEM.BribevikReport.ConsultNumber,  info.ConsultNumber);
            parameters.Add(Data.SEM.BribevikReport.PhoneClick,     info.PhoneClick);
            parameters.Add(Data.SEM.BribevikReport.PhoneNumber,    info.PhoneNumber);
            parameters.Add(Data.SEM.BribevikReport.FormClick,      info.FormClick);
            parameters.Add(Data.SEM.BribevikReport.FormNumber,     info.FormNumber);
            parameters.Add(Data.SEM.BribevikReport.SubmitClick,    info.SubmitClick);
            parameters.Add(Data.SEM.BribevikReport.SubmitNumber,   info.SubmitNumber);
            parameters.Add(Data.SEM.BribevikReport.DownloadClick,  info.DownloadClick);
            parameters.Add(Data.SEM.BribevikReport.DownloadNumber, info.DownloadNumber);
            parameters.Add(Data.SEM.BribevikReport.EvaluationClick,  info.EvaluationClick);
            parameters.Add(Data.SEM.BribevikReport.EvaluationNumber, info.EvaluationNumber);
            parameters.Add(Data.SEM.BribevikReport.WechatcopyClick,  info.WechatcopyClick);
            parameters.Add(Data.SEM.BribevikReport.WechatcopyNumber, info.WechatcopyNumber);
            parameters.Add(Data.SEM.BribevikReport.CallbackClick,    info.CallbackClick);
            parameters.Add(Data.SEM.BribevikReport.CallbackNumber,   info.CallbackNumber);
            parameters.Add(Data.SEM.BribevikReport.DrawClick,        info.DrawClick);
            parameters.Add(Data.SEM.BribevikReport.DrawNumber,       info.DrawNumber);
            parameters.Add(Data.SEM.BribevikReport.CardcouponClick,  info.CardcouponClick);
            parameters.Add(Data.SEM.BribevikReport.CardcouponNumber, info.CardcouponNumber);
            parameters.Add(Data.SEM.BribevikReport.VideoPlayBack,    info.VideoPlayBack);
            return parameters.ToArray();
        }

        #endregion
    }
}
