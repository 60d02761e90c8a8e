// The notice box KeywordControl.Buttons shows (JwNoticeMessageBox.Show(text, title, showCancel)), which no part
// holds: the library's message box in the same form.
namespace Prilarix.Control
{
    public static class JwNoticeMessageBox
    {
        public static System.Windows.MessageBoxResult Show(string aText, string aTitle, bool aShowCancel) => JwMessageBox.Show(aText, aTitle, aShowCancel);
    }
}
