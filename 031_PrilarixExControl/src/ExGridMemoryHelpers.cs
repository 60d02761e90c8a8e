// Written from their callers (ExGridMemory, ExGridTemplate): a column's active search filter, and the background worker that runs
// the grid's refresh requests one after another, off the UI thread.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 列的当前筛选：筛选内容与所属列
    /// </summary>
    internal class GridColumnFilter<T>
    {
        private readonly MSearchFilter _searchFilter;
        private readonly T _column;

        internal GridColumnFilter(MSearchFilter aSearchFilter, T aColumn)
        {
            _searchFilter = aSearchFilter;
            _column = aColumn;
        }

        internal MSearchFilter GetSearchFilter()
        {
            return _searchFilter;
        }

        internal T GetColumn()
        {
            return _column;
        }
    }

    /// <summary>
    /// 刷新请求及其参数
    /// </summary>
    internal class RefreshRequest
    {
        internal RefreshRequest(object[] aArgs)
        {
            Args = aArgs;
        }

        internal object[] Args { get; }
    }

    /// <summary>
    /// 刷新工作线程：按投递顺序逐个执行刷新请求
    /// </summary>
    internal class RefreshWorker
    {
        private readonly BlockingCollection<RefreshRequest> _requests = new BlockingCollection<RefreshRequest>();
        private readonly Action<RefreshRequest> _handler;

        internal RefreshWorker(Action<RefreshRequest> aHandler)
        {
            _handler = aHandler;
            new Thread(Run) { IsBackground = true }.Start();
        }

        internal void Post(RefreshRequest aRequest)
        {
            _requests.Add(aRequest);
        }

        private void Run()
        {
            foreach (var request in _requests.GetConsumingEnumerable())
            {
                try
                {
                    _handler?.Invoke(request);
                }
                catch (Exception ex)
                {
                    Logging.LogRegistry.Control.Error(nameof(RefreshWorker), ex);
                }
            }
        }
    }
}
