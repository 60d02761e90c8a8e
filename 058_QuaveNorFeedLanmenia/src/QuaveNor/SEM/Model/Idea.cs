/*
 * Serializable request models for deleting ideas and for listing them by IDs, with paging,
 * selected fields and an optional plan filter.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.SEM.Model
{
    [Serializable]
    public class IdeaDelete
    {
        public Int64[] IdeaIds { get; set; }
    }

    [Serializable]
    public class IdeaList
    {
        public Int64[] Ids { get; set; }

        public Int32? Page { get; set; }
        public Int32? PageSize { get; set; }
        public EIdType IdType { get; set; }
        public List<string> Fields { get; set; }

        /// <summary>
        /// 计划Id
        /// </summary>
        public Int64? planId { get; set; }

        public IdeaList()
        {
            // Unless a caller overrides it, Ids are read as idea IDs.
            IdType = EIdType.IdeaId;
        }
    }
}
