namespace Prilarix.HuiChuan.Model.AddModel
{
    /// <summary>
    /// The deep-bid strategy choice whose selection shows the ROI threshold (ModuleSetPrice): the ROI strategy,
    /// as EDeepConvertStrategy numbers it (the fourth item, index 3, of the strategy list there).
    /// </summary>
    public enum ERoiThresholdSelect
    {
        Roi = Common.EDeepConvertStrategy.Roi,
    }
}
