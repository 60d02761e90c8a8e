/*
 * Looks up per-account limits on negative keyword counts at plan and group level, plus the
 * matching ExNegative limits, for Baidu accounts. Each of the four public getters checks its
 * static cache dictionary for the account id, calls InitAccountData on a miss, then reads the
 * cache again. InitAccountData asks Account.Info for the account's user level, maps that level to
 * fixed numbers and writes both dictionaries together, so one lookup fills the cache for all four
 * getters. Entries are never removed, so an account's limits stay fixed for the life of the
 * process. Errors are logged and replaced by fallback values instead of being thrown.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.SEM.Model;
using log4net;
using EPlatform = Prilarix.Common.EPlatform;
using Account = QuaveNor.Account;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 推广计划－否定关键词 数量；账户限制维度 
    /// </summary>
    public class NegativeFactory
    {
        /// <summary>
        /// 账户－计划级别关键词最大限制
        /// </summary>
        private static Dictionary<long, NegativeCountModel> _negativeCountModelDic = new Dictionary<long, NegativeCountModel>();
        /// <summary>
        /// 账户－计划否定千龙 上限
        /// </summary>
        private static Dictionary<long, ExNegativeCountModel> _exNegativeCountModelDic = new Dictionary<long, ExNegativeCountModel>();

        /// <summary>
        /// 得到计划最大级别否下）关键词数量
        /// </summary>
        /// <param name="aAcc"></param>
        /// <returns></returns>
        public static int GetPlanNegativeCoun(long? aAcc)
        {
            try
            {
                // A missing account id skips the lookup and returns the plan-level fallback of
                // 200, the same value returned on a cache miss or an exception.
                if (!aAcc.HasValue)
                    return 200;
                var aAccId = aAcc.Value;
                if (!_negativeCountModelDic.TryGetValue(aAccId, out NegativeCountModel model))
                {
                    InitAccountData(aAccId);
                }

                // The cache is read again because InitAccountData may have caught its own
                // exception and stored nothing. In that case this method returns 200, and the next
                // call tries the lookup again.
                if (_negativeCountModelDic.TryGetValue(aAccId, out model))
                {
                    return model.PlanNegativeCount;
                }

                return 200;
            }
            catch (Exception err)
            {
                // Any exception is logged under the fixed source name and replaced by the 200
                // fallback.
                Prilarix.Common.Log.publicLog.Error("Prilarix.Editor.BaiduSem.Common", err);
                return 200;
            }
        }

        /// <summary>
        ///  计划最大级别否定千龙 数量
        /// </summary>
        /// <param name="aAcc"></param>
        /// <returns></returns>
        public static int GetPlanExNegativeCoun(long? aAcc)
        {
            try
            {
                if (!aAcc.HasValue)
                    return 200;
                var aAccId = aAcc.Value;
                // This getter shares the load path with the negative counts, so a miss here
                // refills both caches for the account.
                if (!_exNegativeCountModelDic.TryGetValue(aAccId, out ExNegativeCountModel model))
                {
                    InitAccountData(aAccId);
                }

                if (_exNegativeCountModelDic.TryGetValue(aAccId, out model))
                {
                    return model.PlanExNegativeCount;
                }

                return 200;
            }
            catch (Exception err)
            {
                Prilarix.Common.Log.publicLog.Error("Prilarix.Editor.BaiduSem.Common", err);
                return 200;
            }
        }

        /// <summary>
        /// 得到单元级别关键词最大限制数量
        /// </summary>
        /// <param name="aAcc"></param>
        /// <returns></returns>
        public static int GetGroupNegativeCoun(long? aAcc)
        {
            try
            {
                // The group-level getters fall back to 0 rather than 200 on a null id, a missing
                // entry or an exception, so callers must accept a limit of zero.
                if (!aAcc.HasValue)
                    return 0;

                var aAccId = aAcc.Value;
                if (!_negativeCountModelDic.TryGetValue(aAccId, out NegativeCountModel model))
                {
                    InitAccountData(aAccId);
                }

                if (_negativeCountModelDic.TryGetValue(aAccId, out model))
                {
                    return model.GroupNegativeCount;
                }

                return 0;
            }
            catch (Exception err)
            {
                Prilarix.Common.Log.publicLog.Error("Prilarix.Editor.BaiduSem.Common", err);
                return 0;
            }
        }

        /// <summary>
        /// 得到单元否定千龙 数量设置
        /// </summary>
        /// <param name="aAcc"></param>
        /// <returns></returns>
        public static int GetGroupExNegativeCoun(long? aAcc)
        {
            try
            {
                if (!aAcc.HasValue)
                    return 0;
                var aAccId = aAcc.Value;
                if (!_exNegativeCountModelDic.TryGetValue(aAccId, out ExNegativeCountModel model))
                {
                    InitAccountData(aAccId);
                }

                if (_exNegativeCountModelDic.TryGetValue(aAccId, out model))
                {
                    return model.GroupExNegativeCount;
                }

                return 0;
            }
            catch (Exception err)
            {
                Prilarix.Common.Log.publicLog.Error("Prilarix.Editor.BaiduSem.Common", err);
                return 0;
            }
        }

        /// <summary>
        /// Fills both dictionaries for one account from its user level. Only a thrown exception
        /// leaves them untouched; a reply that is not a success still caches the default row.
        /// </summary>
        private static void InitAccountData(long aAccId)
        {
            try
            {
                //计划关键词数 及千龙数
                var accountInfo = Account.Info(new Auth() { Plat = QuaveNor.EPlatform.Baidu, AccountId = aAccId });
                int userLevel = 0;
                // When the reply is not a success or carries no data, userLevel stays 0 and the
                // default branch applies.
                if (accountInfo.Status == EStatus.Success && accountInfo.Data != null)
                {
                    userLevel = accountInfo.Data.UserLevel.Value;
                }

                var negativeCountModel = new NegativeCountModel();
                var exNegativeCountModel = new ExNegativeCountModel();

                // For example, level 2 stores 400 for both the plan and group negative counts and
                // 700 for both ExNegative counts.
                switch (userLevel)
                {
                    //分别对应A.B.C 级账户
                    case 1:
                        negativeCountModel.PlanNegativeCount = 500;
                        negativeCountModel.GroupNegativeCount = 500;

                        exNegativeCountModel.PlanExNegativeCount = 900;
                        exNegativeCountModel.GroupExNegativeCount = 900;
                        break;
                    case 2:
                        negativeCountModel.PlanNegativeCount = 400;
                        negativeCountModel.GroupNegativeCount = 400;

                        exNegativeCountModel.PlanExNegativeCount = 700;
                        exNegativeCountModel.GroupExNegativeCount = 700;
                        break;
                    case 3:
                        negativeCountModel.PlanNegativeCount = 200;
                        negativeCountModel.GroupNegativeCount = 200;

                        exNegativeCountModel.PlanExNegativeCount = 400;
                        exNegativeCountModel.GroupExNegativeCount = 400;
                        break;
                    // This branch covers level 0 from a failed lookup as well as any unknown
                    // level. Here the group getters return 200, not their 0 fallback, and the
                    // value stays cached.
                    default:
                        negativeCountModel.PlanNegativeCount = 200;
                        negativeCountModel.GroupNegativeCount = 200;

                        exNegativeCountModel.PlanExNegativeCount = 200;
                        exNegativeCountModel.GroupExNegativeCount = 200;
                        break;
                }
                // Both caches are written last and together, so once this point is reached both
                // hold the account, and a failure before it stores neither.
                _negativeCountModelDic[aAccId] = negativeCountModel;
                _exNegativeCountModelDic[aAccId] = exNegativeCountModel;
            }
            catch (Exception err)
            {
                Prilarix.Common.Log.publicLog.Error("Prilarix.Editor.BaiduSem.Common", err);
            }
        }
    }

    /// <summary>
    /// Holds an account's plan and group negative keyword limits, read by GetPlanNegativeCoun and
    /// GetGroupNegativeCoun.
    /// </summary>
    public class NegativeCountModel
    {
        public int PlanNegativeCount;
        public int GroupNegativeCount;
    }
    /// <summary>
    /// Holds an account's plan and group ExNegative limits, read by GetPlanExNegativeCoun and
    /// GetGroupExNegativeCoun.
    /// </summary>
    public class ExNegativeCountModel
    {
        public int PlanExNegativeCount;
        public int GroupExNegativeCount;
    }

}
