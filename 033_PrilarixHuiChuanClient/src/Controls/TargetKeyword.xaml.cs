/*
 * Collects targeting keywords. The mode selector hides or shows a source selector, and that
 * selector switches between a manual rich-text box and a recommendation control. The two selection
 * handlers only change visibility. GetValue reads whichever source is currently selected and
 * always returns Success with a string array, which is empty when the mode is not specified.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using QuaveNor;
using Prilarix.HuiChuan.Helper;
using Prilarix.Data;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Login;
using QuaveNor.Lanmenia;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// TargetKeyword.xaml 的交互逻辑
    /// </summary>
    public partial class TargetKeyword : UserControl, IEditor
    {
        public TargetKeyword()
        {
            InitializeComponent();

            this.MyGroupBox.SelectionChanged += MyGroupBox_SelectionChanged;
            this.MyGroupBox_Custom.SelectionChanged += MyGroupBox_Custom_SelectionChanged;
        }

        void MyGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int key = this.MyGroupBox.GetSelectedKey<int>();
            if (key == (int)TargetMode.Popularity)       //不指定
            {
                this.MyGroupBox_Custom.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.MyGroupBox_Custom.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Exactly one of the manual and recommended panels is visible. Any key other than Manual
        /// shows the recommendation panel.
        /// </summary>
        void MyGroupBox_Custom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int key = this.MyGroupBox_Custom.GetSelectedKey<int>();
            if (key == (int)TKeywordsInput.Manual)       //手动输入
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


        /// <summary>
        /// The outer mode is checked first, so a hidden source selector is ignored even if it still
        /// holds a choice.
        /// </summary>
        public Result GetValue()
        {
            int key = this.MyGroupBox.GetSelectedKey<int>();
            if (key == (int)TargetMode.Popularity)       //不指定
            {
                return new Result
                {
                    State = ResultState.Success,
                    Data = new string[] { }
                };
            }

            List<string> list = new List<string>();
            int key2 = this.MyGroupBox_Custom.GetSelectedKey<int>();
            if (key2 == (int)TKeywordsInput.Manual)         //手动输入
            {
                // Distinct is called on the text box before its lines are read, so it acts on the
                // box's own content rather than on the returned list.
                this.JwTextBoxRich_Manual.Distinct();
                list = this.JwTextBoxRich_Manual.GetLinesText(true);
            }
            else            //系统推荐
            {
                // Any key other than Manual takes the recommended keywords.
                list = this.Control_Recommend.GetRecommendList();
            }

            return new Result
            {
                State = ResultState.Success,
                Data = list.ToArray()
            };
        }

        public void SetValue(object data)
        {
        }
    }
}
