/*
 * Kinds of new-copy edit: Default at zero, then logo, switch, picture and video kinds.
 */
using System;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;

public enum ENewCopyEditType
{
	Default,
	IdeaLogo,
	Switch,
	BigPic,
	SmallPic,
	ThreePic,
	Gif,
	VerticalPic,
	VerticalVideo,
	VerticalCover,
	HorizontalVideo,
	HorizontalCover
}
