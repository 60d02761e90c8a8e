/*
 * Carries the ids of several groups to delete in one serializable request.
 */
using System;



namespace QuaveNor.Model
{
    [Serializable]
    public class GroupDelete
    {
        public long[] GroupIds { get; set; }
    }
}
