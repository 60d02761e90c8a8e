/*
 * Holds an array of 64-bit group IDs; GroupIds stays null until assigned.
 */
using System;

namespace QuaveNor.Feed.Kuaishou.Model
{
    /// <summary>
    /// Allows serializers that honor this attribute to serialize instances.
    /// </summary>
    [Serializable]
    public class GroupDelete
    {
        #region search

        /// <summary>
        /// 组ID.
        /// </summary>
        public Int64[] GroupIds { get; set; }


        #endregion
    }
}
