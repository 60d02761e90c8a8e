/*
 * Keeps column layouts in an XML file under the application base directory, which is read, changed
 * in memory and written back whole. LoadColumnConfigXml appends missing columns to the sheet named
 * 默认, and UpdateColumnConfig either overwrites the file or merges one plan's columns into it.
 * SwitchIndexRange and UpdateColConfigNewIndex work only on in-memory models: they move one column
 * and shift the columns between its old and new positions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.ExControl;

namespace Prilarix.LanmeNia.Client.Common;

public class ColumnConfigHelper
{
    public static void LoadColumnConfigXml(List<ExColumnConfigModel> dataList)
    {
        var runPath = AppDomain.CurrentDomain.BaseDirectory;
        var target = Path.Combine(runPath, @"Filter/ColumnConfig/list.xml").GetFullFilePath();
        var oriColumnConfigEntityListFile = Io.ReadXmlFile<ColumnConfigEntityListFile>(target);

        // Existing data is kept; a null list is replaced by an empty list.
        if (oriColumnConfigEntityListFile.Data is null)
        {
            oriColumnConfigEntityListFile.Data = new List<ColumnConfigEntity>();
        }
        
        foreach (var item in dataList)
        {
            // Only the sheet named 默认 receives new columns. If no such sheet exists, nothing is
            // added, but the file is still rewritten at the end.
            var columns = oriColumnConfigEntityListFile.Data.FirstOrDefault(a => a.sheetName.Equals("默认", StringComparison.OrdinalIgnoreCase))?.column;
            // 实体类中多的字段,默认是 隐藏 且 排序在最后面
            if (columns != null && columns.Any(a => a.ColumnName.ToLower().Equals(item.ColumnName.ToLower())) is false)
                columns.Add(new Column() {hide = true, ColumnName = item.ColumnName,index = columns.Count});
        }

        Io.WriteXmlFile(target, oriColumnConfigEntityListFile);
    }

    public static void LoadDefaultColumnConfig(List<ExColumnConfigModel> dataList)
    {
        List<string> names = dataList.Select(a => a.Name).ToList();

        var delList = dataList.Where(a => !names.Contains(a.Name)).ToList();
        foreach (var item in delList)
        {
            dataList.Remove(item);
        }
    }

    public static void SwitchIndexRange(List<ExColumnConfigModel> allColumns, ExColumnConfigModel oriItem, ExColumnConfigModel newItem)
    {
        var oriIdx = oriItem.Index;
        var newIdx = newItem.Index;

        if (oriIdx == newIdx)
            return;

        // 更新被切换的列的index为新Idx
        UpdateColConfigNewIndex(allColumns, oriItem.ColumnName, newIdx);

        if (oriIdx > newIdx)
        {
            // 判断是从右往左拖动
            for (int i = oriIdx - 1; i >= newIdx; i--)
            {
                allColumns.Where(a => a.Index == i && !a.ColumnName.ToLower().Equals(oriItem.ColumnName.ToLower())).ToList().ForEach(item => { item.Index = item.Index + 1; });
            }
        }
        else
        {
            //判断是从左往右拖动
            for (int i = oriIdx + 2; i < newIdx + 2; i++)
            {
                allColumns.Where(a => a.Index == i).ToList().ForEach(item => { item.Index = item.Index - 1; });
            }
        }
    }

    public static void UpdateColConfigNewIndex(List<ExColumnConfigModel> allColumns, string columnName, int newIdx)
    {
        try
        {
            var column = allColumns.FirstOrDefault(a => a.ColumnName.ToLower().Equals(columnName.ToLower()));

            if (column == null)
                return;

            column.Index = newIdx;
            // Setting the width, min width and max width to the actual width pins the column at
            // its current size.
            column.Width = column.ActualWitdh;
            column.MinWidth = column.ActualWitdh;
            column.MaxWidth = column.ActualWitdh;
            column.Hide = false;
        }
        catch (Exception e)
        {
            LogHelper.Error(nameof(UpdateColConfigNewIndex),e);
        }
    }

    public static void UpdateColumnConfig(string planId, ColumnConfigEntityListFile columnConfigEntityListFile)
    {
        var runPath = AppDomain.CurrentDomain.BaseDirectory;
        var target = Path.Combine(runPath, @"Filter/ColumnConfig/list.xml").GetFullFilePath();
        
        // An empty planId or "0" replaces the whole file with the given data and skips the merge.
        if (string.IsNullOrEmpty(planId) || planId.Equals("0"))
        {
            Io.WriteXmlFile<ColumnConfigEntityListFile>(target, columnConfigEntityListFile);
            return;
        }

        var data = Io.ReadXmlFile<ColumnConfigEntityListFile>(target);
        var oriColumnConfigEntityList = data.Data.Where(a => a.planId == planId).ToList();

        if (oriColumnConfigEntityList.Any())
        {
            foreach (var oriColumnConfigEntity in oriColumnConfigEntityList)
            {
                // Only the first entry of the incoming Data is used, so that list must not be
                // empty or First() throws.
                oriColumnConfigEntity.column = columnConfigEntityListFile.Data.First().column;

                foreach (var newColumn in columnConfigEntityListFile.Data.First().column)
                {
                    var oriData = oriColumnConfigEntity.column.FirstOrDefault(a => a.ColumnName.Equals(newColumn.ColumnName));

                    if (oriData != null)
                    {
                        oriData.index = newColumn.index;
                        oriData.hide = newColumn.hide;
                        oriData.width = newColumn.width;
                    }
                }
            }
        }
        else
        {
            // When no entry exists for this planId, a new one is appended with the incoming sheet
            // name and columns.
            var addColumnConfigEntity = new ColumnConfigEntity()
            {
                column = columnConfigEntityListFile.Data.First().column,
                planId = planId,
                sheetName = columnConfigEntityListFile.Data.First().sheetName
            };
            data.Data.Add(addColumnConfigEntity);
        }

        Io.WriteXmlFile(target, data);
    }
}
