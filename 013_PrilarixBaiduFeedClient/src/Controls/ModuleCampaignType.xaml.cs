/*
 * Popup that reads and presets the campaign type as one integer key in its group box, with
 * ResultFilter returning the same wrapped value as GetValue.
 */
using System.Windows;
using System.Windows.Controls;
using Prilarix.Data.V3.Baidufeed;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCampaignType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCampaignType : UserControlPopup, IResultFilter<int>
    {
        public ModuleCampaignType()
        {
            InitializeComponent();
        }

        public Result<int> Result { get; private set; } = new Result<int>();

        public Result<int> GetValue()
        {
            // The key currently selected in the group box is wrapped as a successful result, and
            // nothing here ever returns a failure.
            return this.Result.Success(JwGroupBox_CampaignType.GetSelectedKey<int>());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(int data)
        {
            // The key is passed as a one-element array, which is the form SetSelectedByKey takes.
            JwGroupBox_CampaignType.SetSelectedByKey(new[] { data });
        }
    }
}
