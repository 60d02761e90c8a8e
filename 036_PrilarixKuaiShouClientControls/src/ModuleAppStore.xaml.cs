/*
 * Lets the user say whether app distribution channels are used and, if so, which ones, returning
 * an MAppStore. The channel group stays hidden until the "use" option with key "1" is selected,
 * and GetValue then requires at least one channel. SetValue restores only the "use" case.
 * Otherwise the control keeps its starting state: every channel ticked and the option unselected.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 模块-应用商店
    /// </summary>
    public partial class ModuleAppStore : UserControlPopup, IResultFilter<MAppStore>
    {
        /// <summary>
        /// 构造
        /// </summary>
        public ModuleAppStore()
        {
            InitializeComponent();
            // Every channel starts ticked, so turning the option on gives a valid selection
            // without further clicks.
            JwGroupBox_AppStore.SelectAll();
            JwGroupBox_UseAppMarket.UnselectAll();
            JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
            JwGroupBox_UseAppMarket.SelectionChanged += JwGroupBox_UseAppMarket_SelectionChanged;
        }

        /// <summary>
        /// 选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwGroupBox_UseAppMarket_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The key is compared as the string "1". Any other key, including none, hides the
            // channel group.
            if (("1").Equals(JwGroupBox_UseAppMarket.GetSelectedKey()))
            {
                JwGroupBox_AppStore.Visibility = Visibility.Visible;
            }
            else
            {
                JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        public Result<MAppStore> Result { get; private set; } = new Result<MAppStore>();

        /// <summary>
        /// 返回结果
        /// </summary>
        /// <returns></returns>
        public Result<MAppStore> GetValue()
        {
            MAppStore data = new MAppStore();
            data.UseAppMarket = JwGroupBox_UseAppMarket.GetSelectedKey<int>();
            // Only 0 means unused and sends an empty channel array. Any other value goes to the
            // channel check.
            if (data.UseAppMarket == 0)
            {
                data.AppStore = new string[] { };
            }
            else
            {
                var appStores = JwGroupBox_AppStore.GetSelectedKeys<string>();
                if (appStores == null || appStores.Count == 0)
                {
                    // An empty channel selection is rejected rather than sent as an empty array.
                    return Result.Fail("至少选择1个应用分发渠道");
                }
                data.AppStore = appStores.ToArray();
            }
            return Result.Success(data);
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MAppStore data)
        {
            // Only value 1 changes the controls, and the saved channels replace the default
            // all-ticked selection.
            if (data.UseAppMarket == 1)
            {
                JwGroupBox_UseAppMarket.SetSelectedByKey("1");
                JwGroupBox_AppStore.SetSelectedByKey(data.AppStore);
            }
        }

        /// <summary>
        /// 返回结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue so the popup result applies the same channel check.
            return GetValue();
        }
    }
}
