/*
 * Pairs an account with an image URL for ExSelectImage rows.
 */
using static QuaveNor.Ellanix.Account;

namespace Prilarix.ExControl
{
    public class ExSelectImageModel
    {
        public AccItem Acc { get; set; }
        public string ImageUrl { get; set; }
    }
}
