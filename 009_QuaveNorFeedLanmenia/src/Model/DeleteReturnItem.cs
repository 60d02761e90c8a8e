/*
 * Same shape as DeleteItem: one long Id, 0 if unset.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class DeleteReturnItem
    {
        public long Id { get; set; }
    }
}
