using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Diagnostics;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
namespace Prilarix.HuiChuan.Bll
{
    // RestoreIdea and Copy (033 RestoreManager and CopyManager, feed ideas), moved word for word from
    // BIdea.EditorUpdates, which stays out on its hidden and other-API members.
    public partial class BIdea
    {
        /// <summary>
		/// 批量还原创意
		/// </summary>
		/// <param name="acc">账户Id</param>
		/// <param name="list">本地创意Id集合</param>
		/// <param name="aProgress">进度</param>
		/// <returns></returns>
		public static int RestoreIdea(long acc, List<long> list, Progress aProgress = null)
        {
            int _SuccessCount = 0;
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _SuccessCount;
                }
                var _Index = DBKeyHelper.GetDBIndex(acc);
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(list, AppConfig.TaskCount), aIdeaIds =>
                {
                    if (aIdeaIds == null)
                    {
                        return;
                    }
                    Command _Command = BIdeaBigPicEditor.GetJoinSelectCommand(new List<SqlColumn>() { IdeaBigPicEditor.IdeaId, IdeaBigPicEditor.LocalStatus });
                    _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == aIdeaIds.ToArray();
                    foreach (DataReaderItem dr in _Command.ExecuteDataReader(_Index).Read())
                    {
                        if (aProgress != null)
                        {
                            if (aProgress.IsCancel == true)
                            {
                                break;
                            }
                            lock (CopyLock)
                            {
                                int i1 = MyConvert.ToInt(aProgress.Value);
                                Interlocked.Increment(ref i1);
                                aProgress.SetValue(i1);
                            }
                        }

                        // Unlike RestoreIdeaOld, this resets every selected idea to Modify without
                        // checking for a server record.
                        Command _Command1 = new Command(_Index).Update(
                            IdeaBigPicEditor.EditorTag == ETagType.Modify,
                            IdeaBigPicEditor.LocalStatus == (string)null);
                        _Command1.WhereBuilder = IdeaBigPicEditor.IdeaId == dr[IdeaBigPicEditor.IdeaId];
                        _Command1.ExecuteNonQuery(_Index);
                        _SuccessCount += 1;
                    }


                });
                return _SuccessCount;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return _SuccessCount;
            }
        }

        /// <summary>
        /// 复制创意
        /// </summary>
        /// <param name="acc"></param>
        /// <param name="list"></param>
        /// <param name="aProgress"></param>
        /// <returns></returns>
        public static StringBuilder Copy(long acc, List<long> list, Progress aProgress)
        {
            var acc1 = acc;
            StringBuilder _CopyText = new StringBuilder();
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return _CopyText;
                }
                DBIndex _Index = DBKeyHelper.GetDBIndex(acc1);
                Command _Command = IdeaBigPicEditor.Select(mCopyColumn.ToArray());
                _Command.InnerJoin(IdeaList, new ColumnPair(IdeaBigPicEditor.IdeaId, IdeaList.IdeaId));
                _Command.InnerJoin(PlanList, new ColumnPair(IdeaList.PlanId, PlanList.PlanId));
                _Command.InnerJoin(PlanEditor, new ColumnPair(PlanList.PlanId, PlanEditor.PlanId));
                _Command.WhereBuilder = IdeaBigPicEditor.IdeaId == list.ToArray();
                DataReader _DataReader = _Command.ExecuteDataReader(_Index);
                // The account name is written first in every copied line; an unknown account
                // leaves that cell empty.
                string _AccName = AppConfig.AccountList.Find(item => item.Aid == acc1)?.AName;
                foreach (DataReaderItem DR in _DataReader.Read())
                {
                    if (aProgress != null)
                    {
                        // Cancelling returns null, not partial text, so callers must handle a null
                        // result.
                        if (aProgress.IsCancel)
                        {
                            return null;
                        }
                        lock (CopyLock)
                        {
                            int i1 = MyConvert.ToInt(aProgress.Value);
                            Interlocked.Increment(ref i1);
                            aProgress.SetValue(i1);
                        }
                    }
                    // Each row starts with a line break and every cell, including the last, is
                    // followed by a tab, giving tab-separated text for pasting.
                    _CopyText.AppendLine();
                    _CopyText.Append(_AccName);
                    _CopyText.Append("\t");
                    foreach (var sqlColumn in mCopyColumn)
                    {
                        _CopyText.Append(GetColumnDisplayValue(sqlColumn, DR));
                        _CopyText.Append("\t");
                    }
                }
                return _CopyText;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Resource.IdeaEditError.Replace("{ErrorMsg}", ex.Message), ex);
                return _CopyText;
            }
        }

        /// <summary>
        /// Enum-coded columns are turned into their description text; an unparsable code falls back
        /// to 0 before the description is taken.
        /// </summary>
        private static string GetColumnDisplayValue(SqlColumn column, DataReaderItem aItem)
        {
            switch (column.Name)
            {
                case MainStr.PauseType:
                    return CommonTypeManager.GetPauseDesc(aItem[column.Name]);
                case MainStr.ShowMode:
                    return ((QuaveNor.Feed.Lanmenia.EShowMode)MyConvert.ToInt((string)aItem[column.Name], 0)).ToDesc();
                case MainStr.IdeaStyle:
                    return ((QuaveNor.Feed.Lanmenia.EIdeaStyle)MyConvert.ToInt((string)aItem[column.Name], 0)).ToDesc();
                case MainStr.TagType:
                    return ((ETagType)MyConvert.ToInt((string)aItem[column.Name], 0)).ToDesc();
                default:
                    return aItem[column.Name].ToString();
            }
        }
    }
}
