/*
 * Holds the batch-add settings as static state shared by every caller: the selected accounts, plan
 * type, marketing scope and optimization target, plus counts of plans, ad groups, targets and
 * creatives. Screens set these values, call ToBatchAddRuleChanged so subscribers can react, and
 * check IsDataEmpty before going on. Clear resets both groups of values in one call.
 */
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using System;

namespace Prilarix.KuaiShou.Client.Controls
{
  public class BatchAddManager
  {
    public static System.Collections.Generic.List<AccItem> AccList { get; set; }

    /// <summary>
    /// 计划类型
    /// </summary>
    public static EBatchAddPlanType PlanType { get; set; }
    /// <summary>
    /// 营销目标
    /// </summary>
    public static EScope Scope { get; set; }
    /// <summary>
    /// 优化目标
    /// </summary>
    public static EOcpxActionType OcpxActionType { get; set; }

    /// <summary>
    /// 清除数据
    /// </summary>
    private static void ClearData()
    {
      AccList = null;
      // The settings go back to fixed defaults rather than to enum zero values, while AccList
      // becomes null, so readers must check it before iterating.
      PlanType = EBatchAddPlanType.SalesClues;
      OcpxActionType = EOcpxActionType.EFFICIENT_CONVERSION;
      Scope = EScope.Dynamic;
    }

    public static event System.Action BatchAddRuleChanged;
    public static void ToBatchAddRuleChanged()
    {
      // The null-conditional call means raising the event with no subscribers does nothing.
      BatchAddRuleChanged?.Invoke();
    }


    /// <summary>
    /// The account's apps of a platform (PreviewGroupLinkApp), as the local data lists them.
    /// </summary>
    internal static System.Collections.Generic.List<Prilarix.Common.KeyValueItem> GetAppList(long aAccId, EPlatType aPlatType)
    {
      return KuaiShouClient.Data.KuaiShouDataHelper.GetAppList(aAccId, aPlatType);
    }

    public static int PlanCount { get; set; }

    public static int StrategyCount { get; set; }

    public static int TargetCount { get; set; }

    public static int IdeaProgramVideoCount { get; set; }
    public static int IdeaProgramCoverCount { get; set; }
    public static int IdeaProgramStickerStylesCount { get; set; }

    public static int IdeaCustomCount { get; set; }

    private static void ClearExistingData()
    {
      PlanCount = 0;

      StrategyCount = 0;

      TargetCount = 0;

      IdeaProgramVideoCount = 0;
      IdeaProgramCoverCount = 0;
      IdeaProgramStickerStylesCount = 0;
      IdeaCustomCount = 0;
    }

    /// <summary>
    /// 发布的时候，如果只有计划，没有广告组和创意，那不用管。
    /// 如果有广告组，没有创意，不行，是空的。
    /// 如果有创意，没有广告组，不行，是空的。
    /// </summary>
    public static bool IsDataEmpty()
    {

      #region ####################计划####################
      // Each count is checked on its own and the method returns false at the first non-zero one,
      // with no check of how plans, groups and creatives combine. For example, PlanCount 0,
      // StrategyCount 0 and IdeaCustomCount 2 gives false.
      if (PlanCount != 0)
      {
        return false;
      }
      #endregion

      #region ####################广告组####################
      if (StrategyCount != 0)
      {
        return false;
      }
      if (TargetCount != 0)
      {
        return false;
      }
      #endregion

      #region ####################创意####################
      if (IdeaProgramVideoCount != 0)
      {
        return false;
      }
      if (IdeaProgramCoverCount != 0)
      {
        return false;
      }
      if (IdeaProgramStickerStylesCount != 0)
      {
        return false;
      }
      if (IdeaCustomCount != 0)
      {
        return false;
      }

      #endregion

      // True only when all seven counts are zero.
      return true;
    }

    /// <summary>
    /// 清除样式，清除数据
    /// </summary>
    public static void Clear()
    {
      ClearData();
      ClearExistingData();
    }

  }
}
