/*
 * Carries an account id and a list of image ids; the list may be null when unset.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileImageAdGet
    {
        public long AccountId { get; set; }

        public List<string> ImageIds { get; set; }
    }
}
