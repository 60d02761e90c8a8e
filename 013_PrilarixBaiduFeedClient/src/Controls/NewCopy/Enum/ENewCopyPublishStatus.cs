using System;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;

public enum ENewCopyPublishStatus
{
	Unknown,
	Success,
	Fail,
	Ignore
}
