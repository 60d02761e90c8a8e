// Written from its callers (LoginRightContainer.GetView and the views that ask for the next step).
namespace Prilarix.Login.V4.Xiaolu.Enum
{
    /// <summary>
    /// 登录右侧视图
    /// </summary>
    public enum EXiaoluView
    {
        SmsCodeLogin,
        PasswordLogin,
        VerifyMobile,
        SelectIdentity,
        CreateOrg,
        JoinOrg,
        SetUserName,
        SelectOtherIdentity,
        SetPassword,
    }
}
