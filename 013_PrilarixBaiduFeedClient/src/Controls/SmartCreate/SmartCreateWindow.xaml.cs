/*
 * A popup that turns the user's choices into a FastCreateCondition: subject type from four radio
 * buttons, campaign type and optimisation target from two group boxes. Changing the campaign type,
 * or clicking the Shop or Web button, rewrites the target list and selects key 3 again.
 * ResultFilter returns GetValue's result.
 */
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Enum;
using Prilarix.Baidu.Feed.Client.SmartCreate.Modules;
using Prilarix.Common;
using System;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate
{
    /// <summary>
    /// SmartCreateWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SmartCreateWindow : UserControlPopup, IResultFilter<FastCreateCondition>
    {
        public Result<FastCreateCondition> Result { get; private set; }

        public SmartCreateWindow()
        {
            Result = new Result<FastCreateCondition>();
            InitializeComponent();
            // Hooked after InitializeComponent, because the group box exists only once the XAML
            // has been loaded.
            JwGroupBox_CampaignType.Selected += JwGroupBox_CampaignType_Selected;
        }

        /// <summary>
        /// 获得数据
        /// </summary>
        public Result<FastCreateCondition> GetValue()
        {
            try
            {
                SmartCreateRadioButton chbSubjectType = null;
                // When none of Web, iOS or Android is checked, Shop is used, so an unchecked Shop
                // button still counts as chosen.
                if (RadioButton_Web.IsChecked == true) chbSubjectType = RadioButton_Web;
                else if (RadioButton_IOS.IsChecked == true) chbSubjectType = RadioButton_IOS;
                else if (RadioButton_Android.IsChecked == true) chbSubjectType = RadioButton_Android;
                else chbSubjectType = RadioButton_Shop;

                var itemValue = new FastCreateCondition();
                // The button's Tag holds the enum number; a Tag that cannot be converted gives 0.
                itemValue.SubjectType = (EType.ESubjectType)MyConvert.ToInt(chbSubjectType.Tag, 0);
                itemValue.eCampaignType = (EType.ECampaignType)JwGroupBox_CampaignType.GetSelectedKey<int>();
                itemValue.OptType = (SDK.Feed.Baidu.EOptTarget)JwGroupBox_OptTarget.GetSelectedKey<int>();
                return this.Result.Success(itemValue);
            }
            catch (Exception ex)
            {
                this.LogError("GetValue", ex);
                // A failure is logged and returns null, not a failed Result, so ResultFilter
                // callers must handle null.
                return null;
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        public void SetValue(FastCreateCondition data)
        {

        }

        private void JwGroupBox_CampaignType_Selected(KeyValueItem item)
        {
            // Key "0" offers key 6 only when Shop is not checked; every other campaign key leaves
            // 6 out.
            if (item.Key.ToString() == "0")
            {
                if (RadioButton_Shop.IsChecked.Value)
                {
                    // The ItemsText format is "key:text;" pairs, with the key being the int read
                    // by GetSelectedKey.
                    JwGroupBox_OptTarget.ItemsText = "7:转化量;3:点击量;4:按钮点击量;";
                }
                else
                {
                    JwGroupBox_OptTarget.ItemsText = "7:转化量;3:点击量;4:按钮点击量;6:表单提交量;";
                }
            }
            else
            {
                JwGroupBox_OptTarget.ItemsText = "7:转化量;3:点击量;4:按钮点击量;";
            }
            // Replacing the items drops the old choice, so key 3 is selected again to keep a
            // target set.
            JwGroupBox_OptTarget.SetSelectedByKey<int>(new int[] { 3 });
        }

        private void RadioButton_Shop_Click(object sender, RoutedEventArgs e)
        {
            // Shop is never offered key 6, whatever the campaign type.
            JwGroupBox_OptTarget.ItemsText = "7:转化量;3:点击量;4:按钮点击量;";
            JwGroupBox_OptTarget.SetSelectedByKey<int>(new int[] { 3 });
        }

        private void RadioButton_Web_Click(object sender, RoutedEventArgs e)
        {
            // Web offers key 6 only when campaign key 1 is selected.
            if (JwGroupBox_CampaignType.GetSelectedKey<int>() == 1)
            {
                JwGroupBox_OptTarget.ItemsText = "7:转化量;3:点击量;4:按钮点击量;6:表单提交量;";
            }
            else
            {
                JwGroupBox_OptTarget.ItemsText = "7:转化量;3:点击量;4:按钮点击量;";
            }
            JwGroupBox_OptTarget.SetSelectedByKey<int>(new int[] { 3 });
        }
    }

    /// <summary>
    /// The values GetValue returns, read from the window's controls.
    /// </summary>
    public class FastCreateCondition
    {
        public EType.ESubjectType SubjectType { get; set; }
        public EType.ECampaignType eCampaignType { get; set; }
        public SDK.Feed.Baidu.EOptTarget OptType { get; set; }
    }
}
