using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Bll
{
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    // The goods-hologram screen's Delete (also what .CopyBind's BindComponentGoodsHologram hands the source rows to),
    // moved word for word from BComponentGoodsHologram.cs, whose other entry points stand on another version's
    // data API (HuiChuan.ComponentGoodsHologram.GetCache, Log.WriteLog) and stay out (README).
    public partial class BComponentGoodsHologram
    {
        #region 删除
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int Delete(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            // _Count counts successful deletes across all workers and is raised with Interlocked.
            int _Count = 0;
            string _Lock = "lock";
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var index = DBKeyHelper.GetDBIndex(acc);
                var categorys = ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount);


                Parallel.ForEach(categorys,
                category =>
                    {
                        try
                        {
                            foreach (var id in category)
                            {

                                #region 更新进度条
                                if (aProgress != null)
                                {
                                    if (aProgress.IsCancel)
                                    {
                                        return;
                                    }
                                    //进度条显示
                                    lock (progressLock)
                                    {
                                        // The title shows how many deletes have succeeded so far,
                                        // not the position of the current item.
                                        aProgress.Title = "正在删除第  " + _Count + "个";
                                    }
                                    lock (_Lock)
                                    {
                                        if (aProgress != null)
                                        {
                                            int count = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                            count++;
                                            aProgress.SetValue(count);
                                        }

                                    }


                                    #endregion

                                }

                                #region 删素材
                                // Only the list entry is removed here. An ID that deletes nothing,
                                // zero or less, is skipped and not counted.
                                long n = BComponentList.Delete(index, id);
                                if (n <= 0)
                                {
                                    continue;
                                }

                                Interlocked.Increment(ref _Count);

                                #endregion
                            }
                        }
                        catch (Exception ex)
                        {
                            AppLogger.Logger.Error("批量删除报错", ex);
                        }
                    });

                // If cancelled, 0 is returned even though some items may already be deleted.
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }

                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("批量删除报错", ex);
                return _Count;
            }
        }
        #endregion
    }
}

namespace Prilarix.HuiChuan.Bll
{
    using System.Linq;
    using System.Text;
    using Prilarix.Data.V3;
    using Prilarix.ExControl;
    using Prilarix.ExControl.Controls.ExWordEdit;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Valid;
    using Prilarix.HuiChuan.Common;
    using GoodsHologramEditorData;
    using static Prilarix.Data.V3.HuiChuan;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

