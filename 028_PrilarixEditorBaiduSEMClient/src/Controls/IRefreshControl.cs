/*
 * Contract for controls that reload their data for a start and end date, a device code and the
 * selected left-tree nodes.
 */
using Prilarix.Editor.BaiduSEM.Model;
using System;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 可按日期范围刷新数据的控件
    /// </summary>
    public interface IRefreshControl
    {
        void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems);
    }
}
