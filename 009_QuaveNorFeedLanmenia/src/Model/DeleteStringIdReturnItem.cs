/*
 * Like DeleteReturnItem, but the Id is a string, null if unset.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class DeleteStringIdReturnItem
    {
        public string Id { get; set; }
    }
}
