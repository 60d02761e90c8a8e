using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Diagnostics;
using SemIdeaSync;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // The per-plan jobs of the plan paste chain (BPlan.ReAddStates/.CopyActions/.Migration/.CopyJobs/.CutJobs), moved word for word from the piece named
    // beside each, which stays out (README).
    public partial class BSEMSeniorSupreme
    {
        // SyncIdeas: moved word for word from BSEMSeniorSupreme.SyncHelpers.cs.
        /// <summary>
        /// 拷贝创意
        /// </summary>
        /// <param name="originUserId">当前用户 ID</param>
        /// <param name="originPlanId">创意原计划Id</param>
        /// <param name="originGroupId">创意原单元Id</param>
        /// <param name="copyPlanId">创意复制的计划Id</param>
        /// <param name="copyGroupId">创意复制的单元Id</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SyncIdeas(long originUserId,
             long originPlanId,
             long originGroupId,
              long copyUserId,
              long copyPlanId,
              long copyGroupId)
        {
            try
            {

                DBIndex originIndex = DBKeyHelper.GetDBIndex(originUserId);
                DBIndex copyIndex = DBKeyHelper.GetDBIndex(copyUserId);
                List<SqlColumn> list = new List<SqlColumn>();
                list.AddRange(ideaColumns);
                list.AddRange(EditorColumns);
                Command command = IdeaList.Select(list.ToArray());
                command.InnerJoin(SEMSeniorSupremeEditor, IdeaList.IdeaId.EqualTo(SEMSeniorSupremeEditor.IdeaId));
                command.WhereBuilder = IdeaList.PlanId == originPlanId;
                DataReader dr = command.ExecuteDataReader(originIndex);
                var Param1 = new List<Parameters>();
                var Param2 = new List<Parameters>();
                var Param3 = new List<Parameters>();
                var Param4 = new List<Parameters>();

                var principal = new List<long>();

                var deleteIdeaIds = new List<long>();

                // Each joined row becomes one new idea in the copy plan under a freshly issued
                // local ID; the source row's fate depends on its EditorTag.
                foreach (var item in dr.Read())
                {
                    string title = (string)item[SEMSeniorSupremeEditor.Title];
                    string description = (string)item[SEMSeniorSupremeEditor.Desctext];
                    string Pic1img = (string)item[SEMSeniorSupremeEditor.Pic1img];
                    string Pic2img = (string)item[SEMSeniorSupremeEditor.Pic2img];
                    string Pic3img = (string)item[SEMSeniorSupremeEditor.Pic3img];
                    string Pic4img = (string)item[SEMSeniorSupremeEditor.Pic4img];
                    // Image paths are converted only when the target account differs; within the
                    // same account the source paths are reused as they are.
                    if (copyUserId != originUserId)
                    {
                        Pic1img = BTag.ConvertImagePath(copyUserId, originUserId, Pic1img);
                        Pic2img = BTag.ConvertImagePath(copyUserId, originUserId, Pic2img);
                        Pic3img = BTag.ConvertImagePath(copyUserId, originUserId, Pic3img);
                        Pic4img = BTag.ConvertImagePath(copyUserId, originUserId, Pic4img);
                    }
                    // The dictionary holds the values checked by validation and passed to the
                    // parameter builder, with the image columns carrying the converted paths, not
                    // the raw row values.
                    Dictionary<SqlColumn, object> validColumnDic = new Dictionary<SqlColumn, object>();
                    validColumnDic.Add(SEMSeniorSupremeEditor.Title, item[SEMSeniorSupremeEditor.Title]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Desctext, item[SEMSeniorSupremeEditor.Desctext]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Showurl, item[SEMSeniorSupremeEditor.Showurl]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Targeturl, item[SEMSeniorSupremeEditor.Targeturl]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Subtitleh1_1, item[SEMSeniorSupremeEditor.Subtitleh1_1]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Subtitleh1_2, item[SEMSeniorSupremeEditor.Subtitleh1_2]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Subtitleh1_3, item[SEMSeniorSupremeEditor.Subtitleh1_3]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Producttitleh1_1, item[SEMSeniorSupremeEditor.Producttitleh1_1]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Productpriceh1_1, item[SEMSeniorSupremeEditor.Productpriceh1_1]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Producturl_1, item[SEMSeniorSupremeEditor.Producturl_1]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Producttitleh1_2, item[SEMSeniorSupremeEditor.Producttitleh1_2]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Productpriceh1_2, item[SEMSeniorSupremeEditor.Productpriceh1_2]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Producturl_2, item[SEMSeniorSupremeEditor.Producturl_2]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Subpathh1_3, item[SEMSeniorSupremeEditor.Subpathh1_3]);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Pic1img, Pic1img);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Pic2img, Pic2img);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Pic3img, Pic3img);
                    validColumnDic.Add(SEMSeniorSupremeEditor.Pic4img, Pic4img);
                    // Validation runs against the target account and on the converted image paths,
                    // so its result reflects the copy rather than the source.
                    string str = Prilarix.HuiChuan.Valid.SEMSeniorSupremeValid.ValidColumns(validColumnDic, copyUserId);
                    long ideaid = Prilarix.HuiChuan.Common.AddMaterialID.GetAddID(copyUserId, ELocalMateriayType.Idea);
                    // EditorTag 1 marks an idea that exists only locally, so it can be removed
                    // outright; any other value means it needs a delete marker in the origin
                    // account for later syncing.
                    if ((int)item[SEMSeniorSupremeEditor.EditorTag] == 1)
                    {
                        principal.Add((long)item[SEMSeniorSupremeEditor.IdeaId]);

                    }
                    else
                    {
                        deleteIdeaIds.Add((long)item[SEMSeniorSupremeEditor.IdeaId]);
                        Param3.Add(BTag.GetParameter((long)item[SEMSeniorSupremeEditor.IdeaId], originGroupId, originPlanId, ETagType.Delete, ELocalMateriayType.SEMSeniorSupreme, (string)item[SEMSeniorSupremeEditor.LocalStatus], (string)item[SEMSeniorSupremeEditor.RepeatTag]));
                    }
                    Param1.Add(SemIdeaQueries.BuildIdeaParameters(item, ideaid, str, validColumnDic));
                    Param2.Add(BSEMIdeaList.GetParameter(ideaid, copyGroupId, copyPlanId, title,
                                description, 10150));
                    Param4.Add(BTag.GetParameter(ideaid, copyGroupId, copyPlanId, ETagType.Add,
                            ELocalMateriayType.SEMSeniorSupreme, str, (string)item[SEMSeniorSupremeEditor.RepeatTag]));
                }

                // The three inserts go to the target database only after every row is read, so a
                // failure while reading writes nothing there.
                SEMSeniorSupremeEditor.Insert(Param1.ToArray()).ExecuteNonQuery(copyIndex);
                IdeaList.Insert(Param2.ToArray()).ExecuteNonQuery(copyIndex);
                Tag.Insert(Param4.ToArray()).ExecuteNonQuery(copyIndex);

                // The origin rows get their EditorTag changed and a delete marker recorded, so the
                // source idea stays until the deletion is synced.
                if (deleteIdeaIds.Count > 0)
                {
                    SemIdeaQueries.SetEditorTagByIds(originIndex
                            , deleteIdeaIds);
                    Tag.Insert(Param3.ToArray()).ExecuteNonQuery(originIndex);
                }
                // Local-only source ideas are removed together with their tags and idea list
                // entries.
                if (principal.Count > 0)
                {
                    SemIdeaQueries.DeleteByIds(originIndex
                            , principal);
                    BTag.DeleteTag(originIndex, principal, ELocalMateriayType.SEMSeniorSupreme, true);
                    BIdeaList.Delete(originIndex, principal);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(Lang.CanNotCopySEMSeniorDAPCIdea, ex);
            }




        }
    }
}
