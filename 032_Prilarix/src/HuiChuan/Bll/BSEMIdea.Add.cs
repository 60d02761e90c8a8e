using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;

namespace Prilarix.HuiChuan.Bll
{
    // The idea add (033 SEMIdea/SEMIdeaAddControl calls it), moved from BSEMIdea.PasteEdits.cs (which stays out); its account index through DBKeyHelper.GetDBIndex.
    public partial class BSEMIdea
    {
        #region 推广想法
        // The add's log template for BCommandHelper.ExCommand: a hidden text, answering the placeholder.
        static string lomm4h0Hy3 = "#" + nameof(lomm4h0Hy3);


        /// <summary>
        /// 添加推广想法
        /// </summary>
        /// <param name="accId">账户ID</param>
        /// <param name="aValues">推广想法</param>
        /// <param name="mIdea">创意公共属性</param>
        /// <returns>是否添加成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool Add(long accId, IEnumerable<MIdea> aValues, MIdea mIdea, Progress _Progress)
        {
            try
            {
                int success = 0;
                var localStatus = ValidateShowAndTargetUrls(accId, mIdea);
                // Every idea in this batch shares the display and target URL from mIdea, so those
                // URLs are validated once and the same status is stored on every row.
                DBIndex db = DBKeyHelper.GetDBIndex(accId);
                var commands = new List<Command>();
                foreach (var item in aValues)
                {
                    // Each idea gets a new local ID before any command is built. The editor row,
                    // the list row and the tag row all use this ID and stay linked only through
                    // it.
                    long addId = AddMaterialID.GetAddID(accId, ELocalMateriayType.Idea);
                    //上传idea
                    var i1 = SEMIdeaEditor.Insert(
                        SEMIdeaEditor.IdeaId == addId,
                        SEMIdeaEditor.Title == item.IdeaTitle,
                        SEMIdeaEditor.Desctext == item.Desc1,
                        SEMIdeaEditor.Showurl == mIdea.ShowUrl,
                        SEMIdeaEditor.Targeturl == mIdea.VisitUrl,
                        SEMIdeaEditor.State == (short)8,
                        SEMIdeaEditor.Pause == (short)item.Pause,
                        SEMIdeaEditor.EditorTag == (short)ETagType.Add,
                        SEMIdeaEditor.Style == 10000,
                        SEMIdeaEditor.ShowMode == (short)item.ShowMode,
                        SEMIdeaEditor.LocalStatus == localStatus);
                    // Each idea adds exactly three commands: the editor row, the list row and the
                    // Add tag. The progress count commands.Count / 3 relies on this ratio. For
                    // example, 300 queued commands report 300 / 3 = 100 ideas.
                    commands.Add(i1);
                    commands.Add(BSEMIdeaList.InsertCommand(addId, item.GroupId, item.PlanId, item.IdeaTitle, item.Desc1, 0));
                    commands.Add(BSEMIdeaEditor.InsertTagCommand(addId, item.GroupId, item.PlanId, ETagType.Add, localStatus));
                    success++;
                    // The queue is flushed once it grows past LargeTaskCount and is then cleared,
                    // so memory stays bounded on large batches. Because three commands are added
                    // at a time, a flush can hold up to two more commands than the limit.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommand(db, commands, _Progress, lomm4h0Hy3, commands.Count / 3);
                        commands.Clear();
                    }
                }
                // This runs the commands left after the last flush. With an empty input it runs an
                // empty list.
                BCommandHelper.ExCommand(db, commands, _Progress, lomm4h0Hy3, commands.Count / 3);
                // success grows once per enumerated idea, so this compares the loop count with a
                // second enumeration of aValues. An empty input gives 0 == 0 and returns true. Any
                // exception returns false, even if some chunks were already written.
                return success == aValues.ToList().Count;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BSEMIdea) + ":" + $"{nameof(Add)}推广想法", ex);
                return false;
            }
        }
        #endregion
    }
}
