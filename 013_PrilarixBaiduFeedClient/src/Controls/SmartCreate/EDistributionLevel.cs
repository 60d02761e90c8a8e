namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

/// <summary>
/// The members are in order from plan down to idea, then shared levels. Plan is 0.
/// </summary>
public enum EDistributionLevel
{
	Plan,
	Strategy,
	Targeting,
	Idea,
	IdeaCommon,
	Public,
	// 013 SmartCreate AddGroupStrategy: the strategy (unit) level under the name its edits give it.
	StrategyType = Strategy
}
