/*
 * Account entry whose DisplayName combines the name and the id.
 */
namespace Prilarix.QianChuan.Model
{
    public class MAcctItem
    {
        public long Aid { get; set; }
        public string AName { get; set; }
        /// <summary>
        /// For example, AName "abc" and Aid 12 give "abc(12)".
        /// </summary>
        public string DisplayName { get { return AName + "(" + Aid.ToString() + ")"; } }
    }
}
