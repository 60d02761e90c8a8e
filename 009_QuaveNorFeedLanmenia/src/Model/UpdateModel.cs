/*
 * Two serializable account payloads. AccountEdit holds a budget change for one account with an
 * optional Force flag. AccountInfo holds an account's profile, balance, state codes, budget and
 * delivery modes.
 */
#region

using Prilarix.Common;
using Newtonsoft.Json;
using System;

#endregion

namespace QuaveNor.Feed.Lanmenia.Model
{
    #region 账号
    [Serializable]
    public class AccountEdit
    {
        public long AccountId { get; set; }
        public double Budget { get; set; }
        /// <summary>
        /// Being nullable, the flag can be left unset rather than false.
        /// </summary>
        public bool? Force { get; set; }
    }
    [Serializable]
    public class AccountInfo
    {
        /// <summary>
        /// Each value-type member of AccountInfo is nullable, so a partly filled record can leave
        /// fields empty.
        /// </summary>
        public long? AccountId { get; set; }
        public long? UserId { get; set; }
        public string UserName { get; set; }
        public double? Balance { get; set; }
        /// <summary>
        /// {required=false, maxlength=220, datatype=String, description=公司名}
        /// </summary>
        public string CompanyName { get; set; }
        public string SiteName { get; set; }
        public string SiteUrl { get; set; }
        public string Industry1 { get; set; }
        public string Industry2 { get; set; }
        public string Industry3 { get; set; }
        public int? FinanceState { get; set; }
        public int? AuditState { get; set; }
        public double? Budget { get; set; }
        /// <summary>
        /// Newtonsoft.Json uses the property name as the JSON key by default, so this lower-case
        /// spelling sets the key.
        /// </summary>
        public int[] deliveryMode { get; set; }

    }
    #endregion
}
