/*
 * Checks whether a string is a four-part dotted address with an optional port, or a
 * semicolon-separated list of address:port entries, using two regexes built on first call.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Common
{
public class MyValidHelper
    {

        static string m_chrReg = "^(([1-9]\\d{0,2})|0)\\.(([1-9]\\d{0,2})|0)\\.(([1-9]\\d{0,2})|0)\\.(([1-9]\\d{0,2})|0)(\\:([1-9]\\d{0,4}))?$";
        static string m_strRegex = "^((?:\\d{1,3}\\.){3}\\d{1,3}:\\d{1,5})(?:;(?:\\d{1,3}\\.){3}\\d{1,3}:\\d{1,5})*;?$";
        static System.Text.RegularExpressions.Regex reg_ip = null;
        static System.Text.RegularExpressions.Regex reg_ip2 = null;
        static public bool IsIp(string _ip)
        {
            if (reg_ip == null)
            {
                reg_ip = new System.Text.RegularExpressions.Regex(m_strRegex, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }
            if (reg_ip2 == null)
            {
                reg_ip2 = new System.Text.RegularExpressions.Regex(m_chrReg, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            } 
             
            // A null _ip throws from Match.
            return reg_ip2.Match(_ip).Success || reg_ip.Match(_ip).Success;
        } 
    }
}
