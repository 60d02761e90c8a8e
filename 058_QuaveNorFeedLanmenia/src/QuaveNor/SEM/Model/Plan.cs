/*
 * Serializable request models for deleting plans and for listing them by IDs, with paging and
 * selected fields.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.SEM.Model
{    
    [Serializable]
    public class PlanDelete
    {
        public Int64[] PlanIds { get; set; }
    }

    [Serializable]
    public class PlanList
    {
        public Int64[] Ids { get; set; }
        /// <summary>
        /// ID类型
        /// </summary>
        public EIdType IdType { get; set; }
        public Int32? Page { get; set; }
        public Int32? PageSize { get; set; }
        public List<string> Fields { get; set; }
        public PlanList()
        {
            // Unless a caller overrides it, Ids are read as plan IDs.
            IdType = EIdType.PlanId;
        }
    }
}
