using System;
using System.Collections.Generic;
using Prilarix.Common;
using log4net;
using Newtonsoft.Json;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Every field is nullable so that an unset account, page or page size stays distinct from
    /// zero. Paging starts at page 1, not 0.
    /// </summary>
    public class getAdcreativeTemplatesRequest
    {
        /// <summary>
        /// 投放账户ID
        /// </summary>
        public Nullable<long> account_id { get; set; }
        /// <summary>
        /// 搜索条件 最大长度为10
        /// </summary>
        public List<Filtering> filtering { get; set; }
        /// <summary>
        /// 每页显示的记录数 (取值范围: 10-100)  默认: 10
        /// </summary>
        public Nullable<long> page_size { get; set; }
        /// <summary>
        /// 获取页码，默认为1 (取值范围: 1-1000000)  默认: 1
        /// </summary>
        public Nullable<long> page { get; set; }
    }
}
