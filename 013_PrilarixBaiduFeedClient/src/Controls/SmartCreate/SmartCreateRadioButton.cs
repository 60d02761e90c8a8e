using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.SmartCreate.Modules
{
    /// <summary>
    /// Subject-type choice of SmartCreateWindow (web, iOS, Android, shop), written from its
    /// callers: a radio button whose Tag carries the subject type value.
    /// </summary>
    public class SmartCreateRadioButton : RadioButton
    {
    }
}
