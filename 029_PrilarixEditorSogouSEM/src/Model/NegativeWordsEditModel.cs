/*
 * Pairs two NegativeEditModel instances, one under NegativeWords and one under ExactNegativeWords.
 * Both stay null until they are assigned.
 */
namespace Prilarix.Editor.SogouSEM.Model
{
    public class NegativeWordsEditModel
    {
        private NegativeEditModel negativeWords;

        public NegativeEditModel NegativeWords { get => negativeWords; set => negativeWords = value; }

        private NegativeEditModel exactNegativeWords;

        public NegativeEditModel ExactNegativeWords { get => exactNegativeWords; set => exactNegativeWords = value; }
    }
}
