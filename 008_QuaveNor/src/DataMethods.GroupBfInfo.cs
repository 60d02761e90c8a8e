/*
 * Turns advertising plan and group data objects into parameter rows and writes them to the
 * database tables exposed under FeedBaiduFeed. PlanReport_BuildInfo splits one plan report into
 * two rows: a plan-list row, returned through its out parameter, and a daily report row with
 * derived rates and costs. GroupInfo_AddArrayEvent and GroupInfo_UpdateArrayEvent both hand each
 * GroupBfInfo to GroupComm_BuildInfo, which yields a main group row plus five side rows, and
 * collect these rows per table before writing. The add path inserts into every table in a fixed
 * chain that stops at the first insert affecting no rows. The update path first inserts into two
 * side tables, then runs the group-level updates as one batch through Operation.ExecuteNonQuery.
 * Both methods return the result of their final write, or -1 when that write is not reached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using QuaveNor.Sogou;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 飞流
        /// <summary>
        /// 构造计划对象
        /// </summary>
        /// <param name="info"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] PlanReport_BuildInfo(PlanBfReport info, out Parameter[] row)
        {
            // The plan-list row holds only the account, the plan id and the plan name. It is
            // handed back through row before the report row is built, so callers get both rows
            // from one call.
            ParameterArray array = new ParameterArray();
            array.Add(FeedBaiduFeed.PlanList.AccountId, info.AccountId);
            array.Add(FeedBaiduFeed.PlanList.PlanId, info.PlanId);
            array.Add(FeedBaiduFeed.PlanList.PlanName, info.PlanName);

            row = array.ToArray();

            // 报表数据
            MDate mdate = Tools.GetDate(info.Date);
            // The report row is keyed on the plan id plus the Day, Year, Month and Week parts that
            // Tools.GetDate derives from info.Date. Device is fixed at 0 for every row this method
            // builds.
            ParameterArray array1 = new ParameterArray();
            array1.Add(FeedBaiduFeed.PlanReport.Device, 0);
            array1.Add(FeedBaiduFeed.PlanReport.PlanId, info.PlanId);
            array1.Add(FeedBaiduFeed.PlanReport.Day, mdate.Day);
            array1.Add(FeedBaiduFeed.PlanReport.Year, mdate.Year);
            array1.Add(FeedBaiduFeed.PlanReport.Month, mdate.Month);
            array1.Add(FeedBaiduFeed.PlanReport.Week, mdate.Week);
            array1.Add(FeedBaiduFeed.PlanReport.Display, info.Display);
            array1.Add(FeedBaiduFeed.PlanReport.Click, info.Click);
            array1.Add(FeedBaiduFeed.PlanReport.Cost, info.Cost);

            // Rates are not read from the input but recomputed here with MyConvert.Division,
            // passing 4 as its third argument. CTR uses Click and Display, and CPC uses Cost and
            // Click, so any change to Cost, Click or Display also changes these columns.
            array1.Add(FeedBaiduFeed.PlanReport.CTR, MyConvert.Division(info.Click, info.Display, 4));
            array1.Add(FeedBaiduFeed.PlanReport.CPC, MyConvert.Division(info.Cost, info.Click, 4));
            // CPM scales cost by 1000 before the division. For example, a Cost of 12.5 over 5000
            // displays passes 12500 and 5000 to MyConvert.Division.
            array1.Add(FeedBaiduFeed.PlanReport.CPM, MyConvert.Division(info.Cost * 1000, info.Display, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AggrFormSubmitSuccess, info.AggrFormSubmitSuccess);
            // Most counts below are stored next to a cost column built the same way, from Cost and
            // that count. The form-click, reverse-click, consult-click, phone-click, page-view,
            // statistics and reserve-download counts have no cost column.
            array1.Add(FeedBaiduFeed.PlanReport.FormSubmitCost, MyConvert.Division(info.Cost, info.AggrFormSubmitSuccess, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AggrOrderSubmitSuccess, info.AggrOrderSubmitSuccess);
            array1.Add(FeedBaiduFeed.PlanReport.OrderSubmitCost, MyConvert.Division(info.Cost, info.AggrOrderSubmitSuccess, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AggrEffectiveConsults, info.AggrEffectiveConsults);
            array1.Add(FeedBaiduFeed.PlanReport.EffectiveConsultCost, MyConvert.Division(info.Cost, info.AggrEffectiveConsults, 4));

            array1.Add(FeedBaiduFeed.PlanReport.HighqualityConsults, info.HighQualityConsults);
            array1.Add(FeedBaiduFeed.PlanReport.HighqualityConsultsCost, MyConvert.Division(info.Cost, info.HighQualityConsults, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AggrFormClickSuccess, info.AggrFormClickSuccess);
            array1.Add(FeedBaiduFeed.PlanReport.AggrReverseClicks, info.AggrReverseClicks);
            array1.Add(FeedBaiduFeed.PlanReport.AggrConcultClicks, info.AggrConcultClicks);
            array1.Add(FeedBaiduFeed.PlanReport.AggrPhoneClicks, info.AggrPhoneClicks);
            array1.Add(FeedBaiduFeed.PlanReport.ActiveConversions, info.ActiveConversions);
            array1.Add(FeedBaiduFeed.PlanReport.ActiveCost, MyConvert.Division(info.Cost, info.ActiveConversions, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AppRegisterConversions, info.AppRegisterConversions);
            array1.Add(FeedBaiduFeed.PlanReport.AppRegisterCost, MyConvert.Division(info.Cost, info.AppRegisterConversions, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AppPayConversions, info.AppPayConversions);
            array1.Add(FeedBaiduFeed.PlanReport.AppPayCost, MyConvert.Division(info.Cost, info.AppPayConversions, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AggrPageViews, info.AggrPageViews);
            array1.Add(FeedBaiduFeed.PlanReport.AggrTongJiConversions, info.AggrTongJiConversions);

            array1.Add(FeedBaiduFeed.PlanReport.EffectiveClient, info.EffectiveClient);
            array1.Add(FeedBaiduFeed.PlanReport.EffectiveClientCost, MyConvert.Division(info.Cost, info.EffectiveClient, 4));

            array1.Add(FeedBaiduFeed.PlanReport.WeiXinCopyConversions, info.WeixinCopyConversions);
            array1.Add(FeedBaiduFeed.PlanReport.WeiXinCopyConversionsCost, MyConvert.Division(info.Cost, info.WeixinCopyConversions, 4));

            array1.Add(FeedBaiduFeed.PlanReport.EcBuy, info.EcBuy);
            array1.Add(FeedBaiduFeed.PlanReport.EcBuyCost, MyConvert.Division(info.Cost, info.EcBuy, 4));

            array1.Add(FeedBaiduFeed.PlanReport.EcShoppingCart, info.EcShoppingCart);
            array1.Add(FeedBaiduFeed.PlanReport.EcShoppingCartCost, MyConvert.Division(info.Cost, info.EcShoppingCart, 4));

            array1.Add(FeedBaiduFeed.PlanReport.EcFavorite, info.EcFavorite);
            array1.Add(FeedBaiduFeed.PlanReport.EcFavoriteCost, MyConvert.Division(info.Cost, info.EcFavorite, 4));

            array1.Add(FeedBaiduFeed.PlanReport.EcPageArrival, info.EcPageArrival);
            array1.Add(FeedBaiduFeed.PlanReport.EcPageArrivalCost, MyConvert.Division(info.Cost, info.EcPageArrival, 4));

            array1.Add(FeedBaiduFeed.PlanReport.ReserveDownloadConversions, info.ReserveDownloadConversions);

            array1.Add(FeedBaiduFeed.PlanReport.EcPaidSuccess, info.EcPaidSuccess);
            array1.Add(FeedBaiduFeed.PlanReport.EcPaidSuccessCost, MyConvert.Division(info.Cost, info.EcPaidSuccess, 4));

            array1.Add(FeedBaiduFeed.PlanReport.PhoneDialUpConversions, info.PhoneDialupConversions);
            array1.Add(FeedBaiduFeed.PlanReport.PhoneDialUpConversionsCost, MyConvert.Division(info.Cost, info.PhoneDialupConversions, 4));

            array1.Add(FeedBaiduFeed.PlanReport.Retentions, info.Retentions);
            array1.Add(FeedBaiduFeed.PlanReport.RetentionsCost, MyConvert.Division(info.Cost, info.Retentions, 4));

            array1.Add(FeedBaiduFeed.PlanReport.KeyBehavior, info.Keybehavior);
            array1.Add(FeedBaiduFeed.PlanReport.KeyBehaviorCost, MyConvert.Division(info.Cost, info.Keybehavior, 4));

            array1.Add(FeedBaiduFeed.PlanReport.OrderSubmit, info.OrderSubmit);
            // DeepOrderSubmitCost is computed from OrderSubmit, the count added just above. It
            // does not use AggrOrderSubmitSuccess, which already has its own OrderSubmitCost.
            array1.Add(FeedBaiduFeed.PlanReport.DeepOrderSubmitCost, MyConvert.Division(info.Cost, info.OrderSubmit, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AggrMiniProgramFormSubmit, info.AggrMiniProgramFormSubmit);
            array1.Add(FeedBaiduFeed.PlanReport.AggrMiniProgramFormSubmitCost, MyConvert.Division(info.Cost, info.AggrMiniProgramFormSubmit, 4));

            array1.Add(FeedBaiduFeed.PlanReport.MpOrderSuccess, info.MpOrderSuccess);
            array1.Add(FeedBaiduFeed.PlanReport.MpOrderSuccessCost, MyConvert.Division(info.Cost, info.MpOrderSuccess, 4));

            array1.Add(FeedBaiduFeed.PlanReport.MpCallButtonClicks, info.MpCallButtonClicks);
            array1.Add(FeedBaiduFeed.PlanReport.MpCallButtonClicksCost, MyConvert.Division(info.Cost, info.MpCallButtonClicks, 4));

            array1.Add(FeedBaiduFeed.PlanReport.MpEffectiveConsults, info.MpEffectiveConsults);
            array1.Add(FeedBaiduFeed.PlanReport.MpEffectiveConsultsCost, MyConvert.Division(info.Cost, info.MpEffectiveConsults, 4));

            array1.Add(FeedBaiduFeed.PlanReport.MpThreeConsults, info.MpThreeConsults);
            array1.Add(FeedBaiduFeed.PlanReport.MpThreeConsultsCost, MyConvert.Division(info.Cost, info.MpThreeConsults, 4));

            array1.Add(FeedBaiduFeed.PlanReport.AdvisoryClueCount, info.AdvisoryClueCount);
            array1.Add(FeedBaiduFeed.PlanReport.AdvisoryClueCountCost, MyConvert.Division(info.Cost, info.AdvisoryClueCount, 4));

            array1.Add(FeedBaiduFeed.PlanReport.DeepPageVisitConversions, info.DeepPageVisitConversions);
            array1.Add(FeedBaiduFeed.PlanReport.DeepPageVisitConversionsCost, MyConvert.Division(info.Cost, info.DeepPageVisitConversions, 4));

            // Only the report row is returned here; the plan-list row reaches the caller solely
            // through the out parameter.
            return array1.ToArray();
        }


        /// <summary>
        /// infoArray -->> array
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_AddArrayEvent(Auth auth, GroupBfInfo[] infoArray)
        {
            // There is one list per target table. Each row from GroupComm_BuildInfo goes into the
            // list for its table, so every table is written with a single multi-row insert rather
            // than one statement per group.
            List<Parameter[]> createArray = new List<Parameter[]>();
            List<Parameter[]> groupListArray = new List<Parameter[]>();
            List<Parameter[]> optSettingArray = new List<Parameter[]>();
            List<Parameter[]> pendantArray = new List<Parameter[]>();
            List<Parameter[]> optListArray = new List<Parameter[]>();
            List<Parameter[]> targetArray = new List<Parameter[]>();

            foreach (GroupBfInfo info in infoArray)
            {
                Parameter[] grouplistRow;
                Parameter[] optListRow;
                Parameter[] optSettingRow;
                Parameter[] pendantRow;
                Parameter[] targetRow;

                // The last argument is false here, whereas the update path passes true. The main
                // row goes straight into createArray, and any side row that comes back null is
                // left out of its list.
                createArray.Add(this.GroupComm_BuildInfo(auth, info, out grouplistRow, out optSettingRow, out optListRow, out pendantRow, out targetRow, false));
                if (optSettingRow != null)
                {
                    optSettingArray.Add(optSettingRow);
                }
                if (optListRow != null)
                {
                    optListArray.Add(optListRow);
                }
                if (pendantRow != null)
                {
                    pendantArray.Add(pendantRow);
                }
                if (targetRow != null)
                {
                    targetArray.Add(targetRow);
                }
                // The group-list row is added without a null check, so groupListArray ends up with
                // exactly one entry per input item.
                groupListArray.Add(grouplistRow);
            }

            // bl starts false, so an empty infoArray leads to no inserts and a return of -1. A
            // null infoArray makes the foreach throw NullReferenceException.
            bool bl = false;
            if (groupListArray.Count > 0)
            {
                bl = FeedBaiduFeed.GroupList.Insert(Database(auth), groupListArray.ToArray()).ExecuteNonQuery() > 0;
            }
            // Each later insert runs only when the previous one reported at least one affected
            // row. An empty list is skipped without changing bl, so the chain carries on to the
            // next table.
            if (bl && optListArray.Count > 0)
            {
                bl = FeedBaiduFeed.GroupOcpcList.Insert(Database(auth), optListArray.ToArray()).ExecuteNonQuery() > 0;
            }
            if (bl && optSettingArray.Count > 0)
            {
                bl = FeedBaiduFeed.GroupOcpcSetting.Insert(Database(auth), optSettingArray.ToArray()).ExecuteNonQuery() > 0;
            }
            if (bl && targetArray.Count > 0)
            {
                bl = FeedBaiduFeed.GroupTargeting.Insert(Database(auth), targetArray.ToArray()).ExecuteNonQuery() > 0;
            }
            if (bl && pendantArray.Count > 0)
            {
                bl = FeedBaiduFeed.MaterialAudience.Insert(Database(auth), pendantArray.ToArray()).ExecuteNonQuery() > 0;
            }
            // The main group rows are written last, after every side table, and only this insert's
            // affected-row count is returned. A return of -1 means there was no input or some
            // earlier insert reported zero rows.
            if (bl && createArray.Count > 0)
            {
                return FeedBaiduFeed.Group.Insert(Database(auth), createArray.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }


        /// <summary>
        /// infoArray -->> array
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupInfo_UpdateArrayEvent(Auth auth, GroupBfInfo[] infoArray)
        {
            // Only the setting and audience rows are gathered for insert. All other tables are
            // changed through Update commands, which are collected in commandArray and run later
            // as one batch.
            List<Parameter[]> optSettingArray = new List<Parameter[]>();
            List<Parameter[]> pendantArray = new List<Parameter[]>();
            List<Command> commandArray = new List<Command>();

            foreach (GroupBfInfo info in infoArray)
            {
                Parameter[] row, grouplistRow, optSettingRow, pendantRow, optListRow, targetRow;
                // Passing true makes GroupComm_BuildInfo produce its update form of the rows. The
                // code below then decides, table by table, whether there is anything to write.
                row = this.GroupComm_BuildInfo(auth, info, out grouplistRow, out optSettingRow, out optListRow, out pendantRow, out targetRow, true);

                // A row with one parameter or fewer produces no command. The same length test
                // applies to the group-list row, while the Ocpc-list and targeting rows are
                // skipped only when null.
                if (row.Length > 1)
                {
                    // Every update is filtered by the item's GroupId. Two items with the same
                    // GroupId therefore produce separate commands against the same rows.
                    commandArray.Add(FeedBaiduFeed.Group.Update(Database(auth), row, FeedBaiduFeed.Group.GroupId == info.GroupId));
                }
                if (grouplistRow.Length > 1)
                {
                    commandArray.Add(FeedBaiduFeed.GroupList.Update(Database(auth), grouplistRow, FeedBaiduFeed.GroupList.GroupId == info.GroupId));
                }
                if (optListRow != null)
                {
                    commandArray.Add(FeedBaiduFeed.GroupOcpcList.Update(Database(auth), optListRow, FeedBaiduFeed.GroupOcpcList.GroupId == info.GroupId));
                }
                // Ocpc setting rows are inserted rather than updated, even on this path, and so
                // are the audience rows gathered below.
                if (optSettingRow != null)
                {
                    optSettingArray.Add(optSettingRow);
                }
                if (targetRow != null)
                {
                    commandArray.Add(FeedBaiduFeed.GroupTargeting.Update(Database(auth), targetRow, FeedBaiduFeed.GroupTargeting.GroupId == info.GroupId));
                }
                if (pendantRow != null)
                {
                    pendantArray.Add(pendantRow);
                }

            }

            // Unlike the add path, bl starts true here, so the update batch still runs when there
            // are no setting or audience rows to insert.
            bool bl = true;
            if (optSettingArray.Count > 0)
            {
                bl = FeedBaiduFeed.GroupOcpcSetting.Insert(Database(auth), optSettingArray.ToArray()).ExecuteNonQuery() > 0;
            }
            if (bl && pendantArray.Count > 0)
            {
                bl = FeedBaiduFeed.MaterialAudience.Insert(Database(auth), pendantArray.ToArray()).ExecuteNonQuery() > 0;
            }
            // The update batch runs only after both inserts have succeeded. If either insert
            // reports zero rows, or no command was built, the method returns -1 and no update
            // runs.
            if (bl && commandArray.Count > 0)
            {
                return Operation.ExecuteNonQuery(commandArray.ToArray());
            }
            return -1;
        }
        #endregion
    }
}
