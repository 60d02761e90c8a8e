/*
 * Resolves account, plan and group names to ids and caches each result in static dictionaries, so
 * repeated checks skip the account list or database. Accounts are keyed by name, plans by account
 * id then name, and groups by account id, plan id, then name. On a miss the name is stored as 0
 * before the lookup, so a name that is not found stays cached as 0 and is not looked up again.
 */
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using static QuaveNor.Ellanix.V4.Account;
using System.Collections.Generic;
using static Prilarix.Common.MyConvert;

namespace Prilarix.Editor.SogouSEM
{
    /// <summary>
    /// 查重统一缓存
    /// </summary>
    public class BatchCheckParent
    {
        #region 查重缓存
        /// <summary>
        /// 帐户名ID索引
        /// </summary>
        static Dictionary<string, long> m_AccNameDic = new Dictionary<string, long>();
        /// <summary>
        /// 推广计划查重
        /// </summary>
        static Dictionary<long, Dictionary<string, long>> m_PlanNameDic = new Dictionary<long, Dictionary<string, long>>();
        /// <summary>
        /// 推广组查重
        /// </summary>
        static Dictionary<long, Dictionary<long, Dictionary<string, long>>> m_GroupNameDic = new Dictionary<long, Dictionary<long, Dictionary<string, long>>>();
        /// <summary>
        /// 推广帐户查重
        /// </summary>
        /// <param name="aAccName"></param>
        /// <returns></returns>
        public static long CheckAccount(string aAccName)
        {
            // A hit returns the cached id, including a cached 0 for a name that was not found
            // before.
            if (m_AccNameDic.TryGetValue(aAccName, out long rtnAid))
            {
                return rtnAid;
            }
            // Seeding 0 first means a name absent from AppConfig.AccountList resolves to 0 on this
            // and every later call.
            m_AccNameDic[aAccName] = 0;
            // Uses exact, case-sensitive string Equals, and Find returns the first matching
            // account.
            AccItem accItem = AppConfig.AccountList.Find(x => x.AName.Equals(aAccName));
            if (accItem != null)
            {
                m_AccNameDic[aAccName] = ToLong(accItem.Aid);
            }
            return m_AccNameDic[aAccName];
        }

        /// <summary>
        /// 推广计划查重
        /// </summary>
        /// <param name="aAid"></param>
        /// <param name="aPlanName"></param>
        /// <returns></returns>
        public static long CheckPlan(long aAid, string aPlanName)
        {
            // Creates the per-account plan cache the first time an account id is seen.
            if (!m_PlanNameDic.TryGetValue(aAid, out Dictionary<string, long> planNameDic))
            {
                m_PlanNameDic[aAid] = planNameDic = new Dictionary<string, long>();
            }
            if (planNameDic.TryGetValue(aPlanName, out long rtnPlanId))
            {
                return rtnPlanId;
            }
            // The name is escaped only for the query and cached under its raw form; the table
            // index comes from the account id.
            DataReaderItem? rtnDri = Bll.BPlan.GetPlanByName(DBKeyHelper.GetTableIndex(aAid), Bll.BTag.EscapeName(aPlanName), null);
            m_PlanNameDic[aAid][aPlanName] = 0;
            if (rtnDri.HasValue)
            {
                m_PlanNameDic[aAid][aPlanName] = (long)rtnDri.Value[PlanEditor.PlanId];
            }
            return m_PlanNameDic[aAid][aPlanName];
        }

        /// <summary>
        /// 推广组查重
        /// </summary>
        /// <param name="aAid"></param>
        /// <param name="aPId"></param>
        /// <param name="aGName"></param>
        /// <returns></returns>
        public static long CheckGroup(long aAid, long aPId, string aGName)
        {
            if (!m_GroupNameDic.TryGetValue(aAid, out Dictionary<long, Dictionary<string, long>> groupNameDic))
            {
                m_GroupNameDic[aAid] = groupNameDic = new Dictionary<long, Dictionary<string, long>>();
            }
            // Groups are nested under plan id, so the same group name in two plans gets two
            // separate entries.
            if (!groupNameDic.TryGetValue(aPId, out Dictionary<string, long> planIdDic))
            {
                m_GroupNameDic[aAid][aPId] = planIdDic = new Dictionary<string, long>();
            }
            if (planIdDic.TryGetValue(aGName, out long rtnGId))
            {
                return rtnGId;
            }
            DataReaderItem? rtnDri = Bll.BGroup.GetGroupByName(DBKeyHelper.GetTableIndex(aAid), aPId, Bll.BTag.EscapeName(aGName), null);
            m_GroupNameDic[aAid][aPId][aGName] = 0;
            if (rtnDri.HasValue)
            {
                // planIdDic is the same dictionary as m_GroupNameDic[aAid][aPId], so this
                // overwrites the 0 stored above.
                planIdDic[aGName] = (long)rtnDri.Value[GroupEditor.GroupId];
            }
            return planIdDic[aGName];
        }
        #endregion
    }
}
