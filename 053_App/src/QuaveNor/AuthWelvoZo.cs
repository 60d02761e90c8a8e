namespace QuaveNor
{
/// <summary>
/// 知乎授权信息类 (Auth.TryAuthWelvoZo; the 062 API client reads AccountId and AccessToken)
/// </summary>
public class AuthWelvoZo {
	/// <summary>
	/// 对应平台媒介账户id
	/// </summary>
	public long AccountId { get; set; }

	/// <summary>
	/// AccessToken 授权后获取的 标识授权相关凭证
	/// </summary>
	public string AccessToken { get; set; }
}
}
