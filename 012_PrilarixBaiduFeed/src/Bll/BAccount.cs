/*
 * Reads and writes feed account data through a query builder, sending each statement to the
 * database index that DBKeyHelper derives from an account id, with a platform id in most methods.
 * Reads return a single value: one column, the name as text, or the status as an int. Writes add
 * AccountExtend description rows, add an Account row when a scalar check comes back empty, or
 * overwrite the Tags column. DisplayColumn and SummaryColumn share their keys, so report code can
 * pick a detail column or its aggregate by the same name. InsertExists, InsertTag and
 * SelectAccStatus catch and log exceptions, while GetAccount and SaveDesc let them reach the
 * caller.
 */
using System;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using System.Collections.Generic;
using System.Linq;
using DBKeyHelper = Prilarix.Baidu.Feed.DBKeyHelper;
namespace Prilarix.Baidu.Feed.Bll
{
    /// <summary>
    /// 账户
    /// </summary>
    public class BAccount
    {
        /// <summary>
        /// One value of the account (the account budget popup reads the current budget with it);
        /// null when the account has no row.
        /// </summary>
        public static object GetAccount(int plat, long accId, Column column)
        {
            // Only the requested column is selected, and FirstOrDefault takes the reader's first
            // row. Each ?. step turns a null reader or an empty result into null instead of
            // throwing. The index comes from GetTableIndex(plat, accId), the same helper
            // InsertExists uses for the same plat and id.
            var row = BaiduFeed.Account.Select(column).ExecuteDataReader(DBKeyHelper.GetTableIndex(plat, accId))?.Read()?.FirstOrDefault();
            // Value[0] is the one selected column. A row whose Data is null is treated like a
            // missing row and also yields null, so GetAccountName, which calls ToString through
            // ?., gets null in both cases.
            return row?.Data == null ? null : row.Value[0];
        }

        private static MyDictionary<string> _dictionary = new MyDictionary<string>();

        /// <summary>
        /// The account's stored name (013 LeftGuideControl's search matches it); null when the account has no row.
        /// The row is read each time, whatever isCache says.
        /// </summary>
        public static string GetAccountName(int plat, long accId, bool isCache = true) => GetAccount(plat, accId, BaiduFeed.Account.AccountName)?.ToString();

        // The account log under the name 013 Download/DownloadMulti writes its task errors to (BAccount.Log.Error): the Bll's shared logger.
        internal static log4net.ILog Log => LogHelper.Log;

        /// <summary>
        /// 添加账户
        /// </summary>
        /// <param name="plat">平台Id</param>
        /// <param name="aid">百度账户Id</param>
        /// <param name="accname">账户名称</param>
        /// <param name="desc">账户描述</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertExists(int plat,long aid, string accname, string desc)
        {
            // Any exception from the index lookup, either insert or the scalar read is logged and
            // swallowed. The caller gets no signal whether nothing, only the description, or both
            // rows were written.
            try
            {
                // An account id of 0, or a null or empty name, writes nothing at all, not even the
                // description. A null desc does not stop the call and is passed to the insert as
                // is.
                if (aid == 0 || string.IsNullOrEmpty(accname))
                {
                    return;
                }

                // The index is computed once and reused by all three statements, so the
                // description row, the scalar read and the account row all go to the same index.
                DBIndex dBIndex = DBKeyHelper.GetTableIndex(plat,aid);

                // This insert runs before the check below, so every call that passes the guard
                // adds an AccountExtend row with aid and desc, even when the Account insert is
                // then skipped. Calling twice for the same account issues two description inserts.
                BaiduFeed.AccountExtend
                    .Insert(
                    BaiduFeed.AccountExtend.AccountId == aid,
                    BaiduFeed.AccountExtend.AccountDesc==desc)
                    .ExecuteNonQuery(dBIndex);

                

                var planId = BaiduFeed.Account.Select(BaiduFeed.Account.AccountId).ExecuteScalar(dBIndex);
                // A non-null scalar whose text is not empty stops the method before the Account
                // insert. A null result, or one whose ToString is empty, lets the insert go ahead.
                if(planId!=null && (!string.IsNullOrEmpty(planId.ToString())))
                {
                    
                    // Returning here leaves the AccountExtend row inserted above in place, with no
                    // account row added by this call.
                    return;
                }

                // The Account row gets only plat, aid and accname. The description is stored only
                // in AccountExtend, which is why DisplayColumn takes AccountDesc from that table.
                var cmd = BaiduFeed.Account.Insert(
                    BaiduFeed.Account.PlatId == plat,
                    BaiduFeed.Account.AccountId == aid,
                    BaiduFeed.Account.AccountName == accname
                  );

                // Runs the built command through Operation.ExecuteNonQuery on the same dBIndex,
                // rather than through the command's own ExecuteNonQuery as the description insert
                // does. Both target that one index.
                Operation.ExecuteNonQuery(dBIndex, cmd);

            }
            catch (Exception ex)
            {
                // The message is a fixed tag with no account id or name, so the logged exception
                // is the only detail about which call failed.
                LogHelper.Log.Error($"AccountInsertExists", ex);
            }

        }


