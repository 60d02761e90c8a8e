/*
 * Holds Age and CustomAge as strings, with no validation; unlike CustomAgeItem.Age, Age here is
 * text rather than an int.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class mAgePara
    {
        public string Age
        {
            get;
            set;
        }
        public string CustomAge
        {
            get; set;
        }
    }
}
