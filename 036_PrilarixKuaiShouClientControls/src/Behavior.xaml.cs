/*
 * Popup that lets the user pick behaviour targets for one account from one of two lists: an
 * interest label list and a keyword list loaded with the adInsight query type. A group box decides
 * which list is visible, and GetValue reads from the list matching the selected key and stores
 * that list's result in Result.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Behavior.xaml 的交互逻辑
    /// </summary>
    public partial class Behavior : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        public long AccId { get; set; }
        public Behavior(long aAccId)
            : base()
        {
            this.Result = new Result<List<KeyValueItem>>();

            this.AccId = aAccId;

            InitializeComponent();

            // The keyword list starts hidden, so the label list is what shows first.
            BehaviorKeyword.Visibility = Visibility.Collapsed;

            BehaviorLabel.InitList(aAccId, 0);
            BehaviorKeyword.InitList(aAccId, EQueryType.adInsight);

            // Any key other than "兴趣" shows the keyword list instead.
            JwGroupBox_Type.Selected += (a) =>
            {
                if (a.EqualsKey("兴趣"))
                {
                    BehaviorKeyword.Visibility = Visibility.Collapsed;
                    BehaviorLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    BehaviorLabel.Visibility = Visibility.Collapsed;
                    BehaviorKeyword.Visibility = Visibility.Visible;
                }
            };
        }
        public Result<List<KeyValueItem>> Result { get; private set; }


        /// <summary>
        /// 获取返回值
        /// </summary>
        public Result<List<KeyValueItem>> GetValue()
        {
            // Uses the same key as the visibility toggle, so the value comes from the list on
            // screen.
            if ("兴趣".Equals(JwGroupBox_Type.GetSelectedKey()))
            {
                // Result is replaced by the child list's own result object rather than filled in.
                return this.Result = BehaviorLabel.GetValue();
            }
            else
            {
                return this.Result = BehaviorKeyword.GetValue();
            }

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public void SetValue(List<KeyValueItem> data)
        {

        }
    }
}
