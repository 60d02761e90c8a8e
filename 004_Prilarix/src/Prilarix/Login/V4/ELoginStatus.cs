// Written from its callers (Login.EllaNixShow and the clients that read LoginResult.Status). The code
// shows no values, so the members are numbered in order; Ok, which the SEM client checks after a
// login, names the same outcome as Success.
namespace Prilarix.Login.V4
{
    /// <summary>
    /// 登录结果状态
    /// </summary>
    public enum ELoginStatus
    {
        Success,
        Fail,
        Cancel,
        Ok = Success,
        // 036 KuaiShou MainWindow checks XiaoLuShow's status against 成功
        成功 = Success,
    }
}
