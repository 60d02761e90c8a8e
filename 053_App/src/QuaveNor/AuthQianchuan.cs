namespace QuaveNor
{
/// <summary>
/// 千川授权信息类
/// </summary>
public class AuthQianchuan {	
	/// <summary>
	/// 授权状态
	/// </summary>
	public AuthStatus State { get; set; }

	/// <summary>
	/// 对应平台媒介账户id
	/// </summary>
	public long AccountId { get; set; }

	/// <summary>
	/// AccessToken 授权后获取的 标识授权相关凭证
	/// </summary>
	public string AccessToken { get; set; }

	/// <summary>
	/// 账户名称 手机号或者账户号
	/// </summary>
	public string UserName { get; set; }

	/// <summary>
	/// 密码
	/// </summary>
	public string Password { get; set; }
}
}
