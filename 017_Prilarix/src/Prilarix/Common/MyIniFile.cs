namespace Prilarix.Common
{
    /// <summary>
    /// The INI file under the name the ExControl screens and the clients' setting managers use
    /// (new MyIniFile(path) with ReadString/WriteString): the same file access as IniFileHelper.
    /// </summary>
    public class MyIniFile : IniFileHelper
    {
        public MyIniFile(string aFilePath) : base(aFilePath)
        {
        }
    }
}
