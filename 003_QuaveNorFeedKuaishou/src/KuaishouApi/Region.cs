// The region list that the KuaiShou client's RegionsManager reads from its region resource
// (a dictionary of region id to entry): one entry per region, written from the fields it reads.
namespace QuaveNor.Kuaishou.Region
{
    public static class List
    {
        public class Item
        {
            public int id { get; set; }

            public string name { get; set; }

            public string full_name { get; set; }

            public int level { get; set; }

            public int parent { get; set; }

            public int[] children { get; set; }
        }
    }
}
