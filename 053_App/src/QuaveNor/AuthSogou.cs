namespace QuaveNor
{
/// <summary>
/// 搜狗授权信息类 (Auth.TryAuthSogou's credential type; nothing reads its members yet)
/// </summary>
public class AuthSogou {
}
}
