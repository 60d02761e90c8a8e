using System;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;

public enum ENewCopyPublishStatus
{
	Unknown,
	Success,
	Fail,
	Ignore,
	// ModuleNewCopy's publish states of a plan: not yet published, and created (numbered after Ignore).
	NotLaunched,
	CreatePlanSuccess
}
