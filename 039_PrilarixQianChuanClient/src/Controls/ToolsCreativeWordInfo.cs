/*
 * Describes one creative word as a grid row item, carrying its id, name, default and alternative
 * words, type, length limit, status, rate and account.
 */
using Prilarix.Control;
using QuaveNor.Feed.Qianchuan;
namespace Prilarix.QianChuan.Client.Controls
{
    public class ToolsCreativeWordInfo : Prilarix.ExControl.ExGridLiteItem
    {
        public long CreativeWordId { get; set; }

        public string Name { get; set; }

        public string DefaultWord { get; set; }

        public string[] Words { get; set; }

        public string WordItem { get; set; }

        public ECreativeWordType? ContentType { get; set; }

        public long MaxWordLen { get; set; }

        public ECreativeWordStatus Status { get; set; }

        public double? Rate { get; set; }

        public long AccountId { get; set; }

        /// <summary>
        /// The key is the id's decimal text, so CreativeWordId 42 yields "42", and two items with
        /// equal ids get equal keys.
        /// </summary>
        public override string GetKey()
        {
            return CreativeWordId.ToString();
        }
    }
}
