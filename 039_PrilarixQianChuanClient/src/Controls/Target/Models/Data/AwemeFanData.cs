using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Target.Enum;
using System.Collections.Generic;

namespace Prilarix.QianChuan.Client.Controls.Target.Models.Data
{
    /// <summary>
    /// 抖音号粉丝群(父级)
    /// </summary>
    public class AwemeFanData
    {
        /// <summary>
        /// 抖音号类型
        /// </summary>
        public EAwemeFanType AFunType { get; set; }
        /// <summary>
        /// 抖音号
        /// </summary>
        public List<KeyValueItem> KvWords { get; set; }
    }
}