        /// <summary>
        /// 添加账户描述
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="desc"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void SaveDesc(long accId, string desc)
        {
            // The platform is fixed at 9 rather than passed in, the same value PlatAccIdPrase
            // reports. The description therefore goes to the index GetTableIndex gives for
            // platform 9 and accId.
            DBIndex dBIndex = DBKeyHelper.GetTableIndex(9,accId);         
            // Unlike InsertExists, there is no try block and no guard. Exceptions reach the
            // caller, and an accId of 0 or a null desc goes into the insert unchanged. Each call
            // issues one insert.
            BaiduFeed.AccountExtend
                .Insert(
                BaiduFeed.AccountExtend.AccountId == accId,
                BaiduFeed.AccountExtend.AccountDesc == desc)
                .ExecuteNonQuery(dBIndex);


        }

        /// <summary>
        /// 插入标签
        /// </summary>
        /// <param name="aid">账户Id</param>
        /// <param name="tagids">Id,Id</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InsertTag(long aid, List<long> tagids)
        {
            // Any exception is logged under TagInsert and swallowed. That includes the
            // NullReferenceException a null tagids raises at the Count check, so the caller cannot
            // tell whether the tags were stored.
            try
            {

                // Platform 9 is fixed, as in SaveDesc, so only aid affects which index the update
                // goes to.
                DBIndex dBIndex = DBKeyHelper.GetTableIndex(9, aid);                
                // The update command starts bare. Its SET values and WHERE are attached below, and
                // both must be in place before ExecuteNonQuery, so that only Tags changes and only
                // this account's row is targeted.
                Command cmd = BaiduFeed.Account.Update();
                // Collects the column/value pairs for the SET list. Tags is the only column added.
                var ps = new ParameterArray();
                // Defaults to empty, so an empty list writes an empty string and clears the stored
                // tags rather than leaving the old ones.
                string newtag = string.Empty;
                if (tagids.Count > 0)
                {
                     // Ids are joined with underscores in list order, with nothing sorted or
                     // removed. For example, [12, 5, 12] gives "12_5_12". The whole column is
                     // replaced, not merged with tags already stored.
                     newtag=string.Join("_",tagids);
                }
                // The third argument, false, is passed as it stands. Tags receives the joined
                // string, or the empty string.
                ps.Add(BaiduFeed.Account.Tags, newtag, false);

                // The single parameter array becomes the command's whole parameter set, replacing
                // whatever the command held before.
                cmd.Parameters= new Parameters[] { ps };
                // Limits the update to rows whose AccountId equals aid. If no row matches, the
                // statement changes nothing.
                cmd.WhereBuilder= BaiduFeed.Account.AccountId==aid;
                // Runs on the index computed above for platform 9 and aid.
                cmd.ExecuteNonQuery(dBIndex);

            }
            catch (Exception ex)
            {
                // The log message is a fixed tag with no account id or tag list.
                LogHelper.Log.Error($"TagInsert", ex);
            }
        }

