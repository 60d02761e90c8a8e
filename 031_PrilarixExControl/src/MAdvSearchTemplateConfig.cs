/*
 * Converts an advanced-search template between its live form and a serializable form. In the live
 * form, conditions hold Column objects and filter items; the serializable form stores each column
 * as a table string and the filter sign as an int. Init flattens a template into this class.
 * ConvertTemplate rebuilds a template against a Database, resolving each stored column name and
 * dropping filters whose column cannot be found.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.v3;
using QuaveNor.Ellanix;

namespace Prilarix.ExControl
{
    [Serializable()]
    public class MAdvSearchTemplateConfig
    {
        public string UUID { get; set; }

        public string TemplateName { get; set; }

        public List<MAdvSearchConfigItem> Filters { get; set; }


        internal void Init(MAdvSearchTemplateItem itemTemplate)
        {
            this.UUID = itemTemplate.UUID;
            this.TemplateName = itemTemplate.TemplateName;
            this.Filters = new List<MAdvSearchConfigItem>();

            // Conditions without a filter are left out, so a round trip keeps only the filtered
            // ones.
            if (itemTemplate.Conditions != null)
            {
                foreach (var cond in itemTemplate.Conditions)
                {
                    if (cond.Filter != null)
                    {
                        MAdvSearchConfigItem item = new MAdvSearchConfigItem()
                        {
                            ColumnTableName = cond.Column.ToTableString(),
                            FilterSign = (int)cond.Filter.FilterSign,
                            ValueList = cond.Filter.ValueList,
                        };
                        this.Filters.Add(item);
                    }
                }
            }
        }

        internal MAdvSearchTemplateItem ConvertTemplate(Database database)
        {
            MAdvSearchTemplateItem tpl = new MAdvSearchTemplateItem()
            {
                UUID = this.UUID,
                TemplateName = this.TemplateName,
                Conditions = new List<MAdvSearchColumnCondition>(),
            };

            if (this.Filters != null)
            {
                foreach (var item in this.Filters)
                {
                    // 匹配领域
                    string[] array = item.ColumnTableName.Split('.');
                    Column col = null;
                    // Two parts are read as table.column, and three as a prefix, table and column
                    // with the prefix ignored. For example, "D.Orders.Amount" looks up table
                    // Orders, column Amount. Any other count leaves col null.
                    if (array.Length == 2)
                    {
                        // 无领域(兼容)
                        var tb = database[array[0]];
                        if (tb != null)
                        {
                            col = tb[array[1]];
                        }
                    }
                    if (array.Length == 3)
                    {
                        var tb = database[array[1]];
                        if (tb != null)
                        {
                            col = tb[array[2]];
                        }
                    }
                    // The cast to object makes this a reference check, bypassing any == operator
                    // that Column defines.
                    if ((object)col == null)
                    {
                        LoggerHelper.Error("无法匹配字段：" + item.ColumnTableName);
                        // An unmatched column is logged and skipped, so the rebuilt template may
                        // hold fewer conditions than Filters.
                        continue;
                    }

                    // The stored int is cast back to EFilterSign, reversing the int cast in Init.
                    var newtype = new MAdvSearchColumnCondition()
                    {
                        Column = col,
                        Filter = new Prilarix.Control.MSearchFilterItem(0)
                        {
                            FilterSign = (Control.EFilterSign)item.FilterSign,
                            ValueList = item.ValueList,
                        }
                    };
                    tpl.Conditions.Add(newtype);
                }
            }

            return tpl;
        }
    }
}
