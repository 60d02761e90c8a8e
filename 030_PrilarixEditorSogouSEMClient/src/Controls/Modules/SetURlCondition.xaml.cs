// One condition row of the tracking-URL screen (SetTrackUrl.xaml names it as local:SetURlCondition and
// hooks its static events), which no file of this part held: written from SetTrackUrl's calls, after the
// sibling clients' rows (028 Controls/SetURlCondition, 033 Controls/Modules/SetURlCondition). The describe
// list is this client's CommonDataSource.GetTrackURLKeyWordSource (029 UrlEditSource.TrackURLKeyWordSource).
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Client.Common;
using Logging;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    /// <summary>
    /// SetURlCondition.xaml 的交互逻辑
    /// </summary>
    public partial class SetURlCondition : UserControlPopup
    {
        /// <summary>
        /// Static hooks shared by every row; the row itself is passed so the receiver can tell which one fired.
        /// </summary>
        public static Action Text_PN_Changed;
        public static Action<object> AddCondition;
        public static Action<object> ReCondition;
        /// <summary>
        /// 下拉菜单变动事件
        /// </summary>
        public static Action<object> ComboBox_Describe_Changed;

        public SetURlCondition()
        {
            InitializeComponent();
            this.Button_Delete.Click += Button_Delete_Click;//删除按钮点击
            this.Button_Add.Click += Button_Add_Click;//添加按钮点击
            this.Text_ParameterName.TextChanged += Text_Changed;//输入框值改变
            this.Text_Custom.TextChanged += Text_Changed;//输入框值修改
            this.ComboBox_Describe.SetDataSource(CommonDataSource.GetTrackURLKeyWordSource());//初始化参数描述下拉菜单
            // Attached after the list is filled, so filling it raises no change for the row.
            this.ComboBox_Describe.SelectionChanged += ComboBox_Describe_SelectionChanged;//下拉菜单选择事件
        }

        void Text_Changed(object sender, TextChangedEventArgs e)
        {
            try
            {
                Text_PN_Changed?.Invoke();
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error("SetURlCondition_Text_Changed", ex);
            }
        }

        void ComboBox_Describe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                ComboBox_Describe_Changed?.Invoke(this);
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error("SetURlCondition_ComboBox_Describe_SelectionChanged", ex);
            }
        }

        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                AddCondition?.Invoke(this);
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error("SetURlCondition_Button_Add_Click", ex);
            }
        }

        void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ReCondition?.Invoke(this);
            }
            catch (Exception ex)
            {
                LogHub.Logger.Error("SetURlCondition_Button_Delete_Click", ex);
            }
        }

        /// <summary>
        /// A row produces no result of its own; SetTrackUrl reads its values.
        /// </summary>
        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
