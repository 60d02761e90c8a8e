using System;
using System.Collections.Generic;

namespace QuaveNor
{
    /// <summary>
    /// Software-service data shared by the clients. Written from its callers: the clients keep the
    /// "about us" groups that the service returns (AppConfig.SoftAboutUs) and look a group up by
    /// gname, then open the link of its first entry.
    /// </summary>
    public partial class Soft
    {
        /// <summary>
        /// One group of "about us" entries.
        /// </summary>
        [Serializable]
        public class AboutDataResponse
        {
            public string gname { get; set; }

            public List<AboutDataItem> list { get; set; }
        }

        /// <summary>
        /// One entry of an "about us" group.
        /// </summary>
        /// <summary>
        /// The product's "about" data of the platform server (013 PermissionLoader): a plain
        /// stand-in for that server, which gives no data (a failure with no body).
        /// </summary>
        public static QuaveNor.Ellanix.Result<List<AboutDataResponse>> SoftAboutData(Prilarix.Common.EProduct product)
        {
            return new QuaveNor.Ellanix.Result<List<AboutDataResponse>>() { status = QuaveNor.Ellanix.ResutStatus.Failure };
        }

        [Serializable]
        public class AboutDataItem
        {
            public string link { get; set; }
        }
    }
}
