/*
 * Holds the string route names for inter-process messages, as constants grouped into nested
 * classes by area: accounts, the running application and its window, and copy values. Each value
 * has the same shape: "v1/", then the lowercase group name, then the field name. A new route
 * should keep that pattern.
 */
using Prilarix.IPC;
namespace Prilarix.IPC
{
    /// <summary>
    /// Every member is a const, so its string is copied into each assembly that references it at
    /// compile time. Changing a value means rebuilding those assemblies before they see it.
    /// </summary>
    public class IpcRoute
    {
        /// <summary>
        /// Routes under "v1/acc/", for adding, deleting and listing accounts and for checking
        /// whether an account is busy or in use.
        /// </summary>
        public class Acc
        {
            public const string addacc = "v1/acc/addacc";
            public const string addagent = "v1/acc/addagent";
            public const string deleteacc = "v1/acc/deleteacc";
            public const string updatetokenstatus = "v1/acc/updatetokenstatus";
            public const string getacclist = "v1/acc/getacclist";
            public const string accisbusy = "v1/acc/accisbusy";
            public const string accisusing = "v1/acc/accisusing";
            public const string accwrite = "v1/acc/accwrite";
        }
        /// <summary>
        /// Routes under "v1/soft/", for app navigation, startup and autorun settings, login and
        /// start data, session updates, and window state through to exit.
        /// </summary>
        public class Soft
        {
            public const string existopenapp = "v1/soft/existopenapp";
            public const string gotoapp = "v1/soft/gotoapp";
            public const string changeappacc = "v1/soft/changeappacc";
            public const string updateappacc = "v1/soft/updateappacc";
            public const string showhomepage = "v1/soft/showhomepage";
            public const string showaccpage = "v1/soft/showaccpage";
            public const string paycomplete = "v1/soft/paycomplete";
            public const string showpaymentwindow = "v1/soft/showpaymentwindow";
            public const string bindingguest = "v1/soft/bindingguest";
            public const string addstartup = "v1/soft/addstartup";
            public const string deletestartup = "v1/soft/deletestartup";
            public const string checkisstartup = "v1/soft/checkisstartup";
            public const string checkisautorun = "v1/soft/checkisautorun";
            public const string deleteautorun = "v1/soft/deleteautorun";
            public const string addautorun = "v1/soft/addautorun";
            public const string getlogininfo = "v1/soft/getlogininfo";
            public const string getstartparam = "v1/soft/getstartparam";
            public const string apploadcomplete = "v1/soft/apploadcomplete";
            public const string updatesession = "v1/soft/updatesession";
            public const string activated = "v1/soft/activated";
            public const string gotowindow = "v1/soft/gotowindow";
            public const string showapp = "v1/soft/showapp";
            public const string hideapp = "v1/soft/hideapp";
            public const string deactivated = "v1/soft/deactivated";
            public const string gethandle = "v1/soft/gethandle";
            public const string statechanged = "v1/soft/statechanged";
            public const string setwindowpos = "v1/soft/setwindowpos";
            public const string exit = "v1/soft/exit";
        }
        /// <summary>
        /// Routes under "v1/edit/", a set and get pair for a copy value.
        /// </summary>
        public class Edit
        {
            public const string setcopy = "v1/edit/setcopy";
            public const string getcopy = "v1/edit/getcopy";
        }
    }
}
