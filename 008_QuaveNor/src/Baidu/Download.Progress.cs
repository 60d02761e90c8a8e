using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.Baidu
{
    public partial class Download
    {
        /// <summary>The download's log (Download.cs writes log.Info/Warn/Error).</summary>
        static readonly log4net.ILog log = MyLogBase.GetILog("QuaveNor", "");

        /// <summary>
        /// A step in the form Download.cs writes its steps in: built as
        /// new Progress(name, StartRunFunction: ...), a one-argument step returning its text,
        /// Max, p[i], Result, Content; each member hands on to 016 <see cref="Prilarix.Common.Progress"/>.
        /// Download.cs names it Progress through a using alias, so the other pieces keep 016's form.
        /// </summary>
        public class StepProgress : Prilarix.Common.Progress
        {
            Func<StepProgress, string> m_run;
            readonly Dictionary<int, StepProgress> m_parts = new Dictionary<int, StepProgress>();

            public StepProgress(string name, Func<StepProgress, string> StartRunFunction) : base(name)
            {
                this.StartRunFunction = StartRunFunction;
            }

            /// <summary>The step's work; its text becomes the step's text, and a step that returns counts as done.</summary>
            public new Func<StepProgress, string> StartRunFunction
            {
                get { return m_run; }
                set
                {
                    m_run = value;
                    base.StartRunFunction = value == null ? null : (p, parent) => { SetText(value(this)); return ProgressState.Success; };
                }
            }

            public bool Result { get; set; }

            public string Content { get { return Text; } set { SetText(value); } }

            public double Max { get { return TotalValue; } set { SetTotalValue(value); } }

            public new double Value { get { return base.Value; } set { SetValue(value); } }

            /// <summary>The i-th part of the step (0 is the step itself); a part counts on its own.</summary>
            public StepProgress this[int index]
            {
                get
                {
                    if (index == 0) return this;
                    if (!m_parts.TryGetValue(index, out var part)) m_parts[index] = part = new StepProgress(Name, null);
                    return part;
                }
            }
        }
    }
}
