/*
 * Holds a single subtitle string as one material entry.
 */
namespace QuaveNor.Model
{
    public class SubTitleMaterial
    {
        public string SubTitle { get; set; }

    }
}
