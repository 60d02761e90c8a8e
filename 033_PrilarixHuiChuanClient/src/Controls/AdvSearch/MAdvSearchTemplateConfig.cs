/*
 * Converts an advanced-search template between the in-memory MAdvSearchTemplateItem and a
 * serializable form built from strings, ints and object lists. Init flattens each condition's
 * column to its table string and its filter sign to an int. ConvertTemplate resolves those strings
 * back to columns through FeedHuiChuan.GetColumn and rebuilds the filters. A round trip keeps UUID
 * and TemplateName but loses conditions without a filter and columns that fail the lookup.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.AdvSearch
{
    [Serializable]
    public class MAdvSearchTemplateConfig
    {
        public string UUID { get; set; }  //模板Id
        public string TemplateName { get; set; }  //模板名称

        public List<MAdvSearchConfigItem> Filters { get; set; }

        internal void Init(MAdvSearchTemplateItem itemTemplate)
        {
            UUID = itemTemplate.UUID;
            TemplateName = itemTemplate.TemplateName;
            Filters = new List<MAdvSearchConfigItem>();

            if (itemTemplate.Conditions != null)
            {
                foreach (var cond in itemTemplate.Conditions)
                {
                    // Conditions with a null Filter are skipped, so only filtered columns are
                    // stored.
                    if (cond.Filter != null)
                    {
                        // The explicit cast needs ValueList to be an actual List<object>. Any
                        // other non-null collection type throws InvalidCastException here.
                        MAdvSearchConfigItem itemFilter = new MAdvSearchConfigItem()
                        {
                            ColumnTableName = cond.Column.ToTableString(),
                            FilterSign = (int)cond.Filter.FilterSign,
                            ValueList = (List<object>)cond.Filter.ValueList
                        };
                        Filters.Add(itemFilter);
                    }
                }
            }
        }
        internal MAdvSearchTemplateItem ConvertTemplate()
        {
            MAdvSearchTemplateItem itemTemplat = new MAdvSearchTemplateItem()
            {
                UUID = UUID,
                TemplateName = TemplateName,
                Conditions = new List<MAdvSearchColumnCondition>()
            };

            if (Filters != null)
            {
                foreach (var filter in Filters)
                {
                    var col = Prilarix.Data.FeedHuiChuan.GetColumn(filter.ColumnTableName);
                    // A column name that cannot be resolved is logged and its filter is dropped,
                    // so the rest of the template is still rebuilt.
                    if (col == null)
                    {
                        log4net.LogManager.GetLogger("AdvSearch").Error("高级筛选：不支持的列标记：" + filter.ColumnTableName);
                        continue;
                    }

                    // Every rebuilt filter gets the 字符串 value type whatever its column is.
                    // FilterSign is cast back from the int that Init stored.
                    MAdvSearchColumnCondition condition = new MAdvSearchColumnCondition()
                    {
                        Column = col,
                        Filter = new Control.MSearchFilterItem(Control.SearchColumnValueType.字符串)
                        {
                            FilterSign = (Control.EFilterSign)filter.FilterSign,
                            ValueList = filter.ValueList
                        }
                    };
                    itemTemplat.Conditions.Add(condition);
                    
                }
            }

            return itemTemplat;
        }
    }

    [Serializable]
    public class MAdvSearchConfigItem
    {
        public string ColumnTableName { get; set; }  //列标记
        public int FilterSign { get; set; } //筛选符号
        public List<object> ValueList { get; set; } //值
    }
}
