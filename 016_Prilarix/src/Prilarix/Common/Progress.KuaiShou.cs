using System;

namespace Prilarix.Common
{
    // A step with no name, in the form the 036 KuaiShou screens build their steps
    // (new Progress() { StartRunFunction = ... }).
    public partial class Progress
    {
        public Progress() : this(string.Empty)
        {
        }

        // The forms of the 008 Kuaishou download's report steps: the fetch step leaves one page in
        // Data, its page in ObjTag and End once the last page came; the write step after it runs
        // the fetch again (SetStart) for the next page.
        public object Data { get; set; }

        public bool End { get; set; }

        public object ObjTag { get; set; }

        /// <summary>
        /// Runs the step again; with again set, this step and the steps after it wait afresh first,
        /// so that the steps after it run once more too.
        /// </summary>
        public void SetStart(bool again)
        {
            if (again)
            {
                m_notice.State = ProgressState.None;
                foreach (var next in nextProgressArray)
                {
                    if (next is Progress p) p.m_notice.State = ProgressState.None;
                }
            }
            Run(null);
        }

        /// <summary>
        /// The form with no result ((step, parent) => { ... }): the step is done when it returns.
        /// </summary>
        public void SetStartRunFunction(Action<Progress, IProgress> run)
        {
            SetStartRunFunction((p, parent) => { run(p, parent); return ProgressState.Success; });
        }
    }
}
