/*
 * Holds a name and an industry as plain public string fields.
 */
namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class InternTagModel
    {
        public string name;

        public string industry;
    }
}
