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
    // RestoreIdea (033 RestoreManager, feed ideas), moved word for word from BIdea.3, which stays
    // out on its hidden and other-API members.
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
    }
}
