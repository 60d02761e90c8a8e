/*
 * Hosts a two-tab Android account selector: tab 0 feeds accounts to AutoSelector as
 * ExAutoSelectedAndroidApp entries, and tab 1 feeds them to ManualSelector as ExSelectImageModel
 * wrappers. SetValue stores the account list, and it is only pushed into a selector when the tab
 * selection changes, so SetValue has to come first. AddAcc, RemoveAcc and GetResult all route by
 * the currently selected tab index and touch only that tab's selector; any other index does
 * nothing.
 */
namespace Prilarix.ExControl
{
    using Prilarix.Control;
    using Prilarix.ExControl.Controls;
    using static QuaveNor.Ellanix.Account;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Markup;

    /// <summary>
    /// ExAndroidSelector.xaml 的交互 交互逻辑
    /// </summary>
    public partial class ExAndroidSelector : UserControl
    {
        /// <summary>
        /// Account list stored by SetValue and null until then; while it is null, the tab-change
        /// loops throw and the handler's catch logs the exception.
        /// </summary>
        List<AccItem> accList;
        public ExAndroidSelector()
        {
            InitializeComponent();
            // Subscribed here so that each tab switch re-initialises the newly visible selector
            // from accList.
            this.JwTabControl_Android.SelectionChanged += JwTabControl_Android_SelectionChanged;
        }

        private void JwTabControl_Android_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var index = JwTabControl_Android.SelectedIndex;
                // 1.自动
                switch (index)
                {
                    case 0:
                        {
                            // Each account is copied into a new entry carrying its Aid and AName,
                            // and the whole list is handed over in a single InitAcc call.
                            var source = new List<ExAutoSelectedAndroidApp>();
                            foreach (var item in this.accList)
                            {
                                source.Add(new ExAutoSelectedAndroidApp
                                {
                                    AccID = item.Aid,
                                    AccName = item.AName
                                });
                            }
                            AutoSelector.InitAcc(source);
                        }
                        break;
                    case 1:
                        {
                            var source = new List<ExSelectImageModel>();
                            foreach (var item in this.accList)
                            {
                                source.Add(new ExSelectImageModel { Acc = item });
                            }
                            ManualSelector.InitAccs(source);
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception Ex)
            {
                UILogHelper.Error(Prilarix.ResourcePools.Main.ReadMessageFormatted(0), Ex);
            }
        }

        public void SetValue(List<AccItem> aAcc)
        {
            // Stores the reference only; no selector is refreshed until the next tab change.
            accList = aAcc;
        }
        public void AddAcc(SDK.Ellanix.Account.AccItem aAcc)
        {
            switch (JwTabControl_Android.SelectedIndex)
            {
                case 0:
                    AutoSelector.AddAcc(new ExAutoSelectedAndroidApp
                    {
                        AccID = aAcc.Aid,
                        AccName = aAcc.AName
                    });
                    break;
                case 1:
                    ManualSelector.AddAcc(new ExSelectImageModel { Acc = aAcc });
                    break;
                default:
                    break;
            }
        }
        public void RemoveAcc(SDK.Ellanix.Account.AccItem aAcc)
        {
            switch (JwTabControl_Android.SelectedIndex)
            {
                case 0:
                    // On the auto tab, removal passes a freshly built entry with the same Aid and
                    // AName, whereas the manual tab removes by Aid alone.
                    AutoSelector.Remove(new ExAutoSelectedAndroidApp
                    {
                        AccID = aAcc.Aid,
                        AccName = aAcc.AName
                    });
                    break;
                case 1:
                    ManualSelector.Remove(aAcc.Aid);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Collects the current tab's selector output into an AndroidModel: AutoResult is filled on
        /// tab 0 and ManualAutoResult on tab 1, while the other property stays null.
        /// </summary>
        public void GetResult()
        {
            var result = new AndroidModel();
            var TabIndex = this.JwTabControl_Android.SelectedIndex;
            switch (TabIndex)
            {
                case 0:
                    {
                        result.AutoResult= AutoSelector.GetResult();
                        break;
                    }
                case 1:
                    {
                        result.ManualAutoResult = ManualSelector.GetResult();
                        break;
                    }
            }
        }
    }
}
