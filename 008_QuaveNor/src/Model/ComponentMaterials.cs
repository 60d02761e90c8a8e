/*
 * Holds one nullable component id; AdData keeps a list of these in ComponentInfo.
 */
namespace QuaveNor.Model
{
    public class ComponentMaterials
    {
        public long? ComponentId { get; set; }
    }
}
