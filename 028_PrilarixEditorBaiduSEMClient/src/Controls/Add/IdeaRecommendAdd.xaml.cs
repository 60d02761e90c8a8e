/*
 * Adds a recommended ad idea through a popup. LoadData hands the selected account and key to a
 * LIFOTaskTimer, whose callback fetches existing control data and fills the labels and text boxes.
 * Edits to the text boxes restart a DispatcherTimer, so the preview is redrawn only after typing
 * pauses. ResultFilter builds and validates an MIdea from the fields, and the submit handler
 * A_Click sends the shared Result's data, with the first selected account and key, to
 * BIdeaRecommend.Add. The event, timer and submit handlers catch exceptions and log them instead
 * of letting them escape.
 */
using Prilarix.Control;
using static Prilarix.Data.V3.Sem;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Valid;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor.Ellanix.V4;
using System.Windows.Threading;
using Prilarix.Editor.BaiduSEM.Client.Config;
using ResultEnum = Prilarix.Editor.BaiduSEM.Client.Controls.ResultState;
// The popup's failures go to the client's log (LogHelper.Error(message, ex)).
using ConsoleHelper = Prilarix.Editor.BaiduSEM.Client.LogHelper;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Add;

/// <summary>
/// IdeaRecommendAdd.xaml 的交互逻辑
/// </summary>
public partial class IdeaRecommendAdd : UserControlPopup, IResultFilter<MIdea>
{
    /// <summary>
    /// Preview delay timer. Each tick stops it, so it fires once per pause in editing.
    /// </summary>
    private DispatcherTimer TextChangedTimer = null!;

    /// <summary>
    /// 获取已选中账户和计划
    /// </summary>
    public Func<List<SelectedIndex<string>>>? GetSelectedKey = null;

    private DataReaderItem? _Item = null;

    /// <summary>
    /// Reused for every preview. Each tick overwrites its fields in place.
    /// </summary>
    private IdeaPreviewModel Preview_Model = new();

    /// <summary>
    /// Created in InitEvent with TaskTimerIndex as its callback, and fed by LoadData.
    /// </summary>
    private LIFOTaskTimer TaskTimer = null!;

    public IdeaRecommendAdd()
    {
        InitializeComponent();
        // InitEvent has to run after InitializeComponent, because it subscribes to named text
        // boxes that exist only once the XAML is loaded.
        InitEvent();
    }

    private void InitEvent()
    {
        TextBox_Title.TextChanged += TextChanged;
        TextBox_Desc1.TextChanged += TextChanged;
        TextBox_Description2.TextChanged += TextChanged;
        TextBox_MobileVisitURL.TextChanged += TextChanged;
        TextBox_ShowUrl.TextChanged += TextChanged;
        TextBox_MobileShowURL.TextChanged += TextChanged;

        // Each of these four LostFocus handlers passes the mobile visit URL text to HttpCheck,
        // which may rewrite that box.
        TextBox_MobileVisitURL.LostFocus += (_3, _4) =>
        {
            HttpCheck(TextBox_MobileVisitURL.Text);
        };

        TextBox_VisitUrl.LostFocus += (_3, _4) =>
        {
            HttpCheck(TextBox_MobileVisitURL.Text);
        };

        TextBox_ShowUrl.LostFocus += (_3, _4) =>
        {
            HttpCheck(TextBox_MobileVisitURL.Text);
        };

        TextBox_MobileShowURL.LostFocus += (_3, _4) =>
        {
            HttpCheck(TextBox_MobileVisitURL.Text);
        };

        TaskTimer = new LIFOTaskTimer(TaskTimerIndex);
        ClickSubmit += A_Click;

        TextChangedTimer = new DispatcherTimer();
        TextChangedTimer.Interval = TimeSpan.FromMilliseconds(EditorConfig.TextPreviewDelay);
        TextChangedTimer.Tick += TextChangedTimer_Tick;
        // Starting the timer once here draws the first preview even before any edit.
        TextChanged_Timer();
    }

