/*
 * Carries an array of plan ids in a [Serializable] class, and PlanIds stays null, not empty, until
 * set.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
    [Serializable]
    public class PlanDelete
    {
        public long[] PlanIds { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
