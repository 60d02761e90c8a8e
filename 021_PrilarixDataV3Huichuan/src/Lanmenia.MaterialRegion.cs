/*
 * Saves the region tree in the account's database and reads it back as a flat list. ListEvent
 * flattens the incoming tree two levels deep through CreateTreeItem and skips the database when
 * that yields no rows. GetRegionEvent selects the stored id, name, parent and level and maps each
 * row back to a TreeItem with the ToTreeItem extension.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// 保存地区数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, TreeItem[] datas)
        {
            var pas = CreateTreeItem(datas);
            // Returning 0 here keeps a null or empty datas array from reaching Insert.
            if (pas.Count <= 0)
            {
                return 0;
            }
            return HuiChuan.MaterialRegion.Insert(pas.ToArray()).ExecuteNonQuery(GetAuthDBIndex(auth));
        }

        /// <summary>
        /// 生成上传地区数据数组
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<Parameters> CreateTreeItem(TreeItem[] datas)
        {
            if (datas == null || datas.Length == 0)
            {
                return new List<Parameters>();
            }
            var ps = new List<Parameters>();
            foreach (var model in datas)
            {
                var item = new ParameterArray();
                item.Add(HuiChuan.MaterialRegion.Id, model.Id);
                item.Add(HuiChuan.MaterialRegion.Name, model.Name);
                item.Add(HuiChuan.MaterialRegion.Level, model.Level);
                item.Add(HuiChuan.MaterialRegion.ParentId, model.Parent);
                // Only roots and their direct children are written; the children's own Children
                // are never visited. Level and ParentId are taken from each model's Level and
                // Parent rather than computed from position, and a root with null Children throws
                // here.
                foreach (var child in model.Children)
                {
                    var childitem = new ParameterArray();
                    childitem.Add(HuiChuan.MaterialRegion.Id, child.Id);
                    childitem.Add(HuiChuan.MaterialRegion.Name, child.Name);
                    childitem.Add(HuiChuan.MaterialRegion.Level, child.Level);
                    childitem.Add(HuiChuan.MaterialRegion.ParentId, child.Parent);
                    ps.Add(childitem);
                }
                // Each root's children are added before the root itself, so a root with two
                // children yields child, child, root.
                ps.Add(item);
            }
            return ps;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TreeItem[] GetRegionEvent(Auth auth)
        {
            var data = HuiChuan.MaterialRegion.Select(HuiChuan.MaterialRegion.Id, HuiChuan.MaterialRegion.Name, HuiChuan.MaterialRegion.ParentId, HuiChuan.MaterialRegion.Level).ExecuteDataReader(GetAuthDBIndex(auth));
            // Null is returned both when the reader is null and when Read gives null; an empty but
            // non-null result maps to an empty array.
            if (data == null)
            {
                return null;
            }
            var re = data.Read();
            if (re == null)
            {
                return null;
            }
            return re.Select(m => m.ToTreeItem()).ToArray();
        }
    }

    /// <summary>
    /// A stored region row (Id, Name, ParentId, Level as GetRegionEvent selects them) as the flat
    /// TreeItem that ListEvent stored it from; Children are not rebuilt.
    /// </summary>
    internal static class MaterialRegionRows
    {
        internal static TreeItem ToTreeItem(this DataReaderItem row)
        {
            return new TreeItem
            {
                Id = row[HuiChuan.MaterialRegion.Id],
                Name = row[HuiChuan.MaterialRegion.Name],
                Parent = row[HuiChuan.MaterialRegion.ParentId],
                Level = row[HuiChuan.MaterialRegion.Level]
            };
        }
    }
}
