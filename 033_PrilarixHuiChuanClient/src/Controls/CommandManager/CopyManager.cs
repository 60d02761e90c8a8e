/*
 * Builds tab-separated text from the selected rows, puts it on the clipboard, and records the
 * selection with CopyCutPasteHelper so a later paste can use it. Every public copy method follows
 * one path: write a header of "ID" plus column titles, open CommandProgressWindow with a work
 * lambda, fetch the selection, render each account's or entry's rows in parallel into one shared
 * StringBuilder under a lock, then write to the clipboard unless the run was cancelled or nothing
 * was selected. The methods differ only in where the column list and row builder come from: caller
 * delegates, a switch over feed creative types, or a fixed Bll class. Convert has the shape of the
 * aConvert parameter, grouping item IDs by their database index ID. Exceptions inside the copy
 * methods are logged and swallowed, so callers get neither a result nor an error.
 */
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Threading;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Client.Controls.CommandManager
{
    /// <summary>
    /// Only static helpers; no state survives between calls, since each call creates its own
    /// builder, lock object, progress and key list.
    /// </summary>
    public class CopyManager
    {
        /// <summary>
        /// Generic copy or cut driven wholly by the caller: aGetKey supplies the selection,
        /// aConvert groups it by account, aColumns gives the header, and aFunc renders one
        /// account's rows from its ID, its item IDs and the shared progress. aPasteType is stored
        /// with the keys, so one method serves both copy and cut. NoInlining keeps it as its own
        /// frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyMateriay(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, List<SqlColumn> aColumns, ELocalMateriayType aType, CopyCutPasteType aPasteType, Func<long, List<long>, Prilarix.Common.Progress, StringBuilder> aFunc)
        {
            try
            {
                // Used only to serialize appends to _Builder from the parallel workers, because
                // StringBuilder does not support concurrent writes.
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                // The header is "ID" followed by each column title, each with a trailing tab; for
                // columns A, B and C it reads ID\tA\tB\tC\t. No line break is added here, so
                // whatever aFunc returns follows directly.
                _Builder.Append("ID");
                _Builder.Append("\t");
                foreach (var Column in aColumns)
                {
                    _Builder.Append(Column.Column.Title);
                    _Builder.Append("\t");
                }
                // The progress title joins the display text that GetAttachBinderData returns for
                // the material type and for the paste type.
                var aMessage = aType.GetAttachBinderData() + aPasteType.GetAttachBinderData();
                // Assigned inside the work lambda and read after Show returns, so the clipboard
                // step depends on Show having run the lambda to the end before returning.
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    // Starts the bar at 0 of aMaxCount; advancing it is left to aFunc through
                    // _Progress.
                    p.ReportProgress(0, aMaxCount);
                    // A null aGetKey leaves _Keys null, which stops the work here and makes the
                    // later check skip the clipboard.
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }
                    var _Dic = aConvert?.Invoke(_Keys);
                    // One task per account ID; ToList takes a snapshot so the dictionary is only
                    // read during the loop. Blocks are appended as tasks finish, so account order
                    // in the copied text is not fixed.
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        // If aFunc is null the result is null, and appending null adds nothing to
                        // the builder.
                        var _ColumnBuilder = aFunc?.Invoke(account, _Dic[account], _Progress);
                         
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    // Parallel.ForEach blocks until every account task has returned, so completion
                    // is reported only after all rows are in _Builder.
                    p.Complete();
                });
                // A cancelled run leaves the clipboard and the stored selection untouched, even if
                // some rows were already built.
                if (_Progress.IsCancel)
                {
                    return;
                }
                // With no keys nothing is copied, stored, announced or tracked; the method simply
                // ends.
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    // The clipboard write is handed to InvokeHelper with a Dispatcher priority, so
                    // it runs through the dispatcher rather than directly on the thread that
                    // finished the work.
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stores the keys together with the paste type and material type, so a later
                    // paste knows what was taken and whether it was a copy or a cut.
                    CopyCutPasteHelper.SetData(aPasteType, aType, _Keys);
                    Notify.ShowSuccess(aPasteType.GetAttachBinderData() + "成功");
                    //# 记录剪切时的数据
                    TrackingManager.ClickAsync(ETrackCode.工具栏, aPasteType == CopyCutPasteType.复制 ? 1006001 : 1007001, "执行" + aPasteType.GetAttachBinderData() + "操作", aType.GetAttachBinderData());

                }
            }
            catch (Exception e)
            {
                // Every exception in this method ends up here and is only logged under the
                // "CopyMateriay" tag, the tag all the copy methods use; the caller sees no
                // failure.
                Logger.Error("CopyMateriay", e);
            }
        }
        /// <summary>
        /// Copies feed creatives: materiayType picks the Bll class that supplies both the header
        /// columns and the per-account Copy, one of BIdea, BSmallPic, BThreePic, IdeaVerPicManager,
        /// BIdeaHor, BIdeaVer or BIdeaTopViewVerVideo. The selection is always recorded as 复制, and
        /// no success notice is shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyFeedIdea(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, Model.ELocalMateriayType materiayType)
        {
            try
            {
                // Serves only as the monitor for appends; its text matters only in that all
                // workers of this call lock the same object.
                var _lock = "CopyMateriay";
                StringBuilder _Builder = new StringBuilder();
                _Builder.Append("ID");
                _Builder.Append("\t");
                // This switch and the one in the worker lambda must list the same types. A type
                // added to only one gets either a header with no rows or rows under a bare "ID"
                // header.
                switch (materiayType)
                {
                    case Model.ELocalMateriayType.Feed流_效果图:
                        foreach (var Column in Bll.BIdea.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_小图:
                        foreach (var Column in Bll.BSmallPic.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;

                    case Model.ELocalMateriayType.Feed流_三图:
                        foreach (var Column in Bll.BThreePic.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;

                    case Model.ELocalMateriayType.Feed流_竖图:
                        foreach (var Column in Bll.IdeaVerPicManager.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_横版效果图:
                        foreach (var Column in Bll.BIdeaHor.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_竖版效果图:
                        foreach (var Column in Bll.BIdeaVer.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_顶部视频:
                        foreach (var Column in Bll.BIdeaTopViewVerVideo.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    // Any other type gets just "ID\t" as header, and the workers' builders stay
                    // empty, so only that header reaches the clipboard.
                    default:
                        break;
                }
                // Fixed progress title, independent of the feed type.
                var aMessage = "推广创意/素材复制";
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    // Starts the bar at 0 of aMaxCount; each Bll Copy call advances it through
                    // _Progress.
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }

                    // Groups the keys into account ID to item IDs; Convert at the end of this
                    // class has this shape.
                    var _Dic = aConvert?.Invoke(_Keys);

                    // One task per account, with rows appended as each finishes, so the order of
                    // accounts in the text is not fixed.
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        // The empty builder is what the default case appends; every named case
                        // replaces it with the Bll result.
                        var _ColumnBuilder = new StringBuilder();

                        switch (materiayType)
                        {
                            case Model.ELocalMateriayType.Feed流_效果图:
                                // Each case passes the account ID, that account's item IDs and the
                                // shared _Progress, so the Bll class both renders the rows and
                                // moves the bar.
                                _ColumnBuilder = Bll.BIdea.Copy(account, _Dic[account], _Progress);
                                break;
                            case ELocalMateriayType.Feed流_小图:
                                _ColumnBuilder = Bll.BSmallPic.Copy(account, _Dic[account], _Progress);
                                break;
                            case ELocalMateriayType.Feed流_三图:
                                _ColumnBuilder = Bll.BThreePic.Copy(account, _Dic[account], _Progress);
                                break;
                            case ELocalMateriayType.Feed流_竖图:
                                _ColumnBuilder = Bll.IdeaVerPicManager.Copy(account, _Dic[account], _Progress);
                                break;
                            case Model.ELocalMateriayType.Feed流_横版效果图:
                                _ColumnBuilder = Bll.BIdeaHor.Copy(account, _Dic[account], _Progress);
                                break;
                            case Model.ELocalMateriayType.Feed流_竖版效果图:
                                _ColumnBuilder = Bll.BIdeaVer.Copy(account, _Dic[account], _Progress);
                                break;
                            case Model.ELocalMateriayType.Feed流_顶部视频:
                                _ColumnBuilder = Bll.BIdeaTopViewVerVideo.Copy(account, _Dic[account], _Progress);
                                break;
                            default:
                                break;
                        }

                        // Only the append is locked; the Bll Copy calls above run concurrently.
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    // Reached after all account tasks finish, since Parallel.ForEach blocks until
                    // then.
                    p.Complete();
                }, null, 0);
                // On cancel, nothing is written to the clipboard or stored.
                if (_Progress.IsCancel)
                {
                    return;
                }
                // No selection means no clipboard write and no tracking.
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    // The finished text is written through InvokeHelper at Normal dispatcher
                    // priority.
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Always recorded as 复制, with the feed type and the original keys.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.复制, materiayType, _Keys);
                    // Sends the same tracking code that CopyMateriay sends for 复制.
                    TrackingManager.ClickAsync(ETrackCode.工具栏, 1006001, "执行复制操作", materiayType.GetAttachBinderData());

                }
            }
            catch (Exception e)
            {
                // Any failure is logged under the shared "CopyMateriay" tag and not rethrown.
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Same path, header and row builders as CopyFeedIdea, but the selection is recorded as 剪切,
        /// a success notice is shown, and the tracking code is the one CopyMateriay sends for paste
        /// types other than 复制. No data is removed in this method; only the text and the stored
        /// selection change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CutFeedIdea(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, Model.ELocalMateriayType materiayType)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                _Builder.Append("ID");
                _Builder.Append("\t");
                // Mirrors CopyFeedIdea's header switch; this switch, the row switch below and both
                // switches in CopyFeedIdea must cover the same feed types.
                switch (materiayType)
                {
                    case Model.ELocalMateriayType.Feed流_效果图:
                        foreach (var Column in Bll.BIdea.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_小图:
                        foreach (var Column in Bll.BSmallPic.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;

                    case Model.ELocalMateriayType.Feed流_三图:
                        foreach (var Column in Bll.BThreePic.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;

                    case Model.ELocalMateriayType.Feed流_竖图:
                        foreach (var Column in Bll.IdeaVerPicManager.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_横版效果图:
                        foreach (var Column in Bll.BIdeaHor.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_竖版效果图:
                        foreach (var Column in Bll.BIdeaVer.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    case Model.ELocalMateriayType.Feed流_顶部视频:
                        foreach (var Column in Bll.BIdeaTopViewVerVideo.mCopyColumn)
                        {
                            _Builder.Append(Column.Column.Title);
                            _Builder.Append("\t");
                        }
                        break;
                    default:
                        break;
                }
                // The progress title is the same text that CopyFeedIdea uses.
                var aMessage = "推广创意/素材复制";
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }

                    var _Dic = aConvert?.Invoke(_Keys);

                    // One task per account; rows are appended in completion order under _lock.
                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {
                        var _ColumnBuilder = new StringBuilder();

                        // The row switch is the same as in CopyFeedIdea, so the cut text has the
                        // same layout as the copied text.
                        switch (materiayType)
                        {
                            case Model.ELocalMateriayType.Feed流_效果图:
                                _ColumnBuilder = Bll.BIdea.Copy(account, _Dic[account], _Progress);
                                break;
                            case ELocalMateriayType.Feed流_小图:
                                _ColumnBuilder = Bll.BSmallPic.Copy(account, _Dic[account], _Progress);
                                break;
                            case ELocalMateriayType.Feed流_三图:
                                _ColumnBuilder = Bll.BThreePic.Copy(account, _Dic[account], _Progress);
                                break;
                            case ELocalMateriayType.Feed流_竖图:
                                _ColumnBuilder = Bll.IdeaVerPicManager.Copy(account, _Dic[account], _Progress);
                                break;
                            case Model.ELocalMateriayType.Feed流_横版效果图:
                                _ColumnBuilder = Bll.BIdeaHor.Copy(account, _Dic[account], _Progress);
                                break;
                            case Model.ELocalMateriayType.Feed流_竖版效果图:
                                _ColumnBuilder = Bll.BIdeaVer.Copy(account, _Dic[account], _Progress);
                                break;
                            case Model.ELocalMateriayType.Feed流_顶部视频:
                                _ColumnBuilder = Bll.BIdeaTopViewVerVideo.Copy(account, _Dic[account], _Progress);
                                break;
                            // Other types append an empty builder, which leaves only the header.
                            default:
                                break;
                        }

                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                }, null, 0);
                // A cancelled cut stores nothing, so no later paste sees it as a cut.
                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Recorded as 剪切 with the feed type and keys; this is the only difference in
                    // stored data from CopyFeedIdea.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.剪切, materiayType, _Keys);
                    // The notice text is fixed and does not depend on the feed type.
                    Notify.ShowSuccess("Feed流数据剪切成功");
                    //# 记录剪切时的数据
                    TrackingManager.ClickAsync(ETrackCode.工具栏, 1007001, "执行剪切操作", materiayType.GetAttachBinderData());

                }
            }
            catch (Exception e)
            {
                // Errors are logged under the shared tag and swallowed.
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Copies units with rows from Bll.BGroup.CopyName and header titles from
        /// BGroup.mCopyColumn. When Name is true the header row is left out, so the clipboard holds
        /// only what CopyName produces. Keys are stored under 推广单元 as 复制, with no notice and no
        /// tracking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyGroup(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool Name = false)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                // Name true skips the whole header, including "ID".
                if (!Name)
                {
                    _Builder.Append("ID");
                    _Builder.Append("\t");
                    foreach (var Column in Bll.BGroup.mCopyColumn)
                    {
                        _Builder.Append(Column.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                // Fixed progress title for this object type.
                var aMessage = "单元复制";
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {

                        // Sets the progress total to this account's item count just before
                        // CopyName walks those items.
                        _Progress.TotalValue = _Dic[account].Count;
                        // CopyName gets the shared progress, so it advances the bar against the
                        // total set above.
                        var _ColumnBuilder = Bll.BGroup.CopyName(account, _Dic[account], _Progress);
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    // Same clipboard write as the other methods, through InvokeHelper at Normal
                    // priority.
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stored under 推广单元 as a copy, with the raw keys before grouping.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.复制, ELocalMateriayType.推广单元, _Keys);

                }
            }
            catch (Exception e)
            {
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Same as CopyGroup but for plans: BPlan supplies the header columns and the rows, and the
        /// keys are stored under 推广计划.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyPlan(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool Name = false)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                // When Name is true the text starts directly with CopyName's output.
                if (!Name)
                {
                    _Builder.Append("ID");
                    _Builder.Append("\t");
                    foreach (var Column in Bll.BPlan.mCopyColumn)
                    {
                        _Builder.Append(Column.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                var aMessage = "计划复制";
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {

                        // The total becomes this account's item count before BPlan.CopyName runs
                        // for it.
                        _Progress.TotalValue = _Dic[account].Count;
                        var _ColumnBuilder = Bll.BPlan.CopyName(account, _Dic[account], _Progress);
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stored under 推广计划 as 复制; no notice or tracking follows.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.复制, ELocalMateriayType.推广计划, _Keys);

                }
            }
            catch (Exception e)
            {
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Keyword copy on the same path, using BKeyword for the header and rows, and storing the
        /// keys under 关键词.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyKeyword(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool _Key = false)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                // _Key true leaves out the header row.
                if (!_Key)
                {
                    _Builder.Append("ID");
                    _Builder.Append("\t");
                    foreach (var Column in Bll.BKeyword.mCopyColumn)
                    {
                        _Builder.Append(Column.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                var aMessage = "关键词复制";
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {

                        // Progress total set from this account's item count before
                        // BKeyword.CopyName runs.
                        _Progress.TotalValue = _Dic[account].Count;
                        var _ColumnBuilder = Bll.BKeyword.CopyName(account, _Dic[account], _Progress);
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stored as 复制 under 关键词 with the ungrouped keys.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.复制, ELocalMateriayType.关键词, _Keys);

                }
            }
            catch (Exception e)
            {
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Creative copy on the same path, using BSEMIdea for the header and rows and storing the
        /// keys under SEM创意.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopySemIdea(Func<List<SearchKey>> aGetKey, Func<List<SearchKey>, Dictionary<long, List<long>>> aConvert, int aMaxCount, bool _Key = false)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                // _Key true leaves out the header row.
                if (!_Key)
                {
                    _Builder.Append("ID");
                    _Builder.Append("\t");
                    foreach (var Column in Bll.BSEMIdea.mCopyColumn)
                    {
                        _Builder.Append(Column.Column.Title);
                        _Builder.Append("\t");
                    }
                }
                var aMessage = "SEM创意复制";
                List<SearchKey> _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    _Keys = aGetKey?.Invoke();
                    if (_Keys == null || _Keys.Count == 0)
                    {
                        return;
                    }

                    var _Dic = aConvert?.Invoke(_Keys);

                    Parallel.ForEach(_Dic.Keys.ToList(), account =>
                    {

                        _Progress.TotalValue = _Dic[account].Count;
                        // BSEMIdea.CopyName renders one account's items and advances the shared
                        // progress.
                        var _ColumnBuilder = Bll.BSEMIdea.CopyName(account, _Dic[account], _Progress);
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stored as 复制 under SEM创意.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.复制, ELocalMateriayType.SEM创意, _Keys);

                }
            }
            catch (Exception e)
            {
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Copies accounts: rows come from Bll.BAccount.CopyName for each ID in accountIds, with no
        /// header row and no grouping step. aGetKey only decides whether anything is written and
        /// stored at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyAccount(Func<List<SearchKey>> aGetKey, List<long> accountIds, int aMaxCount, bool _Key = false)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                var aMessage = "账户复制";
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                // Unlike the other methods, the keys are fetched on the calling thread before the
                // window opens, and the workers never see them.
                var _Keys = aGetKey == null ? null : aGetKey();
                Prilarix.HuiChuan.Client.Controls.CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    // Null accountIds skips the work; if _Keys is still non-empty, an empty string
                    // goes to the clipboard.
                    if (accountIds == null)
                    {
                        return;
                    }

                    Parallel.ForEach(accountIds, account =>
                    {

                        // Each task writes the same value, the number of accounts, so the total
                        // does not depend on task order.
                        _Progress.TotalValue = accountIds.Count;
                        // CopyName here takes only the account ID and the progress, with no item
                        // list.
                        var _ColumnBuilder = Bll.BAccount.CopyName(account, _Progress);
                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                // The gate uses _Keys from aGetKey, not accountIds: an empty key list means
                // nothing reaches the clipboard even when rows were built.
                if (_Keys == null || _Keys.Count == 0)
                {
                }
                else
                {
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stored under 账户 as 复制 with the keys from aGetKey.
                    CopyCutPasteHelper.SetData(CopyCutPasteType.复制, ELocalMateriayType.账户, _Keys);

                }
            }
            catch (Exception e)
            {
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// A variant of CopyMateriay built on a grid selection model instead of key lists. aGetKey
        /// turns gridData and searches into a GetExSelectedModel, and aFunc renders rows for each
        /// entry of its mIndexs. aFunc receives the entry's index ID, the whole model, and
        /// GetSelectKeyHelper.GetExWhere, a function that builds a WhereBuilder from an ID, a
        /// column and the model.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static void CopyMateriay_New(Func<ExGridData, SearchIndex[],GetExSelectedModel> aGetKey, ExGridData gridData, SearchIndex[] searches, int aMaxCount, List<SqlColumn> aColumns, ELocalMateriayType aType, CopyCutPasteType aPasteType, Func<long, GetExSelectedModel, Func<long, SqlColumn, GetExSelectedModel, WhereBuilder>, Prilarix.Common.Progress, StringBuilder> aFunc)
        {
            try
            {
                var _lock = "Copy";
                StringBuilder _Builder = new StringBuilder();
                // Header layout matches CopyMateriay: "ID", then each column title, each followed
                // by a tab.
                _Builder.Append("ID");
                _Builder.Append("\t");
                foreach (var Column in aColumns)
                {
                    _Builder.Append(Column.Column.Title);
                    _Builder.Append("\t");
                }
                var aMessage = aType.GetAttachBinderData() + aPasteType.GetAttachBinderData();
                GetExSelectedModel _Keys = null;
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(aMessage);
                CommandProgressWindow.Show(_Progress, aMessage, "正在处理数据", p =>
                {
                    p.ReportProgress(0, aMaxCount);
                    // Only null counts as "nothing selected" here; an empty mIndexs still runs
                    // through and copies the header alone.
                    _Keys = aGetKey?.Invoke(gridData, searches);
                    if (_Keys == null)
                    {
                        return;
                    }
                    // One task per index entry; the entry's Index.ID plays the role the account ID
                    // has in CopyMateriay.
                    Parallel.ForEach(_Keys.mIndexs, account =>
                    {
            
                        // GetExWhere is passed as a delegate, so aFunc decides when, and for which
                        // column, to build a filter.
                        var _ColumnBuilder = aFunc?.Invoke(account.Index.ID, _Keys, GetSelectKeyHelper.GetExWhere, _Progress);

                        lock (_lock)
                        {
                            _Builder.Append(_ColumnBuilder);
                        }
                    });
                    p.Complete();
                });
                if (_Progress.IsCancel)
                {
                    return;
                }
                // The gate checks only for a null model, matching the check inside the lambda.
                if (_Keys == null)
                {
                }
                else
                {
                    InvokeHelper.Invoke(() => Prilarix.HuiChuan.Common.MyClipboard.SetDataObject(_Builder.ToString()), null, true, DispatcherPriority.Normal);
                    // Stores the SearchIndex array given by the caller, not the model that aGetKey
                    // resolved.
                    CopyCutPasteHelper.SetData(aPasteType, aType, searches);
                    Notify.ShowSuccess(aPasteType.GetAttachBinderData() + "成功");
                    //# 记录剪切时的数据
                    TrackingManager.ClickAsync(ETrackCode.工具栏, aPasteType == CopyCutPasteType.复制 ? 1006001 : 1007001, "执行" + aPasteType.GetAttachBinderData() + "操作", aType.GetAttachBinderData());

                }
            }
            catch (Exception e)
            {
                // Errors are logged under the shared "CopyMateriay" tag and swallowed.
                Logger.Error("CopyMateriay", e);
            }
        }

        /// <summary>
        /// Groups keys by their DBIndex ID and keeps each key's Key[0] as a long item ID. Given the
        /// pairs (5, 10), (5, 11) and (7, 3) as (DBIndex.ID, Key[0]), it returns {5: [10, 11], 7:
        /// [3]}. Input order is kept within each list, duplicates are kept, and an empty list gives
        /// an empty dictionary.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public static Dictionary<long, List<long>> Convert(List<Data.V3.SearchKey> aKeys)
        {
            Dictionary<long, List<long>> aDic = new Dictionary<long, List<long>>();
            for (int i = 0; i < aKeys.Count; i++)
            {
                // The list for an index ID is created the first time that ID appears.
                if (!aDic.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    aDic[aKeys[i].DBIndex.ID] = new List<long>();
                }
                // Only Key[0] is read; any further elements of Key are ignored.
                aDic[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }
            return aDic;
        }

    }
}
