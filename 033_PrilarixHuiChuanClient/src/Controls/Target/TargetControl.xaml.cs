/*
 * A popup that holds two targeting child controls on two tabs, Control_TargetCreate and
 * Control_TargetPackage, and returns the targeting from whichever tab is active. A
 * SelectionChanged handler keeps the active tab's header text in ControlShow. GetValue switches on
 * that value to ask the matching child for its result and stores it in Result. SetValue works the
 * other way, choosing the tab from TargetingPackageId and loading the data into that child.
 * SetAccountID and CollpasedConvertFilter forward to both children.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using log4net;
using Prilarix.ExControl;
namespace Prilarix.HuiChuan.Client.Controls.Target
{
    /// <summary>
    /// TargetControl.xaml 的交互逻辑
    /// </summary>
    public partial class TargetControl : UserControlPopup, IResultFilter<QuaveNor.Feed.Lanmenia.Model.Targeting>
    {
        /// <summary>
        /// Header text of the active tab; starts as Target_Standing and decides which child
        /// GetValue reads.
        /// </summary>
        private string ControlShow = string.Empty;
        public TargetControl()
        {
            InitializeComponent();
            this.ControlShow = CommonDefind.Target_Standing;
            MyJwTabControl.SelectionChanged += (sender, e) =>
            {
                try
                {
                    // SelectionChanged is a routed event, so it can also arrive from selectors
                    // inside the tabs; the as-cast skips added items that are not TabItem.
                    if (e.AddedItems.Count > 0)
                    {
                        TabItem tab = e.AddedItems[0] as TabItem;
                        if (tab != null)
                        {
                            // Headers matching neither constant leave ControlShow unchanged.
                            switch (tab.Header.ToString())
                            {
                                case CommonDefind.Target_Standing:
                                    this.ControlShow = CommonDefind.Target_Standing;
                                    break;
                                case CommonDefind.Target_Package:
                                    this.ControlShow = CommonDefind.Target_Package;
                                    break;
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Failures while reading the header are logged and swallowed, so ControlShow
                    // keeps its previous value.
                    Log.Grasp.Error(LogDescritionDefine.iGangkouKangLog.BaseModule.Base_Control_CtaeteShowerError, ex);
                }
            };

        }
        public Result<QuaveNor.Feed.Lanmenia.Model.Targeting> Result { get; private set; } = new Result<QuaveNor.Feed.Lanmenia.Model.Targeting>();
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        public Result<QuaveNor.Feed.Lanmenia.Model.Targeting> GetValue()
        {
            // An unmatched ControlShow falls through and returns the last stored Result.
            switch (this.ControlShow)
            {
                case CommonDefind.Target_Standing:
                    return this.Result = this.Control_TargetCreate.GetValue();
                case CommonDefind.Target_Package:
                    return this.Result = this.Control_TargetPackage.GetValue();

            }
            return this.Result;
        }

        public void SetValue(QuaveNor.Feed.Lanmenia.Model.Targeting data)
        {
            // A null, zero or negative package id means no package: id 0 selects tab 0 and
            // Control_TargetCreate, id 42 selects tab 1 and Control_TargetPackage. Setting
            // SelectedIndex raises SelectionChanged, which updates ControlShow from that tab's
            // header.
            if (data.TargetingPackageId == null || data.TargetingPackageId <= 0)
            {
                MyJwTabControl.SelectedIndex = 0;
                Control_TargetCreate.SetValue(data);

            }
            else
            {
                MyJwTabControl.SelectedIndex = 1;
                Control_TargetPackage.SetValue(data);
            }
        }
        /// <summary>
        /// 设置当前帐号Id
        /// </summary>
        public void SetAccountID(long aAccID,QuaveNor.Feed.Lanmenia.EObjectiveType aObjectiveType, QuaveNor.Feed.Lanmenia.EOptTarget aOptTarget)
        {
            // The account id reaches both children; only the package control also receives
            // aObjectiveType and aOptTarget.
            Control_TargetCreate.SetAccID(aAccID);
            Control_TargetPackage.SetAccountID(aAccID, aObjectiveType,aOptTarget);
        }
        public void CollpasedConvertFilter(bool aValue)
        {
            // The same flag is applied to both children, whichever tab is shown.
            this.Control_TargetPackage.CollpasedConvertFilter(aValue);
            this.Control_TargetCreate.CollpasedConvertFilter(aValue);
        }

    }
}
