using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 采集的频道类型
    /// </summary>
    public class MUrlParam
    {
        /// <summary>
        /// 自定义类型为101到115
        /// </summary>
        public List<int> Type { get; set; }
        /// <summary>
        /// 开始的位置
        /// </summary>
        public int Position { get; set; }
    }
}
