namespace QuaveNor
{
/// <summary>
/// 快手授权信息类 (Auth.TryAuthKuaishou; the sign-in hook of 063 fills AccountId, AccessToken and UserName)
/// </summary>
public class AuthKuaishou {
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
}
}
