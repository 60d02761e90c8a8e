/*
 * A single URL-condition row shown as a popup control, pairing a parameter name and a custom text
 * box with a status combo box and add/delete buttons. Each UI event is forwarded to a static
 * callback, so whatever the host assigns is shared by every instance; most callbacks receive the
 * row itself so the host can tell which row raised it. Each forwarding handler calls its callback
 * only when it is assigned, and any exception thrown by a callback is caught and logged rather
 * than propagated.
 */
using Prilarix.Editor.BaiduSEM.Client.Common;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using IResult = Prilarix.Editor.BaiduSEM.Client.Controls.IResult;
using ButtonAdd = Prilarix.Editor.BaiduSEM.Client.Common.ButtonAdd;
using UserControl = System.Windows.Controls.UserControl;
using MessageBox = System.Windows.MessageBox;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// SetURlCondition.xaml 的交互逻辑
    /// </summary>
    public partial class SetURlCondition : UserControlPopup
    {
        /// <summary>
        /// Static and parameterless, raised by both text boxes, so the handler cannot tell which
        /// row or which box changed.
        /// </summary>
        public static Action Text_PN_Changed;
        /// <summary>
        /// Static; the Add click passes this row, letting the host place a new condition relative
        /// to it.
        /// </summary>
        public static Action<object> AddCondition;
        /// <summary>
        /// Static; the Delete click passes this row so the host knows which one to remove.
        /// </summary>
        public static Action<object> ReCondition;
        public delegate void ConditionStr();
        public delegate void Condition(object sender);
        public Condition PanelMouseDown;
        /// <summary>
        /// Static; receives the row whose combo box selection changed.
        /// </summary>
        public static Action<object> ComboBox_Describe_Changed;
        public SetURlCondition()
        {
            InitializeComponent();
            this.Button_Delete.Click += Button_Delete_Click;
            this.Button_Add.Click += Button_Add_Click;
            this.Text_ParameterName.TextChanged += Text_ParameterName_TextChanged;
            this.Text_Custom.TextChanged += Text_Custom_TextChanged;
            // The combo box is filled before SelectionChanged is attached, so any selection set
            // while loading the data source cannot raise ComboBox_Describe_Changed during
            // construction.
            List<JwComboBoxItem> datasource = CommonDataSource.getPlatformStatus();
            ComboBox_Describe.SetDataSource(datasource);
            this.ComboBox_Describe.SelectionChanged += ComboBox_Describe_SelectionChanged;
        }

        private void Text_Custom_TextChanged(object sender, TextChangedEventArgs e)
        {
            // An exception from the host callback is logged here instead of escaping into WPF
            // event dispatch.
            try
            {
                if (Text_PN_Changed != null)
                {
                    Text_PN_Changed();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(Lang.GetText(Lang.Error2311), ex);
            }
        }

        private void ComboBox_Describe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (ComboBox_Describe_Changed != null)
                {
                    ComboBox_Describe_Changed(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(Lang.GetText(Lang.Error2312), ex);
            }
        }

        private void Text_ParameterName_TextChanged(object sender, TextChangedEventArgs e)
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
                LogHelper.Error(Lang.GetText(Lang.Error2313), ex);
            }
        }

        private void Button_Add_Click(object sender, RoutedEventArgs e)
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
                LogHelper.Error(Lang.GetText(Lang.Error2313), ex);
            }
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (ReCondition != null)
                {
                    ReCondition(this);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(Lang.GetText(Lang.Error2314), ex);
            }
        }
        /// <summary>
        /// Returns null, so callers get no filter result from this control.
        /// </summary>
        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
