using Prilarix.Common;
using log4net;



namespace Prilarix.ExControl
{
	/// <summary>
	/// The numbers are set explicitly, so stored or passed values keep their meaning if members are
	/// reordered.
	/// </summary>
	public enum EEditPriceType
	{
		NotLimit = 0, // 不限
		Price = 1, // 指定价格
		Proportion = 2, // 比例
		ChangePrice = 3, // 价格转换
		Ladder = 4, // 移动到阶梯头
		None = NotLimit, // 不改价: the name MEditPriceItem gives 0
		// 065 SmartAdd's group budget popups: no limit and a set value (aliases).
		Unlimited = NotLimit,
		// 013 PlanCreat's budget editor: no budget of the plan's own, stored as 0.
		Defalut = NotLimit,
		Ordinary = Price,
		// The QianChuan bid editor (039 ModuleBid.GetValue checks each): 手动出价 is a set price; the caps,
		// the minimum budget and the ROI range are types of their own, numbered after Ladder.
		手动出价 = Price,
		千次展示费上限 = 5,
		点击成交成本上限 = 6,
		最低预算 = 7,
		成交投入产出比 = 8,
		// 065 AccountControl's budget edit (ModuleBid.DescTextShow / MEditPriceItem.Type): a set budget.
		Budget = 9,
		// 039 AccountControl's budget edit (ModuleBid.DescTextShow): a set bid and a set daily budget.
		出价 = Price,
		日预算 = Budget,
		// 039 GroupControl's budget edit: a set budget.
		预算 = Budget,
		// 027 BOcpc.Edit EditPrice/EditDeepPrice: prices spread evenly from Value to MaxValue over the packages.
		GradientDecline = 10,
		// 030 ModuleBid.GetValue: 设置 a set bid, 加价 a change of the bid, 百分比 a proportion, 无 no change.
		设置 = Price,
		加价 = ChangePrice,
		百分比 = Proportion,
		无 = NotLimit,
		// 033 BatchAddStrategy's and ModuleStrategySelect's budget: an automatic budget or none (no limit, stored as -1)
		// and a custom or assigned amount (a set value); 013 BatchAddPlan's budget names the same two.
		Auto = NotLimit,
		NoNumber = NotLimit,
		Custom = Price,
		Assign = Price,
		// 036 ClientHelper.CalculateBids: a set price, a ratio, and prices spread evenly from Value to MaxValue.
		Fixed = Price,
		// 013 AccountControl's budget edit (ModuleBid.SetShow): a set budget, or a change of it.
		SetPrice = Price,
		PlusPrice = ChangePrice,
		Ratio = Proportion,
		Gradient = GradientDecline,
		// 036 ModuleBidNew.GetValue checks each: an entered price, no bid set, and the raise, cut and random range
		// of its bid editor, numbered after the last member.
		输入 = Price,
		不设置 = None,
		// 013 FastAdd's budget edit: a set budget (Maunal; its no-budget Auto and FastAdd.UpdateResults's Custom are above) (an alias).
		Maunal = Price,
		加 = 11,
		减 = 12,
		随机 = 13,
		// 033 AccountControl's budget edit (ModuleBid.SetShow): one budget for all (统一), or no change (aliases).
		Unified = Price,
		NotModified = NotLimit,
		// 065 GroupEditControl's budget edit: budget mode 0 and any other mode (numbered after the last).
		One = 14,
		Two = 15,
		// 013 ModuleBid.GetValue checks each: a fixed bid, a fixed discount, a fixed raise, no bid, and
		// a bid kept under the item's upper limit (numbered after the last member).
		固定出价 = Price,
		固定折扣 = Proportion,
		固定增涨 = ChangePrice,
		不出价 = NotLimit,
		跟随蒙牛 = 16,
		// 039 PlanControl.SetBidItems: a set bid, a proportion of the current bid, a change of it, and bids
		// spread evenly from Value to MaxValue.
		自定义 = Price,
		成本百分比增减 = Proportion,
		值增减 = ChangePrice,
		等差 = GradientDecline,
		// 030 AccountControl's budget edit: a set budget with the current one prefilled, or nothing set.
		Override = Price,
		Null = NotLimit,
		// 065 GroupCreateControl's budget edit: a total budget (numbered after the last member).
		Total = 17,
		// 033 ModuleBid.GetValue checks each: a set price, a set raise, a percentage raise, no change.
		价格 = Price,
		指定加价 = ChangePrice,
		百分比加价 = Proportion,
		否 = NotLimit,
		// 013 PlanControl's bid edit (ModuleBid.SetShow): a set bid, or the bid taken off (no bid).
		改为 = Price,
		删除 = 不出价,
		// 030 PlanControl's bid ratio edit: a proportion.
		Percent = Proportion,
		// 030 GroupControl's bid edit: a raise of the current bid.
		Append = ChangePrice,
		// 065 GroupControl's budget popup: the type that means no budget limit (an alias).
		Dynamic = NotLimit,
		// 013 PlanCreatecontrol's budget edit for a native-feed plan: a cap on the price per thousand
		// shows (numbered after the last member).
		MaxCPM = 18,
		// 065 PlanControl's deep-bid edit: a change of the current bid by a value (an alias).
		Increment = ChangePrice,
		// The Baidu SEM client (027/028) names these: the same members under its names, the rest
		// numbered after the largest (a choice).
		Item = 27,
		PC = 19,
		价格区间 = 20,
		在原始值上加减 = ChangePrice,
		无操作 = NotLimit,
		直接设置为 = Price,
		调整价格 = ChangePrice,
		调整比例 = Proportion,
		默认价格 = 26,
		// 030 KeywordControl's bid edit (ModuleBid.SetShow): a set bid.
		PriceSetting = Price,
		// 065 PlanControl's bid edit (.UpdateBid Update_Plan_Bid): a set bid, a proportion of the current bid, a
		// step added to it, and bids spread evenly from Value to MaxValue (aliases).
		SingleChange = Price,
		PercentageChange = Proportion,
		StepSharing = ChangePrice,
		EquallyStep = GradientDecline,
		FixedBid = Price,
		OcpcBid = 28,
		// 033 FastAdd.ChangeFields: no limit, as NotLimit (alias).
		无限额 = NotLimit,
		// 033 FastAdd.EditDialogs's budget edit: a change of the value, and a fixed value (aliases).
		变 = ChangePrice,
		定值 = Price,
		// 033 Plan/PlanEditControl's budget: no budget (stored as -1) and a set budget (aliases).
		NoBudget = NotLimit,
		Normal = Price
	}
}
