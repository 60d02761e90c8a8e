/*
 * Lets the user pick a conversion-tracking option in a popup. DataBinding(accountId) loads the
 * account's Material_AdConvert rows and splits them into a web item list and an app item list,
 * which back two combo boxes. Choosing a type in JwGroupBox_Type decides which of the unset text
 * box and the three combo boxes is visible. GetValue then returns the selected item's Tag as a
 * Result. DataBinding must run before either combo box can offer entries, because both lists start
 * empty.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.HuiChuan.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 修改转化跟踪
    /// </summary>
    public partial class UpdateConvert : UserControlPopup, IUserControlDataFilter
    {
        //转换跟踪网站选项
        private List<JwComboBoxItem> adConvertWebItems = new List<JwComboBoxItem>();

        //转换跟踪APP选项
        private List<JwComboBoxItem> adConvertAppItems = new List<JwComboBoxItem>();

        /// <summary>
        /// Starts with only the web combo box visible, then hooks the type selection so that each
        /// choice shows exactly one of the four inputs.
        /// </summary>
        public UpdateConvert()
        {
            InitializeComponent();
            //设置默认值
            this.JwComboBox_ConvertWeb.Visibility = Visibility.Visible;
            this.JwComboBox_ConvertApp.Visibility = Visibility.Collapsed;
            this.JwComboBox_Download.Visibility = Visibility.Collapsed;
            this.JwTextBox_UnSet.Visibility = Visibility.Collapsed;

            this.JwGroupBox_Type.Selected += (a) =>
            {
                int type = MyConvert.ToInt(a.Key, 0);
                // Keys outside 0 to 3 match no case, so visibility stays as it was.
                switch (type)
                {
                    //不修改1转化2应用3下载
                    case 0:
                        this.JwTextBox_UnSet.Visibility = Visibility.Visible;
                        this.JwComboBox_ConvertWeb.Visibility = Visibility.Collapsed;
                        this.JwComboBox_ConvertApp.Visibility = Visibility.Collapsed;
                        this.JwComboBox_Download.Visibility = Visibility.Collapsed;
                        break;
                    case 1:
                        this.JwTextBox_UnSet.Visibility = Visibility.Collapsed;
                        this.JwComboBox_ConvertWeb.Visibility = Visibility.Visible;
                        this.JwComboBox_ConvertApp.Visibility = Visibility.Collapsed;
                        this.JwComboBox_Download.Visibility = Visibility.Collapsed;
                        //刷新UI
                        this.JwComboBox_ConvertWeb.ItemsSource = this.adConvertWebItems;
                        break;
                    case 2:
                        this.JwTextBox_UnSet.Visibility = Visibility.Collapsed;
                        this.JwComboBox_ConvertWeb.Visibility = Visibility.Collapsed;
                        this.JwComboBox_Download.Visibility = Visibility.Collapsed;
                        this.JwComboBox_ConvertApp.Visibility = Visibility.Visible;
                        //刷新UI
                        this.JwComboBox_ConvertApp.ItemsSource = this.adConvertAppItems;
                        break;
                    case 3:
                        this.JwTextBox_UnSet.Visibility = Visibility.Collapsed;
                        this.JwComboBox_ConvertWeb.Visibility = Visibility.Collapsed;
                        this.JwComboBox_ConvertApp.Visibility = Visibility.Collapsed;
                        this.JwComboBox_Download.Visibility = Visibility.Visible;
                        // Download has no item list built here, so it is reset to its first entry
                        // each time type 3 is chosen.
                        this.JwComboBox_Download.SelectedIndex = 0;
                        break;
                }



            };
        }

        /// <summary>
        /// 根据账户加载转化跟踪选项
        /// </summary>
        /// <param name="accountId"></param>
        public void DataBinding(long accountId)
        {
            // Only four columns are fetched, from the database index that accountId.GetDBIndex()
            // yields. Each row later becomes one combo item whose Tag pairs Id (Key) with
            // ConvertType (Value).
            var materials = FeedHuiChuan.Material_AdConvert.Select(accountId.GetDBIndex(),
                FeedHuiChuan.Material_AdConvert.Id,
                FeedHuiChuan.Material_AdConvert.Name,
                FeedHuiChuan.Material_AdConvert.Platform,
                FeedHuiChuan.Material_AdConvert.ConvertType)
                    .ExecuteDataRows();

            // Clearing first keeps repeated calls, for example after switching accounts, from
            // piling up duplicate items.
            this.adConvertWebItems.Clear();
            this.adConvertAppItems.Clear();
            foreach (var material in materials)
            {
                var platform = MyConvert.ToInt(material[FeedHuiChuan.Material_AdConvert.Platform], 0);
                //0:Web 1:Android 2:IOS
                JwComboBoxItem addItem = new JwComboBoxItem()
                {
                    Tag = new KeyValueItem()
                    {
                        Key = material[FeedHuiChuan.Material_AdConvert.Id].ToString(),
                        Value = material[FeedHuiChuan.Material_AdConvert.ConvertType].ToString(),
                    },
                    Content = material[FeedHuiChuan.Material_AdConvert.Name]
                };

                // Platform 1 or 2 goes to the app list. Any other value, including the 0 that an
                // unreadable platform converts to, goes to the web list. For example, platform 2
                // lands in adConvertAppItems, while platform 5 lands in adConvertWebItems.
                if (platform == 1 || platform == 2)
                {
                    this.adConvertAppItems.Add(addItem);
                }
                else
                {
                    this.adConvertWebItems.Add(addItem);
                }
            }

            //更新UI
            this.JwComboBox_ConvertWeb.ItemsSource = this.adConvertWebItems;
            this.JwComboBox_ConvertApp.ItemsSource = this.adConvertAppItems;

        }

        /// <summary>
        /// Branches on the group box's selected key as a string. A missing combo selection yields a
        /// failed Result carrying a message instead of a null Tag.
        /// </summary>
        public override Result GetValue()
        {
            // Key "1" reads the web combo box.
            if ("1".Equals(this.JwGroupBox_Type.GetSelectedKey()))
            {
                if (this.JwComboBox_ConvertWeb.SelectedItem == null)
                {
                    return this.ResultFail("选择网站转化跟踪失败");
                }

                //Tag
                var tag = ((JwComboBoxItem)this.JwComboBox_ConvertWeb.SelectedItem).Tag;
                return ResultSuccess(tag);

            }
            else if ("App".Equals(this.JwGroupBox_Type.GetSelectedKey()))
            {
                if (this.JwComboBox_ConvertApp.SelectedItem == null)
                {
                    return this.ResultFail("选择应用跟踪失败");
                }

                //Tag
                var tag = ((JwComboBoxItem)this.JwComboBox_ConvertApp.SelectedItem).Tag;
                return ResultSuccess(tag);
            }
            else if ("APIType".Equals(this.JwGroupBox_Type.GetSelectedKey()))
            {
                // Key "APIType" needs no combo selection and always returns the fixed pair Key
                // "-1", Value "App".
                var tag = new KeyValueItem()
                {
                    Key = "-1",
                    Value = "App"
                };
                return ResultSuccess(tag);
            }
            else
            {
                // Any other key counts as success with an empty KeyValueItem, which callers
                // receive as no tracking chosen.
                return ResultSuccess(new KeyValueItem());
            }
        }

        /// <summary>
        /// The data's string form is used as a group box key to preselect a type. Null data leaves
        /// the current selection untouched.
        /// </summary>
        public void SetValue(object data)
        {
            if (data != null)
            {
                //设置选择索引
                this.JwGroupBox_Type.SetSelectedByKey(data.ToString());
            }
        }
    }
}
