/*
 * Popup that reads and presets the pay mode as one integer key in its group box, with ResultFilter
 * forwarding to GetValue.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3.Baidufeed;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModulePayMode.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePayMode : UserControlPopup, IResultFilter<int>
    {
        public ModulePayMode()
        {
            InitializeComponent();
        }

        public Result<int> Result { get; private set; } = new Result<int>();

        public Result<int> GetValue()
        {
            // The key currently selected is wrapped as a successful result, and no failure is ever
            // returned.
            return this.Result.Success(JwGroupBox_PayMode.GetSelectedKey<int>());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(int data)
        {
            // SetSelectedByKey takes an array, so the single key is wrapped in one.
            JwGroupBox_PayMode.SetSelectedByKey(new[] { data });
        }
    }
}
