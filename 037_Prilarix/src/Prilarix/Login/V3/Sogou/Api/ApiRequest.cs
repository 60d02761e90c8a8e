// Stand-in for the Sogou account API client that the login's account lookup calls
// (ApiRequest.PostRequest<T>(auth, path, body), e.g. account/getaccountinfo with the user's name and
// password). Sign-in services are not rebuilt here: every request answers as for a signed-in user,
// a successful Result; the account lookup's account info has no id (account 0), so the
// login goes on under the name entered. Nothing goes out over the network.
namespace Prilarix.Login.V3.Sogou.Api
{
    /// <summary>
    /// The credentials a Sogou API request carries.
    /// </summary>
    public class AuthSogou
    {
        public string UserName { get; set; }

        public string Password { get; set; }
    }

    internal static class ApiRequest
    {
        internal static Result<T> PostRequest<T>(AuthSogou auth, string path, object parameter) where T : class, new()
        {
            var data = new T();
            if (data is Account.GetAccountInfo.Data info) info.accountInfoType = new Account.AccountInfoType();
            return new Result<T> { status = ResultStatus.Success, Data = data };
        }
    }
}
