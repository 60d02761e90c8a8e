// Stand-in for the maker's sign-in/report service client: the hidden-name base class of QuaveNor's
// service classes (User's service, the report uploader, the queue status and tracking calls), written
// from their calls. The service is not rebuilt: no request leaves the machine, no key or token is made,
// and every call answers as a failed call, so the callers take their failure paths.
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
            return new Result<T> { status = ResutStatus.Failure };
        }
    }
}
