/*
 * Serializable shapes for a remote API response header: status, description, failure entries with
 * code and message, and usage counters.
 */
using System;
namespace Prilarix.Login.V3.Ali.Api
{
    [Serializable]
    public class ResultFailure
    {
        public long code { get; set; }
        public string message { get; set; }
    }

    [Serializable]
    public class ResultHeader
    {
        public ResultStatus status { get; set; }
        public string desc { get; set; }
        public ResultFailure[] failures { get; set; }
        /// <summary>
        /// Nullable, so a reply lacking quota figures leaves them null rather than zero.
        /// </summary>
        public double? quota { get; set; }
        public double? leftQuota { get; set; }
        public int oprs { get; set; }
        public int succ { get; set; }
        public int oprtime { get; set; }
        public double rquota { get; set; }
    }
}
