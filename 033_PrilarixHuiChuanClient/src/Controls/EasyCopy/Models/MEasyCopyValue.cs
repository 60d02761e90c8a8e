/*
 * Plain data holder that pairs a copy count, Num, with a list of long ids.
 */
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.EasyCopy.Models
{
    public class MEasyCopyValue
    {
        /// <summary>
        /// 复制数
        /// </summary>
        public int Num { get; set; }

        /// <summary>
        /// ids
        /// </summary>
        public List<long> Ids { get; set; }
    }
}
