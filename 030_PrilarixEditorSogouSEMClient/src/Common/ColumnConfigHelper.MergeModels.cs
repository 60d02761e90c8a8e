/*
 * Normalizes a list of column settings: it orders them by Index, drops later entries whose
 * ColumnName matches an earlier one ignoring case, and renumbers the remaining entries from zero
 * into new model objects, so the input items are left unchanged.
 */
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Client.Common
{
    public partial class ColumnConfigHelper
    {
        /// <summary>
        /// 合并表格配置文件
        /// </summary>
        /// <param name="models"></param>
        /// <returns></returns>
        public static List<ExColumnConfigModel> MergeOriganizeExGridConfigModels(List<ExColumnConfigModel> models)
        {
            List<ExColumnConfigModel> result = new List<ExColumnConfigModel>();
            if (models != null)
            {
                // OrderBy is stable, so entries with equal Index keep their input order, and the
                // first one wins the duplicate check. E.g. Index 3 "Name", 1 "name", 7 "Cost"
                // gives "name" at 0, "Cost" at 1.
                models = models.OrderBy(p => p.Index).ToList();

                int index = 0;

                foreach (ExColumnConfigModel oriItem in models)
                {
                    //如果结果已存在 则跳过
                    if (result.Any(x => x.ColumnName.ToLower().Equals(oriItem.ColumnName.ToLower()))) continue;

                    ExColumnConfigModel item = new ExColumnConfigModel
                    {
                        ColumnName = oriItem.ColumnName,
                        Index = index,
                        Visible = oriItem.Visible,
                        Width = oriItem.Width,
                    };

                    // Title and field are copied only for custom columns.
                    if (oriItem.custom)
                    {
                        item.custom = true;
                        item.title = oriItem.title;
                        item.field = oriItem.field;
                    }

                    result.Add(item);

                    index++;
                }
            }

            result = result.OrderBy(p => p.Index).ToList();
            return result;
        }
    }
}
