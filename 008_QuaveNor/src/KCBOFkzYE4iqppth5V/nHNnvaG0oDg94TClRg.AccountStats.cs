/*
 * Defines plain data holders for account figures: per-type cost and counter stats, an account's
 * stats for a time window with hourly rows, an account's status with a balance and a nested status
 * map, a list wrapper, a warning search filter, and a serializable warning record. None of the
 * types compute anything. Each getter returns its stored field and each setter overwrites it, so
 * related values such as Ctr, Cpc, TotalCost or IsWarn must be filled in consistently by the
 * caller. Reference-typed fields start as null and DateTime fields as DateTime.MinValue until a
 * setter runs.
 */
using System;
using System.Collections.Generic;
using Prilarix.Data;
using QuaveNor;
using Prilarix.Common;

namespace KCBOFkzYE4iqppth5V
{
    partial class nHNnvaG0oDg94TClRg : MNUJf7X1odPfJ3VdTr7.FT2xLeXwUMsOLIfRAta
    {

        public partial class PJE8px3El3owUB9oQH0
        {
            /// <summary>
            /// Setters in this class store whatever they receive with no range or consistency
            /// check; for example SetCtr(0.5) is accepted after SetClick(0) and SetImpression(0),
            /// so Ctr and Cpc are not recomputed from the counters and a caller that changes Click
            /// or Impression must set them again itself.
            /// </summary>
            public void SetStatType(nHNnvaG0oDg94TClRg.v0ih1K3iMnHHcAIiJ5E value)
            {
                d0I5XJOrLUq = value;
            }
            public double GetCost()
            {
                return v815XKR14qr;
            }
            public void SetCost(double value)
            {
                v815XKR14qr = value;
            }
            public double GetCtr()
            {
                return zkl5XVcAJxC;
            }
            public void SetCtr(double value)
            {
                zkl5XVcAJxC = value;
            }
            public double GetCpc()
            {
                return fRB5Xk9eaRA;
            }
            public void SetCpc(double value)
            {
                fRB5Xk9eaRA = value;
            }
            /// <summary>
            /// The counters are long, so values past the int range, such as 3,000,000,000
            /// impressions, fit without overflow.
            /// </summary>
            public long GetImpression()
            {
                return nok5X46T23i;
            }
            public void SetImpression(long value)
            {
                nok5X46T23i = value;
            }
            public long GetClick()
            {
                return lqK5XXom8nY;
            }
            public void SetClick(long value)
            {
                lqK5XXom8nY = value;
            }
            public long GetConversion()
            {
                return r0g5XsP4lDe;
            }
            public void SetConversion(long value)
            {
                r0g5XsP4lDe = value;
            }
        }


        /// <summary>
        /// Holds one account's figures for a time window together with hourly rows; it shares
        /// several field names with AccountStatus but has no common base, so a change to one type
        /// does not carry over to the other.
        /// </summary>
        public class AccountStat
        {
            /// <summary>
            /// A plain flag set by callers; nothing in this class derives it from totalCost or the
            /// hourly rows.
            /// </summary>
            private bool isWarn;
            private Prilarix.Common.EPlatform platform;
            private long accountId;
            /// <summary>
            /// startTime and endTime are not checked against each other, so a window whose endTime
            /// is before startTime is accepted as is.
            /// </summary>
            private System.DateTime startTime;
            private System.DateTime endTime;
            /// <summary>
            /// queryTime is stored separately from the window and is not required to fall inside or
            /// after it.
            /// </summary>
            private System.DateTime queryTime;
            /// <summary>
            /// Stays null until SetHourStats is called, so readers must check for null; the setter
            /// keeps the caller's list reference, so items the caller adds to that list afterwards
            /// appear here too.
            /// </summary>
            private System.Collections.Generic.List<nHNnvaG0oDg94TClRg.HourStat> hourStats;
            /// <summary>
            /// Kept independently of hourStats: nothing here sums the hourly cost values, so
            /// totalCost can differ from the sum of each HourStat.cost unless the caller keeps them
            /// aligned.
            /// </summary>
            private double totalCost;
            public bool GetIsWarn()
            {
                return isWarn;
            }
            public void SetIsWarn(bool value)
            {
                isWarn = value;
            }
            public Prilarix.Common.EPlatform GetPlatform()
            {
                return platform;
            }
            public void SetPlatform(Prilarix.Common.EPlatform value)
            {
                platform = value;
            }
            public long GetAccountId()
            {
                return accountId;
            }
            public void SetAccountId(long value)
            {
                accountId = value;
            }
            public System.DateTime GetStartTime()
            {
                return startTime;
            }
            public void SetStartTime(System.DateTime value)
            {
                startTime = value;
            }
            public System.DateTime GetEndTime()
            {
                return endTime;
            }
            public void SetEndTime(System.DateTime value)
            {
                endTime = value;
            }
            public System.DateTime GetQueryTime()
            {
                return queryTime;
            }
            public void SetQueryTime(System.DateTime value)
            {
                queryTime = value;
            }
            public System.Collections.Generic.List<nHNnvaG0oDg94TClRg.HourStat> GetHourStats()
            {
                return hourStats;
            }
            public void SetHourStats(System.Collections.Generic.List<nHNnvaG0oDg94TClRg.HourStat> value)
            {
                hourStats = value;
            }
            public double GetTotalCost()
            {
                return totalCost;
            }
            public void SetTotalCost(double value)
            {
                totalCost = value;
            }
        }


