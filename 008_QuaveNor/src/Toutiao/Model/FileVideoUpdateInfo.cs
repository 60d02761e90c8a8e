/*
 * Pairs an account id with a list of Videos entries, each holding a filename and video id.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileVideoUpdateInfo
    {
        public long AccountId { get; set; }

        public List<Videos> Videos { get; set; }
    }
}
