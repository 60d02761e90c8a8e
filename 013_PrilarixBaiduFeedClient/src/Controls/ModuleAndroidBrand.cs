/*
 * Lets the user choose Android brands as a filter and report them as a string array. One group box
 * chooses between key "56" and a brand-by-brand mode, and a second group box holds the brands.
 * Choosing "56" hides the brand box. GetValue and ResultFilter read the choice back, and SetValue
 * restores it from a saved array.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 过滤安卓厂商
    /// </summary>
    public partial class ModuleAndroidBrand : UserControlPopup, IResultFilter<string[]>
    {
        public ModuleAndroidBrand()
        {
            InitializeComponent();

            JwGroupBox_AndroidBrand.Selected += OnJwGroupBox_AndroidBrandSelected;
        }

        /// <summary>
        /// Handles Selected on the mode box and hides the brand box only while key "56" is chosen,
        /// so the brand box is shown only in brand-by-brand mode.
        /// </summary>
        private void OnJwGroupBox_AndroidBrandSelected(Prilarix.Common.KeyValueItem a)
        {
            if (a.Key.Equals("56"))
            {
                JwGroupBox_SetAndroidBrand.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_SetAndroidBrand.Visibility = Visibility.Visible;
            }
        }

        public Result<string[]> Result { get; private set; } = new Result<string[]>();

        public Result<string[]> GetValue()
        {
            // Selected key 56 yields the single value "56" without reading the brand list.
            int selectedKey = JwGroupBox_AndroidBrand.GetSelectedKey<int>();
            if (selectedKey == 56)
            {
                return Result.Success(new string[] { "56" });
            }

            List<string> list = JwGroupBox_SetAndroidBrand.GetSelectedKeys<string>();

            // In brand-by-brand mode, a null or empty brand list fails with a prompt message
            // instead of returning an empty array.
            if (list == null || list.Count <= 0)
            {
                return Result.Fail("请选择安卓厂商");
            }
            else
            {
                return Result.Success(list.ToArray());
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetShow(int curNum)
        {
            SetDesc("已经设置" + curNum + "个类目，数据转化和询盘没有相关性，不建议使用该方式生成计划名称");
        }

        public void SetValue(string[] data)
        {
            // Null, empty or exactly ["56"] restore mode "56". Any other array selects mode "1"
            // and checks the given brand keys, so ["3","7"] checks brands 3 and 7.
            if (data == null || data.Length == 0 || (data.Length == 1 && data[0] == "56"))
            {
                JwGroupBox_AndroidBrand.SetSelectedByKey("56");
            }
            else
            {
                JwGroupBox_AndroidBrand.SetSelectedByKey("1");
                JwGroupBox_SetAndroidBrand.SetSelectedByKey(data);
            }
        }
    }
}
