/*
 * Holds a tab edit: tab ids, an account name and an EditMode, where 1 means overwrite, 2 add and 3
 * delete.
 */
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 标签编辑model
    /// </summary>
    public class TabEditModel
    {
        /// <summary>
        /// 标签
        /// </summary>
        public List<int> Tabs { get; set; }
        public string AccName { get; set; }

        /// <summary>
        /// 1: 覆盖，2:添加, 3:删除
        /// </summary>
        public int EditMode { get; set; }

        /// <summary>
        /// Tabs is copied into a new list, so changing the copy's list leaves the source untouched;
        /// a null Tabs stays null.
        /// </summary>
        public TabEditModel Copy()
        {
            TabEditModel txtModel = new TabEditModel()
            {
                Tabs = Tabs?.Select(e => e).ToList(),
                AccName = AccName,
                EditMode = EditMode
            };
            return txtModel;
        }
    }
}
