using System;
using System.Collections.Generic;
using Prilarix.Control.Model;

namespace Prilarix.ExControl.Controls
{
    #region 自定义过滤方法
    /// <summary>
    /// 自定义过滤方法
    /// </summary>
    /// <param name="aSearchFrame">搜索范围</param>
    /// <param name="aSearchFilter">搜索内容</param>
    /// <param name="aStartTime">开始时间</param>
    /// <param name="aEndTime">结束时间</param>
    /// <param name="aEnumFilterItems">过滤集合</param>
    /// <returns>返回的参数数据</returns>
    public delegate T ExGridFilterCustomDelegate<R,T>(R aSearchFrame,
                                                      MSearchFilter aSearchFilter,
                                                      DateTime? aStartTime,
                                                      DateTime? aEndTime,
                                                      List<MEnumFilterItem> aEnumFilterItems);
    #endregion    
}
