/*
 * Serializable payload pairing a local-data delete flag with an array of ids.
 */
namespace QuaveNor.Model
{
    [System.Serializable]
    public class AccountDown
    {
        public bool DelLocalData { get; set; }
        public long[] Ids { get; set; }
    }
}
