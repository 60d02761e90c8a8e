/*
 * Pairs an action-interest word type with its list of key-value word entries.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using System.Collections.Generic;

namespace Prilarix.QainChuan.Client.Controls.Target.Models.Data
{
    public class ActionInterestData
    {
        public EActionInterestWordType AIWordType { get; set; }
        public List<KeyValueItem> KvWords { get; set; }
    }
}
