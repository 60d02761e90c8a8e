// Resource core of the two string classes of this folder (the ResourceManager and culture their
// accessors read), written from those accessors in the form of a generated resource class. The
// .resources they name is not part of these sources.
namespace KyYwtLXZTWJZ3mGBxWS
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo Y4wYj7bevlI;

        internal static global::System.Resources.ResourceManager dQX9tHtGpw9
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("KyYwtLXZTWJZ3mGBxWS.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }

    internal partial class sfkG7TXJ1SepoVyb1Ur
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Globalization.CultureInfo Y4wYj7bevlI;

        internal static global::System.Resources.ResourceManager dQX9tHtGpw9
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("KyYwtLXZTWJZ3mGBxWS.sfkG7TXJ1SepoVyb1Ur", typeof(sfkG7TXJ1SepoVyb1Ur).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary> The same manager under the name the first piece reads. </summary>
        internal static global::System.Resources.ResourceManager ResourceManager => dQX9tHtGpw9;
    }
}
