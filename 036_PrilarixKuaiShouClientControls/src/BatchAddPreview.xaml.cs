/*
 * Popup that shows one BatchAddPreviewItem per selected account, built from the BatchAddMainData
 * passed to SetValue, and then publishes those items. SetValue clears the panel through
 * ClearValue, then gives each account a copy of the plans that match its account id and copies of
 * all ad groups and targets. Editing the ad-name rule and leaving the text box asks the user
 * whether to push the new rule to every item. IsInitializing is raised while the panel is reset so
 * the rename logic stays idle. Publish takes a snapshot of the items and publishes them in order,
 * checking for cancellation between items.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;

namespace Prilarix.KuaiShou.Client.Controls
{
  /// <summary>
  /// BatchAddPreview.xaml 的交互逻辑
  /// </summary>
  public partial class BatchAddPreview : UserControlPopup, IResultFilter<BatchAddMainData>
  {
    /// <summary>
    /// The last ad-name rule the user accepted. The LostFocus handler compares against it to detect
    /// a change and restores it when the user declines.
    /// </summary>
    private string AdNameRule { get; set; }
    private BatchAddMainData BatchAddMainData { get; set; }

    /// <summary>
    /// 该对象在进行初始化，只有都初始化完成后，才执行相关逻辑
    /// </summary>
    private bool IsInitializing { get; set; }


    /// <summary>
    /// 修改广告组名称
    /// </summary>
    /// <param name="AdName"></param>
    private void UpdateAdName(string AdName)
    {

      if (IsInitializing)
      {
        return;
      }
      if (StackPanel_Preview.Children == null || StackPanel_Preview.Children.Count == 0)
      {
        return;
      }
      foreach (var one_panel in StackPanel_Preview.Children)
      {
        // Children that are not preview items are skipped by the as-cast.
        var panel = one_panel as BatchAddPreviewItem;
        if (panel == null)
        {
          continue;
        }
        panel.UpdateGroupNameRule(AdName);
      }
    }

    public Result<BatchAddMainData> Result { get; private set; }

    public BatchAddPreview()
    {
      Result = new Result<BatchAddMainData>();
      InitializeComponent();

      AddName_Dynamic.TextBox_Name.LostFocus += (a, b) =>
      {
        try
        {
          if (IsInitializing)
          {
            return;
          }
          if (AdNameRule == AddName_Dynamic.GetText())
          {
            return;
          }
          // Runs only when the text differs from the last accepted rule, so leaving an unchanged
          // box asks nothing.
          var a_confirm = JwMessageBox.Show("推广计划的名称规则已经发生变化，是否需要同步应用到下方的推广计划？", "提示", JwMessageBoxButton.YesNo);
          if (a_confirm == System.Windows.MessageBoxResult.Yes)
          {
            AdNameRule = AddName_Dynamic.GetText();
            UpdateAdName(AdNameRule);
          }
          else
          {
            // On No, the box reverts so its text still matches the rule the items use.
            AddName_Dynamic.TextBox_Name.Text = AdNameRule;
          }
        }
        catch (System.Exception ex)
        {
          // Errors in the handler are logged and not rethrown.
          LogHelper.Log.Error(ex);
        }
      };
    }

    public void ClearValue()
    {
      IsInitializing = true;
      StackPanel_Preview.Children.Clear();
      AddName_Dynamic.DefaultText = "ad_name";
      AddName_Dynamic.TagItems = "   {ad_name} 将被替换为您输入的推广计划的名称";
      IsInitializing = false;
    }

    /// <summary>
    /// 执行发布到系统
    /// </summary>
    public bool Publish(BatchAddPublishInfo aPublishInfo)
    {
      if (aPublishInfo.Cancel)
      {
        return false;
      }
      var PreviewItemList = new List<BatchAddPreviewItem>();
      // The children are copied into a list inside InvokeHelper.Invoke, and the publish loop then
      // works on that list rather than the panel's live collection. The direct cast throws if a
      // child is not a BatchAddPreviewItem.
      InvokeHelper.Invoke(this, () =>
      {
        if (StackPanel_Preview.Children != null && StackPanel_Preview.Children.Count > 0)
        {
          foreach (var item in StackPanel_Preview.Children)
          {
            PreviewItemList.Add((BatchAddPreviewItem)item);
          }
        }
      });
      // The flag records failure. A failed item does not stop the loop, so with three items where
      // the second fails, all three are attempted and the method returns false.
      var result = false;
      foreach (var item in PreviewItemList)
      {

        // Cancellation is checked before each item, so items already published stay published.
        if (aPublishInfo.Cancel)
        {
          return false;
        }
        var result_publish = item.Publish(aPublishInfo);
        if (result_publish == false)
        {
          result = true;
        }
      }

      if (result == true)
      {
        return false;
      }

      return true;
    }

    public Result<BatchAddMainData> GetValue()
    {
      // Always reports success and carries no data of its own.
      return Result.Success();
    }

    public override IResult ResultFilter()
    {
      return GetValue();
    }

    public void SetValue(BatchAddMainData aData)
    {


      // Null input leaves the current preview as it is.
      if (aData == null)
      {
        return;
      }

      BatchAddMainData = aData;

      // ClearValue resets the rule to "ad_name" before AdNameRule is read, so the baseline for
      // change detection is that default text.
      ClearValue();
      AdNameRule = AddName_Dynamic.GetText();


      foreach (var oneAcc in aData.RuleData.AccList)
      {
        var itemdata = new BatchAddPreviewItemData();

        itemdata.AccData = oneAcc;
        itemdata.BatchAddPlanType = aData.RuleData.BatchAddPlanType;
        itemdata.OcpxActionType = aData.RuleData.OcpxActionType;
        itemdata.GroupNameRule = AddName_Dynamic.GetText();

        #region ####################计划数据####################
        if (aData.PlanData != null
          && aData.PlanData.PlanList != null
          && aData.PlanData.PlanList.Count > 0)
        {
          itemdata.PlanData = new System.Collections.Generic.List<BatchAddPlanPopupData>();
          foreach (var oneData in aData.PlanData.PlanList)
          {
            // Plans are kept only when their AccId equals the account's Aid converted to long,
            // with 0 used when conversion fails. Ad groups and targets below are not filtered, so
            // every account gets all of them.
            if (oneData.AccId == MyConvert.ToLong(oneAcc.Aid, 0))
            {
              itemdata.PlanData.Add(oneData.PopupData.GetCopy());
            }
          }
        }
        #endregion

        #region ####################广告组数据####################
        if (aData.StrategyData != null
          && aData.StrategyData.StrategyList != null
          && aData.StrategyData.StrategyList.Count > 0)
        {
          itemdata.StrategyData = new System.Collections.Generic.List<BatchAddStrategyPopupData>();
          foreach (var oneData in aData.StrategyData.StrategyList)
          {
            itemdata.StrategyData.Add(oneData.PopupData.GetCopy());
          }
        }
        #endregion

        #region ####################定向数据####################
        if (aData.TargetData != null
          && aData.TargetData.TargetList != null
          && aData.TargetData.TargetList.Count > 0)
        {
          itemdata.TargetData = new List<BatchAddTargetPopupData>();
          foreach (var oneData in aData.TargetData.TargetList)
          {
            itemdata.TargetData.Add(oneData.PopupData.GetCopy());
          }
        }
        #endregion

        #region ####################创意数据####################
        // IdeaData is assigned directly without GetCopy, so every item holds the same object. It
        // is dereferenced with no null check and must be set.
        itemdata.IdeaData = aData.IdeaData;
        itemdata.Scene = aData.IdeaData.Scene;
        itemdata.UnitType = aData.IdeaData.UnitType;
        #endregion

        itemdata.PlanMatch = aData.PlanMatch;
        itemdata.IdeaMatch = aData.IdeaMatch;

        var one_preview_item = new BatchAddPreviewItem(itemdata);

        #region ####################按照账户排列数据####################

        // Items are added in AccList order, which fixes the display order and the publish order.
        StackPanel_Preview.Children.Add(one_preview_item);
        #endregion

      }
    }
  }
}
