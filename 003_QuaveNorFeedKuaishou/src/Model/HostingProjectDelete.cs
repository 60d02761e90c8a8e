/*
 * Serializable pair of long arrays carrying project and plan identifiers.
 */
namespace QuaveNor.Feed.Kuaishou.Model
{
    [System.Serializable]
    public class HostingProjectDelete
    {
        public long[] ProjectIds { get; set; }

        public long[] PlanIds { get; set; }
    }
}