        /// <summary>
        /// Returns accId unchanged and never reads plat. PlatAccIdPrase reverses this by copying
        /// the value back and reporting platform 9. For example, PlatAccId(3, 42) gives 42, and
        /// parsing 42 yields plat 9 and accId 42, whatever plat was passed in first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static long PlatAccId(int plat,long accId)
        {           
            return accId;
        }


        /// <summary>
        /// Every input is accepted, including 0 or a negative value. The method returns true with
        /// plat 9 and accId equal to the input, so it never returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool PlatAccIdPrase(long paltAccId,out int plat,out long accId)
        {
            // 9 is the same platform literal that SaveDesc and InsertTag pass to GetTableIndex.
            plat = 9;
            // The input is copied with no range check, so paltAccId 0 gives accId 0.
            accId = paltAccId;
            return true;
        }

        /// <summary>
        /// A static, settable array shared by every caller in the process and null until something
        /// assigns it. Code reading it has to handle null, and the most recent assignment is what
        /// every later reader sees.
        /// </summary>
        public static Column[] SelectedColumn { get; set; } = null;

        /// <summary>
        /// The keys are the nameof of each column property, so a key always matches its column's
        /// member name. SummaryColumn below uses the same keys for the summary row. Raw counts
        /// there are SUMs, and each per-result cost is recomputed as SUM(Cost) divided by the SUM
        /// of its matching count, not as a sum of per-row costs. For example, costs 300 and 200
        /// with conversions 10 and 10 give ConvCost 500 / 20 = 25. CTR rounds the click sum before
        /// dividing by the display sum: 30 clicks over 1000 displays gives 0.03. CPC is SUM(Cost) /
        /// SUM(Click), so 500 over 250 clicks gives 2. OrderSubmitCost divides by
        /// SUM(AggrOrderSubmitSuccess) and DeepOrderSubmitCost by SUM(OrderSubmit). ConvRatio is
        /// SUM(Conv) * 100 / SUM(Click), a percentage like the detail column. Columns with no
        /// SummaryColumn entry, such as AccountName, Status, Tags and CPM, have no summary
        /// expression here. Every summary column is aliased back to its own key name so the summary
        /// row binds to the same fields as the detail rows. What a zero denominator yields depends
        /// on the database's division behaviour.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {nameof(BaiduFeed.Account.AccountId), BaiduFeed.Account.AccountId},
            {nameof(BaiduFeed.Account.AccountName), BaiduFeed.Account.AccountName},
            {nameof(BaiduFeed.AccountExtend.AccountDesc), BaiduFeed.AccountExtend.AccountDesc},
            {nameof(BaiduFeed.Account.Budget), BaiduFeed.Account.Budget},
            {nameof(BaiduFeed.Account.Balance), BaiduFeed.Account.Balance},
            {nameof(BaiduFeed.Account.Status), BaiduFeed.Account.Status},
            {nameof(BaiduFeed.Account.BalancePackage), BaiduFeed.Account.BalancePackage},
            {nameof(BaiduFeed.Account.UaStatus), BaiduFeed.Account.UaStatus},
            {nameof(BaiduFeed.Account.ValidFlows), BaiduFeed.Account.ValidFlows },
            {nameof(BaiduFeed.Account.Tags), BaiduFeed.Account.Tags},


