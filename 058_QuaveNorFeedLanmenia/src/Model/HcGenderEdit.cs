/*
 * Pairs a list of target ids with one gender value for a batch edit.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class HcGenderEdit
    {
        public long[] Ids { get; set; } = new long[0];
        public EGender Gender { get; set; }
    }
}
