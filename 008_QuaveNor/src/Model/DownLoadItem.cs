/*
 * Request holding plan ids and whether local data should be deleted.
 */
namespace QuaveNor.Model
{
    public class DownLoadItem
    {
        public long[] planIds { get; set; }

        public bool delLocalData { get; set; }
    }
}
