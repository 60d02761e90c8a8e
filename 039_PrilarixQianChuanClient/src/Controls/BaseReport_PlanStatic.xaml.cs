namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// BaseReport_PlanStatic.xaml 的交互逻辑: written from its caller (BaseReportControl), which only
    /// creates it, shows it and unloads it.
    /// </summary>
    public partial class BaseReport_PlanStatic : MainControlContent
    {
        /// <summary>
        /// The queried range shown on every row of the statistics (its day column), as the last
        /// refresh set it.
        /// </summary>
        static string _range = "";

        internal static string GetRange() => _range;

        public BaseReport_PlanStatic()
        {
            InitializeComponent();
        }

        public override void RefreshData()
        {
            _range = _SDate.ToString("yyyy-MM-dd") + "~" + _EDate.ToString("yyyy-MM-dd");
        }
    }
}
