/*
 * Represents one entry as a select box of chosen items, a label of the form "chosen/total" and an
 * add button. The label is the shared state: UpdateCount rewrites either half, the add handler and
 * GetValue parse the total back out of it, and deletions in the select box reset the chosen half.
 * Adding asks the parent for items through SelectClickEvent, appends them with fresh unique keys
 * and trims the list back to the total. GetValue passes only when the total is zero or the number
 * of chosen items equals it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using static Prilarix.Control.JwSelectBox;

namespace Prilarix.Baidu.Feed.Client.Controls.Common.AddName
{

    public partial class AddItemCustomItem : UserControl
    {
        public event Func<object, List<KeyValueItem>> SelectClickEvent;
        public event Action<List<KeyValueItem>> SelectedEvent;
        public event Action<List<KeyValueItem>> DeepTransTypeEvent;
        /// <summary>
        /// The entry this row stands for; its Key identifies the row in the parent control.
        /// </summary>
        private KeyValueItem keyValueItem { get; set; } = new KeyValueItem();//当前的对象

        public KeyValueItem KeyValueItem { get => keyValueItem; set => keyValueItem = value; }

        public AddItemCustomItem(KeyValueItem aKeyValueItem, int sumCount)
        {
            InitializeComponent();

            InitData(aKeyValueItem, sumCount);
        }

        private void InitData(KeyValueItem a, int b)
        {
            //初始化
            KeyValueItem = a;

            int itemCountOne = 0;
            if (KeyValueItem != null)
            {
                JwSelectBox_Default.Title = KeyValueItem.Value;
                // When the entry's Tag is a page array, its pages become the initial items, keyed
                // by page id and labelled by page name.
                if (KeyValueItem.Tag is ModuleSitePageItem[] aModuleSitePageItems)
                {
                    JwSelectBox_Default.SetDataSource(aModuleSitePageItems.Select(c => new KeyValueItem()
                    {
                        Key = c.PageId.ToString(),
                        Value = c.PageName,
                        Tag = c
                    })?.ToList());

                    // The chosen half starts at 1 whenever a page array is present, whatever its
                    // length; otherwise it starts at 0.
                    itemCountOne = 1;//是打开的
                }

            }

            //更新个数图
            UpdateCount(itemCountOne, b);

            // Reads the total from the label text after '/', then asks the parent for items to
            // add.
            JwButton_Add.Click += (aSender, aE) =>
            {
                //当前看到的个数
                int existCount = MyConvert.ToInt(JwLabel_Count.Content.ToString().Split('/')[1]);

                //新增
                List<KeyValueItem> addItems = SelectClickEvent?.Invoke(aSender);

                // Without braces this check guards only the SelectedEvent call; the steps after it
                // run even when nothing was returned.
                if (addItems != null && addItems.Count!=0)

                SelectedEvent?.Invoke(addItems);

                //子个数
                List<KeyValueItem> childrenExistItems = JwSelectBox_Default.GetKeyValueItems();
                if (childrenExistItems == null)
                {
                    childrenExistItems = new List<KeyValueItem>();
                }

                //初始化一个
                if (addItems == null)
                {
                    addItems = new List<KeyValueItem>() { };
                }

                //已经存了10 个，但是显示的是10个以上  应该判断 
                if (childrenExistItems.Count < existCount)
                {
                    // Items are appended only while the list is below the total, and each copy
                    // gets a new GUID prefix on its key, so picking the same item twice yields two
                    // distinct entries.
                    childrenExistItems.AddRange(addItems.Select(c => new KeyValueItem() { Key = MyGuid.NewGuid() + "_" + c.Key, Value = c.Value, Tag = c.Tag }));
                }

                //大了
                if (childrenExistItems.Count > existCount)
                {
                    // Reversing, dropping from the front and reversing back keeps the first total
                    // items and discards the newest; e.g. total 3 with 2 existing plus 3 added
                    // gives 5, two are removed, leaving the 2 old ones and the first new one.
                    childrenExistItems.Reverse();
                    childrenExistItems.RemoveRange(0, childrenExistItems.Count - existCount);
                    childrenExistItems.Reverse();
                }

                
                //设置选中
                JwSelectBox_Default.SetDataSource(childrenExistItems);

                //设置总个数
                UpdateCount(childrenExistItems.Count);
            };


            //删除了一个
            JwSelectBox_Default.DeleteItem += (aJwSelectBox, aItem) =>
            {
                //当前剩的个数
                UpdateCount(aJwSelectBox.Items.Count);
            };

        }

        /// <summary>
        /// 更新条数
        /// </summary>
        /// <param name="existCount"></param>
        /// <param name="sumCount"></param>
        public void UpdateCount(int existCount = -1, int sumCount = -1)
        {
            // A negative argument keeps that half of the label; e.g. "2/5" with UpdateCount(-1, 3)
            // becomes "2/3". Null content is read as "0/0", and label text without '/' throws at
            // arr[1], which is caught and logged.
            try
            {
                string[] arr = JwLabel_Count.Content == null ? "0/0".Split('/') : JwLabel_Count.Content.ToString().Split('/');
                JwLabel_Count.Content = (existCount < 0 ? arr[0] : existCount.ToString()) + "/" + (sumCount < 0 ? arr[1] : sumCount.ToString());
            }
            catch (Exception ex)
            {
                Log.Error(nameof(UpdateCount), ex);
            }

        }

        /// <summary>
        /// 获取选中和个数对不对
        /// </summary>
        /// <returns></returns>
        public Result<List<KeyValueItem>> GetValue()
        {
            // The second part of the label is the total, even though the variables below are named
            // for the existing count.
            var existArr = JwLabel_Count.Content == null ? "0/0".Split('/') : JwLabel_Count.Content.ToString().Split('/');

            //判断个数
            int existInt = existArr == null || existArr.Length != 2 ? 0 : MyConvert.ToInt(existArr[1]);

            List<KeyValueItem> aKeyValueItems = JwSelectBox_Default.GetKeyValueItems();

            //检测
            Result<List<KeyValueItem>> result = new Result<List<KeyValueItem>>();
            // A total of zero accepts any selection, even null; otherwise the chosen count must
            // match exactly, e.g. a "2/3" label with two items fails and "3/3" with three items
            // passes.
            if (existInt != 0)
            {
                if (aKeyValueItems == null || aKeyValueItems.Count == 0 || aKeyValueItems.Count != existInt)
                {
                    return result.Fail("缺少处理");
                }
            }


            return result.Success(aKeyValueItems);

        }

    }
}
