// Resource core of z0V3WCXW34RJ4LvEl8a (the ResourceManager and culture its accessors read),
// written from those accessors in the form of a generated resource class. The .resources it names
// is not part of these sources.
namespace jArTJkXx4rCTGwGQSEk
{
    internal partial class z0V3WCXW34RJ4LvEl8a
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo kTAb2Ge9uHp;

        internal static global::System.Resources.ResourceManager GSZbAYkmdg9
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("jArTJkXx4rCTGwGQSEk.z0V3WCXW34RJ4LvEl8a", typeof(z0V3WCXW34RJ4LvEl8a).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
