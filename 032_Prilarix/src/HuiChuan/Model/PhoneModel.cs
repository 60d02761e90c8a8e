/*
 * Holds one phone entry as an identifier paired with its number text.
 */
namespace Prilarix.HuiChuan.Model
{
    public class PhoneModel
    {
        public long PhoneId { get; set; }
        public string TelPhone { get; set; }
    }
}
