/*
 * A popup for choosing placement time produces an `MEndTime`. It offers either a long-term
 * placement with only a start date, or a begin and end date range, and a type group switches which
 * panel is shown. The begin picker sets the end picker's `StartDate`, and the end date is pulled
 * up when it would fall before the begin date. All pickers start at the current time.
 */
using System;
using System.Windows;
using Prilarix.Control;

namespace Prilarix.KuaiShou.Client.Controls;

public partial class ModuleHostingPutTime : UserControlPopup, IResultFilter<MEndTime>
{
    private readonly Result<MEndTime> m_ret = new();

    public Result<MEndTime> Result => m_ret;

    public ModuleHostingPutTime()
    {
        InitializeComponent();
        StackPanel_EndTime.Visibility = Visibility.Collapsed;
        DatePicker_BeginDate.SelectedDateChanged += (_, _) =>
        {
            // Keeps the end date no earlier than the begin date. For example, moving the begin
            // date to the 10th while the end date is the 8th resets the end date to the 10th. If
            // either date is null, the lifted comparison is false and nothing changes.
            DatePicker_EndDate.StartDate = DatePicker_BeginDate.SelectedDate;
            var selectedDate = DatePicker_EndDate.SelectedDate;
            DateTime? startDate = DatePicker_EndDate.StartDate;
            if (selectedDate < startDate)
            {
                DatePicker_EndDate.SelectedDate = DatePicker_BeginDate.SelectedDate;
            }
        };
        // "endTime" shows the range panel; any other key shows the start-only panel.
        JwGroupBox_EndTimeType.Selected += value =>
        {
            if (value.EqualsKey("endTime"))
            {
                StackPanel_StartTime.Visibility = Visibility.Collapsed;
                StackPanel_EndTime.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanel_EndTime.Visibility = Visibility.Collapsed;
                StackPanel_StartTime.Visibility = Visibility.Visible;
            }
        };

        DatePicker_LongPutStartTime.SelectedDate = DateTime.Now;
        DatePicker_LongPutStartTime.StartDate = DateTime.Now;

        DatePicker_BeginDate.SelectedDate = DateTime.Now;
        DatePicker_BeginDate.StartDate = DateTime.Now;

        DatePicker_EndDate.SelectedDate = DateTime.Now;
        DatePicker_EndDate.StartDate = DateTime.Now;
    }

    public Result<MEndTime> GetValue()
    {
        var ret = new MEndTime();

        // Any key other than "LongPut" is treated as a range; for "LongPut", `EndDate` stays
        // unset.
        if ("LongPut".Equals(JwGroupBox_EndTimeType.GetSelectedKey()))
        {
            ret.BeginDate = DatePicker_LongPutStartTime.SelectedDate;
        }
        else
        {
            ret.BeginDate = DatePicker_BeginDate.SelectedDate;
            ret.EndDate = DatePicker_EndDate.SelectedDate;
        }

        return Result.Success(ret);
    }

    public override IResult ResultFilter()
    {
        return GetValue();
    }

    public void SetValue(MEndTime data)
    {
        // The presence of `EndDate` alone decides which mode is restored.
        if (data.EndDate.HasValue)
        {
            JwGroupBox_EndTimeType.SetSelectedByKey("endTime");
            // The begin date is written first, so if the begin-date handler clamps the end date,
            // the stored end date assigned next replaces the clamped value.
            DatePicker_BeginDate.SelectedDate = data.BeginDate;
            DatePicker_EndDate.SelectedDate = data.EndDate.Value;
        }
        else
        {
            JwGroupBox_EndTimeType.SetSelectedByKey("LongPut");
            DatePicker_LongPutStartTime.SelectedDate = data.BeginDate;
        }
    }
}
