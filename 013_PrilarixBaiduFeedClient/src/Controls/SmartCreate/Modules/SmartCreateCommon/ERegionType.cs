namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

/// <summary>
/// 定向地域类型
/// </summary>
public enum ERegionType
{
	/// <summary>
	/// 不限
	/// </summary>
	Unlimited = 1,
	/// <summary>
	/// 精确地域
	/// </summary>
	ProvAndCity = 0,
	/// <summary>
	/// 自定义
	/// </summary>
	Country = 2
}
