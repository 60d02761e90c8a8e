// The common word edit of BCrownStyle.cs (WordEditCommon, with the logger, column lists and tip it reads), moved word
// for word from that piece, which stays out of the build; 030 WordEditManager calls it.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        /// <summary>
        /// Logger for this class; every public operation catches its exceptions, logs them here and
        /// returns a neutral result instead of rethrowing.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 缓存--皇冠样式编辑页All【基础字段+展示字段】
        /// </summary>
        public static List<SqlColumn> mAllColumns = new List<SqlColumn>()
            {
                                CrownStyleEditor.Id.Alias(MoreTable.AliasA)
                                , CrownStyleEditor.Tag.Alias(MoreTable.AliasA), CrownStyleEditor.AccountId.Alias(MoreTable.AliasA), CrownStyleEditor.CampaignId.Alias(MoreTable.AliasA), CrownStyleEditor.GroupId.Alias(MoreTable.AliasA)
                                , CrownStyleEditor.Type.Alias(MoreTable.AliasA), CrownStyleEditor.DynamicAd.Alias(MoreTable.AliasA), CrownStyleEditor.Pause.Alias(MoreTable.AliasA)
                               ,  CrownStyleEditor.Creative.Alias(MoreTable.AliasA), CrownStyleEditor.TitleMask.Alias(MoreTable.AliasA), CrownStyleEditor.ImageId.Alias(MoreTable.AliasA)
                                 , CrownStyleEditor.Url.Alias(MoreTable.AliasA), CrownStyleEditor.MobileUrl.Alias(MoreTable.AliasA), CrownStyleEditor.MatchType.Alias(MoreTable.AliasA)
                                 , CrownStyleEditor.Label.Alias(MoreTable.AliasA), CrownStyleEditor.StyleTwo.Alias(MoreTable.AliasA), CrownStyleEditor.Price.Alias(MoreTable.AliasA)
                , CrownStyleEditor.OldPrice.Alias(MoreTable.AliasA), CrownStyleEditor.PromoText.Alias(MoreTable.AliasA), CrownStyleEditor.CreativeSwitch.Alias(MoreTable.AliasA)
               , CrownStyleEditor.KeywordSwitch.Alias(MoreTable.AliasA), CrownStyleEditor.TitleMaskSwitch.Alias(MoreTable.AliasA), CrownStyleEditor.PriceSwitch.Alias(MoreTable.AliasA)
                 , CrownStyleEditor.OldPriceSwitch.Alias(MoreTable.AliasA), CrownStyleEditor.ScreenPause.Alias(MoreTable.AliasA), CrownStyleEditor.PromoTextSwitch.Alias(MoreTable.AliasA)
                 , CrownStyleEditor.TwoLineKeywordSwitch.Alias(MoreTable.AliasA), CrownStyleEditor.LandingPage.Alias(MoreTable.AliasA), CrownStyleEditor.MacroReplaceStatus.Alias(MoreTable.AliasA)
                 , CrownStyleEditor.MacroFailReason.Alias(MoreTable.AliasA), CrownStyleEditor.MacroReplaceProgress.Alias(MoreTable.AliasA), CrownStyleEditor.MacroStart.Alias(MoreTable.AliasA)
                 , CrownStyleEditor.MacroEnd.Alias(MoreTable.AliasA), CrownStyleEditor.MacroSwitch.Alias(MoreTable.AliasA), CrownStyleEditor.LocalStatus.Alias(MoreTable.AliasA)
                 , CrownStyleEditor.PatchDesc.Alias(MoreTable.AliasA), CrownStyleEditor.RepeatStatus.Alias(MoreTable.AliasA), CrownStyleEditor.RebackData.Alias(MoreTable.AliasA)
                 , CrownStyleEditor.Version.Alias(MoreTable.AliasA), CrownStyleEditor.RecordTime.Alias(MoreTable.AliasA)
                , SqlColumn.Text("''", "Sys_Edit_SearchWord1")/*推广词1*/, SqlColumn.Text("''", "Sys_Edit_SearchWord2")/*推广词2*/, SqlColumn.Text("''", "Sys_Edit_SearchWord3")/*推广词3*/
                , CrownStyleEditor.AccountId.As("CrownStyleAccountId")
                , A.AccountStatus, B.CampaignStatus, C.GroupStatus, A.AccountPause, B.CampaignPause, C.GroupPause, A.AccountName, B.CampaignName, C.GroupName
                , AdvancedStylesList.Id.As("SourceId"), AdvancedStylesList.StatusStyle
            };

        /// <summary>
        /// Sync-related columns that are appended to every select feeding a delete, move or edit,
        /// so each row carries its operation type, display text, parent, tag and status keys.
        /// </summary>
        private static List<SqlColumn> mUploaddColumns = new List<SqlColumn>()
        { CrownStyleEditor.OperationType,MoreTable.Display
                ,MoreTable.ParentId,MoreTable.IsMainId,MoreTable.DisplayTag,MoreTable.MatchTag
              ,   MoreTable.StatusKey,MoreTable.Operater};

        /// <summary>
        /// 更新进度提示
        /// </summary>
        private static string mUpDateDataTip = TipsHelper.StrD_UpDateData;

        /// <summary>
        /// 词均匀度
        /// </summary>
        /// <param name="aProgress"></param>
        /// <param name="acc"></param>
        /// <param name="_model"></param>
        /// <param name="wordCommonEditModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WordEditCommon(Progress aProgress, long acc, GetExSelectedModel _model, WordCommonEditModel wordCommonEditModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                // The same precedence applies as in the delete: return on cancel, or when the
                // account is not selected and the selection is not an exclude-selection.
                if (aProgress != null && aProgress.IsCancel || !_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected)
                    return;

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                List<SqlColumn> mUpDataColumns = new List<SqlColumn>();
                mUpDataColumns.AddRange(mAllColumns);
                mUpDataColumns.AddRange(mUploaddColumns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                ConcurrentBag<long> _ParentIds = new ConcurrentBag<long>();
                if (aProgress != null && aProgress.IsCancel)
                    return;
                Command SelectCommand = CrownStyleEditor.Select
                   (
                   mUpDataColumns.ToArray()
                 );
                SelectCommand.WhereBuilder = BTag.GetExWhere(acc, CrownStyleEditor.Id, _model);
                int i = 0;
                SelectCommand.ExecuteDataReader(_Index, dataReaderItem =>
                {
                    bool result = false;
                    ParameterArray _Parameters = new ParameterArray();
                    //加入留痕需要的信息
                    List<LocalStatusModel> _LocalStatusModels = new List<LocalStatusModel>();
                    foreach (var pair in wordCommonEditModel.Columns)
                    {
                        var pairName = pair.Name.ToLower();

                        // The cell is cast to string, so each edited column must hold text. With
                        // IsSkipNull, null and empty cells are left unchanged.
                        if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)dataReaderItem[pair.Column]))
                        {
                            continue;
                        }

                        // A column is overwritten with CommonString only when WordEditHelper
                        // reports a match for its current text, and each change is recorded as a
                        // LocalStatusModel for later sync.
                        if (WordEditHelper.WordEditCommon((string)dataReaderItem[pair.Column], wordCommonEditModel.CommonString).Result)
                        {
                            _Parameters.Add(pair.Column, wordCommonEditModel.CommonString);
                            result |= true;


                            //主键ID  字段  value
                            LocalStatusModel _LocalStatusModel = SetModel((long)dataReaderItem[CrownStyleEditor.Id], pair.Column, wordCommonEditModel.CommonString);
                            _LocalStatusModels.Add(_LocalStatusModel);

                        }
                    }

                    // Rows with no changed column produce no command.
                    if (!result)
                        return true;

                    //这里是覆盖取集合
                    string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownStyleValid.ValidModel(_LocalStatusModels, (long)dataReaderItem[CrownStyleEditor.Id]))));
                    // When the row has no Version key, the literal two-quote text is passed
                    // instead.
                    string SelectColumn = dataReaderItem.KeyExists(CrownStyleEditor.Version.Name) ? dataReaderItem[CrownStyleEditor.Version].ToString() : "''";

                    _Parameters
                    .Add(CrownStyleEditor.LocalStatus, json, false);
                    Command _UpdateCommand = CrownStyleEditor.Update()
                                 .SetParameter(_Parameters)
                                 .WhereBuilder
                                 (
                                 CrownStyleEditor.Id == (long)dataReaderItem[CrownStyleEditor.Id]
                                 )
                                 .SetParameter(
                                     BRightResignEditor.RightLockAllInsert(_Index,
                                     dataReaderItem.KeyExists(Server_Platform.Str_AdvanceId) ? dataReaderItem[Server_Platform.Str_AdvanceId] : 0  // 一级Id  上传就是0 下载服务器不为0
                                     , dataReaderItem[CrownStyleEditor.Id], 2, 3, 5, IsDownSEMSource(CrownStyleEditor.Id, _Parameters, "0", 0), SelectColumn, dataReaderItem.KeyExists(Server_Platform.Str_ParentId) ? dataReaderItem[Server_Platform.Str_ParentId] : 0)//二级Id
                                 .Parameter(MoreTable.StatusKey, StaticMethod.CalAdvanceStatus((long)dataReaderItem[AdvancedStylesList.Id], (long)dataReaderItem[CrownStyleEditor.GroupId], (long)dataReaderItem[CrownStyleEditor.CampaignId], (long)dataReaderItem[CrownStyleEditor.AccountId], json))
                                 );


                    // Report runs before Add, so the count it receives excludes the current row.
                    BTag.Report(aProgress, mUpDateDataTip, ref i, commands.Count);

                    commands.Add(_UpdateCommand);

                    GroupIds.Add((long)dataReaderItem[CrownStyleEditor.GroupId]);
                    _ParentIds.Add((long)dataReaderItem[CrownStyleEditor.CampaignId]);
                    // The account id is read through the CrownStyleAccountId alias defined in
                    // mAllColumns.
                    _ParentIds.Add((long)dataReaderItem["CrownStyleAccountId"]);
                    return true;

                }, forceReadBLL: true);
                // PlanIds is never filled here, so oPlanIds is always empty. oGroupIds gets one
                // entry per changed row, without removing duplicates.
                oGroupIds = GroupIds;
                oPlanIds = PlanIds;
                BTag.ExequteCommand(commands, _Index, 0);

                BTag.Report(aProgress, mUpDateDataTip, ref i, 0);
            }
            catch (Exception ex)
            {
                logger.Error(TipsHelper.Err_Edit_UnExpected, ex);
            }
        }
    }
}
