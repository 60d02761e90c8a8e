/*
 * Plain column description with a name, title and width, and no change notifications.
 */
namespace Prilarix.QianChuan.Model
{
    public class MColumnItem
    {
        public string Name { get; set; }
        public string Title { get; set; }
        public int Width { get; set; }
    }
}
