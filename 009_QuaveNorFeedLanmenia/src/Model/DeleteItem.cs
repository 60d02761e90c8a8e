/*
 * Carries a single long Id, which is 0 when left unset.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class DeleteItem
    {
        public long Id { get; set; }
    }
}
