/*
 * Holds an integer type value together with a list of key-value account items.
 */
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class MSelectAccountBatch
    {
        public int Type { get; set; }

        public List<KeyValueItem> AccItems { get; set; }
    }
}
