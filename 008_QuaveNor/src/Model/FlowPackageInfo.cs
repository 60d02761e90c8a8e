/*
 * Describes one flow package with its id, name, status, type and a list of Rit values, using enum
 * types from the Toutiao namespace.
 */
using System.Collections.Generic;
using QuaveNor.Toutiao;

namespace QuaveNor.Model
{
    /// <summary>
    /// 流量包详情
    /// </summary>
    public class FlowPackageInfo
    {
        public long FlowPackageId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public EUnionStatus Status
        {
            get;
            set;
        }

        public EFlowPackageType FlowPackageType
        {
            get;
            set;
        }

        /// <summary>
        /// The list is never created here, so it stays null unless assigned and should be checked
        /// before iterating.
        /// </summary>
        public List<long> Rit
        {
            get;
            set;
        }
    }
}
