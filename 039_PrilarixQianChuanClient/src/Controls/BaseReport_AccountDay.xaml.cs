namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_AccountDay.xaml 的交互逻辑: written from its caller (BaseReportControl), which only
    /// creates it, shows it and unloads it.
    /// </summary>
    public partial class BaseReport_AccountDay : MainControlContent
    {
        public BaseReport_AccountDay()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
        }
    }
}