            {nameof(BaiduFeed.AccountReportConvertStatis.Display), BaiduFeed.AccountReportConvertStatis.Display},
            {nameof(BaiduFeed.AccountReportConvertStatis.Click), BaiduFeed.AccountReportConvertStatis.Click},
            {nameof(BaiduFeed.AccountReportConvertStatis.Cost), BaiduFeed.AccountReportConvertStatis.Cost},
            {nameof(BaiduFeed.AccountReportConvertStatis.CTR), BaiduFeed.AccountReportConvertStatis.CTR},
            {nameof(BaiduFeed.AccountReportConvertStatis.CPC), BaiduFeed.AccountReportConvertStatis.CPC},
            {nameof(BaiduFeed.AccountReportConvertStatis.CPM), BaiduFeed.AccountReportConvertStatis.CPM},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrFormSubmitSuccess), BaiduFeed.AccountReportConvertStatis.AggrFormSubmitSuccess},
            
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess), BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess },     
            {nameof(BaiduFeed.AccountReportConvertStatis.OrderSubmitCost), BaiduFeed.AccountReportConvertStatis.OrderSubmitCost },   
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrEffectiveConsults), BaiduFeed.AccountReportConvertStatis.AggrEffectiveConsults },
            {nameof(BaiduFeed.AccountReportConvertStatis.HighqualityConsults), BaiduFeed.AccountReportConvertStatis.HighqualityConsults },   
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrFormClickSuccess), BaiduFeed.AccountReportConvertStatis.AggrFormClickSuccess },
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrReverseClicks), BaiduFeed.AccountReportConvertStatis.AggrReverseClicks },
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrConcultClicks), BaiduFeed.AccountReportConvertStatis.AggrConcultClicks },
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrPhoneClicks), BaiduFeed.AccountReportConvertStatis.AggrPhoneClicks },


            {nameof(BaiduFeed.AccountReportConvertStatis.ActiveConversions), BaiduFeed.AccountReportConvertStatis.ActiveConversions },   
            {nameof(BaiduFeed.AccountReportConvertStatis.ActiveCost), BaiduFeed.AccountReportConvertStatis.ActiveCost },
            {nameof(BaiduFeed.AccountReportConvertStatis.AppRegisterConversions), BaiduFeed.AccountReportConvertStatis.AppRegisterConversions },   
            {nameof(BaiduFeed.AccountReportConvertStatis.AppRegisterCost), BaiduFeed.AccountReportConvertStatis.AppRegisterCost },
            {nameof(BaiduFeed.AccountReportConvertStatis.AppPayConversions), BaiduFeed.AccountReportConvertStatis.AppPayConversions },   
            {nameof(BaiduFeed.AccountReportConvertStatis.AppPayCost), BaiduFeed.AccountReportConvertStatis.AppPayCost }, 
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrPageViews), BaiduFeed.AccountReportConvertStatis.AggrPageViews }, 
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrTongJiConversions), BaiduFeed.AccountReportConvertStatis.AggrTongJiConversions }, 


           {nameof(BaiduFeed.AccountReportConvertStatis.EffectiveClient), BaiduFeed.AccountReportConvertStatis.EffectiveClient},
           {nameof(BaiduFeed.AccountReportConvertStatis.EffectiveClientCost), BaiduFeed.AccountReportConvertStatis.EffectiveClientCost },

           {nameof(BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions), BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions},
           {nameof(BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversionsCost), BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversionsCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.EcBuy), BaiduFeed.AccountReportConvertStatis.EcBuy},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcBuyCost), BaiduFeed.AccountReportConvertStatis.EcBuyCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.EcShoppingCart), BaiduFeed.AccountReportConvertStatis.EcShoppingCart},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcShoppingCartCost), BaiduFeed.AccountReportConvertStatis.EcShoppingCartCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.EcFavorite), BaiduFeed.AccountReportConvertStatis.EcFavorite},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcFavoriteCost), BaiduFeed.AccountReportConvertStatis.EcFavoriteCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.EcPageArrival), BaiduFeed.AccountReportConvertStatis.EcPageArrival},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcPageArrivalCost), BaiduFeed.AccountReportConvertStatis.EcPageArrivalCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.ReserveDownloadConversions), BaiduFeed.AccountReportConvertStatis.ReserveDownloadConversions},

           {nameof(BaiduFeed.AccountReportConvertStatis.EcPaidSuccess), BaiduFeed.AccountReportConvertStatis.EcPaidSuccess},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcPaidSuccessCost), BaiduFeed.AccountReportConvertStatis.EcPaidSuccessCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversions), BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversions},
           {nameof(BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversionsCost), BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversionsCost },

           {nameof(BaiduFeed.AccountReportConvertStatis.Retentions), BaiduFeed.AccountReportConvertStatis.Retentions},
           {nameof(BaiduFeed.AccountReportConvertStatis.RetentionsCost), BaiduFeed.AccountReportConvertStatis.RetentionsCost },


           {nameof(BaiduFeed.AccountReportConvertStatis.KeyBehavior), BaiduFeed.AccountReportConvertStatis.KeyBehavior },
           {nameof(BaiduFeed.AccountReportConvertStatis.KeyBehaviorCost),BaiduFeed.AccountReportConvertStatis.KeyBehaviorCost },

           {nameof(BaiduFeed.AccountReportConvertStatis.OrderSubmit), BaiduFeed.AccountReportConvertStatis.OrderSubmit},
           {nameof(BaiduFeed.AccountReportConvertStatis.DeepOrderSubmitCost), BaiduFeed.AccountReportConvertStatis.DeepOrderSubmitCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmit), BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmit},
           {nameof(BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmitCost), BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmitCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.MpOrderSuccess), BaiduFeed.AccountReportConvertStatis.MpOrderSuccess},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpOrderSuccessCost), BaiduFeed.AccountReportConvertStatis.MpOrderSuccessCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.MpCallButtonClicks), BaiduFeed.AccountReportConvertStatis.MpCallButtonClicks},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpCallButtonClicksCost), BaiduFeed.AccountReportConvertStatis.MpCallButtonClicksCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.MpEffectiveConsults), BaiduFeed.AccountReportConvertStatis.MpEffectiveConsults},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpEffectiveConsultsCost), BaiduFeed.AccountReportConvertStatis.MpEffectiveConsultsCost },
           
           
           {nameof(BaiduFeed.AccountReportConvertStatis.MpThreeConsults), BaiduFeed.AccountReportConvertStatis.MpThreeConsults},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpThreeConsultsCost), BaiduFeed.AccountReportConvertStatis.MpThreeConsultsCost },
           
           {nameof(BaiduFeed.AccountReportConvertStatis.AdvisoryClueCount), BaiduFeed.AccountReportConvertStatis.AdvisoryClueCount},
           {nameof(BaiduFeed.AccountReportConvertStatis.AdvisoryClueCountCost), BaiduFeed.AccountReportConvertStatis.AdvisoryClueCountCost },


           {nameof(BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversions), BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversions},
           {nameof(BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversionsCost),BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversionsCost },


           {nameof(BaiduFeed.AccountReportConvertStatis.Conv) ,BaiduFeed.AccountReportConvertStatis.Conv },
           {nameof(BaiduFeed.AccountReportConvertStatis.ConvCost), BaiduFeed.AccountReportConvertStatis.ConvCost },
           {nameof(BaiduFeed.AccountReportConvertStatis.ConvRatio), BaiduFeed.AccountReportConvertStatis.ConvRatio }


        };

        // 按组根求和
        public static readonly Dictionary<string, SqlColumn> SummaryColumn = new Dictionary<string, SqlColumn>()
        {
            {nameof(BaiduFeed.Account.Budget), BaiduFeed.Account.Budget.SUM().As(nameof(BaiduFeed.Account.Budget))},
            {nameof(BaiduFeed.Account.Balance), BaiduFeed.Account.Balance.SUM().As(nameof(BaiduFeed.Account.Balance))},

            {nameof(BaiduFeed.AccountReportConvertStatis.Display), BaiduFeed.AccountReportConvertStatis.Display.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.Display))},
            {nameof(BaiduFeed.AccountReportConvertStatis.Click), BaiduFeed.AccountReportConvertStatis.Click.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.Click))},
            {nameof(BaiduFeed.AccountReportConvertStatis.ConvCost), (Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.Conv.SUM() )).As(nameof(BaiduFeed.AccountReportConvertStatis.ConvCost))},
            {nameof(BaiduFeed.AccountReportConvertStatis.Cost), BaiduFeed.AccountReportConvertStatis.Cost.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.Cost))},
            {nameof(BaiduFeed.AccountReportConvertStatis.CTR), Column.To(Column.ToRound(BaiduFeed.AccountReportConvertStatis.Click.SUM()) / BaiduFeed.AccountReportConvertStatis.Display.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.CTR))},
            {nameof(BaiduFeed.AccountReportConvertStatis.CPC), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.Click.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.CPC))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrFormSubmitSuccess), BaiduFeed.AccountReportConvertStatis.AggrFormSubmitSuccess.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrFormSubmitSuccess))},

            {nameof(BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess), BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess))},
            {nameof(BaiduFeed.AccountReportConvertStatis.OrderSubmitCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.AggrOrderSubmitSuccess.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.OrderSubmitCost))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrEffectiveConsults), BaiduFeed.AccountReportConvertStatis.AggrEffectiveConsults.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrEffectiveConsults))},
            {nameof(BaiduFeed.AccountReportConvertStatis.HighqualityConsults), BaiduFeed.AccountReportConvertStatis.HighqualityConsults.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.HighqualityConsults))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrFormClickSuccess), BaiduFeed.AccountReportConvertStatis.AggrFormClickSuccess.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrFormClickSuccess))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrReverseClicks), BaiduFeed.AccountReportConvertStatis.AggrReverseClicks.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrReverseClicks))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrConcultClicks), BaiduFeed.AccountReportConvertStatis.AggrConcultClicks.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrConcultClicks))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrPhoneClicks), BaiduFeed.AccountReportConvertStatis.AggrPhoneClicks.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrPhoneClicks))},


            {nameof(BaiduFeed.AccountReportConvertStatis.ActiveConversions), BaiduFeed.AccountReportConvertStatis.ActiveConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.ActiveConversions))},
            {nameof(BaiduFeed.AccountReportConvertStatis.ActiveCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.ActiveConversions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.ActiveCost))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AppRegisterConversions), BaiduFeed.AccountReportConvertStatis.AppRegisterConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AppRegisterConversions))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AppRegisterCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.AppRegisterConversions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.AppRegisterCost))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AppPayConversions), BaiduFeed.AccountReportConvertStatis.AppPayConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AppPayConversions))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AppPayCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.AppPayConversions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.AppPayCost))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrPageViews), BaiduFeed.AccountReportConvertStatis.AggrPageViews.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrPageViews))},
            {nameof(BaiduFeed.AccountReportConvertStatis.AggrTongJiConversions), BaiduFeed.AccountReportConvertStatis.AggrTongJiConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrTongJiConversions))},

           {nameof(BaiduFeed.AccountReportConvertStatis.EffectiveClient), BaiduFeed.AccountReportConvertStatis.EffectiveClient.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.EffectiveClient))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EffectiveClientCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.EffectiveClient.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.EffectiveClientCost))},

           {nameof(BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions), BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions))},
           {nameof(BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversionsCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.WeiXinCopyConversionsCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcBuy), BaiduFeed.AccountReportConvertStatis.EcBuy.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.EcBuy))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcBuyCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.EcBuy.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.EcBuyCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcShoppingCart), BaiduFeed.AccountReportConvertStatis.EcShoppingCart.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.EcShoppingCart))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcShoppingCartCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.EcShoppingCart.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.EcShoppingCartCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcFavorite), BaiduFeed.AccountReportConvertStatis.EcFavorite.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.EcFavorite))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcFavoriteCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.EcFavorite.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.EcFavoriteCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcPageArrival), BaiduFeed.AccountReportConvertStatis.EcPageArrival.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.EcPageArrival))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcPageArrivalCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.EcPageArrival.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.EcPageArrivalCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.ReserveDownloadConversions), BaiduFeed.AccountReportConvertStatis.ReserveDownloadConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.ReserveDownloadConversions))},

           {nameof(BaiduFeed.AccountReportConvertStatis.EcPaidSuccess), BaiduFeed.AccountReportConvertStatis.EcPaidSuccess.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.EcPaidSuccess))},
           {nameof(BaiduFeed.AccountReportConvertStatis.EcPaidSuccessCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.EcPaidSuccess.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.EcPaidSuccessCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversions), BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversions))},
           {nameof(BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversionsCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.PhoneDialUpConversionsCost))},

           {nameof(BaiduFeed.AccountReportConvertStatis.Retentions), BaiduFeed.AccountReportConvertStatis.Retentions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.Retentions))},
           {nameof(BaiduFeed.AccountReportConvertStatis.RetentionsCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.Retentions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.RetentionsCost))},

           {nameof(BaiduFeed.AccountReportConvertStatis.KeyBehavior), BaiduFeed.AccountReportConvertStatis.KeyBehavior.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.KeyBehavior))},
           {nameof(BaiduFeed.AccountReportConvertStatis.KeyBehaviorCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.KeyBehavior.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.KeyBehaviorCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.OrderSubmit), BaiduFeed.AccountReportConvertStatis.OrderSubmit.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.OrderSubmit))},
           {nameof(BaiduFeed.AccountReportConvertStatis.DeepOrderSubmitCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.OrderSubmit.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.DeepOrderSubmitCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmit), BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmit.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmit))},
           {nameof(BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmitCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmit.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.AggrMiniProgramFormSubmitCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpOrderSuccess), BaiduFeed.AccountReportConvertStatis.MpOrderSuccess.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.MpOrderSuccess))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpOrderSuccessCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.MpOrderSuccess.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.MpOrderSuccessCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpCallButtonClicks), BaiduFeed.AccountReportConvertStatis.MpCallButtonClicks.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.MpCallButtonClicks))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpCallButtonClicksCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.MpCallButtonClicks.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.MpCallButtonClicksCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpEffectiveConsults), BaiduFeed.AccountReportConvertStatis.MpEffectiveConsults.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.MpEffectiveConsults))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpEffectiveConsultsCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.MpEffectiveConsults.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.MpEffectiveConsultsCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpThreeConsults), BaiduFeed.AccountReportConvertStatis.MpThreeConsults.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.MpThreeConsults))},
           {nameof(BaiduFeed.AccountReportConvertStatis.MpThreeConsultsCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.MpThreeConsults.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.MpThreeConsultsCost))},
           {nameof(BaiduFeed.AccountReportConvertStatis.AdvisoryClueCount), BaiduFeed.AccountReportConvertStatis.AdvisoryClueCount.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.AdvisoryClueCount))},
           {nameof(BaiduFeed.AccountReportConvertStatis.AdvisoryClueCountCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.AdvisoryClueCount.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.AdvisoryClueCountCost))},

           {nameof(BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversions), BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversions.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversions))},
           {nameof(BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversionsCost), Column.To(BaiduFeed.AccountReportConvertStatis.Cost.SUM() / BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversions.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.DeepPageVisitConversionsCost))},

           {nameof(BaiduFeed.AccountReportConvertStatis.Conv), BaiduFeed.AccountReportConvertStatis.Conv.SUM().As(nameof(BaiduFeed.AccountReportConvertStatis.Conv))},
           {nameof(BaiduFeed.AccountReportConvertStatis.ConvRatio), Column.To(Column.ToRound(BaiduFeed.AccountReportConvertStatis.Conv.SUM()) * Column.ToValue((Value)100) / BaiduFeed.AccountReportConvertStatis.Click.SUM()).As(nameof(BaiduFeed.AccountReportConvertStatis.ConvRatio))}

        };




        /// <summary>
        /// Returns null for any index, since dBIndex is never read. A caller that combines these
        /// joins into a query gets no join tables from here and has to accept null rather than an
        /// empty array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static JoinTable[] GetAccountJoins(DBIndex dBIndex)
        {
            return null;
        }



        /// <summary>
        /// 查询账户状态
        /// </summary>
        /// <param name="accid"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int? SelectAccStatus(long accid)
        {
            // Any exception from the index lookup, the query or the deserialization is logged
            // under AccStatus and turned into null. A null result therefore means the status could
            // not be read.
            try
            {
                // Uses GetDBIndex(accid), a different DBKeyHelper method from the
                // GetTableIndex(plat, id) used elsewhere in this class, and takes no platform
                // argument. The scalar from the Status column goes through
                // MyJson.Deserialize<int>. If that throws, the catch below returns null.
                return MyJson.Deserialize<int>(BaiduFeed.Account.Select(BaiduFeed.Account.Status).ExecuteScalar(DBKeyHelper.GetDBIndex(accid)));

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"AccStatus", ex);
                // The int? return keeps this null distinct from any real status value, including
                // 0.
                return null;
            }
        }



    }
}
