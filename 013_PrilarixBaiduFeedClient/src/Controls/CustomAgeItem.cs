/*
 * Pairs an integer age with a name as a plain data holder with no validation.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class CustomAgeItem
    {
        public int Age
        {
            get;
            set;
        }

        public string Name
        {
            get; set;
        }
    }
}
