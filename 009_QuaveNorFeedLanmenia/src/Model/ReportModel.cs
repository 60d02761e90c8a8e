/*
 * Three report row shapes built on BaseReport: an account total, an account split by province,
 * city and region, and an account split by hour. Only the latter two are Serializable and type
 * Plat as EPlatform.
 */
#region

using System;
using Prilarix.Common;

#endregion

namespace QuaveNor.Feed.Lanmenia.Model
{
    #region AccountReport

    public class AccountReport : BaseReport
    {
        public AccountReport()
        {
            // Every new row starts with Plat set to 8; the public setter can overwrite it
            // afterwards.
            Plat = 8;
        }
        public int Plat { get; set; }
        public long AccountId { get; set; }
        public string AccountName { get; set; }
    }

    #endregion

    #region AccountRegionReport

    [Serializable]
    public class AccountRegionReport : BaseReport
    {
        public EPlatform Plat { get; set; }
        /// <summary>
        /// Nullable here, unlike in AccountReport, so a row may carry no account.
        /// </summary>
        public long? AccountId { get; set; }
        public int Prov { get; set; }
        public int City { get; set; }
        public int RegionId { get; set; }
    }

    #endregion

    #region AccountHourReport

    [Serializable]
    public class AccountHourReport : BaseReport
    {
        public EPlatform Plat { get; set; }
        public long? AccountId { get; set; }
        public int Hour { get; set; }
    }

    #endregion
}
