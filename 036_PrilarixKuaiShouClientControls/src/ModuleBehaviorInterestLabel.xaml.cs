/*
 * A popup that loads a tree of Kuaishou tags for one account and returns the selected ones as
 * key/value pairs. InitList must run first: it picks behavior tags (mode 0) or interest tags (any
 * other mode), reads them from the account's database into the shared list field, and hands them
 * to MyJwUnionBox. Three buttons select a whole level of the tree. When ResultFilter runs,
 * GetValue takes the selected items and prefixes each key with its ancestors' keys, joined by "-",
 * up to the level-2 ancestor.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.KuaiShou.Helper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleBehaviorInterestLabel.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBehaviorInterestLabel : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// 模式 0 用户行为 1 兴趣
        /// </summary>
        public int Mode { get; set; } = 0;
        /// <summary>
        /// Only used to choose the database index when the tag rows are loaded.
        /// </summary>
        public long AccId { get; set; } = 0L;

        /// <summary>
        /// Rows from the most recent load. GetParentKeyValue searches this list for parents, so it
        /// must hold the same tag set the box shows.
        /// </summary>
        List<KeyValueUnionItem> list;
        public ModuleBehaviorInterestLabel()
        {
            this.InitializeComponent();
            // Each button selects all items at one level, 0, 1 or 2.
            this.JwButton_All_0.Click += JwButton_All_0_Click;
            this.JwButton_All_1.Click += JwButton_All_1_Click;
            this.JwButton_All_2.Click += JwButton_All_2_Click;
        }

        public void InitList(long aAccId, int aMode)
        {
            this.AccId = aAccId;
            this.Mode = aMode;
            // Any Mode value other than 0 loads interest tags.
            if (this.Mode == 0)
            {
                this.MyJwUnionBox.SetDataSource(GetDicUserTagsData(AccId));
            }
            else
            {
                this.MyJwUnionBox.SetDataSource(GetDicInterestTagsData(AccId));
            }
        }

        private List<KeyValueUnionItem> GetDicUserTagsData(long accId)
        {
            list = new List<KeyValueUnionItem>();
            // Id, Name and ParentId are cast to string. Level goes through ToString so that Tag
            // can be compared with the string "2" later.
            var query = Data.V3.KuaiShou.MaterialBehavior
                .Select(Data.V3.KuaiShou.MaterialBehavior.Id, Data.V3.KuaiShou.MaterialBehavior.Name, Data.V3.KuaiShou.MaterialBehavior.ParentId, Data.V3.KuaiShou.MaterialBehavior.Level)
                .ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            foreach (var row in query.Read())
            {
                var item = new KeyValueUnionItem()
                {
                    Key = (string)row[Data.V3.KuaiShou.MaterialBehavior.Id],
                    Value = (string)row[Data.V3.KuaiShou.MaterialBehavior.Name],
                    Parent = (string)row[Data.V3.KuaiShou.MaterialBehavior.ParentId],
                    Tag = row[Data.V3.KuaiShou.MaterialBehavior.Level].ToString()
                };
                list.Add(item);
            }
            return list;
        }
        private List<KeyValueUnionItem> GetDicInterestTagsData(long accId)
        {
            list = new List<KeyValueUnionItem>();
            // Same shape as the behavior query, but reads the interest table, so items have the
            // same Key/Parent/Tag layout.
            var query = Data.V3.KuaiShou.MaterialInterest
                .Select(Data.V3.KuaiShou.MaterialInterest.Id, Data.V3.KuaiShou.MaterialInterest.Name, Data.V3.KuaiShou.MaterialInterest.ParentId, Data.V3.KuaiShou.MaterialInterest.Level)
                .ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            foreach (var row in query.Read())
            {
                var item = new KeyValueUnionItem()
                {
                    Key = (string)row[Data.V3.KuaiShou.MaterialInterest.Id],
                    Value = (string)row[Data.V3.KuaiShou.MaterialInterest.Name],
                    Parent = (string)row[Data.V3.KuaiShou.MaterialInterest.ParentId],
                    Tag = row[Data.V3.KuaiShou.MaterialInterest.Level].ToString()
                };
                list.Add(item);
            }
            return list;
        }
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        /// <summary>
        /// 获取层级关系
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private string GetParentKeyValue(KeyValueUnionItem item, string str)
        {
            // Walks up the parent chain, prepending each parent's key, and stops at the first item
            // tagged "2". Example: C (level 4, parent B), B (level 3, parent A), A (level 2) gives
            // "C", then "B-C", then "A-B-C".
            if (!"2".Equals(item.Tag))//2层停止
            {
                // Parents are matched by Key against Parent in the loaded list.
                var info = list.Find(p => p.Key == item.Parent);
                str = info.Key + "-" + str;
                return GetParentKeyValue(info, str);
            }
            return str;
        }
        public Result<List<KeyValueItem>> Result { get; private set; } = new Result<List<KeyValueItem>>();
        public Result<List<KeyValueItem>> GetValue()
        {
            var list = new List<KeyValueItem>();
            // The local list hides the field. GetParentKeyValue still uses the field's loaded
            // rows.
            var item = this.MyJwUnionBox.GetSelectedItems(-1);
            if (item != null && item.Count > 0)
            {
                foreach (var selectedItem in item)
                {
                    if (!"2".Equals(selectedItem.Tag))//2层停止
                    {
                        // The composed path is written back into the selected item's own Key, so
                        // the box's item changes too.
                        selectedItem.Key = GetParentKeyValue(selectedItem, selectedItem.Key);
                    }
                    list.Add(new KeyValueItem()
                    {
                        Key = selectedItem.Key,
                        Value = selectedItem.Value,
                        Tag = EBehaviorType.instance
                    });
                }
            }
            return this.Result.Success(list);
        }
        public void SetValue(List<KeyValueItem> data)
        {
        }

        /// <summary>
        /// The base popup calls this to get the selection as its result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
