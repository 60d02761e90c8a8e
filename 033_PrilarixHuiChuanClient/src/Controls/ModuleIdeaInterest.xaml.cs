/*
 * Provides a popup control for picking up to five creative-industry interest items from a tree
 * shown in MyJwUnionBox. The tree is built either from the account's database (InitIdeaDataList
 * with an id) or from the IdeaIndustrySource JSON default (parameterless InitIdeaDataList), and is
 * flattened into KeyValueUnionItem rows linked by Parent keys. In both paths, a second-level node
 * with no children gets a "-1000" prefix on its key, and a copy carrying its original key is added
 * under it, so the node still has a selectable child. SetValue restores a selection and GetValue
 * reads it back; ResultFilter calls GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Client;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using static QuaveNor.BelnoDex.Material;
using QuaveNor.V3;
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Logger = Prilarix.HuiChuan.Client.Controls.IdeaInterestLogger;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleIdeaInterest.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaInterest : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {

        /// <summary>
        /// Account id kept from InitIdeaDataList(long); it chooses the database index that the tree
        /// query runs against.
        /// </summary>
        long AccId;
        /// <summary>
        /// Single result object that GetValue fills through Success or Fail on every call.
        /// </summary>
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();
        public ModuleIdeaInterest()
        {
            InitializeComponent();
        }
        //创意行业树
        //初始化创意行业树的数据
        public void InitIdeaDataList(long accId)
        {
            try
            {
                AccId = accId;
                //获取其他账户树状结构
                this.MyJwUnionBox.SetDataSource(this.GetOtherAccRegion(AccId));
                //三级行业展开与收起
                this.JwButton_All_0.Click += YJJiaoJG;
                this.JwButton_All_1.Click += JwButton_All_2_Click;
                this.JwButton_All_2.Click += Button_All_1_Click;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ErrorCode.HcError, ex);
            }
        }
        public void InitIdeaDataList()
        {
            try
            {
                //获取树状结构
                this.MyJwUnionBox.SetDataSource(this.SetAccCreativeIndustryTreeQW());

                //三级行业展开与收起
                this.JwButton_All_0.Click += YJJiaoJG;
                this.JwButton_All_1.Click += JwButton_All_2_Click;
                this.JwButton_All_2.Click += Button_All_1_Click;
            }
            catch (Exception ex)
            {
                Logger.WriteError(ErrorCode.HcError, ex);
            }
        }
        /// <summary>
        /// Reads the Id, Name and ParentId of every industry row from the database index that
        /// DBKeyHelper picks for the id, and keys the rows by Id, so a later row with a repeated Id
        /// replaces the earlier one.
        /// </summary>
        private List<KeyValueUnionItem> GetOtherAccRegion(long Id)
        {
            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            var reader = MaterialCreativeIndustryTree.Select(MaterialCreativeIndustryTree.Id, MaterialCreativeIndustryTree.Name, MaterialCreativeIndustryTree.ParentId).ExecuteDataReader(DBKeyHelper.GetDBIndex(Id));
            Dictionary<string, KeyValueUnionItem> dict = new Dictionary<string, KeyValueUnionItem>();
            foreach (var c in reader.Read())
            {
                var item = new KeyValueUnionItem();
                item.Key = c[MaterialCreativeIndustryTree.Id].ToString();
                item.Value = c[MaterialCreativeIndustryTree.Name].ToString();
                item.Parent = c[MaterialCreativeIndustryTree.ParentId].ToString();
                dict[item.Key] = item;
            }
            //竟然缺少了三级行业
            foreach (var item in dict)
            {
                //获取等级，如果没有父级行，说明是二级行业（一级虚拟行业），
                int leve = GetLeve(dict, item.Value, 1);
                // Level 2 means the item's parent is in dict but that parent's own parent is not.
                // For a childless key "12", the item becomes "-100012" and a new row keyed "12" is
                // added beneath it.
                if (leve == 2)
                {
                    // Looks for any row naming this key as Parent; the dictionary key stays the
                    // original id even after the item's Key is rewritten below.
                    if (dict.Find(k => k.Value.Parent == item.Key).Value == null)
                    {
                        items.Add(new KeyValueUnionItem() { Key = item.Value.Key, Parent = "-1000" + item.Value.Key, Tag = item.Value.Tag, Value = item.Value.Value });
                        item.Value.Key = "-1000" + item.Value.Key;
                    }
                }
            }
            // The added copies come first in the returned list, followed by every row from dict,
            // including the re-keyed ones.
            items.AddRange(dict.Select(p => p.Value));
            return items;
        }
        //获取创意行业树
        private List<KeyValueUnionItem> SetAccCreativeIndustryTreeQW()
        {
            //创意行业
            var indusTreeWY = MyJson.Deserialize(DefaultValueConfig.IdeaIndustrySource,
                                                    new List<CreativeIndustryTree>());
            // A missing or empty config returns null, which the parameterless InitIdeaDataList
            // passes straight to SetDataSource.
            if (indusTreeWY == null || indusTreeWY.Count == 0)
            {
                return null;
            }
            // Tag holds depth: roots get 1, their children 2, grandchildren 3, and so on.
            var data = GetCreativeIndustryTreeData(indusTreeWY.ToArray(), 1);
            //需要添加-1的二级行业
            var neeAdd = new List<KeyValueUnionItem>();
            foreach (var item in data)
            {
                // Level-2 items with no child get the same re-keying as in GetOtherAccRegion, with
                // the added copy tagged as level 3.
                if (MyConvert.ToInt(item.Tag, 0) == 2)
                {
                    // Parent may be null when parentId is null, so such nodes are skipped here.
                    if (data.Find(p => p.Parent != null && p.Parent.Equals(item.Key)) == null)
                    {
                        neeAdd.Add(new KeyValueUnionItem() { Key = item.Key, Parent = "-1000" + item.Key, Tag = 3, Value = item.Value });
                        item.Key = "-1000" + item.Key;
                    }
                }
            }
            // The copies are appended after the loop because adding to data while enumerating it
            // would throw.
            data.AddRange(neeAdd);
            return data;
        }
        /// <summary>
        /// Flattens the tree depth-first in pre-order, so each node is followed by its whole
        /// subtree; Key and Parent become strings, or null when the source value is null. Any
        /// exception is logged and makes that call return null.
        /// </summary>
        private List<KeyValueUnionItem> GetCreativeIndustryTreeData(CreativeIndustryTree[] list, int tag)
        {
            try
            {
                List<KeyValueUnionItem> data = new List<KeyValueUnionItem>();
                foreach (var item in list)
                {
                    //父类行业
                    data.Add(new KeyValueUnionItem()
                    {
                        Key = item.value?.ToString(),
                        Parent = item.parentId?.ToString(),
                        Value = item.name,
                        Tag = tag,
                    });
                    //子类行业
                    if (item.children == null || item.children.Length == 0)
                    {
                        continue;
                    }
                    var res = GetCreativeIndustryTreeData(item.children, tag + 1);
                    // A null result from a child call skips that subtree, while the parent row
                    // already added stays in the list.
                    if (res == null || res.Count == 0)
                    {
                        continue;
                    }
                    data.AddRange(res);
                }
                return data;
            }
            catch (Exception ex)
            {
                Logger.WriteError("行业展示父行业五级", ex);
                return null;
            }

        }
        /// <summary>
        /// Walks Parent links upward, adding one for each ancestor found in dict. Example: starting
        /// at 1, an item whose parent is a root (a row whose own parent is absent) returns 2.
        /// </summary>
        private int GetLeve(Dictionary<string, KeyValueUnionItem> dict, KeyValueUnionItem value, int leve)
        {
            if (!dict.TryGetValue(value.Parent, out KeyValueUnionItem dic))
            {
                return leve;
            }
            return GetLeve(dict, dic, leve += 1);
        }

        //二级行业展开与收起
        private void Button_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }
        //一级行业展开与收起
        private void YJJiaoJG(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }
        /// <summary>
        /// Passes -2 to GetSelectedItems and copies the returned items. Six or more items fail with
        /// the message, so five is the largest count accepted; a null or empty selection succeeds
        /// with an empty list.
        /// </summary>
        public Result<List<KeyValueUnionItem>> GetValue()
        {
            List<KeyValueUnionItem> result = new List<KeyValueUnionItem>();
            var children = this.MyJwUnionBox.GetSelectedItems(-2);
            if (children != null && children.Count > 0)
            {
                foreach (var child in children)
                {
                    result.Add(child);
                }
                if (children.Count > 5)
                {
                    return this.Result.Fail("行业兴趣关键词最多支持选择5个");
                }
            }
            return this.Result.Success(result);
        }
        /// <summary>
        /// Collects the items' keys, dropping duplicates while keeping first-seen order, then
        /// selects them in the tree; null or empty input leaves the current selection as it is.
        /// </summary>
        public void SetValue(List<KeyValueUnionItem> datas)
        {
            if (datas == null || datas.Count <= 0)
                return;
            List<string> selKeys = new List<string>();
            foreach (var item in datas)
            {
                if (!selKeys.Contains(item.Key))
                {
                    selKeys.Add(item.Key);
                }
            }
            this.MyJwUnionBox.SetSelectedKeys(selKeys.ToArray());
        }
        /// <summary>
        /// Passes the keys as given, duplicates included; any error from the tree is logged instead
        /// of thrown.
        /// </summary>
        public void SetValue(List<string> keys)
        {
            try
            {
                if (keys == null || keys.Count <= 0) return;
                this.MyJwUnionBox.SetSelectedKeys(keys.ToArray());
            }
            catch (Exception ex)
            {
                Logger.WriteError("回显-错误：" + ex.ToString());
            }
        }
        /// <summary>
        /// The popup's result comes from GetValue, so the five-item limit applies here too.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

    }
}
