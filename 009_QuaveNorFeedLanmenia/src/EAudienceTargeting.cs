namespace QuaveNor.Feed.Lanmenia
{
	public enum EAudienceTargeting
	{
		/// <summary>
		/// Unlimited is -1, so the default value 0 is not a valid member here.
		/// </summary>
		Unlimited = -1,
		AudienceUser = 1,
		ExcludeUser = 2,
		AudienceAndExcludeUser = 3,
		// 032 BPlanEditorTargeting.GetDefaultModel: 不限 (unlimited)
		不限 = Unlimited,
		// 033 BatchAddPublishAccountItem.Audience: a targeting mode not yet set (shown as none); no value shown, the next free value (a choice)
		Undefined = 4,
		// 033 ModuleAudiences/ModuleAudiencesItem's names for the same modes: nothing picked (the 不限 key) is
		// unlimited, include is the audience users, exclude the excluded ones, both the two together (aliases).
		NotSet = Unlimited,
		OptTarget_None = Unlimited,
		Include = AudienceUser,
		OptTarget_Include = AudienceUser,
		Exclude = ExcludeUser,
		OptTarget_Exclude = ExcludeUser,
		IncludeAndExclude = AudienceAndExcludeUser,
		OptTarget_Include_And_Exclude = AudienceAndExcludeUser,
		// 033 BatchAddPublishItem's names: no audience (DISCARD), include, exclude and both (aliases).
		DISCARD = Unlimited,
		INCLUDE = AudienceUser,
		EXCLUDE = ExcludeUser,
		BOTH = AudienceAndExcludeUser,
		// 033 SmartCreate AddTargeting: no audience targeting set (as NotSet, alias).
		none = Unlimited,
		// 033 ModuleNewCopy.UploadModes's names for the same modes: none, include only, exclude only, both (aliases).
		none_activate = Unlimited,
		audience = AudienceUser,
		audienceExceptOnly = ExcludeUser,
		audieneAndExcept = AudienceAndExcludeUser,
		// 033 TargetingAdd's default targeting: no audience, as none (alias).
		None = Unlimited,
		// 033 DataHelper's default targetings: all audiences (全部定向), unlimited (alias).
		全部定向 = Unlimited
	}
}
