/*
 * Lets the user choose device price ranges as a filter and report them as a string array. One
 * group box chooses between key "56" and a range-by-range mode, and a second group box holds the
 * price ranges. Choosing "56" hides the range box. GetValue and ResultFilter read the choice back,
 * and SetValue restores it from a saved array.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 机型价格 类目
    /// </summary>
    public partial class ModuleLaunchPrice : UserControlPopup, IResultFilter<string[]>
    {

        public ModuleLaunchPrice()
        {
            InitializeComponent();

            JwGroupBox_Price.Selected += OnJwGroupBox_PriceSelected;
        }

        /// <summary>
        /// Handles Selected on the mode box and keeps the range box hidden only while key "56" is
        /// chosen.
        /// </summary>
        private void OnJwGroupBox_PriceSelected(Prilarix.Common.KeyValueItem a)
        {
            if (a.Key.Equals("56"))
            {
                JwGroupBox_SetPrice.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_SetPrice.Visibility = Visibility.Visible;
            }
        }

        public Result<string[]> Result { get; private set; } = new Result<string[]>();

        public Result<string[]> GetValue()
        {
            // Selected key 56 yields the single value "56" without reading price ranges.
            int selectedKey = JwGroupBox_Price.GetSelectedKey<int>();
            if (selectedKey == 56)
            {
                return Result.Success(new string[] { "56" });
            }

            List<string> list = JwGroupBox_SetPrice.GetSelectedKeys<string>();

            // In range-by-range mode, a null or empty selection fails with a prompt message
            // instead of returning an empty array.
            if (list == null || list.Count <= 0)
            {
                return Result.Fail("请选择机型价格");
            }
            else
            {
                return Result.Success(list.ToArray());
            }
        }

        public void SetShow(int curNum)
        {
            SetDesc("已经设置" + curNum + "个类目，数据转化和询盘没有相关性，不建议使用该方式生成计划名称");
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(string[] data)
        {
            // Null, empty or exactly ["56"] restore mode "56". Any other array selects mode "1"
            // and checks the given range keys, so ["2"] checks range 2.
            if (data == null || data.Length == 0 || (data.Length == 1 && data[0] == "56"))
            {
                JwGroupBox_Price.SetSelectedByKey("56");
            }
            else
            {
                JwGroupBox_Price.SetSelectedByKey("1");
                JwGroupBox_SetPrice.SetSelectedByKey(data);                
            }
        }
    }
}
