namespace QuaveNor.Toutiao {
    /// <summary>
    /// 预算类型
    /// </summary>
    public enum EBudgetType {  
         /// <summary>
         /// 不限
         /// </summary>
        [Prilarix.Common.AttachBinderData("不限")]
         BUDGET_MODE_INFINITE = 0,

         /// <summary>
         /// 日预算
         /// </summary>
        [Prilarix.Common.AttachBinderData("日预算")]
         BUDGET_MODE_DAY = 1,

         /// <summary>
         /// 总预算
         /// </summary>
        [Prilarix.Common.AttachBinderData("总预算")]
         BUDGET_MODE_TOTAL = 2,

         // The names the Toutiao Bll's filters use, each with the value and text of the BUDGET_MODE_ member it stands for.
        [Prilarix.Common.AttachBinderData("不限")]
         不限定 = BUDGET_MODE_INFINITE,
        [Prilarix.Common.AttachBinderData("日预算")]
         日预算 = BUDGET_MODE_DAY,
        [Prilarix.Common.AttachBinderData("总预算")]
         总预算 = BUDGET_MODE_TOTAL,
         // The names 065 GroupEditControl and ModuleBudget use for the same modes (aliases).
        [Prilarix.Common.AttachBinderData("不限")]
         CAMPAIGN_BUDGET_UNLIMITED = BUDGET_MODE_INFINITE,
        [Prilarix.Common.AttachBinderData("日预算")]
         CAMPAIGN_BUDGET_DAILY = BUDGET_MODE_DAY,
        [Prilarix.Common.AttachBinderData("日预算")]
         DAILY_BUDGET = BUDGET_MODE_DAY,
        [Prilarix.Common.AttachBinderData("总预算")]
         BUDGET_TOTAL = BUDGET_MODE_TOTAL,
         // The names 065 GroupCreateControl uses: a campaign's daily budget and its total budget (aliases).
        [Prilarix.Common.AttachBinderData("日预算")]
         Campaign = BUDGET_MODE_DAY,
        [Prilarix.Common.AttachBinderData("总预算")]
         Total = BUDGET_MODE_TOTAL,
         // 065 PlanItem's name for the daily budget (an alias).
        [Prilarix.Common.AttachBinderData("日预算")]
         DAY_BUDGET = BUDGET_MODE_DAY,
         // 065 GroupControl's names for the daily budget and for no budget (aliases).
        [Prilarix.Common.AttachBinderData("日预算")]
         DayBudget = BUDGET_MODE_DAY,
        [Prilarix.Common.AttachBinderData("不限")]
         NoBudget = BUDGET_MODE_INFINITE,
         // 065 SmartAdd's names: no daily budget limit, a daily budget (aliases).
        [Prilarix.Common.AttachBinderData("不限")]
         DAILY_BUDGET_TYPE_UNLIMITED = BUDGET_MODE_INFINITE,
        [Prilarix.Common.AttachBinderData("日预算")]
         DAILY_BUDGET_TYPE_NORMAL = BUDGET_MODE_DAY,
        [Prilarix.Common.AttachBinderData("日预算")]
         DAY = BUDGET_MODE_DAY,
         // 065 BatchAddPolicyGridItem's name for no budget (an alias).
        [Prilarix.Common.AttachBinderData("不限")]
         不限 = BUDGET_MODE_INFINITE,
         // 065 PlanControl's budget edit: the total and daily modes (aliases).
        [Prilarix.Common.AttachBinderData("总预算")]
         TOTAL = BUDGET_MODE_TOTAL,
        [Prilarix.Common.AttachBinderData("日预算")]
         DAILY = BUDGET_MODE_DAY
     }
}
