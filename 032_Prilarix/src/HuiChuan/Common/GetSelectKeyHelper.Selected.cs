using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Common
{
    public static partial class GetSelectKeyHelper
    {
        /// <summary>
        /// getExSelectedKeys(grid, indexes) (033 KeywordControl, SEMIdeaControl, GroupControl and the CommandManager
        /// jobs they hand it to): the grid's selection as the Bll's GetExSelectedModel, as the Sogou editor's
        /// KeywordControl builds it: past MaxDisplay with select-all on, the keys left unselected (IsExceptSelected);
        /// else the selected keys; ids grouped by account (Key[0] is the row id, as the screens' Convert reads it),
        /// mIndexs the grid's search indexes.
        /// </summary>
        public static GetExSelectedModel getExSelectedKeys(ExGridData grid, SearchIndex[] indexes)
        {
            GetExSelectedModel model = new GetExSelectedModel();
            model.GetDic = new Dictionary<long, List<long>>();
            model.mIndexs = (indexes ?? new SearchIndex[0]).ToList();
            List<SearchKey> keys;
            if (grid.TotalCount < grid.MaxDisplay || grid.IsSelectedAll == false)
            {
                model.IsExceptSelected = false;
                keys = grid.GetSelectedKeys();
            }
            else
            {
                model.IsExceptSelected = true;
                keys = grid.GetExceptSelectedKeys();
            }
            foreach (SearchKey key in keys ?? new List<SearchKey>())
            {
                if (!model.GetDic.ContainsKey(key.DBIndex.ID))
                {
                    model.GetDic[key.DBIndex.ID] = new List<long>();
                }
                model.GetDic[key.DBIndex.ID].Add((long)key.Key[0]);
            }
            model.GetSelected = model.GetDic.Select(item => new SelectedIndex<long>(0, item.Key, item.Value, 0)).ToList();
            return model;
        }
    }
}
