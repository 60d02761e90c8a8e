namespace Prilarix.Common
{
    // progress.Increment(step, text) (032 HuiChuan BSEMIdea.WordEdits's word and URL edits, every 100 rows): the value moves on
    // by the step, as SetValue sets it; an empty text leaves the shown text as it is.
    public partial class Progress
    {
        public void Increment(double step, string text)
        {
            if (!string.IsNullOrEmpty(text))
            {
                SetText(text);
            }
            SetValue(IsAppend ? step : Value + step);
        }
    }
}
