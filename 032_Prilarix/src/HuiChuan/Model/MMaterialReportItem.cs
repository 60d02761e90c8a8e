/*
 * Carries one material report query: chosen account ids, a start and end date, and whether the
 * request is a clear operation.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Model
{
    public class MMaterialReportItem {
        //选中的账户
        public List<long> AccountIds { get; set; }
        //搜索开始日期
        public DateTime StartDate { get; set; }
        //搜索结束日期
        public DateTime EndDate { get; set; }
        //是否为清空操作
        public bool IsClear { get; set; }
    }
}
