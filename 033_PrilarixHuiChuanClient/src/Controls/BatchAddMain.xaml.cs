/*
 * Hosts seven batch-add sub-panels (rule, group, strategy, target, idea, shared settings, match),
 * places each into its content slot once the popup has loaded, and merges their values into one
 * ModuleBatchAdd. The rule panel raises events when accounts are added or removed and when the
 * objective type or optimization target changes. The handlers update the shared account dictionary
 * and push it, with the current type and target, into the four list panels. Submitting goes
 * through ResultFilter to GetValue, which stops at the first panel that fails; GetValue_Get
 * instead gathers whatever is valid and fills defaults. SetValue reloads every panel from saved
 * data, and SetNextStep, SetPreStep and Publish move between the editing step and the publish
 * step.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Controls.BatchAdd;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.v3;
using ESate = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
  /// <summary>
  /// BatchAddMain.xaml
  /// </summary>
  public partial class BatchAddMain : UserControlPopup, IResultFilter<ModuleBatchAdd>
  {
    /// <summary>
    /// The panel instances are created once in the constructor and kept for the control's lifetime,
    /// so the objects mounted in Loaded are the same ones read by GetValue and refilled by SetValue
    /// and Clear.
    /// </summary>
    BatchAddRule batchAddRule;
    BatchAddGroupList batchAddGroupList;
    BatchAddIdeaList batchAddIdeaList;
    BatchAddStrategyList batchAddStrategyList;
    BatchAddTargetList batchAddTargetList;
    BatchAddShare batchAddShare;
    BatchAddMatch batchAddMatch;

    /// <summary>
    /// Maps account id to account name. SetSelectedValue hands this same reference to the four list
    /// panels, so the add and remove handlers change the dictionary those panels already hold.
    /// </summary>
    public Dictionary<long, string> DicAccounts = new Dictionary<long, string>();
    /// <summary>
    /// These defaults stay in force until the rule panel raises a change event or SetValue
    /// overwrites them.
    /// </summary>
    EObjectiveType _EObjectiveType = EObjectiveType.常规投放;
    EOptTarget _EOptTarget = EOptTarget.浏览量;

    /// <summary>
    /// Set to true only by Publish in this class and never reset here.
    /// </summary>
    bool mIsPublish = false;
    public EObjectiveType ObjectiveType { get => _EObjectiveType; set => _EObjectiveType = value; }
    public EOptTarget OptTarget { get => _EOptTarget; set => _EOptTarget = value; }

    public bool IsPublish { get => mIsPublish; set => mIsPublish = value; }

    public BatchAddMain()
    {
      InitializeComponent();

      // All panels must exist before the Loaded handler runs, because that handler only assigns
      // these instances to the content slots.
      batchAddRule = new BatchAddRule();
      batchAddGroupList = new BatchAddGroupList();
      batchAddStrategyList = new BatchAddStrategyList();

      batchAddIdeaList = new BatchAddIdeaList();
      batchAddTargetList = new BatchAddTargetList();
      batchAddShare = new BatchAddShare();
      batchAddMatch = new BatchAddMatch();

      // Only the rule panel's events are handled; the other panels are read on demand through
      // GetValue.
      batchAddRule.AccountItemAddEvent += BatchAddRule_AccountItemAddEvent;
      batchAddRule.AccountItemRemoveEvent += BatchAddRule_AccountItemRemoveEvent;
      batchAddRule.ObjectiveTypeChangedEvent += BatchAddRule_ObjectiveTypeChangedEvent;
      batchAddRule.OptTargetChangedEvent += BatchAddRule_OptTargetChangedEvent;


      // Routes the popup's submit button to ResultFilter, so validation happens through GetValue.
      ClickSubmit += UserControlShareEditMain_ClickSubmit;
      this.Loaded += BatchAddMain_Loaded;
    }
    private void BatchAddMain_Loaded(object sender, RoutedEventArgs e)
    {
      try
      {
        // Each slot is filled only while it is still empty, so a repeated Loaded does not swap
        // content. The assignment is posted at ApplicationIdle priority, which lets the popup
        // finish layout and rendering before the panels are built into the tree.
        if (ContentControl_Rule.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_Rule.Content = batchAddRule; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }
        if (ContentControl_Group.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_Group.Content = batchAddGroupList; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }
        if (ContentControl_Strategy.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_Strategy.Content = batchAddStrategyList; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        if (ContentControl_Target.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_Target.Content = batchAddTargetList; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        if (ContentControl_Idea.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_Idea.Content = batchAddIdeaList; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }

        if (ContentControl_PublicSet.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_PublicSet.Content = batchAddShare; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }
        if (ContentControl_Match.Content == null)
        {
          Dispatcher.BeginInvoke(new Action(() => { ContentControl_Match.Content = batchAddMatch; }), System.Windows.Threading.DispatcherPriority.ApplicationIdle);
        }
        // Starts on the first tab of the add-step navigation bar.
        MyJwNavigationBar_PageAdd.SelectedIndex = 0;
      }
      catch (Exception ex)
      {
        // Errors during mounting are logged and swallowed, so the popup stays open even if a slot
        // could not be filled.
        Prilarix.HuiChuan.Client.LogHelper.Log.Error(28817.UITransRuntime(), ex);
      }
    }
    /// <summary>
    /// A null argument keeps the current dictionary, but the rule panel is updated either way. The
    /// list panels are not touched here; they keep whatever dictionary reference was last pushed by
    /// SetSelectedValue.
    /// </summary>
    internal void SetAccounts(Dictionary<long, string> aAccs)
    {
      if (aAccs != null)
      {
        DicAccounts = aAccs;
      }
      batchAddRule.SetAccounts(DicAccounts);
    }
    public Result<ModuleBatchAdd> GetValue()
    {
      try
      {
        // Panels are checked in a fixed order: rule, group, strategy, target, idea, shared
        // settings, match. The first result whose State is not Susses is returned with its Fails,
        // and the panels after it are not read.
        Result<ModuleBatchAddRule> lResultRule = batchAddRule.GetValue();
        if (lResultRule.State != ESate.Susses)
        {
          return Result.Fail(lResultRule.Fails);
        }

        //获取分组
        Result<List<BatchAddGroupGridItem>> lResultGroup = batchAddGroupList.GetValue();
        if (lResultGroup.State != ESate.Susses)
        {
          return Result.Fail(lResultGroup.Fails);
        }

        //获取投放策略
        Result<List<BatchAddRuleStrategyGridItem>> lResultStrategy = batchAddStrategyList.GetValue();
        if (lResultStrategy.State != ESate.Susses)
        {
          return Result.Fail(lResultStrategy.Fails);
        }

        //获取定向
        Result<List<BatchAddRuleTargetGridItem>> lResultTarget = batchAddTargetList.GetValue();
        if (lResultTarget.State != ESate.Susses)
        {
          return Result.Fail(lResultTarget.Fails);
        }

        //获取创意
        Result<List<IdeaGridItem>> lIdeaList = batchAddIdeaList.GetValue();
        if (lIdeaList.State != ESate.Susses)
        {
          return Result.Fail(lIdeaList.Fails);
        }

        ///获取川投设置
        Result<BatchAddRulePublicItem> lResultPublic = batchAddShare.GetValue();
        if (lResultPublic.State != ESate.Susses)
        {
          return Result.Fail(lResultPublic.Fails);
        }

        //匹配度
        Result<BatchAddMatchItem> lBatchAddMatchItem = batchAddMatch.GetValue();
        if (lBatchAddMatchItem.State != ESate.Susses)
        {
          return Result.Fail(lBatchAddMatchItem.Fails);
        }

        // Removes duplicate items by Guid and keeps the first occurrence. For example, group rows
        // with Guids A, B, A produce two entries, A and then B. Each row goes through Copy(), and
        // the returned object is stored rather than the grid's item. Copy runs before the Guid
        // check, so duplicates are copied and then dropped. The same pattern is repeated below for
        // strategies, targets and ideas.
        Dictionary<string, bool> lGuidG = new Dictionary<string, bool>();
        List<BatchAddGroupGridItem> lGroup = new List<BatchAddGroupGridItem>();
        foreach (BatchAddGroupGridItem lItem in lResultGroup.Data)
        {
          BatchAddGroupGridItem lCopyItem = lItem.Copy();
          if (!lGuidG.ContainsKey(lCopyItem.Guid))
          {
            lGuidG[lCopyItem.Guid] = true;
            lGroup.Add(lCopyItem);
          }
        }

        Dictionary<string, bool> lGuidS = new Dictionary<string, bool>();
        List<BatchAddRuleStrategyGridItem> lStrategy = new List<BatchAddRuleStrategyGridItem>();
        foreach (BatchAddRuleStrategyGridItem lItem in lResultStrategy.Data)
        {
          BatchAddRuleStrategyGridItem lCopyItem = lItem.Copy();
          if (!lGuidS.ContainsKey(lCopyItem.Guid))
          {
            lGuidS[lCopyItem.Guid] = true;
            lStrategy.Add(lCopyItem);
          }
        }

        Dictionary<string, bool> lGuidT = new Dictionary<string, bool>();
        List<BatchAddRuleTargetGridItem> lTarget = new List<BatchAddRuleTargetGridItem>();
        foreach (BatchAddRuleTargetGridItem lItem in lResultTarget.Data)
        {
          BatchAddRuleTargetGridItem lCopyItem = lItem.Copy();
          if (!lGuidT.ContainsKey(lCopyItem.Guid))
          {
            lGuidT[lCopyItem.Guid] = true;
            lTarget.Add(lCopyItem);
          }
        }

        Dictionary<string, bool> lGuidI = new Dictionary<string, bool>();
        List<IdeaGridItem> lIdea = new List<IdeaGridItem>();
        foreach (IdeaGridItem lItem in lIdeaList.Data)
        {
          IdeaGridItem lCopyItem = lItem.Copy();
          if (!lGuidI.ContainsKey(lCopyItem.Guid))
          {
            lGuidI[lCopyItem.Guid] = true;
            lIdea.Add(lCopyItem);
          }
        }

        // DicAccounts is assigned by reference. ObjectiveType and OptTarget come from the rule
        // panel's result, not from this control's properties.
        ModuleBatchAdd lCloneData = new ModuleBatchAdd()
        {
          DicAccounts = DicAccounts,
          GroupList = lGroup,
          IdeaList = lIdea,
          StrategyList = lStrategy,
          TargetList = lTarget,
          ObjectiveType = lResultRule.Data.ObjectiveType,
          OptTarget = lResultRule.Data.OptTarget,
          ClickMonitorUrl = lResultPublic.Data.ClickMonitorUrl,
          CommonSource = lResultPublic.Data.CommonSource,
          ShowMode = lResultPublic.Data.ShowMode,
          GroupMatch = lBatchAddMatchItem.Data.GroupMatch,
          IdeaMatch = lBatchAddMatchItem.Data.IdeaMatch
        };
        return Result.Success(lCloneData);
      }
      catch (Exception ex)
      {
        Prilarix.HuiChuan.Client.LogHelper.Log.Error(28817.UITransRuntime(), ex);
      }
      // Reached only when an exception was logged above; the failure carries an empty message.
      return Result.Fail("");
    }

    /// <summary>
    /// Reads all seven panels without stopping at a failure. Each failed panel contributes
    /// defaults: the default objective type, an empty list, empty URL and source, show mode 1, or
    /// All for both match settings. For example, if only the target panel fails, TargetList is
    /// empty and everything else is filled. OptTarget comes from this control's property, not from
    /// the rule panel. Returns null if an exception is thrown.
    /// </summary>
    internal ModuleBatchAdd GetValue_Get()
    {
      try
      {
        Result<ModuleBatchAddRule> lResultRule = batchAddRule.GetValue();
        //获取分组
        Result<List<BatchAddGroupGridItem>> lResultGroup = batchAddGroupList.GetValue();
        //获取投放策略
        Result<List<BatchAddRuleStrategyGridItem>> lResultStrategy = batchAddStrategyList.GetValue();
        //获取定向
        Result<List<BatchAddRuleTargetGridItem>> lResultTarget = batchAddTargetList.GetValue();
        //获取创意
        Result<List<IdeaGridItem>> lIdeaList = batchAddIdeaList.GetValue();

        ///获取川投设置
        Result<BatchAddRulePublicItem> lResultPublic = batchAddShare.GetValue();

        //匹配度
        Result<BatchAddMatchItem> lBatchAddMatchItem = batchAddMatch.GetValue();

        // Starts at the same default as the field initializer and is used only when the rule panel
        // fails.
        EObjectiveType lType = EObjectiveType.常规投放;
        if (lResultRule.State == ESate.Susses)
        {
          lType = lResultRule.Data.ObjectiveType;
        }

        Dictionary<string, bool> lGuidG = new Dictionary<string, bool>();
        List<BatchAddGroupGridItem> lGroup = new List<BatchAddGroupGridItem>();
        if (lResultGroup.State == ESate.Susses)
        {
          foreach (BatchAddGroupGridItem lItem in lResultGroup.Data)
          {
            BatchAddGroupGridItem lCopyItem = lItem.Copy();
            if (!lGuidG.ContainsKey(lCopyItem.Guid))
            {
              lGuidG[lCopyItem.Guid] = true;
              lGroup.Add(lCopyItem);
            }
          }
        }

        Dictionary<string, bool> lGuidS = new Dictionary<string, bool>();
        List<BatchAddRuleStrategyGridItem> lStrategy = new List<BatchAddRuleStrategyGridItem>();
        if (lResultStrategy.State == ESate.Susses)
        {
          foreach (BatchAddRuleStrategyGridItem lItem in lResultStrategy.Data)
          {
            BatchAddRuleStrategyGridItem lCopyItem = lItem.Copy();
            if (!lGuidS.ContainsKey(lCopyItem.Guid))
            {
              lGuidS[lCopyItem.Guid] = true;
              lStrategy.Add(lCopyItem);
            }
          }
        }

        Dictionary<string, bool> lGuidT = new Dictionary<string, bool>();
        List<BatchAddRuleTargetGridItem> lTarget = new List<BatchAddRuleTargetGridItem>();
        if (lResultTarget.State == ESate.Susses)
        {
          foreach (BatchAddRuleTargetGridItem lItem in lResultTarget.Data)
          {
            BatchAddRuleTargetGridItem lCopyItem = lItem.Copy();
            if (!lGuidT.ContainsKey(lCopyItem.Guid))
            {
              lGuidT[lCopyItem.Guid] = true;
              lTarget.Add(lCopyItem);
            }
          }
        }

        Dictionary<string, bool> lGuidI = new Dictionary<string, bool>();
        List<IdeaGridItem> lIdea = new List<IdeaGridItem>();
        if (lIdeaList.State == ESate.Susses)
        {
          foreach (IdeaGridItem lItem in lIdeaList.Data)
          {
            IdeaGridItem lCopyItem = lItem.Copy();
            if (!lGuidI.ContainsKey(lCopyItem.Guid))
            {
              lGuidI[lCopyItem.Guid] = true;
              lIdea.Add(lCopyItem);
            }
          }
        }

        string lurl = string.Empty;
        // With no valid shared-settings result, the show mode falls back to 1 and the URL and
        // source fall back to empty strings.
        int lshowmode = 1;
        string lid = string.Empty;
        if (lResultPublic.State == ESate.Susses)
        {
          lurl = lResultPublic.Data.ClickMonitorUrl;
          lshowmode = lResultPublic.Data.ShowMode;
          lid = lResultPublic.Data.CommonSource;
        }

        // With no valid match result, both match settings fall back to All.
        EBachAddGroupMatch lMatch = EBachAddGroupMatch.All;
        EBachAddIdeaMatch lIdeaMatch = EBachAddIdeaMatch.All;
        if (lBatchAddMatchItem.State == ESate.Susses)
        {
          lMatch = lBatchAddMatchItem.Data.GroupMatch;
          lIdeaMatch = lBatchAddMatchItem.Data.IdeaMatch;
        }

        ModuleBatchAdd lCloneData = new ModuleBatchAdd()
        {
          DicAccounts = DicAccounts,
          GroupList = lGroup,
          IdeaList = lIdea,
          StrategyList = lStrategy,
          TargetList = lTarget,
          ObjectiveType = lType,
          OptTarget = OptTarget,
          ClickMonitorUrl = lurl,
          CommonSource = lid,
          ShowMode = lshowmode,
          GroupMatch = lMatch,
          IdeaMatch = lIdeaMatch
        };
        return lCloneData;
      }
      catch (Exception ex)
      {
        Prilarix.HuiChuan.Client.LogHelper.Log.Error(28859.UITransRuntime(), ex);
        return null;
      }
    }
    /// <summary>
    /// Ignores which button was pressed and which popup sent it, and always returns the full
    /// validation result.
    /// </summary>
    IResult UserControlShareEditMain_ClickSubmit(ButtonType a, UserControlPopup b)
    {
      return ResultFilter();
    }

    //results
    Result<ModuleBatchAdd> mResult = new Result<ModuleBatchAdd>();
    public Result<ModuleBatchAdd> Result { get => mResult; private set => mResult = value; }

    #region -------接口方法：IResult UserControlEdit1.ResultFilter()-------
    /// <summary>
    /// Builds a new result on every call through GetValue; nothing is cached between submits.
    /// </summary>
    public override IResult ResultFilter()
    {
      return GetValue();
    }
    #endregion



    //初始化数据
    public void SetValue(ModuleBatchAdd aData)
    {
      // A null argument is ignored. The accounts are copied into a new dictionary, so later add
      // and remove events do not change the caller's data. A null dictionary keeps the previous
      // one. SetSelectedValue runs before the panels are filled, so the list panels already hold
      // the new accounts, type and target when their SetValue calls run.
      if (aData == null) { return; }
      if (aData.DicAccounts != null) { DicAccounts = new Dictionary<long, string>(aData.DicAccounts); }
      ObjectiveType = aData.ObjectiveType;
      OptTarget = aData.OptTarget;
      SetSelectedValue();

      // The rule panel receives aData's own dictionary, not the copy held in DicAccounts.
      batchAddRule.SetValue(
        new ModuleBatchAddRule()
        {
          DicAccounts = aData.DicAccounts,
          ObjectiveType = aData.ObjectiveType,
          OptTarget = aData.OptTarget
        });
      batchAddGroupList.SetValue(aData.GroupList);

      batchAddStrategyList.SetValue(aData.StrategyList);
      batchAddTargetList.SetValue(aData.TargetList);
      batchAddIdeaList.SetValue(aData.IdeaList);
      batchAddShare.SetValue(
        new BatchAddRulePublicItem()
        {
          ClickMonitorUrl = aData.ClickMonitorUrl,
          ShowMode = aData.ShowMode,
          CommonSource = aData.CommonSource
        });

      batchAddMatch.SetValue(new BatchAddMatchItem() { GroupMatch = aData.GroupMatch, IdeaMatch = aData.IdeaMatch });
      // Re-applies aData's OptTarget after every panel has been set, so the property ends with the
      // saved value whatever happened during the panel calls above.
      OptTarget = aData.OptTarget;
    }


    /// <summary>
    /// A target change updates the property, pushes it to the list panels, and then clears all
    /// seven panels, including the rule panel itself.
    /// </summary>
    private void BatchAddRule_OptTargetChangedEvent(EOptTarget obj)
    {
      this.OptTarget = obj;
      SetSelectedValue();
      Clear();
    }


    /// <summary>
    /// Unlike the target handler, this one clears the panels before pushing the new state. Both
    /// handlers end with the list panels holding the current accounts, type and target.
    /// </summary>
    private void BatchAddRule_ObjectiveTypeChangedEvent(EObjectiveType obj)
    {
      this.ObjectiveType = obj;
      Clear();
      SetSelectedValue();
    }

    /// <summary>
    /// Acts only when the id is present, so removing an unknown account leaves the group list
    /// untouched. The name argument is not used.
    /// </summary>
    private void BatchAddRule_AccountItemRemoveEvent(long arg1, string arg2)
    {
      if (DicAccounts.ContainsKey(arg1))
      {
        DicAccounts.Remove(arg1);
        batchAddGroupList.Clear(0);
        SetSelectedValue();
      }
    }

    /// <summary>
    /// The indexer adds a new id or overwrites the name of an existing one without throwing. The
    /// group list is cleared with argument 0 and the panels get the updated state again.
    /// </summary>
    private void BatchAddRule_AccountItemAddEvent(long arg1, string arg2)
    {
      DicAccounts[arg1] = arg2;
      batchAddGroupList.Clear(0);
      SetSelectedValue();
    }

    /// <summary>
    /// Shares references rather than copies with the group, idea, target and strategy panels. The
    /// rule, shared-settings and match panels are not updated here.
    /// </summary>
    public void SetSelectedValue()
    {
      batchAddGroupList.DicSelectedAccs = DicAccounts;
      batchAddGroupList.mObjectiveType = ObjectiveType;
      batchAddGroupList.mOptTarget = OptTarget;


      batchAddIdeaList.DicSelectedAccs = DicAccounts;
      batchAddIdeaList.mObjectiveType = ObjectiveType;
      batchAddIdeaList.mOptTarget = OptTarget;


      batchAddTargetList.DicSelectedAccs = DicAccounts;
      batchAddTargetList.mObjectiveType = ObjectiveType;
      batchAddTargetList.mOptTarget = OptTarget;

      batchAddStrategyList.DicSelectedAccs = DicAccounts;
      batchAddStrategyList.mObjectiveType = ObjectiveType;
      batchAddStrategyList.mOptTarget = OptTarget;

    }

    /// <summary>
    /// Resets every panel. The group list is the only one called with an argument, 0.
    /// </summary>
    public void Clear()
    {
      batchAddRule.Clear();
      batchAddGroupList.Clear(0);
      batchAddIdeaList.Clear();
      batchAddStrategyList.Clear();
      batchAddTargetList.Clear();
      batchAddShare.Clear();
      batchAddMatch.Clear();
    }

    /// <summary>
    /// Hides the rule step and the add navigation bar, shows the publish bar and step, selects its
    /// publish item, and passes the assembled data to the publish step.
    /// </summary>
    public void SetNextStep(ModuleBatchAdd datas)
    {
      BatchAdd_StepRule.Visibility = Visibility.Collapsed;
      MyJwNavigationBar_PageAdd.Visibility = Visibility.Collapsed;
      JwNavigationBar_PagePublish.Visibility = Visibility.Visible;
      BatchAdd_StepPublish.Visibility = Visibility.Visible;
      JwNavigationBarItem_Publish.IsSelected = true;

      BatchAdd_StepPublish.SetValue(datas);

    }

    /// <summary>
    /// Returns false without switching views when the publish step's ClearData returns false.
    /// Otherwise it restores the editing step and returns true.
    /// </summary>
    public bool SetPreStep()
    {
      if (BatchAdd_StepPublish.ClearData() == false)
      {
        return false;
      }

      BatchAdd_StepRule.Visibility = Visibility.Visible;
      JwNavigationBar_PagePublish.Visibility = Visibility.Collapsed;
      MyJwNavigationBar_PageAdd.Visibility = Visibility.Visible;
      BatchAdd_StepPublish.Visibility = Visibility.Collapsed;
      return true;
    }

    /// <summary>
    /// IsPublish is set before the call and stays true even if Publish_Account returns false.
    /// </summary>
    public bool Publish()
    {
      IsPublish = true;
      return BatchAdd_StepPublish.Publish_Account();
    }
  }
}
