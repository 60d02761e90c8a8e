using System;

namespace Prilarix.Common
{
    // The forms 033 FastAdd's imports make their progress in: new Progress(owner, name) (.ImportUpdate; nothing in Progress reads
    // the screen that starts it), progress.ProgressRunMain = () => { ... } (.ImportColumns: the step's work with no result, run as
    // the start function and done when it returns), and SetTotalValue() with no count (.ImportUpdate's refused file: the total
    // is what has been done, so the bar ends).
    public partial class Progress
    {
        public Progress(object aOwner, string aName) : this(aName)
        {
        }

        public Action ProgressRunMain
        {
            set { SetStartRunFunction((p, parent) => { value(); return ProgressState.Success; }); }
        }

        public void SetTotalValue() => SetTotalValue(Value);
    }
}
