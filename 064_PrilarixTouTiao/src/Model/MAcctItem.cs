/*
 * Holds an account id and name without change notification. DisplayName is rebuilt on every read
 * as the name followed by the id in parentheses, e.g. "Shop(42)".
 */
namespace Prilarix.TouTiao.Model
{
    public class MAcctItem
    {
        private long aid;

        public long Aid
        {
            get { return aid; }
            set { aid = value; }
        }
        private string aName;

        public string AName
        {
            get { return aName; }
            set { aName = value; }
        }
        public string DisplayName { get { return AName + "(" + Aid.ToString() + ")"; } }
    }
}
