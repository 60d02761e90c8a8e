namespace QuaveNor
{
/// <summary>
/// 微博授权信息类 (Auth.TryAuthWeibo's credential type; nothing reads its members yet)
/// </summary>
public class AuthWeibo {
}
}
