/*
 * Resolves account, plan and group names to numeric ids and caches every answer in static
 * dictionaries, so a name is looked up in the account list or database only on its first request.
 * The lookups chain: the id from CheckAccount keys CheckPlan, and the account and plan ids
 * together key CheckGroup. A name with no match is cached as 0, so callers read 0 as "not found",
 * and later calls return it without searching again.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.v3;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.BaiduSEM
{
    public class BatchCheckParent
    {
        #region mAccount & mPlan & mGroup 预载

        /// <summary>
        /// Maps an account name to its account id; a stored 0 marks a name with no entry in
        /// AppConfig.AccountList.
        /// </summary>
        static Dictionary<string, long> mAccount = new Dictionary<string, long>();
        /// <summary>
        /// 检查指定账户是否在账户列表中存在
        /// </summary>
        public static long CheckAccount(string aAccName)
        {
            long vAid;

            if (mAccount.TryGetValue(aAccName, out vAid))
            {
                return vAid;
            }
            else
            {
                // The 0 is stored before the list search, so the method can always finish by
                // reading the dictionary, whatever the search found.
                mAccount[aAccName] = 0L; //东西只能塞进去一次

                AccItem vA = AppConfig.AccountList.Find(e => e.AName.Equals(aAccName));
                if (vA != null)
                {
                    mAccount[aAccName] = MyConvert.ToLong(vA.Aid, 0L);
                }

                return mAccount[aAccName];
            }
        }

        /// <summary>
        /// 计划预载
        /// </summary>
        public static Dictionary<long, Dictionary<string, long>> mPlanInfo = new Dictionary<long, Dictionary<string, long>>();
        /// <summary>
        /// 检查指定计划是否在系统中存在，系统中查
        /// </summary>
        public static long CheckPlan(long aAid, string aPlanName)
        {
            // The outer key is the account id, and the inner map goes from plan name to plan id.
            Dictionary<string, long> vPlan;

            if (!mPlanInfo.TryGetValue(aAid, out vPlan))
            {
                mPlanInfo[aAid] = vPlan = new Dictionary<string, long>();
            }

            long vPId;

            if (vPlan.TryGetValue(aPlanName, out vPId))
            {
                return vPId;
            }
            else
            {
                // The account id picks the table through DBKeyHelper.GetTableIndex(0, aAid), and
                // the plan is matched by the tag for its name rather than by the raw text.
                DataReaderItem? vItem = Bll.BPlan.GetPlanEditItem(DBKeyHelper.GetTableIndex(0, aAid), Bll.BTag.GetTagByName(aPlanName), null);
                // Written after the lookup, so if GetPlanEditItem throws, nothing is cached and the
                // next call retries.
                mPlanInfo[aAid][aPlanName] = 0L;//东西只能塞进去一次

                if (vItem != null)
                {
                    mPlanInfo[aAid][aPlanName] = (long)vItem.Value[PlanEditor.PlanId];
                }

                return mPlanInfo[aAid][aPlanName];
            }
        }

        /// <summary>
        /// 推广组预载
        /// </summary>
        public static Dictionary<long, Dictionary<long, Dictionary<string, long>>> mGroupInfo = new Dictionary<long, Dictionary<long, Dictionary<string, long>>>();
        /// <summary>
        /// 检查指定推广组是否在系统中存在：先从缓存中查，再从系统中查
        /// </summary>
        public static long CheckGroup(long aAid, long aPId, string aGName)
        {
            // Keys run account id, then plan id, then group name. For example, CheckGroup(5, 12,
            // "x") creates the maps for 5 and 12 on first use and queries once; a second identical
            // call is answered from vGroup.
            Dictionary<long, Dictionary<string, long>> vPlan;

            if (!mGroupInfo.TryGetValue(aAid, out vPlan))
            {
                mGroupInfo[aAid] = vPlan = new Dictionary<long, Dictionary<string, long>>();
            }

            Dictionary<string, long> vGroup;

            if (!vPlan.TryGetValue(aPId, out vGroup))
            {
                mGroupInfo[aAid][aPId] = vGroup = new Dictionary<string, long>();
            }

            long vGId;

            if (vGroup.TryGetValue(aGName, out vGId))
            {
                return vGId;
            }
            else
            {
                DataReaderItem? vItem = Bll.BGroup.GetSameGroup(DBKeyHelper.GetTableIndex(0, aAid), aPId, Bll.BTag.GetTagByName(aGName), null);
                // This is the same inner dictionary as vGroup, reached through the full key path.
                mGroupInfo[aAid][aPId][aGName] = 0L;

                if (vItem != null)
                {
                    vGroup[aGName] = (long)vItem.Value[GroupEditor.GroupId];
                }

                return vGroup[aGName];
            }
        }

        #endregion
    }
}
