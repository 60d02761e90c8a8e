namespace Prilarix.HuiChuan.Model
{
    public partial class RegionEditModel
    {
        /// <summary>
        /// Set when the regions were edited for several items at once (033 PlanEditor/Region), as the
        /// SEM editors' region model carries it.
        /// </summary>
        public bool isM { get; set; }
    }
}
