/*
 * Builds a popup for choosing shop crowds for one account. On construction it fetches a dictionary
 * for the account through BaiduFeedEnumManager, deserializes the JSON value into ShopCrowd records
 * and turns each record into a KeyValueUnionItem linked to its parent. It then loads these items
 * into MyJwUnionBox. Three buttons pass a level index (0, 1 or 2) to the box's level selection.
 * ResultFilter calls GetValue, which gathers the selected items from every level and returns them
 * keyed by the crowd type recorded during loading.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Common;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 定向设置 - 店铺人群
    /// </summary>
    public partial class ShopCrowdModel : UserControlPopup, IResultFilter<Dictionary<ShopCrowdType, List<KeyValueUnionItem>>>
    {
        public long AccId { get; set; }

        public List<KeyValueUnionItem> _DataList = new List<KeyValueUnionItem>();

        public ShopCrowdType shopCrowdType { get; set; }

        public ShopCrowdModel(long aAccId)
        {
            // AccId is set before Init runs because Init reads it to load the list, and
            // InitializeComponent must come before Init so the box and buttons exist.
            this.AccId = aAccId;
            InitializeComponent();
            Init();
        }

        void Init()
        {
            try
            {
                // If loading or setting the data source throws, the error is logged and the three
                // button handlers below are never attached.
                MyJwUnionBox.SetDataSource(GetCrowdTypeList(AccId));

                JwButton_All_0.Click += JwButton_All_0_Click;
                JwButton_All_1.Click += JwButton_All_1_Click;
                JwButton_All_2.Click += JwButton_All_2_Click;
            }
            catch (Exception ex)
            {
                AppManager.Logger.Error("窄投放ID设置异常", ex);
            }
        }

        List<KeyValueUnionItem> GetCrowdTypeList(long a)
        {
            var dic = BaiduFeedEnumManager.SetBaiduFeedClassifyEnumCacheShopCrowd(a);

            // A null dictionary gives an empty list, so the box shows no items.
            if (dic == null)
            {
                return new List<KeyValueUnionItem>();
            }
            var ShopcrowdList = new List<ShopCrowd>();


            foreach (var kv in dic)
            {
                // The key stored here is later the only key in the dictionary that GetValue
                // returns.
                this.shopCrowdType = kv.Key;

                ShopcrowdList = MyJson.Deserialize<List<ShopCrowd>>(kv.Value);
            }


            foreach (var item in ShopcrowdList)
            {
                var UnionItem = new KeyValueUnionItem();

                UnionItem.Key = item.CrowdId.ToString();
                UnionItem.Value = item.CrowdName;


                // For example, CrowdId 15 with ParentId 3 becomes Key "15" and Parent "3", while
                // ParentId 0 marks a root and becomes Parent "-1".
                if (item.ParentId != 0)
                {
                    UnionItem.Parent = item.ParentId.ToString();
                }
                else
                {
                    UnionItem.Parent = "-1";
                }

                // Items are appended to the public _DataList field, and that same list instance is
                // returned.
                _DataList.Add(UnionItem);

            }

            return _DataList;
        }

        /// <summary>
        /// Each of the three handlers passes only its own level index to SetLevelSelected.
        /// </summary>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(0);
        }

        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(2);
        }

        public Result<Dictionary<ShopCrowdType, List<KeyValueUnionItem>>> Result { get; private set; } = new Result<Dictionary<ShopCrowdType, List<KeyValueUnionItem>>>();

        #region how to
        public Result<Dictionary<ShopCrowdType, List<KeyValueUnionItem>>> GetValue()
        {
            var ShopCrowdList = new List<KeyValueUnionItem>();

            // Levels are read from deepest to top, so the combined list holds level 2 items first,
            // then level 1, then level 0.
            var JwUnionBoxItem_2 = MyJwUnionBox.GetSelectedItems(2);
            var JwUnionBoxItem_1 = MyJwUnionBox.GetSelectedItems(1);
            var JwUnionBoxItem_0 = MyJwUnionBox.GetSelectedItems(0);

            foreach (var item in JwUnionBoxItem_2)
            {
                ShopCrowdList.Add(item);
            }

            foreach (var item in JwUnionBoxItem_1)
            {
                ShopCrowdList.Add(item);
            }

            foreach (var item in JwUnionBoxItem_0)
            {
                ShopCrowdList.Add(item);
            }

            // Success is returned even when nothing is selected, in which case the single entry
            // holds an empty list.
            return this.Result.Success(new Dictionary<ShopCrowdType, List<KeyValueUnionItem>>
            {
                [shopCrowdType] = ShopCrowdList
            });

        }

        public void SetValue(Dictionary<ShopCrowdType, List<KeyValueUnionItem>> Data)
        {

        }

        public override IResult ResultFilter()
        {
            // The popup's result is simply whatever GetValue builds from the current selection.
            return GetValue();
        }
        #endregion
    }
}
