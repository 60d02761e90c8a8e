/*
 * Edits the conversion filter for targeting. MyJwGroupBox chooses between no restriction (key 0)
 * and a custom choice, and its selection handler shows the JwGroupBox_ConvertFilter group only for
 * the custom case. GetValue turns the same choice into an EConvertFilter and always reports
 * Success.
 */
using Prilarix.Data;
using Prilarix.HuiChuan.Helper;
using QuaveNor.Lanmenia;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary gea-id = '3452dfa178ab9af29b29d5f6e873f67a' time = "2019-11-01 00:00:00">
    /// Interaction logic for TargetConvertFilter.xaml
    /// </summary>
    public partial class TargetConvertFilter : UserControl, IEditor
    {
        /// <summary gea-id = '3dd71ac26b1e819867f0e3725a2b088e' time = "2019-12-20 08:44:01">
        /// 构造函数
        /// </summary>
        public TargetConvertFilter()
        {
            InitializeComponent();

            // Load hooks a named XAML element, so it must follow InitializeComponent.
            this.Load();
        }

        /// <summary gea-id = '890e4e6a47dfd65a3fd8f4362cbb64d0' time = "2019-12-25 08:44:01">
        /// 加载
        /// </summary>
        void Load()
        {
            //添加应用包事件
            this.MyJwGroupBox.SelectionChanged += JwGroupBox_SelectionChanged;
        }

        /// <summary gea-id = '0a8b3ab44cc93456e55a7bddbeecd994' time = "2019-12-23 08:44:01">
        /// 切换类型
        /// </summary>
        void JwGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 hides the detailed filter group, and any other key shows it.
            if (this.MyJwGroupBox.GetSelectedKey<int>() == 0)
            {
                this.JwGroupBox_ConvertFilter.Visibility = Visibility.Collapsed;
                return;
            }
            else
            {
                this.JwGroupBox_ConvertFilter.Visibility = Visibility.Visible;
                return;
            }
        }

        /// <summary gea-id = '24e06ded8d7864a62f63414f0c7a7523' time = "2019-12-23 08:44:01">
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result GetValue()
        {
            EConvertFilter convertFilter;

            // The outer key is checked first, so a hidden detailed group is ignored even if it
            // still holds a selection.
            if (this.MyJwGroupBox.GetSelectedKey<int>() == 0)
            {
                //不限
                convertFilter = EConvertFilter.None;
            }
            else
            {
                // The key is cast straight to EConvertFilter, so the keys in the XAML group must
                // equal the enum values; for example, key 2 becomes (EConvertFilter)2.
                convertFilter = (EConvertFilter)this.JwGroupBox_ConvertFilter.GetSelectedKey<int>();
            }

            return new Result() { State = ResultState.Success, Data = convertFilter };
        }

        /// <summary gea-id = '7ae37e0e09f9eb55390842b856c7128c' time = "2019-12-26 08:44:01">
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {

        }
    }
}
