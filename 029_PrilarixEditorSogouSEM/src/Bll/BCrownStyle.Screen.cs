// The crown-style screen's members: mCopyColumns, DisplayColumn and GetSelectedItem moved word for word
// from BCrownStyle.cs, Add from BCrownStyle.Paste.cs; Restore, Paste and DeleteParameter written on CrownScreenRows
// (BCrownStyle.Paste.cs stays out). Copy, Delete, DeleteReAdd, UpdataEditor (BCrownStyle.cs) and AddParameter
// (BCrownStyle.AddParameter.cs) are their first-commit bodies.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary>
        /// 缓存--皇冠样式编辑页字段【用于复制粘贴，不包含主键Id，】
        /// </summary>
        public static List<SqlColumn> mCopyColumns = new List<SqlColumn>()
                                {
                                    CrownStyleEditor.Tag,CrownStyleEditor.AccountId, CrownStyleEditor.CampaignId, CrownStyleEditor.GroupId, CrownStyleEditor.Type, CrownStyleEditor.DynamicAd, CrownStyleEditor.Pause
                                  ,  CrownStyleEditor.Creative, CrownStyleEditor.TitleMask, CrownStyleEditor.ImageId, CrownStyleEditor.Url, CrownStyleEditor.MobileUrl, CrownStyleEditor.MatchType
                                    , CrownStyleEditor.Label, CrownStyleEditor.StyleTwo, CrownStyleEditor.Price, CrownStyleEditor.OldPrice, CrownStyleEditor.PromoText, CrownStyleEditor.CreativeSwitch
                                  , CrownStyleEditor.KeywordSwitch, CrownStyleEditor.TitleMaskSwitch, CrownStyleEditor.PriceSwitch
                                    , CrownStyleEditor.OldPriceSwitch, CrownStyleEditor.ScreenPause,CrownStyleEditor.PromoTextSwitch
                                    ,CrownStyleEditor.TwoLineKeywordSwitch, CrownStyleEditor.LandingPage, CrownStyleEditor.MacroReplaceStatus
                                    ,CrownStyleEditor.MacroFailReason, CrownStyleEditor.MacroReplaceProgress, CrownStyleEditor.MacroStart
                                    ,CrownStyleEditor.MacroEnd, CrownStyleEditor.MacroSwitch, CrownStyleEditor.LocalStatus
                                    ,CrownStyleEditor.PatchDesc, CrownStyleEditor.RepeatStatus, CrownStyleEditor.RebackData
                                    ,CrownStyleEditor.Version, CrownStyleEditor.RecordTime
                                };

        /// <summary>
        /// 缓存--皇冠样式编辑页展示页
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        { { AppConfig.STR_Sys_Edit_SearchWord1,CrownStyleEditor.Label },{ AppConfig.STR_Sys_Edit_SearchWord2,CrownStyleEditor.StyleTwo },{ AppConfig.STR_Sys_Edit_SearchWord3,CrownStyleEditor.PromoText } };

        /// <summary>
        /// 根据Id获取当前皇冠样式
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="aId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetSelectedItem(long aAccId, long aId)
        {
            // The table index is chosen per account, so every id passed to the methods below must
            // belong to aAccId.
            DBIndex index = DBKeyHelper.GetTableIndex(aAccId);

            Command command = CrownStyleEditor.Select();
            // Id is matched exactly, so at most the row with that id is read.
            command.WhereBuilder = CrownStyleEditor.Id == aId;
            IEnumerable<DataReaderItem>? dataReader = command.ExecuteDataReader(index).Read();

            if (dataReader != null)
            {
                // Null is returned only when the reader itself is null. A non-null but empty
                // result makes First throw, so the id is expected to exist.
                return dataReader.ToList().First();
            }
            return null;
        }

        /// <summary>
        /// 添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Add(Progress progress, long accId, MCrownStyle mInfo, Dictionary<long, List<long>> plans)
        {
            try
            {
                if (progress != null && progress.IsCancel)
                    return;

                // Validation runs once on the template. Every copy inserted below gets the same
                // LocalStatus and tag status.
                var status = MyJson.SerializeObject(CrownStyleValid.ValidModel(mInfo, accId));
                var index = DBKeyHelper.GetTableIndex((int)ValueMarket.Sogou, accId);

                int i = 0;
                var commands = new List<Command>();
                foreach (var groupPlan in plans)
                {
                    if (progress != null && progress.IsCancel)
                        return;

                    // For each plan key, every group in its list gets its own style id, a
                    // plan-group link and an add tag, so three commands are queued per group.
                    for (var j = 0; j < groupPlan.Value.Count; j++)
                    {
                        i++;
                        if (!BTag.Report(progress, I1XiAI6aOo, ref i, 1000))
                            return;
                        var mid = AddMaterialID.GetAddIDBatch(accId, ELocalMateriayType.Idea);

                        // subChains is indexed 0 to 4 with no checks, so mInfo must carry at least
                        // five sub-chains or this line throws and the whole add is logged and
                        // abandoned.
                        commands.Add(CrownStyleEditor.Insert(
                            CrownStyleEditor.Id == mid,
                            CrownStyleEditor.PicOnlineUrl == mInfo.picInfo.picUploadUrl,
                            CrownStyleEditor.PicUrl == mInfo.picInfo.picVisitUrl,
                            CrownStyleEditor.SubChain1Name == mInfo.subChains[0].name,
                            CrownStyleEditor.SubChain1Url == mInfo.subChains[0].url,
                            CrownStyleEditor.SubChain2Name == mInfo.subChains[1].name,
                            CrownStyleEditor.SubChain2Url == mInfo.subChains[1].url,
                            CrownStyleEditor.SubChain3Name == mInfo.subChains[2].name,
                            CrownStyleEditor.SubChain3Url == mInfo.subChains[2].url,
                            CrownStyleEditor.SubChain4Name == mInfo.subChains[3].name,
                            CrownStyleEditor.SubChain4Url == mInfo.subChains[3].url,
                            CrownStyleEditor.SubChain5Name == mInfo.subChains[4].name,
                            CrownStyleEditor.SubChain5Url == mInfo.subChains[4].url,
                            CrownStyleEditor.Pause == (short)1,
                            CrownStyleEditor.Tag == (short)1,
                            CrownStyleEditor.SubChainStatus == (int)EUploadStatus.Release,
                            CrownStyleEditor.PicStatus == (int)EUploadStatus.Release,
                            CrownStyleEditor.LocalStatus == status,
                            CrownStyleEditor.RepeatStatus == 0));

                        commands.Add(BAdvancedStylesList.InsertCommand(mid, groupPlan.Value[j], groupPlan.Key));
                        commands.Add(BTag.InsertTagCommand(mid, groupPlan.Value[j], groupPlan.Key, ETagType.Add, ELocalMateriayType.CrownStyle, status));

                        BTag.ExequteCommand(commands, index, 10000);
                    }
                }

                // Progress is reported before the final flush here, while the delete paths flush
                // first and then report.
                BTag.Report(progress, I1XiAI6aOo, ref i, 0);
                BTag.ExequteCommand(commands, index, 0);
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("添加皇冠样式时异常").Error(ex);
            }
        }

        /// <summary> The crown screens' rows of this table (written; see CrownScreenRows). </summary>
        private static readonly CrownTable ScreenRows = new CrownTable
        {
            Editor = Sem.CrownStyleEditor, Online = Sem.CrownStyle, Id = Sem.CrownStyleEditor.Id, Tag = Sem.CrownStyleEditor.Tag, LocalStatus = Sem.CrownStyleEditor.LocalStatus,
            // value chosen: the editor's own plan/group and PC/mobile URL columns
            PlanId = Sem.CrownStyleEditor.CampaignId, GroupId = Sem.CrownStyleEditor.GroupId, PcUrl = Sem.CrownStyleEditor.Url, MobileUrl = Sem.CrownStyleEditor.MobileUrl,
            Type = ELocalMateriayType.CrownStyle,
        };

        // Written: the screens' members whose bodies in BCrownStyle.Paste.cs (still out) stand on a raw-SQL layer no part holds.
        public static int Restore(long acc, GetExSelectedModel list, out List<long> oPlanIds, Progress aProgress) => CrownScreenRows.Restore(ScreenRows, acc, list, out oPlanIds, aProgress);

        public static void Paste(Progress _Progress, long aTargetAcc, Dictionary<long, List<long>> targetPlans, CopyCutPasteType editType, Dictionary<long, List<long>> sourceDic)
            => CrownScreenRows.Paste(ScreenRows, _Progress, aTargetAcc, targetPlans, editType, sourceDic);

        public static void DeleteParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, out List<long> oGroupIds, out List<long> oPlanIds)
            => CrownScreenRows.DeleteParameter(ScreenRows, aProgress, aAcc, _model, out oGroupIds, out oPlanIds);
    }

    /// <summary> The market whose table index the crown-style add opens. </summary>
    public enum ValueMarket
    {
        // value chosen: the platform number BCrownList/BCrownCommonKey's Add pass to DBKeyHelper.GetTableIndex
        Sogou = 2,
    }

    /// <summary> The upload status the crown-style add writes to its sub-chain and picture. </summary>
    public enum EUploadStatus
    {
        // value chosen: the status BCrownStyleEditor's insert writes to the same columns
        Release = ECrownStatus.LivingMark,
    }
}
