/*
 * Provides a popup editor for up to five hour ranges, each shown as a row with start and end hour
 * combo boxes bound to one observable collection. GetTimeSpanItem turns a TimeSpanModel into a
 * row's indexes, and GetValue turns rows back into models, failing on any row whose start is after
 * its end; ResultFilter passes that result on. Add and delete clicks grow or shrink the collection
 * and adjust which rows show add and delete buttons, while SetValue replaces all rows at once.
 * Hour choices run from 0:00 up to the hour current when the row is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Data.V3.Huichuan;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls.Template;

public partial class MultiTime : UserControlPopup, IResultFilter<List<TimeSpanModel>>
{
    /// <summary>
    /// Rows shown in JwListView_TimeSpan; the same instance stays bound, so adding, removing and
    /// clearing it updates the list directly. Add_Hour_Click stops at five rows.
    /// </summary>
    private ObservableCollection<TimeSpanItem> _timeSpanItems = [];

    public MultiTime()
    {
        InitializeComponent();

        Init();
    }

    private void Init()
    {
        try
        {
            var defaultTime = new TimeSpanModel()
            {
                StartHour = 0,
                EndHour = 0
            };

            // Starts with one 0:00 to 0:00 row whose delete button is hidden, so the list is not
            // empty at first.
            _timeSpanItems.Add(GetTimeSpanItem(defaultTime, true, false));
            JwListView_TimeSpan.ItemsSource = _timeSpanItems;
        }
        catch (Exception e)
        {
            Common.Common.Log.Error(MainText.CodeInfo_MultiTime_Init, exception: e);
        }
    }

    /// <summary>
    ///     时间选项改变事件
    /// </summary>
    private void Start_Hour_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            var jwc = sender as JwComboBox;
            if (jwc == null)
                return;

            var item = jwc.SelectedItem as JwComboBoxItem;
            if (item == null)
                return;

            // Copies the selected item's Value into the box text so the shown text matches the
            // choice.
            jwc.Text = item.Value;
        }
        catch (Exception ex)
        {
            Common.Common.Log.Error(MainText.CodeInfo_MultiTime_StartHour_SelectionChanged, exception: ex);
        }
    }

    /// <summary>
    ///     时间选项改变事件
    /// </summary>
    private void End_Hour_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        try
        {
            var jwc = sender as JwComboBox;
            if (jwc == null)
                return;

            var item = jwc.SelectedItem as JwComboBoxItem;
            if (item == null)
                return;

            // Same handling as the start box: the chosen item's Value becomes the box text.
            jwc.Text = item.Value;
        }
        catch (Exception ex)
        {
            Common.Common.Log.Error(MainText.CodeInfo_MultiTime_End_Hour_SelectionChanged, exception: ex);
        }
    }

    /// <summary>
    ///     删除按钮点击事件
    /// </summary>
    private void Del_Hour_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            JwButtonImage jwImage = sender as JwButtonImage;
            if (jwImage == null)
                return;

            // The button's Tag carries the row it belongs to; if it is not a TimeSpanItem nothing
            // is removed.
            var item = jwImage.Tag as TimeSpanItem;
            if (item == null)
                return;

            _timeSpanItems.Remove(item);
            // Removal can leave a single row, so button visibility is recomputed afterwards.
            DelCheck();
        }
        catch (Exception ex)
        {
            Common.Common.Log.Error(MainText.CodeInfo_MultiTime_Del_Hour_Click, exception: ex);
        }
    }

    /// <summary>
    ///     添加按钮点击事件
    /// </summary>
    private void Add_Hour_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            if (_timeSpanItems.Count == 5)
                return;

            var defaultTime = new TimeSpanModel()
            {
                StartHour = 0,
                EndHour = 0
            };

            // ShowAdd uses the count before adding: with 0 to 3 rows present the new row shows
            // add, while the fifth row, added when 4 exist, does not. Delete keeps its default of
            // shown.
            _timeSpanItems.Add(GetTimeSpanItem(defaultTime, _timeSpanItems.Count < 4));

            // The first row is built with delete hidden; once a second row exists it becomes
            // deletable.
            if (_timeSpanItems.Count == 2 && !_timeSpanItems[0].ShowDelete)
            {
                _timeSpanItems[0].ShowDelete = true;
            }
        }
        catch (Exception exception)
        {
            Common.Common.Log.Error(exception: exception);
        }
    }

    public Result<List<TimeSpanModel>> GetValue()
    {
        try
        {
            List<TimeSpanModel> listTimeSpanModels = [];
            foreach (var it in _timeSpanItems)
            {
                var model = new TimeSpanModel();

                model.StartHour = it.StartTimeIndex;
                // End indexes are stored one above the hour, as GetTimeSpanItem does; for example
                // EndTimeIndex 4 gives EndHour 3, and a start index of 5 with it fails the check
                // below.
                model.EndHour = it.EndTimeIndex - 1;

                if (model.StartHour > model.EndHour)
                {
                    // The first reversed row fails the whole result; no partial list is returned.
                    return Result.Fail(MainText.CodeInfo_MultiTime_GetValue_ExceedTime);
                }

                listTimeSpanModels.Add(model);
            }
            return Result.Success(listTimeSpanModels);
        }
        catch (Exception ex)
        {
            Common.Common.Log.Error(MainText.LogText_MultiTime_GetValueExceptionError, exception: ex);
            return Result.Fail(ex.Message);
        }
    }

    public void SetValue(List<TimeSpanModel> data, EDeliveryMode eDeliveryMode = EDeliveryMode.Custom)
    {
        try
        {
            // Existing rows are dropped before rebuilding, so a call replaces the whole set.
            _timeSpanItems.Clear();

            if (data == null || data.Count == 0)
            {
                var defaultTime = new TimeSpanModel
                {
                    StartHour = 0,
                    EndHour = 0
                };
                // Outside custom delivery mode the single row is built without an add button.
                _timeSpanItems.Add(GetTimeSpanItem(defaultTime, eDeliveryMode == EDeliveryMode.Custom, false));
            }
            else if (data.Count == 1)
            {
                _timeSpanItems.Add(GetTimeSpanItem(data[0], eDeliveryMode == EDeliveryMode.Custom, false));
            }
            else
            {
                for (var i = 0; i < data.Count; i++)
                {
                    // Entries beyond the fifth are ignored; returning here also skips the
                    // ItemsSource line below.
                    if (i >= 5)
                        return;

                    // Only the first three rows show add here, unlike four in the other overload;
                    // all rows keep delete shown.
                    _timeSpanItems.Add(GetTimeSpanItem(data[i], i < 3));
                }

                JwListView_TimeSpan.ItemsSource = _timeSpanItems;
            }
        }
        catch (Exception exception)
        {
            Common.Common.Log.Error(exception: exception);
        }
    }

    public void SetValue(List<TimeSpanModel> data)
    {
        try
        {
            _timeSpanItems.Clear();

            if (data == null || data.Count == 0)
            {
                var defaultTime = new TimeSpanModel
                {
                    StartHour = 0,
                    EndHour = 0
                };
                _timeSpanItems.Add(GetTimeSpanItem(defaultTime, true, false));
            }
            else
            {
                for (var i = 0; i < data.Count; i++)
                {
                    if (i >= 5)
                        return;

                    // Add is shown on rows 0 to 3, so the fifth row matches the rule in
                    // Add_Hour_Click.
                    _timeSpanItems.Add(GetTimeSpanItem(data[i], i < 4));
                }

                JwListView_TimeSpan.ItemsSource = _timeSpanItems;
            }
        }
        catch (Exception exception)
        {
            Common.Common.Log.Error(exception: exception);
        }
    }

    public Result<List<TimeSpanModel>> Result { get; private set; } = new();

    private TimeSpanItem GetTimeSpanItem(TimeSpanModel model, bool showAdd = true, bool showDel = true)
    {
        // Each combo box gets its own freshly built list, since a ComboBoxItem element can belong
        // to only one items control. A model with EndHour 0 becomes EndTimeIndex 1.
        return new TimeSpanItem
        {
            StartHourItemsSource = GetTimeDateSource(),
            EndHourItemsSource = GetTimeDateSource(),
            StartTimeIndex = model.StartHour,
            EndTimeIndex = model.EndHour + 1,
            ShowAdd = showAdd,
            ShowDelete = showDel
        };
    }

    private void DelCheck()
    {
        // Every row is reset first so that a fifth row built without add regains it after a
        // delete.
        foreach (var item in _timeSpanItems)
        {
            item.ShowAdd = true;
            item.ShowDelete = true;
        }

        if (_timeSpanItems.Count == 1)
        {
            _timeSpanItems[0].ShowDelete = false;
        }
    }

    public void ClearControl()
    {
        try
        {
            // Returns on an empty collection; otherwise each row is reset to start index 0 and end
            // index 1, which GetValue reads as 0 to 0.
            if (_timeSpanItems is not { Count: not 0 })
                return;

            foreach (var item in _timeSpanItems)
            {
                item.StartTimeIndex = 0;
                item.EndTimeIndex = 1;
            }
        }
        catch (Exception exception)
        {
            Common.Common.Log.Error(exception: exception);
        }
    }

    public override IResult ResultFilter()
    {
        // The popup's result is whatever GetValue produces, including its failure for reversed
        // ranges.
        return GetValue();
    }

    /// <summary>
    /// 计算当前时间可选值
    /// </summary>
    public List<ComboBoxItem> GetTimeDateSource()
    {
        // The list stops at the current hour, so at 14:30 it holds 15 items, 0:00 through 14:00,
        // each with its hour as Tag; lists built at different hours can differ in length.
        var currentHour = DateTime.Now.Hour; // 获取当前时间的小时部分
        List<ComboBoxItem> items = new List<ComboBoxItem>();

        for (int i = 0; i <= currentHour; i++)
        {
            string content = i + ":00";
            ComboBoxItem item = new ComboBoxItem()
            {
                Content = content,
                Tag = i,
            };
            items.Add(item);
        }

        return items;
    }
}
