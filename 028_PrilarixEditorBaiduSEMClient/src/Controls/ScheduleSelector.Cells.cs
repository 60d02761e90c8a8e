namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// The form the Baidu feed client's schedule popup (013 Plan/ScheduleSet) reads the grid in:
    /// its cells, and a setter that leaves a cell as it is where the given grid has none.
    /// </summary>
    public partial class ScheduleSelector
    {
        internal Scheduled[,] Cells => _Scheduleds;

        internal void SetValues(Scheduled[,] values)
        {
            for (int i = 0; i < 7; i++)
                for (int j = 0; j < 24; j++)
                    if (values[i, j] != null) _Scheduleds[i, j].Value = values[i, j].Value;
            UpdateWeekAll();
        }

        // The form ModulePlanSchedule reads and resets the grid in: its cells, and a reset that loads the
        // given cells (none: the grid is cleared).
        internal Scheduled[,] GetSelecteds() => _Scheduleds;

        internal void ReSetViewState(Scheduled[,] values)
        {
            Reset();
            if (values != null) SetValues(values);
        }
    }
}
