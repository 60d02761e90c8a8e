/*
 * A popup panel for choosing a price range. A group box picks between no limit (key "0") and a
 * range; two combo boxes give the lower and upper bounds, and four buttons fill in preset ranges.
 * GetValue reads the controls into a Result holding either an empty array or a [min, max] pair,
 * and ResultFilter passes that same result to the popup base. SetValue goes the other way, pushing
 * a stored pair into the controls or falling back to the no-limit choice. The range controls are
 * visible only while a non-zero choice is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// 发布价格
    /// </summary>
    public partial class ModuleLaunchPrice : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// Starts as a new empty Result instance, so the getter does not return null unless the
        /// private setter assigns null.
        /// </summary>
        Result<int[]> _result = new Result<int[]>();
        public Result<int[]> Result
        {
            get
            {
                return _result;
            }
            private set => _result = value;
        }
        /// <summary>
        /// 发布价格
        /// </summary>
        public ModuleLaunchPrice()
        {
            InitializeComponent();
            //控件参数设置
            List<KeyValueItem> itemsFirstPrice = new List<KeyValueItem>()
            {
                new KeyValueItem(){Key="0",Value="0"},
                new KeyValueItem(){Key="5",Value="5" },
                new KeyValueItem(){Key="10",Value="10"},
                new KeyValueItem(){Key="20",Value="20"},
                new KeyValueItem(){Key="50",Value="50"},
                new KeyValueItem(){Key="100",Value="100"},
                new KeyValueItem(){Key="150",Value="150"},
                new KeyValueItem(){Key="200",Value="200"},
                new KeyValueItem(){Key="300",Value="300"},
                new KeyValueItem(){Key="500",Value="500"},
                new KeyValueItem(){Key="600",Value="600"},
                new KeyValueItem(){Key="700",Value="700"},
                new KeyValueItem(){Key="800",Value="800"},
                new KeyValueItem(){Key="900",Value="900"},
                new KeyValueItem(){Key="1000",Value="1000"}
            };
            // The upper list drops 0 and adds the "无最高价" key, which GetValue turns into 11000, so
            // an upper bound above every listed price can be chosen.
            List<KeyValueItem> itemsSecondePrice = new List<KeyValueItem>()
            {
                new KeyValueItem(){Key="5",Value="5" },
                new KeyValueItem(){Key="10",Value="10"},
                new KeyValueItem(){Key="20",Value="20"},
                new KeyValueItem(){Key="50",Value="50"},
                new KeyValueItem(){Key="100",Value="100"},
                new KeyValueItem(){Key="150",Value="150"},
                new KeyValueItem(){Key="200",Value="200"},
                new KeyValueItem(){Key="300",Value="300"},
                new KeyValueItem(){Key="500",Value="500"},
                new KeyValueItem(){Key="600",Value="600"},
                new KeyValueItem(){Key="700",Value="700"},
                new KeyValueItem(){Key="800",Value="800"},
                new KeyValueItem(){Key="900",Value="900"},
                new KeyValueItem(){Key="1000",Value="1000"},
                new KeyValueItem(){Key="无最高价",Value="无最高价"}
            };
            // Keys are prices as text, and GetValue reads them back as int, so every key except
            // "无最高价" must parse as a number.
            JwComboBox_FirstPrice.SetDataSource(itemsFirstPrice);//绑定下拉框数据源
            JwComboBox_SecondePrice.SetDataSource(itemsSecondePrice);//绑定下拉框数据源
            // Collapsed at start so the panel opens in the no-limit state, matching the "0" branch
            // of the Selected handler.
            StackPanel_Price.Visibility = Visibility.Collapsed;//设置样式
            JwGroupBox_Fast.Visibility = Visibility.Collapsed;
            //事件绑定
            JwButton_First.Click += (a, b) =>
            {
                // Each preset writes a lower and an upper key that must exist in the lists above;
                // this one selects 50 to 300.
                JwComboBox_FirstPrice.SetSelectedByKey("50");
                JwComboBox_SecondePrice.SetSelectedByKey("300");
            };
            JwButton_Second.Click += (a, b) =>
            {
                JwComboBox_FirstPrice.SetSelectedByKey("300");
                JwComboBox_SecondePrice.SetSelectedByKey("600");
            };
            JwButton_Third.Click += (a, b) =>
            {
                JwComboBox_FirstPrice.SetSelectedByKey("600");
                JwComboBox_SecondePrice.SetSelectedByKey("800");
            };
            JwButton_Four.Click += (a, b) =>
            {
                // The last preset uses the "无最高价" key, which GetValue reads as the range 800 to
                // 11000.
                JwComboBox_FirstPrice.SetSelectedByKey("800");
                JwComboBox_SecondePrice.SetSelectedByKey("无最高价");
            };
            // Only key "0" hides the range controls, and any other key shows them.
            JwGroupBox_Price.Selected += (item) =>
            {
                if (item.Key.Equals("0"))
                {
                    StackPanel_Price.Visibility = Visibility.Collapsed;//设置样式
                    JwGroupBox_Fast.Visibility = Visibility.Collapsed;
                    return;
                }
                else
                {
                    StackPanel_Price.Visibility = Visibility.Visible;
                    JwGroupBox_Fast.Visibility = Visibility.Visible;
                }

            };
        }
        /// <summary>
        /// 面板数据，检查有无错误
        /// </summary>
        /// <returns></returns>
        public Result<int[]> GetValue()
        {
            int skey = this.JwGroupBox_Price.GetSelectedKey<int>();
            // Key 0 means no limit: an empty array is returned and the combo boxes are ignored
            // even if they hold values.
            if (skey == 0)
            {
                return Result.Success(new int[] { });
            }
            int min = this.JwComboBox_FirstPrice.GetSelectedKey<int>();
            string maxKey = this.JwComboBox_SecondePrice.GetSelectedKey<string>();
            // "无最高价" becomes 11000, and any other key is parsed with 0 as the fallback. For
            // example, picking 300 and "无最高价" yields [300, 11000].
            int max = "无最高价".Equals(maxKey) ? 11000 : MyConvert.ToInt(maxKey, 0);
            // Equal bounds pass this check, so 50 and 50 gives [50, 50].
            if (min > max)
            {
                return Result.Fail("左边价格不能比右边的高");
            }
            return Result.Success(new int[] { min, max });
        }

        /// <summary>
        /// 面板数据，检查有无错误
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Gives the popup base the same validated result that GetValue builds.
            return GetValue();
        }
        /// <summary>
        /// 设置数据，检查有无错误
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(int[] data)
        {
            // Accepts only a pair within 0..11000 whose lower value is strictly below the upper
            // one. [0, 11000] is also rejected because it spans the whole range. For example,
            // [300, 600] passes and [600, 300] falls back to no limit.
            if (data == null || data.Length != 2 || data[0] < 0 || data[0] > 11000 || data[1] < 0 || data[1] > 11000
                || data[0] >= data[1] || (data[0] == 0 && data[1] == 11000))
            {
                JwGroupBox_Price.SetSelectedByKey("0");
                return;
            }
            // Any non-zero key stands for the range choice; the bounds are then matched against
            // the list keys by their decimal text.
            JwGroupBox_Price.SetSelectedByKey("2");
            JwComboBox_FirstPrice.SetSelectedByKey(data[0].ToString());
            JwComboBox_SecondePrice.SetSelectedByKey(data[1].ToString());

        }
        /// <summary>
        /// 设置认领价格
        /// </summary>
        /// <param name="price"></param>
        internal void SetDownPrice(int price)
        {
            // Puts the price into the panel's description with the "第一次下架时" label and the 元 unit.
            this.SetDesc("第一次下架时：" + price + "元");
        }

        // The form 065 PlanControl calls with the selected plan count, as the part's other modules word it.
        public void SetShow(int curNum) => this.SetDesc("已选择：" + curNum.ToString() + " 个");
    }
}