        /// <summary>
        /// One row of hourly figures; click and cost use property syntax while the other members
        /// use Get/Set methods, so callers write row.click = 5 but row.SetHour(3).
        /// </summary>
        public class HourStat
        {
            private System.DateTime date;
            /// <summary>
            /// Any int is accepted; nothing limits it to 0 to 23, and it is not derived from the
            /// time part of date, so the two can disagree.
            /// </summary>
            private int hour;
            private long impression;
            private long clickCount;
            private double costAmount;
            public System.DateTime GetDate()
            {
                return date;
            }
            public void SetDate(System.DateTime value)
            {
                date = value;
            }
            public int GetHour()
            {
                return hour;
            }
            public void SetHour(int value)
            {
                hour = value;
            }
            public long GetImpression()
            {
                return impression;
            }
            public void SetImpression(long value)
            {
                impression = value;
            }
            public long click
            {
                get
                {
                    return clickCount;
                }
                set
                {
                    clickCount = value;
                }
            }
            public double cost
            {
                get
                {
                    return costAmount;
                }
                set
                {
                    costAmount = value;
                }
            }
        }


        public class AccountStatus
        {
            /// <summary>
            /// As in AccountStat, the flag is set by callers and is not derived from balance or
            /// statusMap.
            /// </summary>
            private bool isWarn;
            private Prilarix.Common.EPlatform platform;
            private long accountId;
            private System.DateTime startTime;
            private System.DateTime endTime;
            private System.DateTime queryTime;
            /// <summary>
            /// balance is a double like the cost fields, so amounts carry binary floating-point
            /// rounding, e.g. storing 0.1 + 0.2 yields 0.30000000000000004.
            /// </summary>
            private double balance;
            /// <summary>
            /// Nested map keyed first by string, then by int, with string values; it is null until
            /// set, and the getter returns the live dictionary, so a caller editing it changes this
            /// object's state.
            /// </summary>
            private System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, string>> statusMap;
            public bool GetIsWarn()
            {
                return isWarn;
            }
            public void SetIsWarn(bool value)
            {
                isWarn = value;
            }
            public Prilarix.Common.EPlatform GetPlatform()
            {
                return platform;
            }
            public void SetPlatform(Prilarix.Common.EPlatform value)
            {
                platform = value;
            }
            public long GetAccountId()
            {
                return accountId;
            }
            public void SetAccountId(long value)
            {
                accountId = value;
            }
            public System.DateTime GetStartTime()
            {
                return startTime;
            }
            public void SetStartTime(System.DateTime value)
            {
                startTime = value;
            }
            public System.DateTime GetEndTime()
            {
                return endTime;
            }
            public void SetEndTime(System.DateTime value)
            {
                endTime = value;
            }
            public System.DateTime GetQueryTime()
            {
                return queryTime;
            }
            public void SetQueryTime(System.DateTime value)
            {
                queryTime = value;
            }
            public double GetBalance()
            {
                return balance;
            }
            public void SetBalance(double value)
            {
                balance = value;
            }
            public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, string>> GetStatusMap()
            {
                return statusMap;
            }
            public void SetStatusMap(System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, string>> value)
            {
                statusMap = value;
            }
        }


