/*
 * Defines the preview grid's columns for smart-created plans and units as one static list, with
 * one ExColumnConfigModel per column. Each entry pairs a header text with a field key, for example
 * title, state, OS, regions, price type, devices, brands, counts, budget, unit title, client and
 * schedule. Callers read this list to lay out the grid in the order given.
 */
using System;
using System.Collections.Generic;
using Prilarix.ExControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 设置智能创建列配置
    /// </summary>
    public class SmartCreatePreviewColumns
    {
        /// <summary>
        /// All 15 entries share Type 0, width 120, shown, not fixed and shown by default; Index
        /// equals OriIndex and runs from 0 to 14 in list order. ColumnName holds each field key,
        /// such as planTitle or plan_mediaPrice, and Name holds the header text. The field is
        /// public, static and mutable, so an edit to the list or any entry is seen by every later
        /// reader. A new column in the same pattern would take Index and OriIndex 15.
        /// </summary>
        public static List<ExColumnConfigModel> mImportColumn = new List<ExColumnConfigModel>()
        {
            new ExColumnConfigModel() { Name = "计划标题", ColumnName = "planTitle", Type = 0, Index = 0, OriIndex = 0, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "计划状态", ColumnName = "planState", Type = 0, Index = 1, OriIndex = 1, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "操作系统", ColumnName = "searchOS", Type = 0, Index = 2, OriIndex = 2, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "投放地域", ColumnName = "searchRegions", Type = 0, Index = 3, OriIndex = 3, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "出价方式", ColumnName = "priceType", Type = 0, Index = 4, OriIndex = 4, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "设备选择", ColumnName = "devType", Type = 0, Index = 5, OriIndex = 5, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "品牌选择", ColumnName = "brands", Type = 0, Index = 6, OriIndex = 6, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "素材数量", ColumnName = "creativeNumber", Type = 0, Index = 7, OriIndex = 7, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "关键词数量", ColumnName = "keywordNumber", Type = 0, Index = 8, OriIndex = 8, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "预览链接", ColumnName = "remarks", Type = 0, Index = 9, OriIndex = 9, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "计划预算", ColumnName = "plan_mediaPrice", Type = 0, Index = 10, OriIndex = 10, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "单元标题", ColumnName = "unitTitle", Type = 0, Index = 11, OriIndex = 11, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "客户端", ColumnName = "client", Type = 0, Index = 12, OriIndex = 12, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "投放时长", ColumnName = "searchDayPart", Type = 0, Index = 13, OriIndex = 13, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true},
            new ExColumnConfigModel() { Name = "投放时间", ColumnName = "delivery_method", Type = 0, Index = 14, OriIndex = 14, Width = 120, IsShow = true, IsFixed = false, IsDefaultShow=true}
        };
    }
}
