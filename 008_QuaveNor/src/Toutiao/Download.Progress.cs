using System;
using Prilarix.Common;

namespace QuaveNor.Toutiao
{
    public partial class Download
    {
        /// <summary>
        /// The texts of this download's steps, read as GetLang(key) or GetLang(key, values); the
        /// language files they came from are not in the sources, so a key gives the key itself.
        /// </summary>
        static string GetLang(string key, params object[] values)
        {
            return values.Length == 0 ? key : key + " " + string.Join(" ", values);
        }

        /// <summary>
        /// A step in the one-argument form that this download writes its steps in:
        /// each member hands on to 016 <see cref="Prilarix.Common.Progress"/>.
        /// </summary>
        public class Progress : Prilarix.Common.Progress
        {
            Action<Progress> m_run;

            public Progress(string name) : base(name) { }

            public Progress(string name, Action<Progress> run) : base(name) { StartRunFunction = run; }

            /// <summary>The step's work; a step that returns counts as done, one that throws as failed.</summary>
            public new Action<Progress> StartRunFunction
            {
                get { return m_run; }
                set
                {
                    m_run = value;
                    base.StartRunFunction = value == null ? null : (p, parent) => { value(this); return ProgressState.Success; };
                }
            }

            public object Result { get; set; }

            public Exception Exception { get; set; }

            public int MaxCount { get; set; }

            public bool IsCanceled { get { return IsCancel; } }

            public string Message { get { return Text; } set { SetText(value); } }

            public string TotalRateText { get { return Text; } set { SetText(value); } }

            public double TotalRate { get { return Value; } set { SetValue(value); } }

            public int Total { get { return (int)TotalValue; } set { SetTotalValue(value); } }

            public Values ProgressValues { get { return new Values(this); } }

            /// <summary>The steps that run after this one (none: the chain stops here).</summary>
            public void SetChild(params IProgress[] next)
            {
                SetNext(next);
            }

            /// <summary>A step under another name doing the same work.</summary>
            public Progress CopyTo(string name)
            {
                return new Progress(name, m_run);
            }

            /// <summary>The step's value, read and set as ProgressValues.Rate.</summary>
            public class Values
            {
                readonly Progress m_owner;

                public Values(Progress owner) { m_owner = owner; }

                public double Rate { get { return m_owner.Value; } set { m_owner.SetValue(value); } }
            }
        }
    }
}
