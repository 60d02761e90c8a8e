/*
 * A popup region picker that loads the Baidu feed regions into a union box as a tree and returns
 * the regions the user chose. The constructor builds the data once. It fills MAreaDict with each
 * parent key's direct children and gives the same items to the box as a flat list. GetValue later
 * reads the box selection and expands the two synthetic roots, "0" and the overseas key, into
 * their children through MAreaDict. Four buttons each select one level of the box.
 */
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Enum;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using QuaveNor.Region;

namespace Prilarix.Baidu.Feed.Client.Controls.Target.Control
{
    /// <summary>
    /// TargetArea.xaml 的交互逻辑
    /// </summary>
    public partial class Region : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        /// <summary>
        /// Holds parent key to direct children, filled only in BuildUnionBox. A key appears only
        /// after at least one item names it as its parent.
        /// </summary>
        private Dictionary<string, List<KeyValueUnionItem>> MAreaDict = new Dictionary<string, List<KeyValueUnionItem>>();

        public Region()
        {            
            this.InitializeComponent();
            // InitPage must run after InitializeComponent, because MyJwUnionBox and the buttons
            // are created from the XAML.
            InitPage();
        }

        #region IResultFilter
        /// <summary>
        /// 属性差距回数据
        /// </summary>
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();
        /// <summary>
        /// base类覆盖打印
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Result<List<KeyValueUnionItem>> GetValue()
        {
            List<KeyValueUnionItem> tlist = new List<KeyValueUnionItem>();
            // When this call returns items, a root key is replaced by its direct children and any
            // other item is kept as is. For example, selecting "0" yields the parentless regions
            // plus Taiwan, Northeast and North China, one level deep.
            var b = MyJwUnionBox.GetSelectedItems(-1);
            if (b != null && b.Count > 0)
            {
                foreach (var item in b)
                {
                    var key = item.Key;
                    if (key.Equals("0") || key.Equals(ConstValues.OverSea))
                    {
                        tlist.AddRange(MAreaDict[key]);
                    }
                    else
                    {
                        tlist.Add(item);
                    }
                }
            }
            else
            {
                //未选中
                var tempList = MyJwUnionBox.GetSelectedItems(0);
                if (tempList != null && tempList.Count > 0)
                {
                    foreach (var item in tempList)
                    {
                        var key = item.Key;
                        tlist.AddRange(MAreaDict[key]);
                    }
                }
            }

            return this.Result.Success(tlist);
        }
        /// <summary>
        /// 外部设置地域的实例
        /// </summary>
        public void SetValue(List<KeyValueUnionItem> data)
        {

        }
        #endregion


        #region 地域

        private void InitPage()
        {
            MyJwUnionBox.SetDataSource(BuildUnionBox());

            //bind button action
            JwButton_All_0.Click += JwButton_All_OnClick_0;
            JwButton_All_1.Click += JwButton_All_OnClick_1;
            JwButton_All_2.Click += JwButton_All_OnClick_2;
            JwButton_All_3.Click += JwButton_All_OnClick_3;
        }

        /// <summary>
        /// 合并地图
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> BuildUnionBox()
        {
            try
            {
                var returnData = new List<KeyValueUnionItem>();

                // Each region gets one flat item, and its Parent key links it into the tree.
                var areaData = new RegionBaiduFeed().GetAllRegions();
                // The two synthetic roots come first in the list. Any region without a parent is
                // given "0", so it hangs under the nationwide root.
                returnData.Add(new KeyValueUnionItem() { Key = "0", Value = "全国" });
                returnData.Add(new KeyValueUnionItem() { Key = ConstValues.OverSea, Value = "海外" });
                foreach (var area in areaData)
                {
                    // Skips null entries, the "local" entry and codes 0 and 9999999. A code of 0
                    // would produce the key "0" and clash with the nationwide root.
                    if (area != null && area.Code != 9999999 && !area.Name.Equals("local") && area.Code != 0)
                    {
                        KeyValueUnionItem item = new KeyValueUnionItem();
                        item.Key = area.Code.ToString();
                        item.Value = area.Name;
                        item.Parent = area.Parent == null ? "0" : area.Parent.Code.ToString();

                        // These name checks override the Parent taken from the data. The Hong Kong
                        // groups move under the overseas root, and Taiwan, Northeast and North
                        // China move to the top level.
                        if (area.Name.Equals("香港") || area.Name.Equals("港澳"))
                        {
                            item.Parent = ConstValues.OverSea;
                        }

                        if (area.Name.Equals("台湾") || area.Name.Equals("东北") || area.Name.Equals("华北"))
                        {
                            item.Parent = "0";
                        }

                        // Creates a parent's child list when its first child arrives.
                        if (!MAreaDict.ContainsKey(item.Parent))
                        {
                            MAreaDict[item.Parent] = new List<KeyValueUnionItem>();
                        }

                        MAreaDict[item.Parent].Add(item);
                        returnData.Add(item);
                    }
                }

                return returnData;
            }
            catch (Exception ex)
            {
                // On any exception the error is logged and null is returned instead of a partial
                // list. Entries already added to MAreaDict stay.
                MainTabControl.MyLog.Error("BuildUnionBox 执行失败:", ex);
                return null;
            }
        }

        /// <summary>
        /// Each of the four handlers passes its own level number, 0 to 3, to SetLevelSelected. They
        /// are wired up in InitPage.
        /// </summary>
        private void JwButton_All_OnClick_3(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(3);
        }

        private void JwButton_All_OnClick_2(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(2);
        }

        private void JwButton_All_OnClick_1(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_OnClick_0(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox.SetLevelSelected(0);
        }

        #endregion
    }
}
