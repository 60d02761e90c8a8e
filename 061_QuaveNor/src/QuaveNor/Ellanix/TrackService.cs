/*
 * Sends requests through the inherited Request method, with paths taken by number from a string
 * table. RequestSoftwareInfo saves the two keys from a successful reply in EllanixConfig, and
 * eventsend stamps each event with whatever keys are stored at that moment.
 */
using QuaveNor.v3;
using System.Runtime.CompilerServices;

namespace QuaveNor.Ellanix
{
    public class TrackService : ServiceBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result pulse()
        {
            return Request(Resources.StringLookup.GetString(14522), null, EAMToken.LogonAccessToken, 0, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<Track.SoftwareInfo> RequestSoftwareInfo(Track.Software postData)
        {
            Result<Track.SoftwareInfo> result = Request<Track.SoftwareInfo>(Resources.StringLookup.GetString(14562), postData, EAMToken.AesTracking, 0, true);
            // On a failed status the stored keys stay as they were, and the result is returned
            // either way.
            if (result.status == ResutStatus.Success)
            {
                EllanixConfig.ComputerKey = result.Body.comkey;
                EllanixConfig.OsKey = result.Body.oskey;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void eventsend(Track.SoftEvent data)
        {
            // The keys are set on the event before the request is built, so it carries the current
            // stored values.
            data.SetKey(EllanixConfig.ComputerKey, EllanixConfig.OsKey);
            Request(Resources.StringLookup.GetString(14600), data, EAMToken.AesTracking, 0, true);
        }
    }
}
