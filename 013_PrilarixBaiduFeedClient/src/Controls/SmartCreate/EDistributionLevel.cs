/*
 * Smart-create distribution levels, running from Plan at zero to Public at five.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate;

public enum EDistributionLevel
{
	Plan,
	Strategy,
	Targeting,
	Idea,
	IdeaCommon,
	Public
}
