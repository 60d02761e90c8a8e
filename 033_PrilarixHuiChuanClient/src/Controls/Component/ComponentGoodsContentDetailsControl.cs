/*
 * Turns the LocalStatus grid filter into a database condition and fills the search-box field types
 * from the idea display columns. LocalStatusCustomFilter passes the filter's selected item to
 * GetLocalStatusWhere, which picks rows whose local status text is set, empty or either.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls.Component
{
    public partial class ComponentGoodsContentDetailsControl : MainControlContent
    {
        #region 代码呈现

        /// <summary>
        /// 兼容原来的
        /// </summary>
        private Prilarix.Data.V3.WhereBuilder LocalStatusCustomFilter(Prilarix.Data.V3.SqlColumn a, Prilarix.Control.MSearchFilter b)
        {
            // Only the filter item is used; the filter's other settings do not affect the
            // condition.
            Prilarix.Control.MSearchFilterItem item = b.FilterItem;
            return GetLocalStatusWhere(a, item);
        }

        /// <summary>
        /// 从搜索
        /// </summary>
        private Prilarix.Data.V3.WhereBuilder GetLocalStatusWhere(Prilarix.Data.V3.SqlColumn a, Prilarix.Control.MSearchFilterItem b)
        {
            Prilarix.Data.V3.WhereBuilder where = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Data.V3.WhereBuilder where_0_x = new Prilarix.Data.V3.WhereBuilder();
            Prilarix.Data.V3.WhereBuilder where_0_0 = new Prilarix.Data.V3.WhereBuilder();

            try
            {
                _ = a.Column;
                int? type = 0;
                // Two selected values mean both states are wanted, so the condition matches a set
                // or an empty status, and type becomes null so that no further condition is added.
                if (b.ValueList != null && b.ValueList.Count == 2)
                {
                    where_0_x = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus != System.DBNull.Value & Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus != new Prilarix.Data.V3.Value(null);
                    where_0_0 = Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus == System.DBNull.Value | Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus == new Prilarix.Data.V3.Value(null);
                    where = where_0_x | where_0_0;
                    type = null;
                }

                if (b.ValueList != null && b.ValueList.Count == 1)
                {

                    // With one value, 0 keeps rows with a non-empty status and 1 keeps rows whose
                    // status is empty, DBNull or null; a non-numeric value converts to 0, and any
                    // other number adds nothing.
                    type = MyConvert.ToInt(b.ValueList[0], 0);
                }

                // When ValueList is null or empty, type stays 0, so the result still requires a
                // non-empty status.
                if (type == 0 && type != null)
                {
                    where.And(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus != "" & Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus != System.DBNull.Value & Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus != new Prilarix.Data.V3.Value(null));
                }
                if (type == 1 && type != null)
                {
                    where.And(Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus == "" | Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus == System.DBNull.Value | Prilarix.Data.V3.HuiChuan.ComponentGoodsContentDetailsEditor.LocalStatus == new Prilarix.Data.V3.Value(null));
                }
                return where;
            }
            catch (Exception ex)
            {
                Log.Error(LanguageHelper.xolulocalstatus, ex);
                // On error the condition built so far is returned rather than none.
                return where;
            }
        }

        /// <summary>
        /// 获取搜索框的数据
        /// </summary>
        private void InitSearchColumnTypes()
        {
            try
            {
                // The list is replaced, and only the search types from Bll.BIdea.DisplayColumn are
                // kept; the grid columns produced alongside them are discarded.
                _searchColumnTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, Prilarix.Data.V3.SqlColumn> f in Bll.BIdea.DisplayColumn)
                {
                    this.GetColumnSetting(f.Value, out ExGridDataColumn t, out MSearchColumnType searchColumnType);
                    if (searchColumnType != null) _searchColumnTypes.Add(searchColumnType);
                }
            }
            catch (Exception ex)
            {
                Log.Error(LanguageHelper.TitleException, ex);
            }
        }

        #endregion
    }
}
