// The ResourceManager and culture that the accessors of Resources.Designer.cs read and that no piece of the
// class declares (the generated part holding them is not among the files). Written as ResGen writes them,
// as 053 ResourceClassMembers.cs does for its classes: one ResourceManager created on first use for the
// resources named after the class, and the culture every accessor passes (null: the thread's CurrentUICulture).

namespace QuaveNor.Lanmenia
{
    internal partial class Resources
    {
        private static global::System.Resources.ResourceManager resourceManagerInstance;

        internal static global::System.Resources.ResourceManager IeEb2A8HRxH
        {
            get { return resourceManagerInstance ?? (resourceManagerInstance = new global::System.Resources.ResourceManager("QuaveNor.Lanmenia.Resources", typeof(Resources).Assembly)); }
        }

        internal static global::System.Globalization.CultureInfo M7BNFOkODyJ;
    }
}
