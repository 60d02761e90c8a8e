// Stand-in for the Sogou account API client that the login's account lookup calls
// (ApiRequest.PostRequest<T>(auth, path, body), e.g. account/getaccountinfo with the user's name and
// password). Sign-in services are not rebuilt here: every request is refused with a failed Result,
// and the login screens take their own failure path. Nothing goes out over the network.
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
            return new Result<T>(-1, "sign-in service not available");
        }
    }
}
