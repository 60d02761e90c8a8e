/*
 * Ad placement scene codes; 上下滑大屏广告 is 6 and 信息流广告 7.
 */
namespace QuaveNor.Kuaishou.Model
{
	/// <summary>
	/// 广告投放场次
	/// </summary>
	public enum SceneType
	{
		优选广告位 = 1,
		视频播放页广告便利贴广告 = 3,
		联盟广告 = 5,
		上下滑大屏广告,
		信息流广告
	}
}
