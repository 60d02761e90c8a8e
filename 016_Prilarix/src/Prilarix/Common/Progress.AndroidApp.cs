namespace Prilarix.Common
{
    // The forms the 032 HuiChuan Android-app component's copy workers (BComponentAndroidApp.CopyDelete) set a step by:
    // its total (SetMaximum) and its text (SetMsg), handing on to SetTotalValue and SetText.
    public partial class Progress
    {
        public void SetMaximum(double value) => SetTotalValue(value);

        public void SetMsg(string text, bool append) => SetText(text);
    }
}
