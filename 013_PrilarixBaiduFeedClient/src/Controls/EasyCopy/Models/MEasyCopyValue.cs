/*
 * A plain data holder pairing an int count, Num, with a list of long Ids.
 */
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models
{
    public class MEasyCopyValue
    {
        public int Num { get; set; }

        public List<long> Ids { get; set; }
    }
}
