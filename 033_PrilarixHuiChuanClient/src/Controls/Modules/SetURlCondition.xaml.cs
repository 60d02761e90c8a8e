/*
 * One editable tracking-URL condition row. Every UI event is forwarded to a static delegate, so
 * all instances report to the same subscriber; where the delegate takes an argument, the row
 * passes itself. Both text boxes raise the same parameterless Text_PN_Changed callback. Each
 * forwarding call is wrapped so that subscriber exceptions are logged instead of propagating. The
 * file also defines EditorValue, the account-tagged result built by EditorBox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// SetURlCondition.xaml 的交互逻辑
    /// </summary>
    public partial class SetURlCondition : UserControlPopup
    {
        /// <summary>
        /// These static delegates are shared by all instances. Assigning one replaces the earlier
        /// subscriber, and while one is null the matching event does nothing.
        /// </summary>
        public static Action Text_PN_Changed;
        public static Action<object> AddCondition;
        public static Action<object> ReCondition;
        /// <summary>
        /// 面板点击事件
        /// </summary>
        public Condition PanelMouseDown;
        /// <summary>
        /// Signature of the per-instance PanelMouseDown field, unlike the static Action callbacks
        /// above.
        /// </summary>
        public delegate void Condition(object sender);
        /// <summary>
        /// 下拉菜单变动事件
        /// </summary>
        public static Action<object> ComboBox_Describe_Changed;
        public delegate void ConditionStr();

        public SetURlCondition()
        {
            InitializeComponent();
            this.Button_Delete.Click += Button_Delete_Click;//删除按钮点击
            this.Button_Add.Click += Button_Add_Click;//添加按钮点击
            this.Text_ParameterName.TextChanged += Text_ParameterName_TextChanged;//输入框值改变
            this.Text_Custom.TextChanged += Text_Custom_TextChanged;//输入框值修改
            // The combo box is filled before its SelectionChanged handler is attached, so filling
            // it does not notify ComboBox_Describe_Changed.
            this.ComboBox_Describe.SetDataSource(CommonDataSource.GetTrackingUrlDescribe());//初始化参数名称下拉菜单
            this.ComboBox_Describe.SelectionChanged += ComboBox_Describe_SelectionChanged;//下拉菜单选择事件
        }
        /// <summary>
        /// 输入框值修改
        /// </summary>
        void Text_Custom_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // This is the same callback the parameter-name box raises, so a subscriber cannot
                // tell which text box changed.
                if (Text_PN_Changed != null)
                {
                    Text_PN_Changed();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("UrlCondition_Code_ComboBox_Describe_SelectionChanged", ex);
            }
        }
        /// <summary>
        /// 下拉菜单选择事件
        /// </summary>
        void ComboBox_Describe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (ComboBox_Describe_Changed != null)
                {
                    // Passes this row so the subscriber knows whose selection changed.
                    ComboBox_Describe_Changed(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("UrlCondition_Code_ComboBox_Describe_SelectionChanged", ex);
            }
        }
        /// <summary>
        /// 输入框值改变
        /// </summary>
        void Text_ParameterName_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                if (Text_PN_Changed != null)
                {
                    Text_PN_Changed();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("UrlCondition_Code_Text_ParameterName_TextChanged", ex);
            }
        }
        /// <summary>
        /// 添加按钮点击
        /// </summary>
        void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (AddCondition != null)
                {
                    AddCondition(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("UrlCondition_Code_Text_ParameterName_TextChanged", ex);
            }
        }
        /// <summary>
        /// 删除按钮点击
        /// </summary>
        void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ReCondition != null)
                {
                    // The row only asks the subscriber to remove it and does not detach itself.
                    ReCondition(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("UrlCondition_Code_Button_Delete_Click", ex);
            }
        }

        public override IResult ResultFilter()
        {
            // Returns null, so any caller collecting ResultFilter output from this popup gets no
            // result.
            return null;
        }
    }
    /// <summary>
    /// Pairs an account ID with the IResult produced by one editor popup. EditorBox.GetValue
    /// creates one of these per list row.
    /// </summary>
    public class EditorValue
    {
        public long accId { get; set; }
        public IResult Result { get; set; }
    }
}
