/*
 * Carries an account id and a list of video ids; the list may be null when unset.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileVideoAdGet
    {
        public long AccountId { get; set; }

        public List<string> VideoIds { get; set; }
    }
}
