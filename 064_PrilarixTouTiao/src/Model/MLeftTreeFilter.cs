/*
 * Plain property bag with no logic: a plat code, an account id, three lists of long ids and an
 * IsCheckedAcc flag.
 */
using System.Collections.Generic;

namespace Prilarix.TouTiao.Model
{
    public class MLeftTreeFilter
    {
        public int plat { get; set; }
        public long accId { get; set; }
        public List<long> Ids { get; set; }
        public List<long> FirstLevelIds { get; set; }
        public List<long> HalfFirstLevelIds { get; set; }
        public bool IsCheckedAcc { get; set; }
    }
}