        /// <summary>
        /// Wraps a single list of nH08Wy36T3xt0WgCsZ6 items; GetItems returns null until SetItems
        /// is called, and the list is shared with whoever passed it in.
        /// </summary>
        public class StatusList
        {
            private System.Collections.Generic.List<nHNnvaG0oDg94TClRg.nH08Wy36T3xt0WgCsZ6> items;
            public System.Collections.Generic.List<nHNnvaG0oDg94TClRg.nH08Wy36T3xt0WgCsZ6> GetItems()
            {
                return items;
            }
            public void SetItems(System.Collections.Generic.List<nHNnvaG0oDg94TClRg.nH08Wy36T3xt0WgCsZ6> value)
            {
                items = value;
            }
        }


        /// <summary>
        /// Filter usable wherever a QuaveNor.iSearch is expected, carrying account ids and warning
        /// types; both lists start null and are stored by reference, so the caller's later edits to
        /// them change the filter.
        /// </summary>
        public class WarnSearch : QuaveNor.iSearch
        {
            private System.Collections.Generic.List<long> accountIds;
            private System.Collections.Generic.List<nHNnvaG0oDg94TClRg.tvrQkn3elOwtmPCIS1V> warnTypes;
            public System.Collections.Generic.List<long> GetAccountIds()
            {
                return accountIds;
            }
            public void SetAccountIds(System.Collections.Generic.List<long> value)
            {
                accountIds = value;
            }
            public System.Collections.Generic.List<nHNnvaG0oDg94TClRg.tvrQkn3elOwtmPCIS1V> GetWarnTypes()
            {
                return warnTypes;
            }
            public void SetWarnTypes(System.Collections.Generic.List<nHNnvaG0oDg94TClRg.tvrQkn3elOwtmPCIS1V> value)
            {
                warnTypes = value;
            }
        }
        [Serializable]
        public partial class MUserWarn_RecordResponse
        {   
            /// <summary>
            /// Platform is kept as a plain int here, whereas AccountStat and AccountStatus use
            /// EPlatform, so moving a value between them needs an explicit cast such as
            /// (int)platform.
            /// </summary>
            private int platform;
            private long accountId;
            private nHNnvaG0oDg94TClRg.tvrQkn3elOwtmPCIS1V warnType;
            /// <summary>
            /// warnValue and actualValue are both strings, so comparing them numerically needs
            /// parsing by the caller; nothing here checks that either one parses.
            /// </summary>
            private string warnValue;
            private string accName;
            private string actualValue;
            /// <summary>
            /// The class is marked Serializable, so field-based formatters write these private
            /// fields by name, and renaming one can break reading data serialized before the
            /// rename.
            /// </summary>
            private System.DateTime warnDate;
            private string descript;
            public int Platform
            {
                get
                {
                    return platform;
                }
                set
                {
                    platform = value;
                }
            }
            public long AccountId
            {
                get
                {
                    return accountId;
                }
                set
                {
                    accountId = value;
                }
            }
            public nHNnvaG0oDg94TClRg.tvrQkn3elOwtmPCIS1V WarnType
            {
                get
                {
                    return warnType;
                }
                set
                {
                    warnType = value;
                }
            }
            public string WarnValue
            {
                get
                {
                    return warnValue;
                }
                set
                {
                    warnValue = value;
                }
            }
            public string AccName
            {
                get
                {
                    return accName;
                }
                set
                {
                    accName = value;
                }
            }
            public string ActualValue
            {
                get
                {
                    return actualValue;
                }
                set
                {
                    actualValue = value;
                }
            }
            public System.DateTime WarnDate
            {
                get
                {
                    return warnDate;
                }
                set
                {
                    warnDate = value;
                }
            }
            public string Descript
            {
                get
                {
                    return descript;
                }
                set
                {
                    descript = value;
                }
            }
        }

    }
}
