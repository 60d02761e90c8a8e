/*
 * Popup that reads and presets the idea type as one integer key in its group box, with
 * ResultFilter returning what GetValue returns.
 */
using Prilarix.Data.V3.Baidufeed;
using System.Windows;
using System.Windows.Controls;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleIdeaType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaType : UserControlPopup, IResultFilter<int>
    {
        public ModuleIdeaType()
        {
            InitializeComponent();
        }

        public Result<int> Result { get; private set; } = new Result<int>();

        public Result<int> GetValue()
        {
            // The selected key is wrapped as a success, so no failure path exists here.
            return this.Result.Success(JwGroupBox_IdeaType.GetSelectedKey<int>());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(int data)
        {
            // The given key is wrapped in a one-element array for SetSelectedByKey.
            JwGroupBox_IdeaType.SetSelectedByKey(new[] { data });
        }
    }
}