    public Result<MIdea> Result { get; private set; } = new Result<MIdea>();


    /// <summary>
    /// Builds a new MIdea from the text boxes, then runs IdeaValid.ValidModel on it. A null
    /// validation result means success. Otherwise the failure message joins the column name and the
    /// message.
    /// </summary>
    public Result<MIdea> GetValue()
    {
        //创意信息基本格式校验
        var model = new MIdea();
        GetSelectedKey?.Invoke();
        model.IdeaTitle = TextBox_Title.Text;
        model.Desc1 = TextBox_Desc1.Text;
        model.Desc2 = TextBox_Description2.Text;
        model.VisitUrl = TextBox_VisitUrl.Text;
        if (!string.IsNullOrEmpty(model.VisitUrl) && !model.VisitUrl.StartsWith("http://") && !model.VisitUrl.StartsWith("https://"))
        {
            model.VisitUrl = "http://" + model.VisitUrl;
        }

        model.MobileDestinationUrl = TextBox_MobileVisitURL.Text;
        if (!string.IsNullOrEmpty(model.MobileDestinationUrl) && !model.MobileDestinationUrl.StartsWith("http://") && !model.MobileDestinationUrl.StartsWith("https://"))
        {
            model.MobileDestinationUrl = "http://" + model.MobileDestinationUrl;
        }

        model.miniProgramUrl = TextBox_MiniProgramUrl.Text;

        var valid = IdeaValid.ValidModel(model);

        return valid != null ? Result.Fail($"{valid.ColumnName}{valid.Message}") : Result.Success(model);
    }

    public override IResult ResultFilter()
    {
        return GetValue();
    }

    public void SetValue(MIdea data)
    {
    }

    /// <summary>
    /// 提交按钮
    /// </summary>
    /// <returns></returns>
    private IResult A_Click(UserControlPopup.ButtonType arg, UserControlPopup arg2)
    {
        try
        {
            // Only a Result whose state is Success goes on to submission. Any other state is
            // returned unchanged.
            if (Result.State != ResultEnum.Success)
            {
                return Result;
            }

            var mi = Result.Data!;
            var key = GetSelectedKey?.Invoke();
            // Only the first selected entry and its first key are used. An empty or null selection
            // throws, and the catch logs it and returns "操作异常".
            var accountId = key![0].accId;
            var keys = key[0].keys[0];

            // The boolean from Add is mapped to a success or failure result.
            return BIdeaRecommend.Add(accountId, keys, mi) ? Result.Success() : Result.Fail();
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error("创意添加异常", ex);
            return Result.Fail("操作异常");
        }
    }

    /// <summary>
    /// 按计划ID拆分计划和单元数量
    /// </summary>
    /// <param name="_Plans"></param>
    /// <param name="_Model"></param>
    /// <returns></returns>
    private IEnumerable<MIdea> GroupByPlan(Dictionary<long, List<long>> _Plans, MIdea _Model)
    {
        // Yields one copy of _Model per plan and group pair. For example, {1:[10,11], 2:[20]}
        // gives three ideas: (1,10), (1,11) and (2,20). A plan with an empty list yields nothing.
        // Copies are made lazily, only as the sequence is enumerated.
        foreach (var planId in _Plans.Keys)
        {
            foreach (var GroupId in _Plans[planId])
            {
                var model = _Model.Copy();
                model.GroupId = GroupId;
                model.PlanId = planId;
                yield return model;
            }
        }
    }

    public void HttpCheck(string aUrl)
    {
        try
        {
            if (!string.IsNullOrEmpty(aUrl) && !aUrl.StartsWith("https://") && !aUrl.StartsWith("http://"))
            {
                TextBox_MobileVisitURL.Text = "https://" + aUrl;
            }
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error(ex);
        }
    }

