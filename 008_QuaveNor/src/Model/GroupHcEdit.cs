/*
 * Holds the editable fields of an ad group and copies them into a GroupHcInfo.
 */
using System;
using QuaveNor.Lanmenia;

namespace QuaveNor.Model
{
    [Serializable]
    public class GroupHcEdit
    {
        public Int64? AccountId { get; set; }

        public Int64? GroupId { get; set; }

        public string GroupName { get; set; }

        public EObjectiveType ObjectiveType { get; set; }

        public bool? Pause { get; set; }

        public Int32? Index { get; set; }

        
        /// <summary>
        /// Builds a new GroupHcInfo with all six properties copied one-to-one, so nullable values
        /// that were never set stay null in the result.
        /// </summary>
        public GroupHcInfo ToInfo()
        {
            return new GroupHcInfo
            {
                AccountId = AccountId,
                GroupId = GroupId,
                GroupName = GroupName,
                Index = Index,
                ObjectiveType = ObjectiveType,
                Pause = Pause,
            };
        }
    }
}
