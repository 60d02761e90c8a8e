/*
 * A minimal selection tree node: an id plus a child list that starts empty.
 */
using System.Collections.Generic;

namespace Prilarix.Control
{
    public class JwTreeViewSelectData
    {
        public List<JwTreeViewSelectData> child { get; set; }

        public long id { get; set;}

        public JwTreeViewSelectData(long id)
        {
            this.id = id;
            child = new List<JwTreeViewSelectData>();
        }
    }
}
