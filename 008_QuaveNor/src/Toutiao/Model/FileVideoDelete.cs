/*
 * Holds a list of video id strings, named as failed deletions.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileVideoDelete
    {
        public List<string> FailVideoIds { get; set; }
    }
}
