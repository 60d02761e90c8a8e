/*
 * Login outcome codes: success, failure, or cancelled by the user.
 */
namespace Prilarix.Login.V3.Toutiao.Model {
    public enum EUserLoginStatus {
        Success = 0,
        Fail = 1,
        UserCancel = 2
    }
}
