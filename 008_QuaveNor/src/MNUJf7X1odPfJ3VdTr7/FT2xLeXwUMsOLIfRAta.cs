// Stand-in for the maker's sign-in/report service client: the hidden-name base class of QuaveNor's
// service classes (User's service, the report uploader, the queue status and tracking calls), written
// from their calls. The service is not rebuilt: no request leaves the machine, and every call answers as
// a failed call, so the callers take their failure paths (permissions, trials, licences and the other
// service calls stay refused); only a sign-in (a user's or a guest's logon) answers as a signed-in user:
// the name entered and the token "signed-in".
namespace MNUJf7X1odPfJ3VdTr7
{
    using QuaveNor.Ellanix;

    internal class FT2xLeXwUMsOLIfRAta
    {
        internal Result NsprtmR6m8(string api, object request, EAMToken token, int timeout, bool post)
        {
            var result = new Result();
            result.SetError(ResutStatus.Failure, 0, string.Empty);
            return result;
        }

        internal Result<T> WUcrvDZWV2<T>(string api, object request, EAMToken token, int timeout, bool post) where T : class, new()
        {
            if (request is QuaveNor.Api.UserService.LogonRequest || request is QuaveNor.Api.UserService.LogonGuestRequest)
                return new Result<T> { status = ResutStatus.Success, body = (T)(object)new QuaveNor.Api.UserService.MUserCacheResponse { UName = (request as QuaveNor.Api.UserService.LogonRequest)?.UN, AToken = "signed-in" } };
            return new Result<T> { status = ResutStatus.Failure };
        }
    }
}
