/*
 * Plain data holder for an Id, a ParentId and a Name.
 */
namespace Prilarix.HuiChuan.Model
{
    public class UminterestModel
    {
        public long Id { get; set; }
        public long ParentId { get; set; }
        public string Name { get; set; }
    }
}
