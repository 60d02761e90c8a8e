using System;
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// A download task handed back unstarted: the step chain (its first Progress) and what starting it
    /// does. Written from its callers (008 Kuaishou IDownloadKsImpl: ProgressResult.Create(start,
    /// firstStep) returned as ProgressResult&lt;ProgressBase&gt;). ProgressBase there is the base of
    /// Progress, Prilarix.Common.IProgress: callers name it with a using alias.
    /// </summary>
    public static class ProgressResult
    {
        public static ProgressResult<IProgress> Create(Action<IProgress> start, IProgress progress)
        {
            return new ProgressResult<IProgress>(start, progress);
        }
    }

    public class ProgressResult<T> where T : IProgress
    {
        readonly Action<IProgress> m_start;

        public ProgressResult(Action<IProgress> start, T progress)
        {
            m_start = start;
            Progress = progress;
        }

        /// <summary>The first step of the chain, for a screen to follow.</summary>
        public T Progress { get; private set; }

        /// <summary>Starts the task as its creator set out (任务启动如何执行).</summary>
        public void Run(IProgress parent = null)
        {
            m_start?.Invoke(parent);
        }
    }
}
