namespace Prilarix.ExControl
{
    // A top-level tree row, as 036 LeftGuideControl builds its account rows (new ExTreeMaterialItem()).
    public partial class ExTreeMaterialItem
    {
        public ExTreeMaterialItem() : this(null)
        {
        }
    }
}
