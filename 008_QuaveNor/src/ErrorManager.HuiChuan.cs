// The two-argument GetErrorMessage with the platform as Prilarix.Common.EPlatform (the same numbers),
// as the 033 HuiChuan client's grid items call it; it hands on to the QuaveNor.EPlatform form.
namespace QuaveNor
{
    public partial class ErrorManager
    {
        public static string GetErrorMessage(Prilarix.Common.EPlatform plat, long code)
        {
            return GetErrorMessage((EPlatform)(int)plat, code);
        }
    }
}
