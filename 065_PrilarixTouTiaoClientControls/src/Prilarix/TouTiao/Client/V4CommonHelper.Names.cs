namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 登录类型: the sign-in kind whose name V4CommonHelper hands the V4 department tree (nameof(ELoginType.SuiZhu)).
    /// </summary>
    internal enum ELoginType
    {
        SuiZhu = 0, // a choice: only its name is read
    }
}
