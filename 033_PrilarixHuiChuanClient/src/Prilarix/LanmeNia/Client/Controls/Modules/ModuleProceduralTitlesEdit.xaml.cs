/*
 * A popup where the user enters titles one per line, with a counter that compares the line count
 * against a limit. The limit depends on the match type: with key 1 the match-count panel is shown
 * and the limit is the value from mGetSelectedCount times the checked radio button's number; with
 * any other key the panel is hidden and the limit is fixed at 8. Text edits update the counter's
 * Number, radio buttons update _MatchCount, and GetValue checks the lines against the counter's
 * Total before building a ProceduralTitleEditModel.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client;

namespace Prilarix.LanmeNia.Client.Controls.Modules;

/// <summary>
/// ModuleProceduralTitlesEdit.xaml 的交互逻辑
/// </summary>
public partial class ProceduralTitlesEdit : UserControlPopup, IResultFilter<ProceduralTitleEditModel>
{
    /// <summary>
    /// Supplies the number of selected items; when it is null the count is taken as 0, so the
    /// match-mode total also becomes 0.
    /// </summary>
    public Func<int> mGetSelectedCount;
    /// <summary>
    /// Items per selection in match mode; stays 5 until a radio button is checked.
    /// </summary>
    int _MatchCount = 5;
    Result<ProceduralTitleEditModel> _Result = new Result<ProceduralTitleEditModel>();

    public ProceduralTitlesEdit()
    {
        InitializeComponent();

        Init();
        return;
    }

    void Init()
    {
        JwGroupBox_MatchType.Selected += JwGroupBox_MatchType_Selected; ;
        JwTextBoxRich_Content.TextChanged += JwTextBoxRich_Content_TextChanged;
        JwRadioButton_1.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_2.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_3.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_4.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_5.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_6.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_7.Checked += JwRadioButton_MatchCount_Checked;
        JwRadioButton_8.Checked += JwRadioButton_MatchCount_Checked;
        return;
    }

    /// <summary>
    /// 输入框文字改变
    /// </summary>
    void JwTextBoxRich_Content_TextChanged(object a, EventArgs b)
    {
        try
        {
            // Number tracks the current line count, while Total, set by the match handlers, holds
            // the limit.
            JwLabelCount_Count.Number = JwTextBoxRich_Content.LineCount;
        }
        catch (Exception ex)
        {
            MyLog.Log.Error(LC.Get(187304), ex);
        }
        return;
    }

    /// <summary>
    /// MatchCount-检点
    /// </summary>
    void JwRadioButton_MatchCount_Checked(object a, RoutedEventArgs b)
    {
        try
        {
            if ((a is JwRadioButton v) == false) { return; }
            // Content that does not parse as a number gives 0, which makes the match-mode total 0.
            _MatchCount = MyConvert.ToInt(v.Content, 0);
            // Total is recomputed only in match mode, so outside it the fixed limit of 8 stays;
            // for example, 3 selected items and button "4" give Total 12.
            if (StackPanel_MatchCount.Visibility == Visibility.Visible)
            {
                JwLabelCount_Count.Total = (mGetSelectedCount?.Invoke() ?? 0) * _MatchCount;
            }

        }
        catch (Exception ex)
        {
            MyLog.Log.Error(LC.Get(174258), ex);
        }
        return;
    }

    /// <summary>
    /// 选项改变-标题匹配方式（1/0对1匹配）
    /// </summary>
    void JwGroupBox_MatchType_Selected(KeyValueItem a)
    {
        try
        {
            // Key 1 turns on match-count mode; every other key falls through to the fixed limit.
            if (MyConvert.ToInt(a.Key, 0) == 1)
            {
                StackPanel_MatchCount.Visibility = Visibility.Visible;
                int x = (mGetSelectedCount?.Invoke() ?? 0) * _MatchCount;
                JwLabelCount_Count.Total = x;
            }
            else
            {
                StackPanel_MatchCount.Visibility = Visibility.Collapsed;
                // Outside match mode at most 8 lines are allowed.
                JwLabelCount_Count.Total = 8;
            }
        }
        catch (Exception ex)
        {
            MyLog.Log.Error(LC.Get(187374), ex);
        }
        return;
    }

    public Result<ProceduralTitleEditModel> Result
    {
        get => _Result;
        private set => _Result = value;
    }

    /// <summary>
    /// 获取当前数据
    /// </summary>
    public Result<ProceduralTitleEditModel> GetValue()
    {
        try
        {
            ProceduralTitleEditModel v2 = new ProceduralTitleEditModel();

            // The limit is read back from the counter, so it reflects whichever handler last set
            // Total.
            int v_total = JwLabelCount_Count.Total;// 计数总数量
            if (StackPanel_MatchCount.Visibility == Visibility.Visible)
            {
                // MatchCount stays null outside match mode, and that null decides which limit
                // check below applies.
                v2.MatchCount = _MatchCount;
            }

            v2.Contents = JwTextBoxRich_Content.GetLinesText(true);//【获取field内容】
            if (v2.Contents == null || v2.Contents.Count == 0)
            {
                return Result.Fail(LC.Get(187436));
            }
            else if (v2.MatchCount.HasValue && v_total != v2.Contents.Count)
            {
                return Result.Fail(LC.Get(187452));
            }
            else if (v2.MatchCount.HasValue == false && v2.Contents.Count > v_total)
            {
                return Result.Fail($"当前视频数量已达{v_total}个,无法继续新增");
            }


            return Result.Success(v2);
        }
        catch (Exception ex)
        {
            MyLog.Log.Error("A", ex);
            return Result.Fail(ex.Message);
        }
    }

    /// <summary>
    /// The popup's result filter reuses GetValue, so the same checks run on confirm.
    /// </summary>
    public override IResult ResultFilter()
    {
        return GetValue();
    }


    public void SetValue(ProceduralTitleEditModel aValue)
    {
    }

    /// <summary>
    /// 初始化混剪类型
    /// </summary>
    public void SetValue(int aCount, string aSingleContent = null)
    {
        try
        {
            // A zero count leaves both the label and the text box unchanged.
            if (aCount == 0) { return; }

            JwLabel_SelectCount.Content = $"已选择视频数量：{aCount}";
            if (string.IsNullOrEmpty(aSingleContent)) { return; }

            // aSingleContent is read as a JSON array of strings, and each element becomes one
            // CRLF-separated line of the text box.
            List<string> v4 = MyJson.Deserialize<List<string>>(aSingleContent);
            if (v4 == null || v4.Count == 0) { return; }
            JwTextBoxRich_Content.Text = string.Join("\r\n", v4);

        }
        catch (Exception ex)
        {
            MyLog.Log.Error("A", ex);
        }
        return;
    }
}

/// <summary>
/// Result of the title popup: Contents holds the entered lines and MatchCount is set only when
/// match-count mode was active.
/// </summary>
public class ProceduralTitleEditModel
{
    public int? MatchCount { get; set; }
    public List<string> Contents { get; set; }
}
