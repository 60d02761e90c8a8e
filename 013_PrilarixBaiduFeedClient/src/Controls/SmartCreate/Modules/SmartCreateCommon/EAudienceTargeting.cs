/*
 * Audience targeting: Unlimited is -1 and the rest run 1–3, so zero is not a named value.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

public enum EAudienceTargeting
{
	Unlimited = -1,
	AudienceUser = 1,
	ExcludeUser,
	AudienceAndExcludeUser
}
