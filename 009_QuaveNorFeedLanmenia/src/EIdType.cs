namespace QuaveNor.Feed.Lanmenia
{
	/// <summary>
	/// Numbering starts at 1, so 0 is not a valid member.
	/// </summary>
	public enum EIdType
	{
		Plan = 1,
		Group,
		Idea,
		Keyword,
		Component,
		// The names 058 Model.Download passes to Plan.List (推广组 the ad group, 计划 the plan).
		推广组 = Group,
		计划 = Plan,
		// 033 ModuleCopyPlan's and ModuleCopyIdea's names for the (feed) idea ids they list (aliases).
		IDEA_ID = Idea,
		Feed = Idea,
		// 033 FastAdd.InitiateRequests's names for the plan and idea ids it lists (aliases).
		PlanId = Plan,
		IdeaId = Idea,
		// 033 IdeaControl's lookup of one idea by its own id (alias).
		Id = Idea,
		// 033 EasyCopyHelper.IdeaCopy's lookup of one idea by its id (alias).
		创意ID = Idea
	}
}
