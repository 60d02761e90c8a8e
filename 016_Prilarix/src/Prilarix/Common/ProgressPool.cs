/*
 * Keeps a pool of IProgress tasks, indexed by id, by optional key and in newest-first order, and
 * starts the auto-run ones in priority order without exceeding MaxRunCount running at once. Add
 * registers a task, queues it by Level if it is Auto and still in None, and subscribes to its
 * start and complete callbacks. Nothing starts until StartAutoRun sets the auto-run flag. After
 * that, every Add and every completion calls Start, which keeps pulling queued tasks until the
 * limit is reached or the queues are empty. All collections are guarded by one lock.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.Common
{
    /// <summary>
    /// 进度任务池
    /// </summary>
    public class ProgressPool
    {
        private readonly object _lock;
        /// <summary>
        /// Newest first, because Add inserts at index 0.
        /// </summary>
        private readonly List<IProgress> _ProgressList;
        private readonly Dictionary<string, IProgress> _id2ProgressDic;
        private readonly Dictionary<string, IProgress> _key2ProgressDic;
        /// <summary>
        /// Ids of tasks counted as running; its size is compared against MaxRunCount.
        /// </summary>
        private readonly Dictionary<string, bool> _runIdDic;
        /// <summary>
        /// One queue per Level value, scanned from index 0 upward, so a lower index means higher
        /// priority.
        /// </summary>
        private readonly List<IProgress>[] _levelProgressList;
        private bool _isAutoRun;
        /// <summary>
        /// 添加回调
        /// </summary>
        public event IProgressEventHandler AddCallbackEvent;
        /// <summary>
        /// 删除回调
        /// </summary>
        public event IProgressEventHandler RemoveCallbackEvent;
        /// <summary>
        /// 最大运行数
        /// </summary>
        public int MaxRunCount { get; set; } = 10;
        /// <summary>
        /// 总数
        /// </summary>
        public int Count { get { return _ProgressList.Count; } }
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProgressPool()
        {
            _lock = new object();
            _ProgressList = new List<IProgress>();
            _id2ProgressDic = new Dictionary<string, IProgress>();
            _key2ProgressDic = new Dictionary<string, IProgress>();
            _runIdDic = new Dictionary<string, bool>();
            // Exactly four queues, so a Level that casts to anything outside 0..3 throws when it
            // is used as an index.
            _levelProgressList = new List<IProgress>[] { new List<IProgress>(), new List<IProgress>(), new List<IProgress>(), new List<IProgress>() };
        }
        /// <summary>
        /// Hands out the head of the first non-empty queue and marks it running. For example, with
        /// MaxRunCount 10 and 10 ids already marked, it returns false at once. A head no longer in
        /// None is dropped and the scan moves on to the next level; Start's loop brings later calls
        /// back to that level's remaining entries.
        /// </summary>
        private bool GetRunProgress(out IProgress progress)
        {
            lock (_lock)
            {
                if (_runIdDic.Count >= MaxRunCount)
                {
                    progress = null;
                    return false;
                }
                for (int i = 0; i < _levelProgressList.Length; i++)
                {
                    if (_levelProgressList[i].Count > 0)
                    {
                        progress = _levelProgressList[i][0];
                        if (progress.State != ProgressState.None)
                        {
                            _levelProgressList[i].RemoveAt(0);
                            continue;
                        }
                        _runIdDic.Add(progress.Id, true);
                        _levelProgressList[i].RemoveAt(0);
                        return true;
                    }
                }
            }
            progress = null;
            return false;
        }
        /// <summary>
        /// The indexer adds or overwrites the id, so a task started some other way also counts
        /// against the limit.
        /// </summary>
        private void StartRunCallback(ProgressNotice model)
        {
            lock (_lock)
            {
                _runIdDic[model.Id] = true;
            }
        }
        /// <summary>
        /// Frees the task's running slot. On Delete it drops the task from the pool, then tries to
        /// refill the freed slot.
        /// </summary>
        private void CompleteCallback(ProgressNotice model)
        {
            lock (_lock)
            {
                _runIdDic.Remove(model.Id);
                if (model.Over == ProgressOver.Delete)
                {
                    if (_id2ProgressDic.TryGetValue(model.Id, out var progress))
                    {
                        _ProgressList.Remove(progress);
                        _id2ProgressDic.Remove(model.Id);
                    }
                    // Removes by key as well as id when the key still maps to this task, and
                    // List.Remove on an absent item is harmless.
                    if (model.Key != null && _key2ProgressDic.Count > 0)
                    {
                        if (_key2ProgressDic.TryGetValue(model.Key, out var progress1) && progress1.Id == model.Id)
                        {
                            _ProgressList.Remove(progress1);
                            _key2ProgressDic.Remove(model.Key);
                        }
                    }
                }
            }
            Start();
        }
        /// <summary>
        /// Returns at once until StartAutoRun has been called.
        /// </summary>
        private void Start()
        {
            if (!_isAutoRun) return;
            while (true)
            {
                if (!GetRunProgress(out var progress)) break;
                // RunAsync is not awaited, so the loop goes on launching tasks until
                // GetRunProgress refuses.
                progress.RunAsync();
            }
        }
        /// <summary>
        /// 添加任务
        /// </summary>
        public void Add(IProgress progress)
        {
            lock (_lock)
            {
                // An existing id or key is overwritten in the maps. The list still gets a new
                // entry.
                _id2ProgressDic[progress.Id] = progress;
                if (!string.IsNullOrEmpty(progress.Key))
                {
                    _key2ProgressDic[progress.Key] = progress;
                }
                _ProgressList.Insert(0, progress);
                // Only Auto-run tasks still in None are queued; others are tracked but never started
                // by the pool.
                if (progress.State == ProgressState.None && progress.RunType == ProgressRun.Auto)
                {
                    _levelProgressList[(int)progress.Level].Add(progress);
                }
            }
            // Subscribing after the task is queued lets the pool count and release the task's
            // running slot through these callbacks.
            progress.StartRunCallback += StartRunCallback;
            progress.CompleteCallback += CompleteCallback;
            AddCallbackEvent?.Invoke(progress);
            Start();
        }
        /// <summary>
        /// 添加任务
        /// </summary>
        public void AddRange(params IProgress[] progresss)
        {
            foreach (var item in progresss)
            {
                Add(item);
            }
        }
        /// <summary>
        /// 删除指定ID的任务
        /// </summary>
        public void Remove(string id)
        {
            // The running set is left alone, so a task that is already running keeps its slot
            // until its CompleteCallback fires.
            lock (_lock)
            {
                if (_id2ProgressDic.TryGetValue(id, out var progress))
                {
                    _ProgressList.Remove(progress);
                    _levelProgressList[(int)progress.Level].Remove(progress);
                    _id2ProgressDic.Remove(id);
                    if (!string.IsNullOrEmpty(progress.Key))
                    {
                        _key2ProgressDic.Remove(progress.Key);
                    }
                    RemoveCallbackEvent?.Invoke(progress);
                }
            }
        }
        /// <summary>
        /// 自动执行任务
        /// </summary>
        public void StartAutoRun(int maxCount = 10)
        {
            // Queued tasks added before this call begin running here.
            _isAutoRun = true;
            MaxRunCount = maxCount;
            Start();
        }
        /// <summary>
        /// 转换成数组
        /// </summary>
        public IEnumerable<IProgress> ToArray(int index = 0, int limit = 20)
        {
            IProgress[] items;
            lock (_lock)
            {
                items = _ProgressList.ToArray();
            }
            if (limit > items.Length)
            {
                limit = items.Length;
            }
            // Items are read from a snapshot taken under the lock when enumeration starts.
            for (int i = index; i < limit; i++)
            {
                yield return items[i];
            }
        }
        /// <summary>
        /// 获取指定ID的任务
        /// </summary>
        public IProgress GetPogress(string progressid)
        {
            lock (_lock)
            {
                if (_id2ProgressDic.TryGetValue(progressid, out var progress))
                {
                    return progress;
                }
            }
            return null;
        }
        /// <summary>
        /// 获取指定唯一值的任务
        /// </summary>
        public IProgress GetPogressByKey(string key)
        {
            lock (_lock)
            {
                if (_key2ProgressDic.TryGetValue(key, out var progress))
                {
                    return progress;
                }
            }
            return null;
        }
    }
}
