/*
 * Wraps a list of Videoss entries, each pairing a video id with an integer status code.
 */
using System.Collections.Generic;

namespace QuaveNor.Toutiao.Model
{
    public class FileVideoUpdate
    {
        public List<Videoss> Videos { get; set; }
    }
}