    // The goods-hologram screen's other entry points, in the form of the sibling families' BComponentX.Screen on the
    // built editor table (BComponentGoodsHologram.cs/.EditorData hold another version's API: a row cache, Log.WriteLog, an
    // AccountID editor column, tag kinds no part holds, and stay out). Copy and GetColumnText moved word for word from
    // .cs (the account found by Aid, as AccItem names it; the Coefficient case, a column the editor lacks, dropped); Paste's copy and cut are .CopyBind's CopyFalseing and
    // CopyComponentHologram per chunk; the word, URL and column edits run one row loop (EditRows) with .EditorData's per-column
    // rules (the URL insert by the Http form) and the update and tag of BComponentGoodsWindow.Screen's UpdateSuccessRecord.
    public partial class BComponentGoodsHologram
    {
        /// <summary>Copies the rows as tab text: a line per row, the account name, then the copy columns.</summary>
        public static StringBuilder Copy(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            StringBuilder copyDataBuilder = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return copyDataBuilder;
                }
                DBIndex index = DBKeyHelper.GetDBIndex(acc);
                Command cmd = ComponentGoodsHologramEditor.Select(mCopyColumn.ToArray());
                cmd.WhereBuilder = (ComponentGoodsHologramEditor.ComponentID == list.ToArray());
                DataReader reader = cmd.ExecuteDataReader(index);
                string accName = AppConfig.AccountList.Find(x => x.Aid == acc)?.AName;
                int i = 0;
                foreach (DataReaderItem row in reader.Read())
                {
                    if (aProgress != null)
                    {
                        if (aProgress.IsCancel)
                        {
                            return copyDataBuilder;
                        }
                        Interlocked.Increment(ref i);
                        if (i >= AppConfig.LargeTaskCount)
                        {
                            lock (progressLock)
                            {
                                int count = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                                count += i;
                                aProgress.SetValue(count);
                                i = 0;
                            }
                        }
                    }
                    copyDataBuilder.AppendLine();
                    copyDataBuilder.Append(accName);
                    copyDataBuilder.Append("\t");
                    foreach (var key in mCopyColumn)
                    {
                        copyDataBuilder.Append(GetColumnText(key, row));
                        copyDataBuilder.Append("\t");
                    }
                }
                return copyDataBuilder;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("重建报错", ex);
                return copyDataBuilder;
            }
        }

        private static string GetColumnText(SqlColumn item, DataReaderItem row)
        {
            if (item.Name == StringResources.StringLookup.GetMessage(25850))
            {
                string state = row[item.Name].ToString();
                if (state == StringResources.StringLookup.GetMessage(125388))
                {
                    return StringResources.StringLookup.GetMessage(248);
                }
                if (state == StringResources.StringLookup.GetMessage(125394))
                {
                    return StringResources.StringLookup.GetMessage(262);
                }
                return StringResources.StringLookup.GetMessage(240);
            }
            switch (item.Name)
            {
                case "Status":
                    return SDK.CommonTypeManager.GetPauseDesc(row[item.Name]);
                case "LocalStatus":
                    {
                        GetCommonType.GetFinanceStateDesc(row[item.Name], out var text);
                        return text;
                    }
                default:
                    return row[item.Name].ToString();
            }
        }

        /// <summary>Pastes copied rows (.CopyBind CopyFalseing) or cut rows (.CopyBind CopyComponentHologram) into the target account.</summary>
        public static void Paste(long aTargetAccount, CopyCutPasteType editType, Dictionary<long, List<long>> indexs, Prilarix.Common.Progress progress)
        {
            try
            {
                DBIndex _TargetIndex = DBKeyHelper.GetDBIndex(aTargetAccount);
                foreach (long _Acc in indexs.Keys)
                {
                    DBIndex _SourceIndex = DBKeyHelper.GetDBIndex(_Acc);
                    foreach (List<long> ids in ListSplitHelper<long>.SplitByCount(indexs[_Acc], AppConfig.TaskCount))
                    {
                        if (progress != null && progress.IsCancel)
                        { return; }
                        Command _SelectCommand = ComponentGoodsHologramEditor.Select();
                        if (editType == CopyCutPasteType.Copy)
                            CopyFalseing(aTargetAccount, progress, _Acc, _SourceIndex, _SelectCommand, _TargetIndex, ids);
                        else if (editType == CopyCutPasteType.Cut)
                            CopyComponentHologram(aTargetAccount, progress, _Acc, _SourceIndex, _SelectCommand, _TargetIndex, ids);
                    }
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("粘贴报错", ex);
            }
        }

        /// <summary>
        /// Restores the rows: added rows (never uploaded) are deleted with their list entry; edited or deleted rows take
        /// the values of the downloaded ComponentGoodsHologram row back with EditorTag 0 and no local status; the
        /// rows' tags are removed. Returns the rows restored.
        /// </summary>
        public static int Restore(long acc, List<long> list, Prilarix.Common.Progress aProgress)
        {
            int _SuccessCount = 0;
            DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
            try
            {
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), ids =>
                {
                    if (aProgress != null && aProgress.IsCancel)
                    { return; }
                    var added = new List<long>();
                    var edited = new List<long>();
                    foreach (DataReaderItem r in ComponentGoodsHologramEditor.Select(ComponentGoodsHologramEditor.ComponentID, ComponentGoodsHologramEditor.EditorTag)
                        .Where(ComponentGoodsHologramEditor.ComponentID == ids.ToArray()).ExecuteDataReader(_Index).Read())
                    {
                        int tag = MyConvert.ToInt(r[ComponentGoodsHologramEditor.EditorTag], 0);
                        if (tag == (int)ETagType.Add)
                            added.Add((long)r[ComponentGoodsHologramEditor.ComponentID]);
                        else if (tag != (int)ETagType.Default)
                            edited.Add((long)r[ComponentGoodsHologramEditor.ComponentID]);
                        else
                            Interlocked.Increment(ref _SuccessCount);
                    }
                    if (added.Count > 0)
                    {
                        Interlocked.Add(ref _SuccessCount, ComponentEditorQueries.DeleteEditorsByIds(_Index, added));
                        BComponentList.Delete(_Index, added);
                    }
                    var t = ComponentGoodsHologram;
                    if (edited.Count > 0)
                    foreach (DataReaderItem d in t.Select(t.ComponentID, t.Image_url_picture_1, t.Image_id_picture_1, t.Text_text_1, t.Text_text_2, t.Text_text_3, t.Text_text_4, t.Text_text_5, t.Url_link_1)
                        .Where(t.ComponentID == edited.ToArray()).ExecuteDataReader(_Index).Read())
                    {
                        var e = ComponentGoodsHologramEditor;
                        ParameterArray p = new ParameterArray();
                        p.Add(e.Image_url_picture_1, MyConvert.ToString(d[t.Image_url_picture_1]));
                        p.Add(e.Image_id_picture_1, MyConvert.ToString(d[t.Image_id_picture_1]));
                        p.Add(e.Text_text_1, MyConvert.ToString(d[t.Text_text_1]));
                        p.Add(e.Text_text_2, MyConvert.ToString(d[t.Text_text_2]));
                        p.Add(e.Text_text_3, MyConvert.ToString(d[t.Text_text_3]));
                        p.Add(e.Text_text_4, MyConvert.ToString(d[t.Text_text_4]));
                        p.Add(e.Text_text_5, MyConvert.ToString(d[t.Text_text_5]));
                        p.Add(e.Url_link_1, MyConvert.ToString(d[t.Url_link_1]));
                        p.Add(e.LocalStatus, "");
                        p.Add(e.EditorTag, (int)ETagType.Default);
                        Command update = e.Update(p.ToArray());
                        update.WhereBuilder = (WhereBuilder)(e.ComponentID == MyConvert.ToLong(d[t.ComponentID]));
                        if (update.ExecuteNonQuery(_Index) > 0)
                            Interlocked.Increment(ref _SuccessCount);
                    }
                    BTag.DeleteTag(_Index, ids, ELocalMateriayType.ComponentGoodsHologram);
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128006), ex);
            }
            return _SuccessCount;
        }

        /// <summary>Adds the rows again under new ids (a copy into the same account) and deletes the originals.</summary>
        public static int DeleteReAdd(long acc, List<long> list, Prilarix.Common.Progress aProgress = null)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                Paste(acc, CopyCutPasteType.Copy, new Dictionary<long, List<long>> { { acc, list } }, aProgress);
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                int _Count = Delete(acc, list, null);
                AddMaterialID.SetUUID(acc);
                return _Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(128122), ex);
                return 0;
            }
        }

        /// <summary>Sets one column to one value on the rows (a row that holds it already is left).</summary>
        public static int UpdataEditor(long accId, List<long> aId, Column aColumn, object aValue, Prilarix.Common.Progress aProgress)
        {
            string _Value = MyConvert.ToString(aValue);
            return EditRows(aProgress, accId, aId, new List<SqlColumn> { aColumn }, false, "修改", (c, old) => _Value);
        }

        public static void WordEditCommon(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var m = aEditMode as WordCommonEditModel;
            EditRows(aProgress, acc, Ids, m.Columns, m.IsSkipNull, "ComponentIdea_General",
                (c, old) => WordEditHelper.WordEditCommon(old, m.CommonString).Result ? m.CommonString : null);
        }

        public static void WordEditDelete(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var m = aEditMode as WordDeleteEditModel;
            EditRows(aProgress, acc, Ids, m.Columns, true, "ComponentIdea_ClearMarking", (c, old) => "");
        }

        public static void WordEditReplace(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var m = aEditMode as WordReplaceEditModel;
            var _Regex = WordEditHelper.GetWordEditRegex(m.FindString, m.ROpt);
            EditRows(aProgress, acc, Ids, m.Columns, false, "ComponentIdea_Repalce", (c, old) => Result(WordEditHelper.WordEditReplace(old, m.ReplaceString, _Regex)));
        }

        public static void WordEditInsert(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, object aEditMode)
        {
            var m = aEditMode as WordInsertEditModel;
            EditRows(aProgress, acc, Ids, m.Columns, m.IsSkipNull, "文本插入修改", (c, old) => Result(c.Name.ToLower().StartsWith("url_link")
                ? WordEditHelper.WordEditInsertHttp(old, m.InsertString, m.Post) : WordEditHelper.WordEditInsert(old, m.InsertString, m.Post)));
        }

        public static void UrlEdit(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, URLEditModel aModel)
        {
            EditRows(aProgress, acc, Ids, aModel.Columns, aModel.IsSkipNull, "URL修改", (c, old) =>
            {
                var r = c.Name.ToLower().StartsWith("url_link") ? URLEditHelper.URLEdit(old, aModel) : URLEditHelper.URLEditHttp(old, aModel);
                return r.Result ? r.NewValue : null;
            });
        }

        private static string Result(WordEditResult r) => r.Result ? r.NewValue : null;

        /// <summary>
        /// The row loop of the edits: each chosen row not marked deleted gets, for each column whose new value differs
        /// (null: no change), the value and its local status; a changed row is written with EditorTag 1 kept or 5 set,
        /// and gets an Update tag. Returns the rows changed.
        /// </summary>
        private static int EditRows(Prilarix.Common.Progress aProgress, long acc, List<long> Ids, List<SqlColumn> aColumns, bool aSkipNull, string aTagName, Func<Column, string, string> aNewValue)
        {
            int _Count = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                { return 0; }
                var e = ComponentGoodsHologramEditor;
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc);
                var _Select = aColumns.Concat(new SqlColumn[] { e.ComponentID, e.LocalStatus, e.EditorTag }).Distinct().ToArray();
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(Ids, AppConfig.TaskCount), new ParallelOptions { MaxDegreeOfParallelism = 4 }, ids =>
                {
                    foreach (DataReaderItem row in e.Select(_Select).Where(e.ComponentID == ids.ToArray() & e.EditorTag != (int)ETagType.Delete).ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null && aProgress.IsCancel)
                        { return; }
                        var _Status = MyJson.Deserialize<List<LocalStatusModel>>(MyConvert.ToString(row[e.LocalStatus]));
                        ParameterArray _Para = new ParameterArray();
                        bool _Changed = false;
                        foreach (SqlColumn c in aColumns)
                        {
                            string _Old = MyConvert.ToString(row[c.Name]);
                            if (aSkipNull && string.IsNullOrEmpty(_Old))
                                continue;
                            string _New = aNewValue(c.Column, _Old);
                            if (_New == null || _New == _Old)
                                continue;
                            _Para.Add(c.Column, _New);
                            _Status = ValidCommon.GetLocalStatusModel(ComponentGoodsHologramValid.ValidColumn(c.Column, _New, acc), _Status, c.Name);
                            _Changed = true;
                        }
                        if (!_Changed)
                            continue;
                        long _Id = (long)row[e.ComponentID];
                        _Para.Add(e.LocalStatus, MyJson.SerializeObject(_Status));
                        _Para.Add(e.EditorTag, MyConvert.ToInt(row[e.EditorTag], 0) == 1 ? 1 : 5);
                        Command update = e.Update(_Para.ToArray());
                        update.WhereBuilder = (WhereBuilder)(e.ComponentID == _Id);
                        if (update.ExecuteNonQuery(_Index) > 0)
                            Interlocked.Increment(ref _Count);
                        BTag.InsertTag(_Index, _Id, 0, 0, ETagType.Update, ELocalMateriayType.ComponentGoodsHologram, aTagName);
                    }
                });
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(aTagName, ex);
            }
            return _Count;
        }
    }
}
