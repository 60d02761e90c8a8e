namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;

/// <summary>
/// The tree levels of the copy rows, compared with NewCopyDataItem.Level (an int): the pieces build
/// plans at level 1, their groups at 2 and the ideas under them at 3.
/// </summary>
public static class LevelType
{
	public const int 计划级别 = 1;
	public const int 组级别 = 2;
	public const int 创意级别 = 3;
}
