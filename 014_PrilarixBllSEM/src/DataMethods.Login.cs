// Sign-in stand-in: IsLogin answers signed in.
namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// Sign-in stand-in: BaseReportControl asks whether the user is signed in before it builds a
        /// report. No sign-in service is held here, so it answers as a signed-in user and the report goes on.
        /// </summary>
        public bool IsLogin() => true;
    }
}
