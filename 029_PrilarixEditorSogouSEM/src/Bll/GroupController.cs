// The plan and group nodes that BIdea's insert word edit marks as modified (GroupController: findPlan,
// findGroup, setLocalstate), which no part held: written from that caller. It holds the nodes loaded into
// it; nothing in this build loads any, so its lookups find none and the edit writes only the idea rows.
using System.Collections.Concurrent;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public class GroupController
    {
        /// <summary> A loaded plan or group: its modified mark, its local state and its system status. </summary>
        public class Node
        {
            public bool isModify { get; set; }
            public string localState { get; set; }
            public int systemStatus { get; set; }
        }

        private static readonly ConcurrentDictionary<long, Node> Plans = new ConcurrentDictionary<long, Node>();
        private static readonly ConcurrentDictionary<long, Node> Groups = new ConcurrentDictionary<long, Node>();

        public Node findPlan(long aPlanId) => Plans.TryGetValue(aPlanId, out Node node) ? node : null;

        public Node findGroup(long aGroupId) => Groups.TryGetValue(aGroupId, out Node node) ? node : null;

        /// <summary> The local state written for a marked node: its state as set (a choice: nothing shows how the system status joins it). </summary>
        public string setLocalstate(string aLocalState, int aSystemStatus) => aLocalState;
    }
}
