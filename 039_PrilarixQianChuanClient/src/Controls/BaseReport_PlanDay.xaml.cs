namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_PlanDay.xaml 的交互逻辑: written from its caller (BaseReportControl), which only
    /// creates it, shows it and unloads it.
    /// </summary>
    public partial class BaseReport_PlanDay : MainControlContent
    {
        public BaseReport_PlanDay()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
        }
    }
}