    private void TextChangedTimer_Tick(object? sender, EventArgs e)
    {
        try
        {
            //预览
            TextPreView(Preview_Model);

            // Renders the refreshed model into TextBlock_Preview. The finally block then stops the
            // timer, even if rendering failed.
            PreviewHelper.PreviewIdea(Preview_Model, TextBlock_Preview);
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error(ex);
        }
        finally
        {
            TextChangedTimer.Stop();
        }
    }

    /// <summary>
    /// Copies the title, both descriptions, and the PC visit and display URLs into the given model.
    /// Mobile URLs are not part of the preview.
    /// </summary>
    internal void TextPreView(IdeaPreviewModel Model)
    {
        try
        {
            Model.Title = TextBox_Title.Text;
            Model.Desc1 = TextBox_Desc1.Text;
            Model.Desc2 = TextBox_Description2.Text;
            Model.VisitUrl = TextBox_VisitUrl.Text;
            Model.ShowUrl = TextBox_ShowUrl.Text;
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error(ex);
        }
    }

    private void TextChanged_Timer()
    {
        try
        {
            // Stopping before Start restarts the interval, so each keystroke pushes the preview
            // back by the full delay.
            if (TextChangedTimer.IsEnabled)
            {
                TextChangedTimer.Stop();
            }
            TextChangedTimer.Start();
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error(ex);
        }
    }

    private void TextChanged(object sender, TextChangedEventArgs e)
    {
        TextChanged_Timer();
    }

    public void LoadData(List<SelectedIndex<string>> obj)
    {
        // The selection list travels as the first TaskParam element, and TaskTimerIndex reads it
        // back from there.
        var state = new TaskQueueState(Array.Empty<object>());
        state.TaskParam = new object[] { obj };
        TaskTimer.AddTask(state);
    }

    private void TaskTimerIndex(TaskQueueState? arg)
    {
        try
        {
            // Null state, a cancelled task or missing parameters end the task without loading
            // anything.
            if (arg == null || arg.TaskCancel || arg.TaskParam == null)
            {
                return;
            }

            // If that element is not the expected list type, the cast yields null. The following
            // access then throws, and the catch logs it.
            var obj = arg.TaskParam![0] as List<SelectedIndex<string>>;

            var accountId = obj![0].accId;
            var keys = obj[0].keys[0];

            Run(accountId, keys);
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error("IdeaRecommendAdd_TaskTimerIndex", ex);
        }
    }

    private void Run(long accId, string key)
    {
        try
        {
            // Data is fetched before InvokeHelper.Invoke, and only the control updates run inside
            // it. A null result makes .Value throw, which is logged under "EditIdea_Run".
            var model = BIdeaRecommend.GetIdeaControlData(accId, key)!.Value;
            InvokeHelper.Invoke(() =>
            {
                // The three labels read together as a path: account name/account id/, then plan
                // name/, then group name.
                Label_Acount.Content = model[Prilarix.Data.V3.Sem.Account.AccountName].ToString() + "/" + model[Prilarix.Data.V3.Sem.Account.AccountId].ToString() + "/";
                Label_Plan.Content = (string)model[Data.V3.Sem.PlanEditor.PlanName] + "/";
                Label_Group.Content = model[Data.V3.Sem.GroupEditor.GroupName].ToString();
                TextBox_Title.Text = (string)model[IdeaEditor.Title];
                TextBox_Desc1.Text = (string)model[IdeaEditor.Description1];
                TextBox_Description2.Text = (string)model[IdeaEditor.Description2];
                TextBox_VisitUrl.Text = (string)model[IdeaEditor.PcDestinationUrl];
                TextBox_MobileVisitURL.Text = (string)model[IdeaEditor.MobileDestinationUrl];
                TextBox_ShowUrl.Text = (string)model[IdeaEditor.PcDisplayUrl];
                TextBox_MobileShowURL.Text = (string)model[IdeaEditor.MobileDisplayUrl];
                TextBox_MiniProgramUrl.Text = (string)model[IdeaEditor.MiniProgramUrl];
            });
        }
        catch (Exception ex)
        {
            ConsoleHelper.Error("EditIdea_Run", ex);
        }
    }
}
