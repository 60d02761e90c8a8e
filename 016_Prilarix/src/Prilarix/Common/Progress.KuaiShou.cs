namespace Prilarix.Common
{
    // A step with no name, in the form the 036 KuaiShou screens build their steps
    // (new Progress() { StartRunFunction = ... }).
    public partial class Progress
    {
        public Progress() : this(string.Empty)
        {
        }
    }
}
