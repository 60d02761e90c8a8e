using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Model.Import;
using Prilarix.HuiChuan.Valid;
using SemBannerData;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The account import's paste (CopyIdeasToAccount), moved word for word from BSEMSeniorNebulaBanner.CopyCut.cs, which stays out (README).
    public partial class BSEMSeniorNebulaBanner
    {
        internal static void CopyIdeasToAccount(long aSourceAcc, long aSourcePlanId, long aTargetAcc, long aTargetPlanId, long aTargetUnitId, ParameterOperat aParaOperat = ParameterOperat.None)
        {
            // Source and target can be the same account. In that case only the link-parameter
            // handling changes the copied data.
            try
            {
                DBIndex SourceIndex = DBKeyHelper.GetDBIndex(aSourceAcc);
                DBIndex TargetIndex = DBKeyHelper.GetDBIndex(aTargetAcc);
                List<SqlColumn> columns = new List<SqlColumn>();
                columns.AddRange(BaseColumns);
                columns.AddRange(EditorColumns);

                Command selectCommand = HuiChuan.IdeaList.Select(columns.ToArray());
                // The inner join means only ideas that have an editor row are copied. Ideas
                // without one are silently left out.
                selectCommand.InnerJoin(HuiChuan.SEMSeniorNebulaBannerEditor, new ColumnPair[] { new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMSeniorNebulaBannerEditor.IdeaId) });
                selectCommand.WhereBuilder = HuiChuan.IdeaList.PlanId == aSourcePlanId;
                DataReader idealistDataReader = selectCommand.ExecuteDataReader(SourceIndex);

                List<Command> commands = new List<Command>();
                foreach (var idealistDataReaderItem in idealistDataReader.Read())
                {
                    string title = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Title];
                    string desctext = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Desctext];
                    string picimg = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Picimg];
                    if (aSourceAcc != aTargetAcc)
                    {
                        picimg = BTag.ConvertImagePath(aTargetAcc, aSourceAcc, picimg);
                    }

                    string targeturl = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl];
                    string subpathurl1 = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1];
                    string subpathurl2 = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2];
                    string subpathurl3 = (string)idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3];

                    // With Yes, the tracking parameter is built from the target account and added
                    // to the target link and all three sub-links. With No, it is stripped from
                    // them. With None, the links are copied unchanged.
                    if (aParaOperat == ParameterOperat.Yes)
                    {
                        string para = string.Format(DefaultValueConfig.DefaultXLPara, aTargetAcc);
                        targeturl = BTag.GetAddXlParamNewUrl(targeturl, para);
                        subpathurl1 = BTag.GetAddXlParamNewUrl(subpathurl1, para);
                        subpathurl2 = BTag.GetAddXlParamNewUrl(subpathurl2, para);
                        subpathurl3 = BTag.GetAddXlParamNewUrl(subpathurl3, para);
                    }
                    else if (aParaOperat == ParameterOperat.No)
                    {
                        targeturl = BTag.GetDelXlParamNewUrl(targeturl);
                        subpathurl1 = BTag.GetDelXlParamNewUrl(subpathurl1);
                        subpathurl2 = BTag.GetDelXlParamNewUrl(subpathurl2);
                        subpathurl3 = BTag.GetDelXlParamNewUrl(subpathurl3);
                    }

                    var dic = new Dictionary<SqlColumn, object>();
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Title, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Title]);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Showurl, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Showurl]);
                    // The processed links are what goes into the dictionary and gets validated, so
                    // validation sees the links as they will be stored.
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Targeturl, targeturl);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Desctext, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Desctext]);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_1]);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_1, subpathurl1);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_2]);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_2, subpathurl2);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3, idealistDataReaderItem[HuiChuan.SEMSeniorNebulaBannerEditor.Subpathh1_3]);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Subpathurl_3, subpathurl3);
                    dic.Add(HuiChuan.SEMSeniorNebulaBannerEditor.Picimg, picimg);

                    string AddString = SEMSeniorNebulaBannerValid.ValidColumns(dic, aTargetAcc);
                    // A fresh id is taken from the target account for each source creative, so
                    // repeating the copy creates duplicates rather than overwriting.
                    long AddId = AddMaterialID.GetAddID(aTargetAcc, ELocalMateriayType.Idea);
                    BCommandHelper.IdeaPasteByParent(commands, AddId, aTargetUnitId, aTargetPlanId, idealistDataReaderItem, dic, AddString,
                        SemBannerRepository.CreateBannerInsert,
                        SemBannerRepository.InsertTag,
                        title, desctext, 10117);

                    // The list is flushed once it exceeds AppConfig.LargeTaskCount, which caps
                    // memory on large plans. The remainder is written at the end.
                    if (commands.Count > AppConfig.LargeTaskCount)
                    {
                        BCommandHelper.ExCommandNoProgress(TargetIndex, commands);
                        commands.Clear();
                    }
                }

                // This final flush runs even when the list is empty, for example when the source
                // plan has no creatives.
                BCommandHelper.ExCommandNoProgress(TargetIndex, commands);
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed. Commands already flushed stay written, so a
                // partial copy is possible.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120540), ex);
            }
        }
    }
}
