/*
 * Groups an account id with target advertiser ids and the video and image ids to pair with them;
 * each list may be null.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileMaterialInfo
    { 
        public long AccountId { get; set; }

        public List<long> TargetAdvertiserIds { get; set; }

        public List<string> VideoIds { get; set; }

        public List<string> ImageIds { get; set; }
    }
}
