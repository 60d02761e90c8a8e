/*
 * Holds one account record as serializable auto-properties: ids, names, login and token strings, a
 * BDate–EDate span, and company and agent fields. No property checks its value or links to
 * another, so nulls, zero ids and any date order stay as assigned.
 */
using System;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client.Common.ClientShell.Actions
{
    /// <summary>
    /// This lets serializers that require the attribute accept instances.
    /// </summary>
    [Serializable]
    public class ResAccList
    {
        public int Status { get; set; }

        public long Id { get; set; }

        public int ARole { get; set; }

        public int PType { get; set; }

        public EProduct Proid { get; set; }

        public EPlatform Plat { get; set; }

        public long ParId { get; set; }

        public string ParName { get; set; }

        public long Aid { get; set; }

        public string AName { get; set; }

        public string LName { get; set; }

        public string LPwd { get; set; }

        public string AToken { get; set; }

        public DateTime BDate { get; set; }

        public DateTime EDate { get; set; }

        public string AppKey { get; set; }

        public long CmpId { get; set; }

        public string CmpName { get; set; }

        public string ANote { get; set; }

        public long AgentId { get; set; }

        public int AR { get; set; }

        public string TokenOpenId { get; set; }
    }
}
