namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class PlanControl
    {
        /// <summary>MainControl's column-set refresh (Control_Plan.RefreshColumns): the grid's ResetColumns does it.</summary>
        internal void RefreshColumns() => ResetColumns();
    }
}
