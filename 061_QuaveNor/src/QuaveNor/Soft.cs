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
        [Serializable]
        public class AboutDataItem
        {
            public string link { get; set; }
        }
    }
}
