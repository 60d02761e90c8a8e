namespace Prilarix.Control
{
    /// <summary>
    /// Log texts of the chart controls (JwChartScatter), one per failing chart setting.
    /// </summary>
    internal static class Resource1
    {
        internal const string AddSeriesException = "AddSeries exception";
        internal const string ClearSeriesException = "ClearSeries exception";
        internal const string InitControlException = "InitControl exception";
        internal const string SetAnimationsEnableException = "SetAnimationsEnable exception";
        internal const string SetAnimationsSpeedException = "SetAnimationsSpeed exception";
        internal const string SetAxisXException = "SetAxisX exception";
        internal const string SetAxisX_LabelsShowException = "SetAxisX_LabelsShow exception";
        internal const string SetAxisYException = "SetAxisY exception";
        internal const string SetAxisY_LabelsShowException = "SetAxisY_LabelsShow exception";
        internal const string SetAxisY_MaxValueException = "SetAxisY_MaxValue exception";
        internal const string SetAxisY_MinValueException = "SetAxisY_MinValue exception";
        internal const string SetLabelsRotationException = "SetLabelsRotation exception";
        internal const string SetLegendLocationException = "SetLegendLocation exception";
        internal const string SetTitleException = "SetTitle exception";
        internal const string SetToolTipException = "SetToolTip exception";
        internal const string SetZoomingSpeedException = "SetZoomingSpeed exception";
    }
}
