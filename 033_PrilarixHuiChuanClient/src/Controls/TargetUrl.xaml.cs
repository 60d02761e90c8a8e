/*
 * Edits URL targeting. MyGroupBox chooses no restriction (key 0) or a custom list, and
 * MyGroupBox_Custom chooses between manual lines typed into a rich text box (key 0) and a
 * recommended list. The selection handlers keep only the matching controls visible, and GetValue
 * reads the same keys to return either null or a string array.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.HuiChuan.Helper;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Controls;
using QuaveNor.Lanmenia;
using Prilarix.Control;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '90d1e472f9c334ecca192da6f10f5fbc' time = "2019-07-18 00:00:00">
    /// Interaction logic for TargetUrl.xaml
    /// </summary>
    public partial class TargetUrl : UserControl, IEditor
    {
        /// <summary gea-id = '0ca0c6f3c544f567cc4c0befeba2139c' time = '2019-07-12 08:44:02'>
        /// 构造函数
        /// </summary>
        public TargetUrl()
        {
            InitializeComponent();

            // Both handlers attach to named XAML elements, so Load must follow
            // InitializeComponent.
            this.Load();
        }

        /// <summary gea-id = '9b0cbae374eb51f9c192c6fa0c59f5ef' time = "2019-12-20 08:44:02">
        /// 加载
        /// </summary>
        void Load()
        {
            //添加应用包事件
            this.MyGroupBox.SelectionChanged += MyGroupBox_SelectionChanged;
            this.MyGroupBox_Custom.SelectionChanged += MyGroupBox_Custom_SelectionChanged;
        }

        /// <summary gea-id = '0a8b3ab44cc93456e55a7bddbeecd994' time = "2019-12-23 08:44:02">
        /// 切换类型
        /// </summary>
        void MyGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 collapses the custom group, and any other key shows it.
            if (this.MyGroupBox.GetSelectedKey<int>() == 0)
            {
                this.MyGroupBox_Custom.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.MyGroupBox_Custom.Visibility = Visibility.Visible;
            }
        }

        /// <summary gea-id = '0e8d725a50823e5dce0336af647ede1c' time = "2019-12-24 08:44:02">
        /// 自定义切换推荐或人工
        /// </summary>
        void MyGroupBox_Custom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 shows the manual editor and any other key shows the recommend control, so
            // exactly one of the two is visible.
            if (this.MyGroupBox_Custom.GetSelectedKey<int>() == 0)
            {
                this.Control_Manual.Visibility = Visibility.Visible;
                this.Control_Recommend.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Control_Manual.Visibility = Visibility.Collapsed;
                this.Control_Recommend.Visibility = Visibility.Visible;
            }
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-23 08:44:02">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            // With no restriction the result is Success with null Data, not an empty array.
            if (this.MyGroupBox.GetSelectedKey<int>() == 0)
            {
                return new Result() { State = ResultState.Success, Data = null };
            }

            List<string> ret = new List<string>();
            // The manual branch takes the lines of JwTextBoxRich_Manual through GetLinesText(true)
            // after calling its Distinct method.
            if (this.MyGroupBox_Custom.GetSelectedKey<int>() == 0)
            {
                this.JwTextBoxRich_Manual.Distinct();
                ret = this.JwTextBoxRich_Manual.GetLinesText(true);
            }
            else
            {
                // The recommend branch takes its list from Control_Recommend instead of the text
                // box.
                ret = this.Control_Recommend.GetRecommendList();
            }
            // Both custom branches return a string array, which is empty when no lines or
            // recommendations are present.
            return new Result() { State = ResultState.Success, Data = ret.ToArray() };
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:44:02">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {

        }
    }
}
