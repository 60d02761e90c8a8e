/*
 * Copies, creates, restores, deletes and tags plan rows in the editor tables PlanEditor,
 * PlanEditorBidType, PlanEditorObjective and PlanEditorTargeting, using the Prilarix.Data.V3
 * command builder. Most methods come in two forms: one runs commands against a DBIndex, and the
 * other returns the Command objects unexecuted so a caller can batch them. A copy starts from a
 * joined row read by SelectAll. GetInsertParameter turns that row into three parameter sets, one
 * for the editor row, one for bids and one for objectives, and calls GetDate along the way to
 * reset dates and clean the local status JSON. Insert and InsertCommand then write those sets in
 * the order editor, bid, objective. Restore goes the other way and writes values from the Plan
 * tables back into the editor tables. SetRepeat runs raw SQL that copies TargetRepeat values into
 * target and plan rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using EMaterialType = Prilarix.HuiChuan.Model.ELocalMateriayType;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    /// <summary>
    /// 计划编辑客户端专用逻辑数据
    /// </summary>
    public class BPlanEditor
    {
        /// <summary>
        /// 创业计划相关联的列
        /// </summary>
        public static Command GetJoinCommand(List<SqlColumn> aColumns)
        {
           // Converts the list to an array and delegates, so both overloads build the same joined
           // select.
           return GetJoinCommand(aColumns.ToArray());
        }
        /// <summary>
        /// Selects the given columns from PlanEditor inner-joined to PlanList on PlanId, so editor
        /// rows without a matching PlanList row are never returned; the command comes back
        /// unexecuted, and the caller adds the where clause and runs it.
        /// </summary>
        public static Command GetJoinCommand(SqlColumn[] aColumns)
        {
            Command cmd = HuiChuan.PlanEditor.Select(aColumns);

            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId) });
            return cmd;
        }
        /// <summary>
        /// copy标签parameter
        /// </summary>
        public static Parameter[] GetEditorTagParameter(DataReaderItem item, long aId, long aGroupId,ETagType aType,string aLocal = null )
        {
            // The row's LocalStatus column is read first and replaced only when aLocal is
            // non-null, so passing an empty string overrides the row value while passing null
            // keeps it.
            string localStatus = (string)item[HuiChuan.PlanEditor.LocalStatus];           
            if (aLocal != null)
            {
                localStatus = aLocal;
            }
            // Builds equality parameters for one Tag row: DataTypes is fixed to the plan material
            // type, Tags holds the numeric value of aType, and RepeatStatus is taken from the
            // row's RepeatTag column, so item must contain both LocalStatus and RepeatTag.
            Parameter[] arr = new[] {
                HuiChuan.Tag.Id == aId,HuiChuan.Tag.GroupID == aGroupId,
                HuiChuan.Tag.DataTypes == (int)EMaterialType.Plan,HuiChuan.Tag.Tags == (int)aType,HuiChuan.Tag.LocalStatus == localStatus,
                HuiChuan.Tag.RepeatStatus == (string)item[HuiChuan.PlanEditor.RepeatTag],
            };
            return arr;
        }
        /// <summary>
        /// copy额外parameter
        /// </summary>
        public static Parameter[] GetEditorTagParameter( long aId, long aGroupId, ETagType aType, string aLocal = "",long aRepeat = 0)
        {
            // Same tag parameter set as the row-based overload, but from plain values; with the
            // defaults LocalStatus is an empty string and RepeatStatus is zero. Nothing is written
            // here, and the caller places the array into an insert or update.
            Parameter[] arr = new[] {
                HuiChuan.Tag.Id == aId,HuiChuan.Tag.GroupID == aGroupId,
                HuiChuan.Tag.DataTypes == (int)EMaterialType.Plan,HuiChuan.Tag.Tags == (int)aType,HuiChuan.Tag.LocalStatus == aLocal,
                HuiChuan.Tag.RepeatStatus == aRepeat,
            };
            return arr;
        }
        /// <summary>
        /// 删除
        /// </summary>
        public static int Delete(DBIndex aIndex, List<long> aIDs)
        {
            // Deletes every PlanEditor row whose PlanId is in aIDs and returns the affected count;
            // the bid and objective rows of those plans are removed separately by Deletebid and
            // DeleteObj.
            return HuiChuan.PlanEditor.Delete(HuiChuan.PlanEditor.PlanId == aIDs.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 删除obj
        /// </summary>
        public static int DeleteObj(DBIndex aIndex, List<long> aIds)
        {
            // Removes the objective rows of the listed plans by PlanId; it is the objective-table
            // counterpart of Delete.
            return HuiChuan.PlanEditorObjective.Delete(HuiChuan.PlanEditorObjective.PlanId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 删除bid
        /// </summary>
        public static int Deletebid(DBIndex aIndex, List<long> aIds)
        {
            // Removes the bid-type rows of the listed plans by PlanId and returns the affected
            // count.
            return HuiChuan.PlanEditorBidType.Delete(HuiChuan.PlanEditorBidType.PlanId == aIds.ToArray()).ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 修改到删除
        /// </summary>
        public static int UpdateToDelete(DBIndex aIndex, List<long> aId)
        {
            // Unlike Delete, the rows are kept and only EditorTag is set to the Delete tag, so the
            // plans stay in the editor table marked for deletion.
            Command cmd =  HuiChuan.PlanEditor.Update(HuiChuan.PlanEditor.EditorTag == (int)ETagType.Delete);
            // The where clause matches PlanId against the whole list, so one statement marks all
            // given plans.
            cmd.WhereBuilder = HuiChuan.PlanEditor.PlanId == aId.ToArray();
            return cmd.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 取得插入parameter
        /// </summary>
        public static Parameter[] GetInsertParameter(DataReaderItem item, long aId, out Parameter[] aObjparmeter, out Parameter[] aBidparmeter, ref string aNewlocalStatus, bool aIsGroup = false, bool aIsAcc = false, int? aTarGroupObj = null,NegativeWordModel aNegativeModel = null)
        {
            // These initial values are discarded, because GetDate assigns both dates through its
            // out parameters.
            DateTime startdate = new DateTime();
            DateTime endDate = new DateTime();
            string newlocalerror = "";
            // GetDate takes the start and end dates from the row and returns a cleaned local
            // status JSON. The ref argument is then replaced with that result, so after the call
            // the caller's aNewlocalStatus holds exactly what is written to the LocalStatus
            // column.
            GetDate(item, aNewlocalStatus,out  startdate, out endDate, out newlocalerror);
            aNewlocalStatus = newlocalerror;
            // Objective parameters for the new plan aId. When aIsGroup or aIsAcc is set, every
            // objective field is written as an empty string; otherwise each field is copied from
            // the row column of the same name, so item must have been read with the
            // PlanEditorObjective columns.
            aObjparmeter = new[] { HuiChuan.PlanEditorObjective.PlanId==aId,
                HuiChuan.PlanEditorObjective.AdConvertId==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.AdConvertId]),
            HuiChuan.PlanEditorObjective.AppKey==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.AppKey]),
            HuiChuan.PlanEditorObjective.AppLogo==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.AppLogo]),
            HuiChuan.PlanEditorObjective.AppName==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.AppName]),
            HuiChuan.PlanEditorObjective.AppUpdateTime==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.AppUpdateTime]),
            HuiChuan.PlanEditorObjective.ConvertType==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.ConvertType]),
            HuiChuan.PlanEditorObjective.DeepConvertType==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.DeepConvertType]),
            HuiChuan.PlanEditorObjective.Developer==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.Developer]),
            HuiChuan.PlanEditorObjective.DownloadUrl==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.DownloadUrl]),
            HuiChuan.PlanEditorObjective.PackageKey==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.PackageKey]),
            HuiChuan.PlanEditorObjective.PackageName==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.PackageName]),
            HuiChuan.PlanEditorObjective.Permission==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.Permission]),
            HuiChuan.PlanEditorObjective.Privacy==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.Privacy]),
            HuiChuan.PlanEditorObjective.SchemeUrl==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.SchemeUrl]),
            HuiChuan.PlanEditorObjective.ShopId==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.ShopId]),
            HuiChuan.PlanEditorObjective.SiteId ==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.SiteId]),
            HuiChuan.PlanEditorObjective.TargetUrl==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.TargetUrl]),
            HuiChuan.PlanEditorObjective.VersionName==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.VersionName]),
            HuiChuan.PlanEditorObjective.GoodsId==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.GoodsId]),
            HuiChuan.PlanEditorObjective.GoodsUrl==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.GoodsUrl]),
            HuiChuan.PlanEditorObjective.SeriesId==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.SeriesId]),
            HuiChuan.PlanEditorObjective.TrackingparamsH1==(aIsGroup|| aIsAcc ? "" : (string)item[HuiChuan.PlanEditorObjective.TrackingparamsH1]),
            };
            // Bid parameters are always copied from the row, whatever the flags, and are keyed to
            // the new plan id so that the bid row and the editor row share aId.
            aBidparmeter = new[] { HuiChuan.PlanEditorBidType.PlanId==aId,
                HuiChuan.PlanEditorBidType.Bid==(string)item[HuiChuan.PlanEditorBidType.Bid],
                HuiChuan.PlanEditorBidType.BidStage==(string)item[HuiChuan.PlanEditorBidType.BidStage],
                HuiChuan.PlanEditorBidType.BidStagePrice==(string)item[HuiChuan.PlanEditorBidType.BidStagePrice],
                HuiChuan.PlanEditorBidType.DeepBid==(string)item[HuiChuan.PlanEditorBidType.DeepBid],
                HuiChuan.PlanEditorBidType.OptBid==(string)item[HuiChuan.PlanEditorBidType.OptBid],
                HuiChuan.PlanEditorBidType.SlotBidding==(string)item[HuiChuan.PlanEditorBidType.SlotBidding],
                HuiChuan.PlanEditorBidType.OperateNum==(string)item[HuiChuan.PlanEditorBidType.OperateNum],
                HuiChuan.PlanEditorBidType.Percentage==(string)item[HuiChuan.PlanEditorBidType.Percentage],
                HuiChuan.PlanEditorBidType.DeepConvertStrategy==(string)item[HuiChuan.PlanEditorBidType.DeepConvertStrategy],
                HuiChuan.PlanEditorBidType.SkipFirstStage ==(string)item[HuiChuan.PlanEditorBidType.SkipFirstStage]

            };
            // The plan type comes from the row unless aTarGroupObj holds a non-zero value; null
            // and zero both keep the row type. Example: a row type of 1 with aTarGroupObj 4 gives
            // type 4, which then drives both the platform override below and GetAccWork.
            int  aType = (int)item[HuiChuan.PlanEditor.Type];
            string targetings= (string)item[HuiChuan.PlanEditor.Targetings];
            if (aTarGroupObj != null)
            {
                
                if (aTarGroupObj != 0)
                {
                    aType = aTarGroupObj.Value;
                }
            }
            // For group copies the targeting JSON is parsed as an array, and only its first
            // element gets new Platform and platformKeyword values, for types 4 and 2. Any other
            // type is serialized back without changes; the array needs at least one element
            // whenever the type is 2 or 4.
            if (aIsGroup)
            {                                              
                var model = MyJson.Deserialize<Targeting[]>((string)item[HuiChuan.PlanEditor.Targetings]);
                if (aType == 4) { model[0].Platform = "32110"; model[0].platformKeyword = "32110"; }
                if (aType == 2) { model[0].Platform = "32120"; model[0].platformKeyword = "32120"; }
                targetings= MyJson.SerializeObject(model);                
            }
            // The charge type is derived rather than copied: CPM when OptTarget is 2, and CPC for
            // any other value. Example: OptTarget 1 gives CPC.
            EPlanChargeType payType = EPlanChargeType.CPC;
            if ((int)item[HuiChuan.PlanEditor.OptTarget] == 2)
            {
                payType = EPlanChargeType.CPM;
            }
            // Builds the PlanEditor row. EditorTag is Copy, the dates come from GetDate,
            // LocalStatus is the cleaned status, State comes from BTag.GetEffectStatus for plans,
            // and Targetings come from GetAccWork when aIsAcc is set. Negative words come from
            // aNegativeModel when one is supplied. The six conversion fields, CpcBid through
            // SecondConvertType, are written as null when aIsAcc is set or
            // AppConfig.GetAccountWhiteList is false for the row's GroupList.AccountId, so item
            // must carry that column.
            return new[] { HuiChuan.PlanEditor.PlanId==aId, HuiChuan.PlanEditor.PlanName==(string)item[HuiChuan.PlanEditor.PlanName],HuiChuan.PlanEditor.Budget==(string)item[HuiChuan.PlanEditor.Budget],
            HuiChuan.PlanEditor.ChargeType==(int)payType,HuiChuan.PlanEditor.ComponentFlag==(string)item[HuiChuan.PlanEditor.ComponentFlag],HuiChuan.PlanEditor.Delivery==(string)item[HuiChuan.PlanEditor.Delivery],
            HuiChuan.PlanEditor.Bids==(string)item[HuiChuan.PlanEditor.Bids],
            HuiChuan.PlanEditor.EndDate==endDate,HuiChuan.PlanEditor.Objectives==(aIsGroup||aIsAcc ? "" : (string)item[HuiChuan.PlanEditor.Objectives]),HuiChuan.PlanEditor.ExactRatio==(string)item[HuiChuan.PlanEditor.ExactRatio],
            HuiChuan.PlanEditor.PhraseRatio==(string)item[HuiChuan.PlanEditor.PhraseRatio],HuiChuan.PlanEditor.AbroadRatio==(string)item[HuiChuan.PlanEditor.AbroadRatio],
            HuiChuan.PlanEditor.NegativeWords==(aNegativeModel!=null? aNegativeModel.NegativeWords:(string)item[HuiChuan.PlanEditor.NegativeWords]),
            HuiChuan.PlanEditor.ExactNegativeWords==(aNegativeModel != null ? aNegativeModel.ExactNegativeWords : (string)item[HuiChuan.PlanEditor.ExactNegativeWords]),
            HuiChuan.PlanEditor.TrackArgs==(string)item[HuiChuan.PlanEditor.TrackArgs],HuiChuan.PlanEditor.Targetings==( aIsAcc?GetAccWork(aType) : targetings),
            HuiChuan.PlanEditor.Pause==(string)item[HuiChuan.PlanEditor.Pause],
            HuiChuan.PlanEditor.RepeatTag==(string)item[HuiChuan.PlanEditor.RepeatTag],
            HuiChuan.PlanEditor.Repeat==(string)item[HuiChuan.PlanEditor.Repeat],HuiChuan.PlanEditor.EditorTag==(int)ETagType.Copy,
            HuiChuan.PlanEditor.Type==aType,HuiChuan.PlanEditor.OptTarget==(string)item[HuiChuan.PlanEditor.OptTarget],
            HuiChuan.PlanEditor.Schedule==(string)item[HuiChuan.PlanEditor.Schedule],
            HuiChuan.PlanEditor.StartDate==startdate,
            HuiChuan.PlanEditor.ShowMode==(string)item[HuiChuan.PlanEditor.ShowMode],
            HuiChuan.PlanEditor.LocalStatus==newlocalerror,HuiChuan.PlanEditor.State==BTag.GetEffectStatus(ELocalMateriayType.Plan),
            HuiChuan.PlanEditor.CpcBid==(string)((aIsAcc || !AppConfig.GetAccountWhiteList((long)item[HuiChuan.GroupList.AccountId])) ? DataReaderValue.Null : item[HuiChuan.PlanEditor.CpcBid]),
            HuiChuan.PlanEditor.ConvertInfoType==(string)((aIsAcc||!AppConfig.GetAccountWhiteList((long)item[HuiChuan.GroupList.AccountId])) ? DataReaderValue.Null : item[HuiChuan.PlanEditor.ConvertInfoType]),
            HuiChuan.PlanEditor.FirstConvertBid==(string)((aIsAcc || !AppConfig.GetAccountWhiteList((long)item[HuiChuan.GroupList.AccountId])) ? DataReaderValue.Null : item[HuiChuan.PlanEditor.FirstConvertBid]),
            HuiChuan.PlanEditor.FirstConvertType==(string)((aIsAcc || !AppConfig.GetAccountWhiteList((long)item[HuiChuan.GroupList.AccountId])) ? DataReaderValue.Null : item[HuiChuan.PlanEditor.FirstConvertType]),
            HuiChuan.PlanEditor.SecondConvertBid==(string)((aIsAcc || !AppConfig.GetAccountWhiteList((long)item[HuiChuan.GroupList.AccountId])) ? DataReaderValue.Null : item[HuiChuan.PlanEditor.SecondConvertBid]),
            HuiChuan.PlanEditor.SecondConvertType==(string)((aIsAcc || !AppConfig.GetAccountWhiteList((long)item[HuiChuan.GroupList.AccountId])) ? DataReaderValue.Null : item[HuiChuan.PlanEditor.SecondConvertType]),
            };
        }

        /// <summary>
        /// 插入
        /// </summary>
        public static int Insert(DBIndex aIndex, DataReaderItem aItem, long aId,ref string aNewlocalStatus, bool aIsAcc = false, bool aIsGroup = false, int? aTarGroupObj = null)
        {
            // The -1 is always overwritten by the first insert's count.
            int i = -1;
            // Insert takes aIsAcc before aIsGroup, while GetInsertParameter takes aIsGroup first,
            // so the arguments here are swapped to match. The out arrays for bids and objectives
            // are filled by this same call.
            i = HuiChuan.PlanEditor.Insert(GetInsertParameter(aItem, aId, out Parameter[] aObjparameter, out Parameter[] aBidparameter, ref aNewlocalStatus, aIsGroup, aIsAcc, aTarGroupObj)).ExecuteNonQuery(aIndex);
            // Each following insert runs only when the previous one affected more than zero rows.
            // The method returns the count of the last statement that ran, so a non-positive
            // result means that a later table was not written while earlier rows already were.
            if (i > 0)
            {
                i = HuiChuan.PlanEditorBidType.Insert(aBidparameter).ExecuteNonQuery(aIndex);
            }
            if (i > 0)
            {
                i = HuiChuan.PlanEditorObjective.Insert(aObjparameter).ExecuteNonQuery(aIndex);
            }
            return i;
        }
        /// <summary>
        /// 取得插入sql
        /// </summary>
        public static List<Command> InsertCommand(DataReaderItem aItem, long aId,ref string aNewlocalStatus, bool aIsAcc = false, bool aIsGroup = false,int? aTarGroupObj = null, NegativeWordModel negativeModel = null)
        {
            // Builds the same three inserts as Insert, without running them, in the order editor,
            // bid type, objective, so the caller can execute them together. Unlike Insert, it also
            // forwards negativeModel.
            List<Command> commands = new List<Command>();
            commands.Add(HuiChuan.PlanEditor.Insert(GetInsertParameter(aItem, aId, out Parameter[] aObjparameter, out Parameter[] aBidparameter, ref aNewlocalStatus, aIsGroup, aIsAcc, aTarGroupObj, negativeModel)));
            commands.Add(HuiChuan.PlanEditorBidType.Insert(aBidparameter));
            commands.Add(HuiChuan.PlanEditorObjective.Insert(aObjparameter));
            return commands;
        }
        /// <summary>
        /// APP创新计划插入
        /// </summary>
        public static int Insert(long accID, PlanInfo aItem)
        {
            // The database index is looked up from the account id through DBKeyHelper instead of
            // being passed in.
            DBIndex aIndex = DBKeyHelper.GetDBIndex(accID);
            int i = -1;
            // Four inserts are chained the same way as in the copy Insert: editor, bid type,
            // objective and then targeting, each run only after the previous one returned a
            // positive count.
            i = HuiChuan.PlanEditor.Insert(GetInsertParameter(aItem, out Parameter[] aObjparmeter, out Parameter[] aBidparmeter, out Parameter[] aPlanTargetparmeter)).ExecuteNonQuery(aIndex);
            if (i > 0)
            {
                i = HuiChuan.PlanEditorBidType.Insert(aBidparmeter).ExecuteNonQuery(aIndex);
            }
            if (i > 0)
            {
                i = HuiChuan.PlanEditorObjective.Insert(aObjparmeter).ExecuteNonQuery(aIndex);
            }
            if (i > 0)
            {
                i = HuiChuan.PlanEditorTargeting.Insert(aPlanTargetparmeter).ExecuteNonQuery(aIndex);
            }
            return i;
        }
        /// <summary>
        /// 取得创新插入parameter
        /// </summary>
        public static Parameter[] GetInsertParameter(PlanInfo item, out Parameter[] aObjparmeter, out Parameter[] aBidparmeter, out Parameter[] aPlanTargetparmeter)
        {
            // The stage price defaults to Bid, switches to OptBid when BidStage is 2, and to
            // DeepBid when BidStage is 3. Example: BidStage 3 with DeepBid "1.5" stores 1.5, while
            // BidStage 1 keeps the Bid value.
            double a = MyConvert.ToDouble(item.Bids[0].Bid);
            if (item.Bids[0].BidStage == 2) { a = MyConvert.ToDouble(item.Bids[0].OptBid); }
            if (item.Bids[0].BidStage == 3) { a = MyConvert.ToDouble(item.Bids[0].DeepBid); }
            // Only the first element of Objectives, Bids and Targetings goes into the child
            // tables, each with TargetIndex 0, so all three lists must have at least one element.
            aObjparmeter = new[] { HuiChuan.PlanEditorObjective.PlanId==item.PlanId,
                HuiChuan.PlanEditorObjective.TargetIndex==0,
                HuiChuan.PlanEditorObjective.AdConvertId==item.Objectives[0].AdConvertId,
            HuiChuan.PlanEditorObjective.AppKey==item.Objectives[0].AppKey,
            HuiChuan.PlanEditorObjective.AppLogo==item.Objectives[0].AppLogo,
            HuiChuan.PlanEditorObjective.AppName==item.Objectives[0].AppName,
            HuiChuan.PlanEditorObjective.AppUpdateTime==item.Objectives[0].UpdateTime,
            HuiChuan.PlanEditorObjective.ConvertType==item.Objectives[0].ConvertType,
            HuiChuan.PlanEditorObjective.DeepConvertType==item.Objectives[0].DeepConvertType,
            HuiChuan.PlanEditorObjective.Developer==item.Objectives[0].Developer,
            HuiChuan.PlanEditorObjective.DownloadUrl==item.Objectives[0].DownloadUrl,
            HuiChuan.PlanEditorObjective.PackageKey==item.Objectives[0].PackageKey,
            HuiChuan.PlanEditorObjective.PackageName==item.Objectives[0].PackageName,
            HuiChuan.PlanEditorObjective.Permission==item.Objectives[0].Permission,
            HuiChuan.PlanEditorObjective.Privacy==item.Objectives[0].Privacy,
            HuiChuan.PlanEditorObjective.SchemeUrl==item.Objectives[0].SchemeUrl,
            HuiChuan.PlanEditorObjective.ShopId==item.Objectives[0].ShopId,
            HuiChuan.PlanEditorObjective.SiteId ==item.Objectives[0].SiteId,
            HuiChuan.PlanEditorObjective.TargetUrl==item.Objectives[0].TargetUrl,
            HuiChuan.PlanEditorObjective.VersionName==item.Objectives[0].VersionName,            
            HuiChuan.PlanEditorObjective.GoodsId==item.Objectives[0].GoodsId,
            HuiChuan.PlanEditorObjective.GoodsUrl==item.Objectives[0].GoodsUrl,
            HuiChuan.PlanEditorObjective.SeriesId==item.Objectives[0].SeriesId,
            HuiChuan.PlanEditorObjective.TrackingparamsH1==item.Objectives[0].TrackingparamsH1,
            HuiChuan.PlanEditorObjective.GroupTargetUrl==item.Objectives[0].GroupTargetUrl,
            };
            aBidparmeter = new[] { HuiChuan.PlanEditorBidType.PlanId==item.PlanId,
                HuiChuan.PlanEditorBidType.TargetIndex==0,
                HuiChuan.PlanEditorBidType.Bid==item.Bids[0].Bid,
                HuiChuan.PlanEditorBidType.BidStage==item.Bids[0].BidStage,
                HuiChuan.PlanEditorBidType.BidStagePrice==a,
                HuiChuan.PlanEditorBidType.DeepBid==item.Bids[0].DeepBid,
                HuiChuan.PlanEditorBidType.OptBid==item.Bids[0].OptBid,
                HuiChuan.PlanEditorBidType.SlotBidding==item.Bids[0].SlotBidding,
                HuiChuan.PlanEditorBidType.OperateNum==item.Bids[0].OperateNum,
                HuiChuan.PlanEditorBidType.Percentage==item.Bids[0].Percentage,
                HuiChuan.PlanEditorBidType.DeepConvertStrategy==item.Bids[0].DeepConvertStrategy,
                HuiChuan.PlanEditorBidType.SkipFirstStage ==item.Bids[0].SkipFirstStage,
                HuiChuan.PlanEditorBidType.RoiTarget ==item.Bids[0].RoiTarget,
            };
            // The targeting child row stores only the MD5 and the package id of the first
            // targeting; the full list is kept as JSON on the editor row.
            aPlanTargetparmeter = new[] { HuiChuan.PlanEditorTargeting.PlanId==item.PlanId,
                HuiChuan.PlanEditorTargeting.TargetIndex==0,
                HuiChuan.PlanEditorTargeting.TargetingMd5 == item.Targetings[0].TargetMd5,
                HuiChuan.PlanEditorTargeting.TargetingPackageId == item.Targetings[0].TargetingPackageId,                
            };
            // These four values start as empty strings and stay empty when ConvertInfoType is null
            // or has no usable chain entries.
            string roiTarget, convertType, roiTarget1, convertType1;
            roiTarget = ""; convertType = ""; roiTarget1 = ""; convertType1 = "";
            if (item.ConvertInfoType != null)
            {
                // Only chain entries 0 and 1 are read. Null entries are skipped, and any entries
                // after the second are ignored.
                for (int i = 0; i < item.ConvertInfoType.ConvertChainTypes.Length; i++)
                {
                    if (item.ConvertInfoType.ConvertChainTypes[i] != null)
                    {
                        if (i == 0)
                        {
                            // The value for the first chain entry is chosen by precedence.
                            // RoiTarget is used when RoiDeliveryType is set, non-zero and
                            // RoiTarget is not "-"; CvrRatio then overrides it when non-empty and
                            // not "-"; if the result is still empty, TCpa is used. Example:
                            // RoiDeliveryType 1, RoiTarget "2" and CvrRatio "-" gives "2", and the
                            // same entry with CvrRatio "0.3" gives "0.3".
                            if (item.ConvertInfoType.ConvertChainTypes[i].RoiDeliveryType != null && item.ConvertInfoType.ConvertChainTypes[i].RoiDeliveryType != 0 && !item.ConvertInfoType.ConvertChainTypes[i].RoiTarget.Equals("-"))
                            {
                                roiTarget = item.ConvertInfoType.ConvertChainTypes[i].RoiTarget;
                            }
                            if (!string.IsNullOrEmpty(item.ConvertInfoType.ConvertChainTypes[i].CvrRatio) && !item.ConvertInfoType.ConvertChainTypes[i].CvrRatio.Equals("-"))
                            {
                                roiTarget = item.ConvertInfoType.ConvertChainTypes[i].CvrRatio;
                            }
                            if (string.IsNullOrEmpty(roiTarget)) { roiTarget = item.ConvertInfoType.ConvertChainTypes[i].TCpa; }
                            // The conversion type of entry 0 becomes FirstConvertType as a string.
                            convertType = MyConvert.ToString(item.ConvertInfoType.ConvertChainTypes[i].ConvertType);
                        }
                        if (i == 1)
                        {
                            // The same precedence applies to the second chain entry, filling the
                            // SecondConvertBid and SecondConvertType values.
                            if (item.ConvertInfoType.ConvertChainTypes[i].RoiDeliveryType != null && item.ConvertInfoType.ConvertChainTypes[i].RoiDeliveryType != 0 && !item.ConvertInfoType.ConvertChainTypes[i].RoiTarget.Equals("-"))
                            {
                                roiTarget1 = item.ConvertInfoType.ConvertChainTypes[i].RoiTarget;
                            }
                            if (!string.IsNullOrEmpty(item.ConvertInfoType.ConvertChainTypes[i].CvrRatio) && !item.ConvertInfoType.ConvertChainTypes[i].CvrRatio.Equals("-"))
                            {
                                roiTarget1 = item.ConvertInfoType.ConvertChainTypes[i].CvrRatio;
                            }
                            if (string.IsNullOrEmpty(roiTarget1)) { roiTarget1 = item.ConvertInfoType.ConvertChainTypes[i].TCpa; }
                            convertType1 = MyConvert.ToString(item.ConvertInfoType.ConvertChainTypes[i].ConvertType);
                        }
                    }
                }
            }
            // A new plan starts paused, with Pause set to 1, RepeatTag 0, EditorTag Insert and an
            // empty LocalStatus. Repeat comes from MyMD5.GetRepeatTag of the plan name. Lists,
            // schedule and conversion info are stored as JSON next to the first and second
            // conversion values extracted above.
            return new[] { HuiChuan.PlanEditor.PlanId==item.PlanId, HuiChuan.PlanEditor.PlanName==item.PlanName,
                HuiChuan.PlanEditor.Budget==item.Budget,
            HuiChuan.PlanEditor.ChargeType==MyConvert.ToInt(item.ChargeType),HuiChuan.PlanEditor.ComponentFlag==item.ComponentFlag,HuiChuan.PlanEditor.Delivery==MyConvert.ToInt(item.Delivery),
            HuiChuan.PlanEditor.Bids==MyJson.SerializeObject(item.Bids),HuiChuan.PlanEditor.EnableChengxt == item.EnableChengxt,
            HuiChuan.PlanEditor.EndDate==item.Schedule.EndDate,
            HuiChuan.PlanEditor.Objectives==MyJson.SerializeObject(item.Objectives),HuiChuan.PlanEditor.ExactRatio==item.ExactRatio,
            HuiChuan.PlanEditor.PhraseRatio==item.PhraseRatio,HuiChuan.PlanEditor.AbroadRatio==item.AbroadRatio,
            HuiChuan.PlanEditor.NegativeWords==MyJson.SerializeObject(item.NegativeWords),HuiChuan.PlanEditor.AnxtStatus==MyConvert.ToInt(item.AnxtStatus), HuiChuan.PlanEditor.ExactNegativeWords==MyJson.SerializeObject(item.ExactNegativeWords),HuiChuan.PlanEditor.EnableAnxt==item.EnableAnxt,
            HuiChuan.PlanEditor.TrackArgs==item.TrackArgs,HuiChuan.PlanEditor.Targetings==MyJson.SerializeObject(item.Targetings),HuiChuan.PlanEditor.Pause==1,
            HuiChuan.PlanEditor.RepeatTag==0,
            HuiChuan.PlanEditor.Repeat==MyMD5.GetRepeatTag(item.PlanName), HuiChuan.PlanEditor.EditorTag==(int)ETagType.Insert,
            HuiChuan.PlanEditor.Type==MyConvert.ToInt(item.Type),HuiChuan.PlanEditor.OptTarget==MyConvert.ToInt(item.OptTarget),
            HuiChuan.PlanEditor.Schedule==MyJson.SerializeObject(item.Schedule.Schedule),
            HuiChuan.PlanEditor.StartDate==item.Schedule.StartDate,
            HuiChuan.PlanEditor.ShowMode== MyConvert.ToInt(item.ShowMode),
            HuiChuan.PlanEditor.LocalStatus=="",HuiChuan.PlanEditor.CpcBid==item.CpcBid,
            HuiChuan.PlanEditor.ConvertInfoType==MyJson.SerializeObject(item.ConvertInfoType),
            HuiChuan.PlanEditor.FirstConvertBid==roiTarget,
            HuiChuan.PlanEditor.FirstConvertType==convertType,
            HuiChuan.PlanEditor.SecondConvertBid==roiTarget1,
            HuiChuan.PlanEditor.SecondConvertType==convertType1,
            };
        }
        /// <summary>
        /// Writes values from a source row back into the three editor tables of plan aId. The plan
        /// name comes from PlanList, and the other values come from Plan, PlanBidType and
        /// PlanObjective. EditorTag is reset to Insert and LocalStatus is cleared, and numeric
        /// values go through the MyConvert nullable conversions. All three updates run in one
        /// Operation.ExecuteNonQuery call, and its result is returned.
        /// </summary>
        public static int Restore(DBIndex aIndex, DataReaderItem _Row, long aId)
        {
            List<Command> commands = new List<Command>();
            Command cmd = HuiChuan.PlanEditor.Update(HuiChuan.PlanEditor.PlanName == (string)_Row[HuiChuan.PlanList.PlanName],
            HuiChuan.PlanEditor.Budget == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.Budget]), HuiChuan.PlanEditor.Bids == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Bids], HuiChuan.PlanEditor.ExactRatio == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.ExactRatio]),
            HuiChuan.PlanEditor.PhraseRatio == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.PhraseRatio]), HuiChuan.PlanEditor.AbroadRatio == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.AbroadRatio]),
            HuiChuan.PlanEditor.NegativeWords == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.NegativeWords],
            HuiChuan.PlanEditor.ExactNegativeWords == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.ExactNegativeWords], HuiChuan.PlanEditor.ComponentFlag == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.ComponentFlag]),
            HuiChuan.PlanEditor.Pause == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.Pause]), HuiChuan.PlanEditor.EditorTag == (int)ETagType.Insert,
            HuiChuan.PlanEditor.LocalStatus == "", HuiChuan.PlanEditor.Repeat == MyConvert.ToLong((string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Repeat]), HuiChuan.PlanEditor.Schedule == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Schedule],
            HuiChuan.PlanEditor.OptTarget == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.OptTarget]),HuiChuan.PlanEditor.Delivery == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.Delivery]), HuiChuan.PlanEditor.Objectives == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Objectives], HuiChuan.PlanEditor.TrackArgs == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.TrackArgs],
            HuiChuan.PlanEditor.Targetings == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Targetings], HuiChuan.PlanEditor.ChargeType == MyConvert.ToNullableInt(_Row[Prilarix.Data.V3.HuiChuan.Plan.ChargeType]),
            HuiChuan.PlanEditor.EnableAnxt == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.EnableAnxt]), HuiChuan.PlanEditor.EnableChengxt == MyConvert.ToNullableBool(_Row[Prilarix.Data.V3.HuiChuan.Plan.EnableChengxt]));
            // Each of the three updates is limited to the single plan aId through its own PlanId
            // where clause.
            cmd.WhereBuilder = HuiChuan.PlanEditor.PlanId==aId;
            commands.Add(cmd);
            // The bid-type fields are restored from the PlanBidType columns of the same row.
            Command cmd1 = HuiChuan.PlanEditorBidType.Update(HuiChuan.PlanEditorBidType.Bid == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.Bid]), HuiChuan.PlanEditorBidType.BidStage == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.BidStage]),
            HuiChuan.PlanEditorBidType.BidStagePrice == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.BidStagePrice]), HuiChuan.PlanEditorBidType.DeepBid == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.DeepBid]),
            HuiChuan.PlanEditorBidType.OptBid == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.OptBid]), HuiChuan.PlanEditorBidType.SlotBidding == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.SlotBidding]),
            HuiChuan.PlanEditorBidType.DeepConvertStrategy == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.DeepConvertStrategy]), HuiChuan.PlanEditorBidType.OperateNum == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.OperateNum]),
            HuiChuan.PlanEditorBidType.Percentage == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.Percentage]), HuiChuan.PlanEditorBidType.SkipFirstStage == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.SkipFirstStage]));
            cmd1.WhereBuilder = HuiChuan.PlanEditorBidType.PlanId == aId;
            commands.Add(cmd1);
            // The objective fields, including AppLogoMd5, are restored from the PlanObjective
            // columns of the row.
            Command cmd2 = HuiChuan.PlanEditorObjective.Update(HuiChuan.PlanEditorObjective.AppKey == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppKey], HuiChuan.PlanEditorObjective.AppLogo == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppLogo],
            HuiChuan.PlanEditorObjective.AppLogoMd5 == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppLogoMd5], HuiChuan.PlanEditorObjective.AppName == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppName],
            HuiChuan.PlanEditorObjective.AppUpdateTime == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppUpdateTime], HuiChuan.PlanEditorObjective.ConvertType == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.ConvertType]),
            HuiChuan.PlanEditorObjective.DeepConvertType == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.DeepConvertType]), HuiChuan.PlanEditorObjective.Developer == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.Developer],
            HuiChuan.PlanEditorObjective.DownloadUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.DownloadUrl], HuiChuan.PlanEditorObjective.GoodsId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.GoodsId]),
            HuiChuan.PlanEditorObjective.GoodsUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.GoodsUrl], HuiChuan.PlanEditorObjective.PackageKey == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.PackageKey]),
            HuiChuan.PlanEditorObjective.PackageName == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.PackageName], HuiChuan.PlanEditorObjective.Permission == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.Permission],
            HuiChuan.PlanEditorObjective.Privacy == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.Privacy], HuiChuan.PlanEditorObjective.SchemeUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.SchemeUrl],
            HuiChuan.PlanEditorObjective.TargetUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.TargetUrl], HuiChuan.PlanEditorObjective.TrackingparamsH1 == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.TrackingparamsH1],
            HuiChuan.PlanEditorObjective.VersionName == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.VersionName], HuiChuan.PlanEditorObjective.AdConvertId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AdConvertId]),
            HuiChuan.PlanEditorObjective.SiteId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.SiteId]), HuiChuan.PlanEditorObjective.ShopId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.ShopId]),
            HuiChuan.PlanEditorObjective.SeriesId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.SeriesId]));
            cmd2.WhereBuilder = HuiChuan.PlanEditorObjective.PlanId == aId;
            commands.Add(cmd2);
            // The three commands are passed as one array, so they execute as a single batch in
            // list order.
            return Operation.ExecuteNonQuery(aIndex, commands.ToArray());
        }
        /// <summary>
        /// Builds the same three updates as Restore but returns them unexecuted. This version also
        /// restores NegativeWordsCount, ExactNegativeWordsCount, ConvertInfoType, CpcBid, the first
        /// and second conversion fields and GroupTargetUrl, which Restore leaves as they are.
        /// </summary>
        public static List<Command> RestoreCommand(DataReaderItem _Row, long aId)
        {
            List<Command> commands = new List<Command>();
            Command cmd = HuiChuan.PlanEditor.Update(HuiChuan.PlanEditor.PlanName == (string)_Row[HuiChuan.PlanList.PlanName],
            HuiChuan.PlanEditor.Budget == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.Budget]), HuiChuan.PlanEditor.Bids == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Bids], HuiChuan.PlanEditor.ExactRatio == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.ExactRatio]),
            HuiChuan.PlanEditor.PhraseRatio == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.PhraseRatio]), HuiChuan.PlanEditor.AbroadRatio == MyConvert.ToNullableDouble(_Row[Prilarix.Data.V3.HuiChuan.Plan.AbroadRatio]),
            HuiChuan.PlanEditor.NegativeWords == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.NegativeWords],
            HuiChuan.PlanEditor.ExactNegativeWords == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.ExactNegativeWords],HuiChuan.PlanEditor.NegativeWordsCount == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.NegativeWordsCount],
            HuiChuan.PlanEditor.ExactNegativeWordsCount == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.ExactNegativeWordsCount], HuiChuan.PlanEditor.ComponentFlag == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.ComponentFlag]),
            HuiChuan.PlanEditor.Pause == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.Pause]), HuiChuan.PlanEditor.EditorTag == (int)ETagType.Insert,
            HuiChuan.PlanEditor.LocalStatus == "", HuiChuan.PlanEditor.Repeat == MyConvert.ToLong((string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Repeat]), HuiChuan.PlanEditor.Schedule == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Schedule],
            HuiChuan.PlanEditor.OptTarget == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.OptTarget]), HuiChuan.PlanEditor.Delivery == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.Delivery]), HuiChuan.PlanEditor.Objectives == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Objectives], HuiChuan.PlanEditor.TrackArgs == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.TrackArgs],
            HuiChuan.PlanEditor.Targetings == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.Targetings], HuiChuan.PlanEditor.ChargeType == MyConvert.ToNullableInt(_Row[Prilarix.Data.V3.HuiChuan.Plan.ChargeType]),
            HuiChuan.PlanEditor.EnableAnxt == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.Plan.EnableAnxt]), HuiChuan.PlanEditor.EnableChengxt == MyConvert.ToNullableBool(_Row[Prilarix.Data.V3.HuiChuan.Plan.EnableChengxt]),
            HuiChuan.PlanEditor.ConvertInfoType == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.ConvertInfoType],
            HuiChuan.PlanEditor.CpcBid == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.CpcBid],
            HuiChuan.PlanEditor.FirstConvertBid == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.FirstConvertBid],
            HuiChuan.PlanEditor.FirstConvertType == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.FirstConvertType],
            HuiChuan.PlanEditor.SecondConvertBid == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.SecondConvertBid],
            HuiChuan.PlanEditor.SecondConvertType == (string)_Row[Prilarix.Data.V3.HuiChuan.Plan.SecondConvertType]);
            cmd.WhereBuilder = HuiChuan.PlanEditor.PlanId == aId;
            commands.Add(cmd);
            Command cmd1 = HuiChuan.PlanEditorBidType.Update(HuiChuan.PlanEditorBidType.Bid == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.Bid]), HuiChuan.PlanEditorBidType.BidStage == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.BidStage]),
            HuiChuan.PlanEditorBidType.BidStagePrice == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.BidStagePrice]), HuiChuan.PlanEditorBidType.DeepBid == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.DeepBid]),
            HuiChuan.PlanEditorBidType.OptBid == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.OptBid]), HuiChuan.PlanEditorBidType.SlotBidding == MyConvert.ToNullableDouble(_Row[HuiChuan.PlanBidType.SlotBidding]),
            HuiChuan.PlanEditorBidType.DeepConvertStrategy == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.DeepConvertStrategy]), HuiChuan.PlanEditorBidType.OperateNum == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.OperateNum]),
            HuiChuan.PlanEditorBidType.Percentage == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.Percentage]), HuiChuan.PlanEditorBidType.SkipFirstStage == MyConvert.ToNullableShort(_Row[HuiChuan.PlanBidType.SkipFirstStage]));
            cmd1.WhereBuilder = HuiChuan.PlanEditorBidType.PlanId == aId;
            commands.Add(cmd1);
            Command cmd2 = HuiChuan.PlanEditorObjective.Update(HuiChuan.PlanEditorObjective.AppKey == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppKey], HuiChuan.PlanEditorObjective.AppLogo == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppLogo],
            HuiChuan.PlanEditorObjective.AppLogoMd5 == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppLogoMd5], HuiChuan.PlanEditorObjective.AppName == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppName],
            HuiChuan.PlanEditorObjective.AppUpdateTime == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AppUpdateTime], HuiChuan.PlanEditorObjective.ConvertType == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.ConvertType]),
            HuiChuan.PlanEditorObjective.DeepConvertType == MyConvert.ToNullableShort(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.DeepConvertType]), HuiChuan.PlanEditorObjective.Developer == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.Developer],
            HuiChuan.PlanEditorObjective.DownloadUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.DownloadUrl], HuiChuan.PlanEditorObjective.GoodsId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.GoodsId]),
            HuiChuan.PlanEditorObjective.GoodsUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.GoodsUrl], HuiChuan.PlanEditorObjective.PackageKey == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.PackageKey]),
            HuiChuan.PlanEditorObjective.PackageName == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.PackageName], HuiChuan.PlanEditorObjective.Permission == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.Permission],
            HuiChuan.PlanEditorObjective.Privacy == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.Privacy], HuiChuan.PlanEditorObjective.SchemeUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.SchemeUrl],
            HuiChuan.PlanEditorObjective.TargetUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.TargetUrl], HuiChuan.PlanEditorObjective.TrackingparamsH1 == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.TrackingparamsH1],
            HuiChuan.PlanEditorObjective.VersionName == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.VersionName], HuiChuan.PlanEditorObjective.AdConvertId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.AdConvertId]),
            HuiChuan.PlanEditorObjective.SiteId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.SiteId]), HuiChuan.PlanEditorObjective.ShopId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.ShopId]),
            HuiChuan.PlanEditorObjective.SeriesId == MyConvert.ToNullableLong(_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.SeriesId]),HuiChuan.PlanEditorObjective.GroupTargetUrl == (string)_Row[Prilarix.Data.V3.HuiChuan.PlanObjective.GroupTargetUrl]);
            cmd2.WhereBuilder = HuiChuan.PlanEditorObjective.PlanId == aId;
            commands.Add(cmd2);
            return commands;
        }
        /// <summary>
        /// Runs SetRepeat once for each id in list order; unlike the list overload of
        /// UpdateTagRepeat, duplicate ids are processed again.
        /// </summary>
        public static void SetRepeat(DBIndex aIndex, List<long> aParentID)
        {            
            foreach (var item in aParentID)
            {
                SetRepeat(aIndex, item);
            }
        }
        public static void UpdateTagRepeat(DBIndex aIndex, long aParentId)
        {
            // Delegates directly to the single-id SetRepeat.
            SetRepeat(aIndex, aParentId);
        }
        public static void UpdateTagRepeat(DBIndex aIndex, List<long> aParentIds)
        {
            //去重
            aParentIds = aParentIds.Distinct().ToList();
            // After Distinct, each id is processed once, in the order it first appeared.
            foreach (var item in aParentIds)
            {
                UpdateTagRepeat(aIndex, item);
            }
        }
        public static void Update(DBIndex aIndex, Prilarix.Data.V3.WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Starts from an update with no values and then replaces its Parameters with
            // aParameters. If aParameters is null the command keeps no set values, and if aWhere
            // is null no where clause is attached here.
            Command cmd = HuiChuan.PlanEditor.Update(new Parameter[] { });
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            cmd.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        ///  批量修改前置条件方法  业务逻辑
        /// </summary>
        public static void UpdateBid(DBIndex aIndex, Prilarix.Data.V3.WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Same pattern as Update, but against PlanEditorBidType, so bid fields can be changed
            // in bulk under an arbitrary where clause.
            Command cmd = HuiChuan.PlanEditorBidType.Update(new Parameter[] { });
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            cmd.ExecuteNonQuery(aIndex);
        }       
        /// <summary>
        /// Works on a copy of the caller's columns with PlanList.GroupId appended, so the caller's
        /// array is left unchanged. The inner joins leave out any plan that lacks a PlanList,
        /// bid-type or objective row.
        /// </summary>
        public static DataReader Selecte(DBIndex aIndex, SqlColumn[] aColumns, Prilarix.Data.V3.WhereBuilder aWhere = null)
        {
            List<SqlColumn> columns = aColumns.ToList();
            columns.Add(HuiChuan.PlanList.GroupId);
            Command cmd = HuiChuan.PlanEditor.Select(columns.ToArray());
            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId) });
            cmd.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId) });
            cmd.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId) });
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd.ExecuteDataReader(aIndex);
        }
        /// <summary>
        /// Also joins GroupList and GroupEditor, which gives access to group columns such as
        /// GroupList.AccountId, needed by GetInsertParameter. Plans whose group has no GroupEditor
        /// row are left out, and no columns are added to aColumns.
        /// </summary>
        public static DataReader SelectAll(DBIndex aIndex, SqlColumn[] aColumns, Prilarix.Data.V3.WhereBuilder aWhere = null)
        {
            Command cmd = HuiChuan.PlanEditor.Select(aColumns);
            cmd.InnerJoin(HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId) });
            cmd.InnerJoin(HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId) });
            cmd.InnerJoin(HuiChuan.GroupEditor, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.GroupId, HuiChuan.GroupEditor.GroupId) });
            cmd.InnerJoin(HuiChuan.PlanEditorBidType, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorBidType.PlanId) });
            cmd.InnerJoin(HuiChuan.PlanEditorObjective, new ColumnPair[] { new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanEditorObjective.PlanId) });
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd.ExecuteDataReader(aIndex);
        }     

        public static Parameter[] Copy(DBIndex aIndex, long aOldId, long aNewId,out Parameter[] aObjparameter,out Parameter[] aBidparameter,Prilarix.Data.V3.SqlColumn[] aColumns = null)
        {
            //复制相关对象
            var reader = SelectAll(aIndex, aColumns, HuiChuan.PlanEditor.PlanId == aOldId).Read();
            // The status passed in is empty, and it comes back through the ref argument as
            // whatever GetDate derives.
            string localstatus = "";
            return GetInsertParameter(reader.ToArray().First(), aNewId, out aObjparameter, out aBidparameter, ref localstatus);
        }
        /// <summary>
        /// 批量修改计算开始时间和结束时间
        /// </summary>
        public static void GetDate(DataReaderItem item,string aNewlocalStatus, out DateTime startDate,out DateTime endDate,out string _newlocalerror)
        {
            // Starts from an empty status and the row's own StartDate. The saved status is parsed
            // as a list of column entries, so null means there is nothing to keep.
            _newlocalerror = string.Empty;
            startDate = MyConvert.ToDateTime((string)item[HuiChuan.PlanEditor.StartDate]);
            List<LocalStatusModel> localstatus = MyJson.Deserialize<List<LocalStatusModel>>(aNewlocalStatus);
            // When the row's end date equals this fixed value, the start date is reset to today at
            // midnight, and any status entry for the StartDate column is dropped so it no longer
            // applies. Example: a plan with that end date copied today gets today's date as its
            // start, and its StartDate entry is removed.
            if (MyConvert.ToDateTime((string)item[HuiChuan.PlanEditor.EndDate]).Equals(new DateTime(2099, 1, 1)))
            {
                startDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                if (localstatus != null){ localstatus.RemoveAll(r => r.ColumnName == HuiChuan.PlanEditor.StartDate.Name);}
            }
            // The end date is always taken from the row unchanged.
            endDate = MyConvert.ToDateTime((string)item[HuiChuan.PlanEditor.EndDate]);
            // A missing or emptied list yields an empty string rather than "[]", so the
            // LocalStatus column is cleared.
            if (localstatus == null || localstatus.Count == 0)
            {
                _newlocalerror = string.Empty; return;
            }
            // The remaining entries are serialized back in their original order.
            _newlocalerror = MyJson.SerializeObject(localstatus);
           
        }
        /// <summary>
        /// Runs two raw SQL updates for one plan id, with the id placed into the SQL through
        /// string.Format. The first update copies TargetRepeat from the TargetRepeat table into
        /// planeditortarget rows, matching on TargetIndex and only on TargetRepeat rows whose
        /// PlanID equals SourcePlanID. ELT(INTERVAL(...)) picks the key column: TargetIndex 0
        /// compares t2.Repeat, an index of 1 or more compares the column given by the second format
        /// placeholder, and a negative index yields NULL and matches nothing.
        /// </summary>
        public static void SetRepeat(DBIndex aIndex, long aParentId)
        {
            //更新target 的set repeat
            Operation.ExecuteNonQuery(aIndex, string.Format(@"
UPDATE planeditortarget t1
    INNER JOIN 
        plan t2
    ON 
        t1.planid = t2.planid
    INNER JOIN 
        TargetRepeat t3
    ON 
        ELT(INTERVAL(t1.TargetIndex,0,1),t2.Repeat,t2.{1}) = t3.Repeat AND t1.TargetIndex = t3.TargetIndex AND t3.PlanID = t3.SourcePlanID
SET 
    t1.TargetRepeat = t3.TargetRepeat 
WHERE t3.PlanID = {0}", aParentId, aParentId));
            // The second update writes plan-level values, taken from TargetRepeat rows with
            // TargetIndex -1 whose Repeat equals the plan's Repeat and whose PlanID equals
            // SourcePlanID, into the plan column given by the second placeholder.
            Operation.ExecuteNonQuery(aIndex, string.Format(@"
UPDATE plan t1
    INNER JOIN 
        TargetRepeat t2
    ON 
        t1.Repeat = t2.Repeat AND t2.TargetIndex = -1 and t2.planid = t2.sourceplanid
SET t1.{1} =t2.TargetRepeat where t2.PlanId = {0}", aParentId, aParentId));
        }
        internal static void DeletePlanTags(DBIndex aIndex, List<long> aPlanIds)
        {
            // BTag.DeleteTag runs first with the plan material type and a PlanID filter. After
            // that the remaining Tag rows whose PlanID is in the list are deleted directly.
            BTag.DeleteTag(aIndex, aPlanIds, ELocalMateriayType.Plan, false, Prilarix.Data.V3.HuiChuan.Tag.PlanID == aPlanIds.ToArray());
            Command cmd = HuiChuan.Tag.Delete();
            cmd.WhereBuilder = HuiChuan.Tag.PlanID == aPlanIds.ToArray();
            cmd.ExecuteNonQuery(aIndex);
        }
        /// <summary>
        /// 创建插入标签相关的command
        /// </summary>
        public static Command InsertTagCommand(long aId, long aGroupId, ETagType aType, string aLocalStatus,string aRepeat = null)
        {
            // The tag row is linked to the group only, because PlanID is stored as 0. RepeatStatus
            // is null unless aRepeat is given.
            return HuiChuan.Tag.Insert(new Parameter[] {
                HuiChuan.Tag.Id == aId,
                HuiChuan.Tag.DataTypes == (int)EMaterialType.Plan,
                HuiChuan.Tag.Tags == (int)aType,
                HuiChuan.Tag.LocalStatus == aLocalStatus,HuiChuan.Tag.RepeatStatus == aRepeat,
                HuiChuan.Tag.GroupID ==  aGroupId,
                HuiChuan.Tag.PlanID == 0,
            });
        }
        /// <summary>
        /// 创建标签更新相关的command
        /// </summary>
        public static Command UpdateTagCommand(long aId, ETagType aType, string aLocalStatus,string aRepeat)
        {
            // Matches the tag by Id and the plan material type, and updates only Tags, LocalStatus
            // and RepeatStatus; GroupID and PlanID stay as they are.
            WhereBuilder where = (HuiChuan.Tag.Id == aId);
            where.And(HuiChuan.Tag.DataTypes == (int)EMaterialType.Plan);
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(HuiChuan.Tag.Tags, aType);
            parameterArray.Add(HuiChuan.Tag.LocalStatus, aLocalStatus);
            parameterArray.Add(HuiChuan.Tag.RepeatStatus, aRepeat);
            return HuiChuan.Tag.Update(parameterArray, where);
        }
        public static Command UpdateCommand(Prilarix.Data.V3.WhereBuilder aWhere, params Parameters[] aParameters)
        {
            // Same construction as Update, but returned without running, so it can be added to a
            // batch with other commands.
            Command cmd = HuiChuan.PlanEditor.Update(new Parameter[] { });
            if (aParameters != null)
            {
                cmd.Parameters = aParameters;
            }
            if (aWhere != null)
            {
                cmd.WhereBuilder = aWhere;
            }
            return cmd;
        }

        #region 创新中定向包
        static string GetAccWork(int aType)
        {
            // Builds the single default targeting used for account-level copies, and the result is
            // stored as Targetings when aIsAcc is set.
            Targeting models = new Targeting();
            string splatform = Prilarix.HuiChuan.Common.HCConst.WORKER_ONE;
            string keplatform = Prilarix.HuiChuan.Common.HCConst.WORKER_ONE;
            // The platform is WORKER_ONE unless the type is 2 or 4, in which case the same values
            // as in the group-copy path are used.
            if (aType == 2)
            {
                splatform = "32120";
                keplatform = "32120";
            }
            if (aType == 4)
            {
                splatform = "32110";
                keplatform = "32110";
            }
            // Audience and gender are set by casting -1 to their enums, and region, interest,
            // words, URLs and apps are left null.
            models.AudienceTargeting = (EAudienceTargeting)(-1);
            models.AllRegion = ERegionType.AllCityAndNoneSchool;
            models.RegionPeople = null;
            models.Region = null;
            models.allRegionKeyword = (int)ERegionType.AllCityAndNoneSchool;
            models.regionKeyword = null;
            models.platformKeyword =keplatform;
            models.Gender = (EGender)(-1);
            models.Age = Prilarix.HuiChuan.Common.HCConst.WORKERAGE_ALL;
            models.Interest = null;
            models.Word = null;
            models.Url = null;
            models.App = null;
            models.Appcategory = null;
            models.NetworkEnv = Prilarix.HuiChuan.Common.HCConst.NETWORK_4G;
            models.IntelliTargeting = null;
            models.Platform = splatform;          
            // The result is serialized as a one-element list, the same array shape that the
            // group-copy path deserializes as Targeting[].
            List<Targeting> targetings = new List<Targeting>() { models };
            return MyJson.SerializeObject(targetings);
        }
        #endregion
    }
}
