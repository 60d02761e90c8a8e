/*
 * Puts selected plans, groups, keywords, ideas or industry URLs on the clipboard as tab-separated
 * text, and records the selection for a later paste. Each of the four Copy/Cut pairs that take
 * aGetKey writes a header row from the matching business class's mCopyColumn. Then, inside a
 * progress run, it fetches keys through aGetKey and groups them per account through aConvert,
 * which Convert's signature fits. The business class's Copy builds each account's text in
 * parallel, under a lock. If the run was not cancelled and keys were found, the text goes to the
 * clipboard through the dispatcher, and CopyCutPasteHelper.SetData stores the operation kind,
 * material type and keys.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Model;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;
using Prilarix.Editor.BaiduSEM.Client.Common;
using MyClipboard = Prilarix.Baidu.Feed.Client.Common.MyClipboard;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager
{
    /// <summary>
    /// Static helper with no fields. Each method creates its own lock, builder and progress object,
    /// so concurrent calls share nothing declared in this class.
    /// </summary>
    public class CopyManager
    {
        /// <summary>
        /// 复制计划
        /// </summary>
        public static void CopyPlan(Func<List<SearchKey>> aGetKey,
                                    Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                                    int aMaxCount,
                                    bool Name = false)
        {
            // An exception that reaches this block goes to the Error extension and is not
            // rethrown, so the caller gets no sign of failure.
            try
            {
                // Guards _Builder, which the Parallel.ForEach workers below append to.
                // StringBuilder is not thread-safe, so appends without this lock could interleave
                // or corrupt the text.
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();
                // When Name is true, no header row is written and Name is also passed to
                // BPlan.Copy. When it is false, the header starts the text.
                if (!Name)
                {
                    _Builder.Append("推广单元ID");
                    _Builder.Append("\t");
                    // Each column title is followed by a tab, so the header ends with a trailing
                    // tab. For example, columns A and B give the fixed first cell, tab, A, tab, B,
                    // tab. No line break is added here.
                    foreach (var item in BPlan.mCopyColumn)
                    {
                        _Builder.Append(item.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                // The same title is used for the progress object and for the dialog started below.
                String tTitle = $"复制标题";
                // Declared outside the callback so the checks after RunProgress can see which keys
                // were fetched. It stays null if the callback never assigns it.
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                // The checks after this call read _Keys and _Builder, which this callback fills,
                // so they reflect the work only once the callback has run.
                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    // Sets the bar to 0 of aMaxCount, a count supplied by the caller, before any
                    // keys are fetched.
                    p.ReportProgress(0, aMaxCount);

                    // Keys are fetched inside the progress run, not before it. A null delegate
                    // yields null and ends the callback at the next line.
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    // aConvert groups the keys by account id. With Convert, keys whose DBIndex.ID
                    // values are 7, 7 and 9 give two entries: 7 with two ids and 9 with one.
                    var _Dic = aConvert?.Invoke(_Keys);

                    // ToList copies the key set before the loop starts. Accounts are processed
                    // concurrently, so the order in which their blocks land in _Builder is not
                    // fixed.
                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        // TotalValue is set to this account's id count just before its Copy call,
                        // which receives the same _Progress object.
                        _Progress.TotalValue = _Dic[account].Count;
                        StringBuilder result = BPlan.Copy(account, _Dic[account], _Progress, Name);

                        lock (_lock)
                        {
                            // Appends the whole block for one account under the lock, so blocks
                            // from different accounts do not mix.
                            _Builder.Append(result);
                        }
                    });

                    // Reached only after Parallel.ForEach returns, that is, after every account
                    // has been processed.
                    p.RefreshFinish();
                }, maxValue: 100);

                // A cancelled run leaves the clipboard and the paste record untouched, even if
                // some accounts already produced text.
                if (_Progress.IsCancel)
                {
                    return;
                }
                // With no keys, the header alone is never placed on the clipboard and nothing is
                // recorded.
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                // The clipboard write goes through InvokeHelper on the dispatcher at Normal
                // priority, not on the thread that built the text.
                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // Records a copy of plans with the keys from aGetKey. This runs only after the
                // clipboard write.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Copy, ELocalMateriayType.Plan, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 剪切计划
        /// </summary>
        public static void CutPlan(Func<List<SearchKey>> aGetKey,
                                Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                                int aMaxCount)
        {
            // Follows the CopyPlan flow, except that the header is always written, false is always
            // passed to BPlan.Copy, TotalValue is not set per account, and the record is marked
            // Cut.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                // The header is unconditional here, because Cut has no flag to suppress it.
                _Builder.Append("推广单元ID");
                _Builder.Append("\t");
                foreach (var item in BPlan.mCopyColumn)
                {
                    _Builder.Append(item.Column.Title);
                    _Builder.Append("\t");
                }

                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        // The fixed false gives the same form as CopyPlan called with its default
                        // flag.
                        StringBuilder result = BPlan.Copy(account, _Dic[account], _Progress, false);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // The Cut kind is the only change to the recorded entry. Nothing in this method
                // removes the plans themselves.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, ELocalMateriayType.Plan, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 复制单元
        /// </summary>
        public static void CopyGroup(Func<List<SearchKey>> aGetKey,
                                Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                                int aMaxCount,
                                bool Name = false)
        {
            // Same flow as CopyPlan, applied to groups through BGroup.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();
                // Same header rule as CopyPlan, but with BGroup's columns. The first cell is the
                // same fixed text used for plans.
                if (!Name)
                {
                    _Builder.Append("推广单元ID");
                    _Builder.Append("\t");
                    foreach (var item in BGroup.mCopyColumn)
                    {
                        _Builder.Append(item.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        _Progress.TotalValue = _Dic[account].Count;
                        // Name is forwarded as well, so its effect on the rows rests with
                        // BGroup.Copy.
                        StringBuilder result = BGroup.Copy(account, _Dic[account], _Progress, Name);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // Stored with material type Group, which tags the recorded keys with this level.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Copy, ELocalMateriayType.Group, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 剪切单元
        /// </summary>
        public static void CutGroup(Func<List<SearchKey>> aGetKey,
                                Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                                int aMaxCount)
        {
            // Group counterpart of CutPlan: the header is always written and false is always
            // passed.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                _Builder.Append("推广单元ID");
                _Builder.Append("\t");
                foreach (var item in BGroup.mCopyColumn)
                {
                    _Builder.Append(item.Column.Title);
                    _Builder.Append("\t");
                }
                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        // Unlike CopyGroup, no TotalValue is set before this call.
                        StringBuilder result = BGroup.Copy(account, _Dic[account], _Progress, false);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // Marked Cut, with the same Group tag as CopyGroup.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, ELocalMateriayType.Group, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 复制关键字
        /// </summary>
        public static void CopyKeyword(Func<List<SearchKey>> aGetKey,
                        Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                        int aMaxCount,
                        bool _Key = false)
        {
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                // _Key plays the role that Name plays for plans: true drops the header and is
                // passed on to BKeyword.Copy.
                if (!_Key)
                {
                    _Builder.Append("推广单元ID");
                    _Builder.Append("\t");
                    foreach (var item in BKeyword.mCopyColumn)
                    {
                        _Builder.Append(item.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        _Progress.TotalValue = _Dic[account].Count;
                        // _Progress is shared by all accounts, and each call starts after
                        // TotalValue was set to its own id count.
                        StringBuilder result = BKeyword.Copy(account, _Dic[account], _Progress, _Key);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // Stored with material type Keyword.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Copy, ELocalMateriayType.Keyword, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 剪切关键字
        /// </summary>
        public static void CutKeyword(Func<List<SearchKey>> aGetKey,
                                       Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                                       int aMaxCount)
        {
            // Keyword counterpart of CutPlan: the header is always written and false is always
            // passed.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                _Builder.Append("推广单元ID");
                _Builder.Append("\t");
                foreach (var item in BKeyword.mCopyColumn)
                {
                    _Builder.Append(item.Column.Title);
                    _Builder.Append("\t");
                }
                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        // No per-account TotalValue here, unlike CopyKeyword.
                        StringBuilder result = BKeyword.Copy(account, _Dic[account], _Progress, false);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // Marked Cut, with the Keyword tag.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, ELocalMateriayType.Keyword, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 复制创意
        /// </summary>
        public static void CopyIdea(Func<List<SearchKey>> aGetKey,
                        Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                        int aMaxCount,
                        bool Title = false)
        {
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                // Title is a bool flag, not header text. True drops the header and is passed to
                // BIdea.Copy.
                if (!Title)
                {
                    _Builder.Append("推广单元ID");
                    _Builder.Append("\t");
                    foreach (var item in BIdea.mCopyColumn)
                    {
                        _Builder.Append(item.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        _Progress.TotalValue = _Dic[account].Count;
                        // TotalValue is set per account before each call, as in CopyPlan.
                        StringBuilder result = BIdea.Copy(account, _Dic[account], _Progress, Title);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);

                // Stored with material type Idea.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Copy, ELocalMateriayType.Idea, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 剪切创意
        /// </summary>
        public static void CutIdea(Func<List<SearchKey>> aGetKey,
                               Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert,
                               int aMaxCount)
        {
            // Idea counterpart of CutPlan: the header is always written and false is always
            // passed.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                _Builder.Append("推广单元ID");
                _Builder.Append("\t");
                foreach (var item in BIdea.mCopyColumn)
                {
                    _Builder.Append(item.Column.Title);
                    _Builder.Append("\t");
                }
                String tTitle = $"复制标题";
                List<SearchKey> _Keys = null;
                var _Progress = new Prilarix.Common.Progress(tTitle);

                App.Funcs.RunProgress(_Progress, tTitle, $"正在复制...", p =>
                {
                    p.ReportProgress(0, aMaxCount);

                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0) return;

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), (account) =>
                    {
                        // No per-account TotalValue here, unlike CopyIdea.
                        StringBuilder result = BIdea.Copy(account, _Dic[account], _Progress, false);

                        lock (_lock)
                        {
                            _Builder.Append(result);
                        }
                    });

                    p.RefreshFinish();
                }, maxValue: 100);

                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                    return;
                }

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);

                // Marked Cut, with the Idea tag.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, ELocalMateriayType.Idea, _Keys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 复制行业URL
        /// </summary>
        public static void CopyIndustryUrl(Dictionary<long, List<long>> aDic, List<SearchKey> aKeys)
        {
            // Here the caller does the grouping. aDic maps account id to ids, and aKeys is stored
            // as given. There is no cancel or empty check, so an empty aDic still puts the header
            // row on the clipboard and records aKeys.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                _Builder.Append("推广单元ID");
                _Builder.Append("\t");
                foreach (var item in BIndustryUrl.mCopyColumn)
                {
                    _Builder.Append(item.Column.Title);
                    _Builder.Append("\t");
                }

                // Process receives one Progress per account id. The StartRunFunction of each
                // copies that account's ids. _Builder is read for the clipboard only after Process
                // returns.
                aDic.Keys.ToList().Process(item =>
                {
                    return new Prilarix.Common.Progress()
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            // Unlike the other business classes here, BIndustryUrl.Copy receives
                            // no progress object and no flag.
                            StringBuilder result = BIndustryUrl.Copy(item, aDic[item]);

                            // Appends stay under the lock, so the builder stays consistent however
                            // Process schedules these functions.
                            lock (_lock)
                            {
                                _Builder.Append(result);
                            }

                            // The state is Completed whatever Copy returned, including an empty
                            // builder.
                            return ProgressState.Completed;
                        },
                    };
                });

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // The material type is Custom here, not a type of its own.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Copy, ELocalMateriayType.Custom, aKeys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 剪切行业URL
        /// </summary>
        public static void CutIndustryUrl(Dictionary<long, List<long>> aDic, List<SearchKey> aKeys)
        {
            // Identical to CopyIndustryUrl, except that the recorded operation kind is Cut.
            try
            {
                Object _lock = new Object();
                StringBuilder _Builder = new StringBuilder();

                _Builder.Append("推广单元ID");
                _Builder.Append("\t");
                foreach (var item in BIndustryUrl.mCopyColumn)
                {
                    _Builder.Append(item.Column.Title);
                    _Builder.Append("\t");
                }

                aDic.Keys.ToList().Process(item =>
                {
                    return new Prilarix.Common.Progress()
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            // Builds the same text as the copy path, with one block per account id
                            // in aDic.
                            StringBuilder result = BIndustryUrl.Copy(item, aDic[item]);

                            lock (_lock)
                            {
                                _Builder.Append(result);
                            }

                            return ProgressState.Completed;
                        },
                    };
                });

                InvokeHelper.Invoke(() =>
                {
                    MyClipboard.SetDataObject(_Builder.ToString());
                }, null, true, DispatcherPriority.Normal);
                // Marked Cut with the Custom tag, using aKeys exactly as the caller passed them.
                CopyCutPasteHelper.SetData(CopyCutPasteType.Cut, ELocalMateriayType.Custom, aKeys);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }

        /// <summary>
        /// 转换
        /// </summary>
        public static Dictionary<long, List<long>> Convert(List<SearchKey> aKeys)
        {
            // Groups keys by DBIndex.ID and collects Key[1] for each. Order within a group follows
            // aKeys, and duplicates are kept. For example, (ID 7, Key[1] 100), (7, 101) and (9,
            // 200) give 7 → [100, 101] and 9 → [200].
            Dictionary<long, List<long>> result = new Dictionary<long, List<long>>();
            // A null aKeys throws at Count, and nothing in this method catches it. An empty list
            // gives an empty dictionary, which the callers above turn into no Copy calls.
            for (int i = 0; i < aKeys.Count; i++)
            {
                // The first time an account id appears, its list is created. Later keys with that
                // id are appended to it.
                if (!result.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    result[aKeys[i].DBIndex.ID] = new List<long>();
                }
                result[aKeys[i].DBIndex.ID].Add(aKeys[i].Key[1]);
            }
            return result;
        }

        public static void SaveCopy(StringBuilder aValue)
        {
            // Writes the text to section Config, key Value, of the INI file at
            // PathConfig.CopyFilePath. Any exception goes to the Error extension and is not
            // rethrown.
            try
            {
                String mFilePath = PathConfig.CopyFilePath;
                // A null or empty path makes the call a silent no-op, with nothing logged.
                if (String.IsNullOrEmpty(mFilePath))
                {

                    return;
                }
                IniFileHelper mHelper = new IniFileHelper(mFilePath);
                if (mHelper == null)
                {
                    return;
                }
                // A null aValue throws here, and the catch below only hands it to the Error
                // extension.
                String tValue = aValue.ToString();
                mHelper.WriteString("Config", "Value", tValue);
            }
            catch (Exception ex)
            {
                "".Error(ex);
            }
        }
    }
}
