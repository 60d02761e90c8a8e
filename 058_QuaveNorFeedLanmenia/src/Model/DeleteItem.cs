/*
 * Plain data shapes for delete calls: returned items carrying one id as a string or a long, a
 * single-id delete request, and a batch of group ids.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuaveNor.Feed.Common;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class DeleteStringIdReturnItem
    {
        public string Id { get; set; }
    }
    public class DeleteReturnItem
    {
        public long Id { get; set; }
    }
    public class DeleteItem
    {
        /// <summary>
        /// ID
        /// </summary>
        public long Id { get; set; }
    }
    [Serializable()]
    public class GroupDelete
    {
        /// <summary>
        /// Holds every group id for one batch request; it stays null until set.
        /// </summary>
        public long[] GroupIds { get; set; }
    }
}
