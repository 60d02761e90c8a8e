/*
 * Holds one serializable flag for whether platform scoring is followed, stored in a single field
 * with no validation; it defaults to false.
 */
using System;

namespace QuaveNor.Ellanix.Model
{
    /// <summary>
    /// 是否跟随平台跑分模型
    /// </summary>
    [Serializable]
    public class FollowPlatformRunItem
    {
        bool _isFollowPlatformRun;
        /// <summary>
        /// 是否跟随平台跑分
        /// </summary>
        public bool IsFollowPlatformRun
        {
            get { return _isFollowPlatformRun; }
            set { _isFollowPlatformRun = value; }
        }

    }
}
