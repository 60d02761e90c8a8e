/*
 * Exports grid rows to a CSV file behind a progress window, resizes creative pictures to standard
 * sizes, uploads local media files and returns their ids, and runs batch creation of plan, group
 * and idea records. Both batch importers handle each record the same way. They build and save the
 * plan, fetch site pages through a per-account cache and check the media package string. They then
 * save the group and the idea, writing a row to the progress window for each failure. A record
 * counts as succeeded only when all three levels succeed. The public entry points open a
 * CustomProgress window and hand the work to a private worker through a callback; the import entry
 * points show it modally and then return the MImportResult the worker writes into.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Baidu.Feed.Helper;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using log4net;
using System.Runtime;
using FormStartPosition = System.Windows.Forms.FormStartPosition;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {


        /// <param name="_FileName"> 可夹带后缀  </param>
        public static string Export(ExGridData datagrid, string _title, string _FileName, List<SearchKey> _Keys, List<ExGridDataColumn> _ColumnsList, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            // The CSV work is deferred to the window's ProgressInvoke callback and Show is not
            // modal, so the empty string returned here carries no result and the export may still
            // be running.
            CustomProgress progressUI = new CustomProgress();
            progressUI.SetTitle("");
            progressUI.SetText("正在" + _title);
            progressUI.StartPosition = FormStartPosition.CenterScreen;
            // The lambda captures every argument; the window supplies the CustomProgress instance
            // that ExportToCsv writes its output and messages to.
            progressUI.ProgressInvoke = (progress) => { ExportToCsv(datagrid, _title, _FileName, _Keys, _ColumnsList, progress, getExportConvertValue); };
            progressUI.Show();
            return string.Empty;

        }

        /// <summary>
        /// 基本导出
        /// </summary>
        private static void ExportToCsv(ExGridData datagrid, string _title, string _FileName, List<SearchKey> _Keys, List<ExGridDataColumn> _ColumnsList, CustomProgress progress, Func<DataReaderItem, SqlColumn, object> getExportConvertValue)
        {
            // Any exception while reading, converting or writing is logged and reported through
            // the window's finish message with an error icon.
            try
            {

                // The table is built from the search keys, and its Rows.Row becomes the SQL row
                // source for the conversion below.
                DataTable _table = DataHelper.GetDataTable(_Keys.ToArray());

                List<string> fCols = new List<string>();
                // When any key targets SACS.Br this flag is true, and the check below then skips
                // every grid column, so fCols stays empty.
                bool hasSearhbCols = _Keys.Exists(p => p.ColumnName == SACS.Br);

                foreach (ExGridDataColumn gridCol in _ColumnsList)
                {
                    // Hidden columns, columns with a blank header and the "状态" column are left
                    // out; each kept column contributes its SortField, not its header, as the
                    // database key.
                    if (!gridCol.IsVisible || string.IsNullOrWhiteSpace(gridCol.Header)) continue;
                    if (gridCol.Header == "状态" || hasSearhbCols)
                        continue;
                    fCols.Add(gridCol.SortField);
                }
                // ConvertInfo bundles the column keys, the row source and the caller's value
                // converter; GetDicListItemSql turns them into one string dictionary per row.
                ConvertInfo convertInfo = new ConvertInfo() { dbKeys = fCols.ToArray(), sqlRow = _table.Rows.Row };
                convertInfo.getExportConvertValue = getExportConvertValue;

                List<Dictionary<string, string>> dic = DataConvertHelper.GetDicListItemSql(convertInfo);

                // Only on the Mark tab are rows reordered by their "状态" value. Both terms read the
                // same key, so a paused row scores 0+0=0 and any other row scores 1+2=3; OrderBy
                // is stable, so paused rows move to the front in their original order. A row
                // without that key throws KeyNotFoundException.
                if (datagrid.SelectedIndex == EAdType.Mark)
                {

                    var tumpDic = dic.OrderBy((t) => { var plane = t["状态"].Trim(); var group = t["状态"].Trim(); return (plane == "暂停" ? 0 : 1) + (group == "暂停" ? 0 : 2); }).ToDictionary(t => t);
                    // The ordered rows are put into a dictionary keyed by each row object itself
                    // and read back through Keys to rebuild the list.
                    dic = new List<Dictionary<string, string>>(tumpDic.Keys);
                }
                var dlog = LogHelper.Current;
                foreach (var item in dic)
                {
                    // Every converted row is written to the debug log before the file is produced.
                    dlog.Debug(item);

                }

                // The file name is the current local time plus ".csv"; "ssss" writes the seconds
                // twice, so at 13:45:07 the name ends in "13450707.csv".
                progress.ExportCsv(dic, datagrid.DataHeader, DateTime.Now.ToString("yyyyMMddHHmmssss") + ".csv", "");

            }
            catch (Exception ex)
            {
                LogHelper.Current.Error(ex.Message, ex);
                progress.ShowExeclFinish("操作失败！", lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(8158), "", MessageBoxImage.Error);
            }

        }

        /// <summary>
        /// 重置图片比例
        /// </summary>
        public static void ResetSize(PictureInfo intoshow, IdeaEdit ideaEdit, Rect[] outlst = null)
        {
            // ttxi is the PictureInfo's own item list, so every size change below alters intoshow
            // directly.
            var ttxi = intoshow.Items;

            // For the vertical-only style every portrait item (Height > Width) becomes 375x500;
            // landscape items and square items, where Width equals Height, are left as they are.
            if (ideaEdit.Materialstyle == (int)EMaterialstyle.OnlyBigVertical)
            {

                var Outarr = ttxi.Where(d => d.Height > d.Width).ToList();
                foreach (var out1 in Outarr)
                {
                    out1.Width = 375;
                    out1.Height = 500;
                }
            }
            // For the horizontal-only style every landscape item becomes 500x375, the mirror of
            // the branch above.
            if (ideaEdit.Materialstyle == (int)EMaterialstyle.OnlyBigCross)
            {
                var inarr = ttxi.Where(d => d.Width > d.Height).ToList();
                foreach (var inin in inarr)
                {
                    inin.Width = 500;
                    inin.Height = 375;
                }
            }
            // The mixed style is handled only when the caller passed no rect list; with a list
            // supplied, mixed items are not changed at all. Both orientations are normalized
            // first, then standard sizes are requested.
            if (outlst == null && ideaEdit.Materialstyle == (int)EMaterialstyle.Mix)
            {
                var Outarr = ttxi.Where(d => d.Height > d.Width).ToList();
                var inarr = ttxi.Where(d => d.Width > d.Height).ToList();

                foreach (var out1 in Outarr)
                {
                    out1.Width = 375;
                    out1.Height = 500;
                }
                foreach (var inin in inarr)
                {
                    inin.Width = 500;
                    inin.Height = 375;
                }
                // Counts portrait items whose trimmed file name, without extension, starts with a
                // fixed prefix; three or more such items pass true to GetStandardSizes, fewer pass
                // false.
                var outrmd = Outarr.Where(d => System.IO.Path.GetFileNameWithoutExtension(d.Url).Trim().StartsWith(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158211))).ToList().Count;
                var tp = intoshow.GetStandardSizes(outrmd < 3 ? false : true);
                // A null result shows a tip asking the user to upload the cover images again; the
                // discard exists only so the conditional is evaluated.
                _ = tp == null ? ToolBar.ShowTip("图片不合格,请重新上传封面相关图片", true) : new object();
                if (tp != null)
                {

                    // Item1 replaces all landscape items and Item2 all portrait items; each
                    // replacement runs only when its array is non-empty, so a null or empty array
                    // keeps the normalized items.
                    if (tp.Item1?.Length > 0)
                    {
                        intoshow.Items.RemoveAll(d => d.Width > d.Height);
                        intoshow.Items.AddRange(tp.Item1.ToList());
                    }
                    if (tp.Item2?.Length > 0)
                    {
                        intoshow.Items.RemoveAll(d => d.Height > d.Width);
                        intoshow.Items.AddRange(tp.Item2.ToList());
                    }
                }
                if (tp == null)
                {
                    // With no standard sizes, a built-in pipe-separated list is parsed with
                    // Rect.Parse and used as portrait sizes; a piece that Rect.Parse cannot read
                    // throws FormatException.
                    outlst = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158219).Split('|').Select(d => Rect.Parse(d)).ToArray();
                }
                if (outlst != null)
                {

                    // The landscape rect list is always the built-in one, parsed the same way,
                    // whether outlst came from the caller or from the fallback above.
                    var inlst = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158879).Split('|').Select(d => Rect.Parse(d)).ToArray();
                    // Outarr and inarr were captured before any replacement. Portrait rects beyond
                    // the Outarr items are skipped. inarr must hold at least as many items as its
                    // rect list, or the indexing throws. The i-th item takes the i-th rect's size.
                    for (int i = 0; i < outlst.Length && i < Outarr.Count; i++)
                    {
                        // Only each rect's Width and Height are used; its X and Y are ignored.
                        Outarr[i].Width = (float)outlst[i].Width;
                        Outarr[i].Height = (float)outlst[i].Height;

                    }
                    for (int i = 0; i < inlst.Length; i++)
                    {
                        inarr[i].Width = (float)inlst[i].Width;
                        inarr[i].Height = (float)inlst[i].Height;
                    }
                }

            }
        }

        /// <summary>
        /// Reads the file at path a into a LocalMeeaH request and uploads it only when _progress
        /// has a value and _accountId is positive; otherwise the placeholder entry built below is
        /// used, and its Meeaid decides the result.
        /// </summary>
        public static string CreateOrFindMeeaById(long _accountId, string a, int? materialstyle = null, int? _progress = null, string _errorPath = null, bool IsBIgImg = false)
        {
            // A null error path is replaced by a fixed default before it reaches the upload.
            if (_errorPath == null)
                _errorPath = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158919);
            MeeaSaveModel b = new MeeaSaveModel();
            string dirName = "";
            // The folder name is taken only when no style is given; with a style dirName stays "",
            // and splitting "" yields one empty element, so ReferenceCode becomes "". For a file
            // in a folder named wx123, ReferenceCode is "wx123".
            if (!materialstyle.HasValue)
                dirName = Path.GetDirectoryName(a);
            LocalMeeaH param = new LocalMeeaH();
            // The whole file is read into memory before the upload decision, even when no upload
            // follows.
            param.ValueStream = FileBytesHelper.ToBytes(a);

            param.ReferenceCode = dirName.Split('\\').Last();
            // The style is cast to uint when given; with no style the module defaults to 3.
            param.Module = (uint?)materialstyle ?? 3;
            param.Name = Path.GetFileName(a);
            List<Tuple<MeeaSaveModel, bool>> tupleslst = new List<Tuple<MeeaSaveModel, bool>>()
            {
                new Tuple<MeeaSaveModel, bool>(b,false)
            };
            if (_progress.HasValue && _accountId > 0)
            {
                if (materialstyle == null)
                {
                    // Without a style, a report row is sent that labels ReferenceCode as a WeChat
                    // id and includes the serialized request.
                    HyadApiHelper.Report(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158945), new string[] { "7", "", "微信id:" + param.ReferenceCode, "0", param.Name, MyJson.SerializeObjectIgnoreNull(param) });
                }
                if (materialstyle.HasValue)
                {
                    // With a style, a progress log row records the account, the style, the 1-based
                    // position (_progress + 1), blank columns and a fixed message.
                    UploadProgressLog.Write(new string[] { _accountId.ToString(), materialstyle.ToString(), (_progress + 1).ToString(), "", "", "", "", "", "", "", "", "", "", "", "", lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158939) });
                }
                // The upload returns (model, flag) tuples; only the first is used below.
                tupleslst = BaiduUtility.UploadMeea(_accountId, new Tuple<LocalMeea, IdeaToShow>(new LocalMeea(param), null), _errorPath, IsBIgImg);
            }

            // FirstOrDefault yields null on an empty list, and reading Item1 then throws
            // NullReferenceException.
            var tuple = tupleslst.FirstOrDefault();
            b = tuple.Item1;
            if (!b.Meeaid.HasValue)
            {
                return "";
            }


            // When the flag is true a non-null JSONStr is returned; when it is false or JSONStr is
            // null, the id is resolved through GetMeeaIdById, which yields the id text or "".
            return (!tuple.Item2 ? null : b.JSONStr) ?? GetMeeaIdById(b.Meeaid.Value);
        }


        /// <summary>
        /// Same flow as CreateOrFindMeeaById, except it always uploads, uses module 2, logs "D" in
        /// the style column and always resolves the id through GetMeeaIdById.
        /// </summary>
        public static string CreateFileMeeaById(long _accountId, string a, int _progress, string _errorPath)
        {
            MeeaSaveModel b = new MeeaSaveModel();

            LocalMeeaH param = new LocalMeeaH();
            param.ValueStream = FileBytesHelper.ToBytes(a);

            param.Module = 2;
            param.Name = Path.GetFileName(a);

            UploadProgressLog.Write(new string[] { _accountId.ToString(), "D", (_progress + 1).ToString(), "", "", "", "", "", "", "", "", "", "", "", "", lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158939) });
            List<Tuple<MeeaSaveModel, bool>> tupleslst = BaiduUtility.UploadFileMeea(_accountId, new FileLocalMeea(param), _errorPath);
            var tuple = tupleslst.FirstOrDefault();
            b = tuple.Item1;
            if (!b.Meeaid.HasValue)
            {
                return "";
            }

            return GetMeeaIdById(b.Meeaid.Value);
        }


        public static string GetMeeaIdById(long meeaid)
        {
            // FirstOrDefault yields the element type's default when meeaid is absent, which fails
            // the positive test below.
            long meeaId = (long)MeeaIdsGroup.Where(d => d == meeaid).FirstOrDefault();

            // Only a positive match is returned as text; a missing id, or one of zero or below,
            // returns "".
            if (meeaId > 0)
            {
                return meeaId.ToString();
            }

            return "";

        }

        /// <summary>
        /// 桥接
        /// </summary>
        public static MImportResult ImportListNew(List<MFastAdd> modelList, string errPath)
        {

            // The result object is filled in by the worker through the closure below and returned
            // after the dialog closes.
            MImportResult result = new MImportResult();

            CustomProgress progressUI = new CustomProgress();
            progressUI.SetTitle("");
            progressUI.SetText("正在批量新建");
            // The window caption joins the user name, the user's tag and the upgrade version with
            // fixed separators.
            progressUI.Text = ExHelper.Username + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158949) + Util.FuncHelper.GetUserTag(ExHelper.Username) + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158955) + VersionInfo.UpgradeVersion;

            progressUI.StartPosition = FormStartPosition.CenterParent;
            progressUI.ProgressInvoke = (progress) => { ImportFastAddRecords(modelList, errPath, result, progress); };
            // ShowDialog blocks until the window closes, so the caller receives the result only
            // after the window is gone.
            progressUI.ShowDialog();

            return result;
        }

        /// <summary>
        /// ImportListNew增强方法
        /// </summary>
        private static void ImportFastAddRecords(List<MFastAdd> _Records, string errPath, MImportResult _Result, CustomProgress progress)
        {
            // Site pages are cached per account for this run only, so each account's pages are
            // fetched once even when many records share it.
            Dictionary<long, List<ModuleSitePageItem>> _SitePageDic = new Dictionary<long, List<ModuleSitePageItem>>();
            int total = _Records.Count;
            int resultSucceedCount = 0;
            // The bar starts at 0 of total before any record is processed.
            progress.ReportProgress(0, total);
            int progressCount = 0;
            foreach (var item in _Records)
            {
                // All three flags reset per record; a level with nothing to submit, a null edit,
                // counts as success for that level.
                bool planSucceed = false;
                bool groupSucceed = false;
                bool ideaSucceed = false;

                progressCount += 1;
                // A non-positive account yields an error row with only the position and account
                // and counts as processed but not succeeded.
                if (item.AccountId <= 0)
                {
                    progress.WriteErrorRow(new string[] { progressCount.ToString(), MyConvert.ToString(item.AccountId), "", "", "", "", "", "", "", lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(9252), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(157860), errPath });
                    progress.ReportProgress(progressCount, total, resultSucceedCount);
                    continue;
                }
                PlanEdit planEdit = FastToPlanEdit(item.AccountId, item);

                ReturnArray<PlanInfo> returnArrayPlanInfo = null;
                // A positive PlanId means an existing plan to edit; zero or below means a new plan
                // to add.
                if (planEdit.PlanId > 0)
                {
                    returnArrayPlanInfo = Plan.Edit(item.AccountId, new PlanEdit[] { planEdit });
                }
                else
                {
                    returnArrayPlanInfo = Plan.Add(item.AccountId, new PlanEdit[] { planEdit });
                }

                // Every failure item gets its own row. A failed new plan ends the record, because
                // nothing can hold its group. A failed edit of an existing plan goes on with the
                // old PlanId, but planSucceed stays false, so the record is not counted.
                if (returnArrayPlanInfo.Status != EStatus.Succeed)
                {
                    foreach (var failItem in returnArrayPlanInfo.Fails)
                    {
                        progress.WriteErrorRow(new string[] { progressCount.ToString(), item.AccountId.ToString(), item.accountname, planEdit.PlanId <= 0 ? "" : planEdit.PlanId.ToString(), planEdit.PlanName, "", "", "", "", failItem.Code.ToString(), failItem.Message, errPath });
                    }
                    if (planEdit.PlanId <= 0)
                    {
                        progress.ReportProgress(progressCount, total, resultSucceedCount);
                        continue;
                    }

                }
                else if (returnArrayPlanInfo.Datas.Count() > 0)
                {
                    _Result.IsPlanSucceed = true;
                    // An account is recorded at most once, and only for a newly added plan, with
                    // index 9 and an empty id list.
                    if (planEdit.PlanId <= 0 && _Result.AccItems.FindIndex(p => p.accId == item.AccountId) < 0)
                    {
                        _Result.AccItems.Add(new SelectedIndex<long>(9, item.AccountId, new List<long>()));
                    }

                    planSucceed = true;
                    // The PlanId returned by the service replaces the edit's own so the group and
                    // idea attach to it; a null id becomes 0.
                    planEdit.PlanId = returnArrayPlanInfo.Datas[0].PlanId ?? 0;

                    // As in ImportRecords, the plan is listed again by its id after saving; the
                    // returned value is not used.
                    Plan.List(item.AccountId, new long[] { planEdit.PlanId });
                }

                List<ModuleSitePageItem> moduleSitePageItemList;
                if (!_SitePageDic.TryGetValue(item.AccountId, out moduleSitePageItemList))
                {
                    // The second argument is true only for e-commerce store subjects; a null page
                    // list is stored as an empty list so it is not fetched again.
                    moduleSitePageItemList = DataHelper.GetSitePages(item.AccountId, item.Subject == ESubject.Ecommercestore);
                    if (moduleSitePageItemList == null)
                    {
                        moduleSitePageItemList = new List<ModuleSitePageItem>();
                    }
                    _SitePageDic[item.AccountId] = moduleSitePageItemList;
                }

                // The media package is checked only for CeladonMobile records whose package is
                // non-empty and differs from a fixed value.
                if (item.ftypes.ToList().Contains(EFtype.CeladonMobile) && item.MediaPackage != "" && item.MediaPackage.Trim() != lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13332))
                {

                    string first = "";
                    string videoChange = "";

                    bool BagValid = false;
                    List<string> subsList = new List<string>();

                    // In this form the text before '/' is the package type, and the ';' list after
                    // it starts with the video cover entry; for "T/v;a;b", first is "T",
                    // videoChange is "v" and subsList ends as ["a","b"], while "T/v" leaves
                    // subsList empty and the package invalid.
                    if (item.MediaPackage.Contains(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(90558)))
                    {
                        first = item.MediaPackage.Split('/')[0];
                        subsList = item.MediaPackage.Split('/')[1].Split(';').ToList();
                        if (subsList.Count < 1)//只有品牌图片
                            BagValid = true;
                        if (!BagValid)
                            videoChange = subsList[0];
                        if (!BagValid)
                            subsList.Remove(subsList[0]);
                        if (subsList.Count < 1)//只有品牌图片 和  视频覆盖信息
                            BagValid = true;
                    }
                    else
                    {
                        // In this form the first ';' entry is the type and the rest are materials;
                        // "T;a;b" leaves ["a","b"], while "T" alone or ";a" marks the package
                        // invalid. videoChange stays "" here.
                        first = item.MediaPackage.Split(';')[0].ToString();
                        if (first == "")
                            BagValid = true;
                        if (!BagValid)
                            subsList = item.MediaPackage.Split(';').ToList();
                        if (!BagValid)
                            subsList.Remove(subsList[0]);
                        if (subsList.Count < 1)//只有品牌图片
                            BagValid = true;
                    }
                    // Of the three known types, two also need a non-empty videoChange and one
                    // accepts the package as parsed; any other type is invalid. In the ';'-only
                    // form videoChange is always "", so those two types are always invalid there.
                    if (!BagValid)
                    {
                        if (first == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(139768))
                        {
                            if (videoChange == "")
                                BagValid = true;
                        }
                        else if (first == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(139784))
                        {
                        }
                        else if (first == lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(139798))
                        {
                            if (videoChange == "")
                                BagValid = true;
                        }
                        else
                        {
                            BagValid = true;
                        }
                    }
                    // An invalid package is not fatal: a tip row is written, the package is
                    // cleared and the record goes on without it.
                    if (BagValid)
                    {
                        progress.WriteTip(new string[] { progressCount.ToString(), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(157878) });
                        item.MediaPackage = "";
                    }
                }

                // The group is built from the plan edit, which now holds any PlanId returned
                // above, plus the account's site pages; null means no group to submit.
                GroupEdit groupEdit = FastToGroupEdit(item.AccountId, planEdit, item, moduleSitePageItemList);
                if (groupEdit == null)
                {
                    groupSucceed = true;
                }
                else
                {
                    ReturnArray<GroupInfo> returnArrayGroupInfo = null;
                    if (groupEdit.GroupId != null && groupEdit.GroupId > 0)
                    {
                        returnArrayGroupInfo = GroupHelper.Edit(item.AccountId, new GroupEdit[] { groupEdit });
                    }
                    else
                    {
                        returnArrayGroupInfo = GroupHelper.Add(item.AccountId, new GroupEdit[] { groupEdit });
                    }

                    // Each returned GroupId is copied onto groupEdit, so with several results the
                    // last one is kept; the group list is then refreshed for that id.
                    if (returnArrayGroupInfo.Status == EStatus.Succeed && returnArrayGroupInfo.Datas.Length > 0)
                    {
                        _Result.IsGroupSucceed = true;

                        groupSucceed = true;
                        foreach (var groupInfo in returnArrayGroupInfo.Datas)
                        {
                            groupEdit.GroupId = groupInfo.GroupId ?? 0;
                            // 在生成group之后，更新一下缓存
                            Group.List(item.AccountId, EIdType.Group, groupInfo.GroupId.Value);
                        }
                    }

                    // A failed new group ends the record. A failed edit of an existing group goes
                    // on to the idea with groupSucceed still false.
                    if (returnArrayGroupInfo.Status != EStatus.Succeed)
                    {
                        foreach (var failItem in returnArrayGroupInfo.Fails)
                        {
                            progress.WriteErrorRow(new string[] { progressCount.ToString(), item.AccountId.ToString(), item.accountname, planEdit.PlanId.ToString(), planEdit.PlanName, groupEdit.GroupId == null || groupEdit.GroupId == 0 ? "" : groupEdit.GroupId.ToString(), groupEdit.GroupName, "", "", failItem.Code.ToString(), failItem.Message, errPath });
                        }
                        if (groupEdit.GroupId == null || groupEdit.GroupId == 0)
                        {
                            progress.ReportProgress(progressCount, total, resultSucceedCount);
                            continue;
                        }
                    }
                }

                // The idea is built from the saved plan and group edits, so it sees the ids
                // returned by the service.
                IdeaEdit ideaEdit = FastToIdeaEdit(item.AccountId, planEdit, groupEdit, item);
                if (ideaEdit == null)
                {
                    ideaSucceed = true;
                }
                else
                {
                    ReturnArray<IdeaInfo> returnArrayIdeaInfo = null;
                    if (ideaEdit.IdeaId != null && ideaEdit.IdeaId > 0)
                    {
                        returnArrayIdeaInfo = Idea.Edit(item.AccountId, new IdeaEdit[] { ideaEdit });
                    }
                    else
                    {
                        returnArrayIdeaInfo = Idea.Add(item.AccountId, new IdeaEdit[] { ideaEdit });
                    }
                    // The failing idea is logged with its serialized edit before the rows are
                    // written; no early exit is needed because the idea is the last level.
                    if (returnArrayIdeaInfo.Status != EStatus.Succeed)
                    {
                        LogHelper.Current.Error("出错创意:" + ideaEdit.IdeaName + "<<" + MyJson.SerializeObjectIgnoreNull(ideaEdit));
                        foreach (var failItem in returnArrayIdeaInfo.Fails)
                        {
                            progress.WriteErrorRow(new string[] { progressCount.ToString(), item.AccountId.ToString(), item.accountname, planEdit.PlanId.ToString(), planEdit.PlanName, groupEdit.GroupId == null ? "" : groupEdit.GroupId.ToString(), groupEdit.GroupName, ideaEdit.IdeaId == null || ideaEdit.IdeaId == 0 ? "" : ideaEdit.IdeaId.ToString(), ideaEdit.IdeaName, failItem.Code.ToString(), failItem.Message, errPath });
                        }
                    }


                    if (returnArrayIdeaInfo.Status == EStatus.Succeed && returnArrayIdeaInfo.Datas.Length > 0)
                    {
                        _Result.IsIdeaSucceed = true;
                        ideaSucceed = true;
                        // The idea list is refreshed for the first returned id; a null id is
                        // passed as 0.
                        Idea.List(item.AccountId, EIdType.Idea, returnArrayIdeaInfo.Datas[0].IdeaId ?? 0);
                    }
                }

                // Only a record whose plan, group and idea levels all succeeded counts toward the
                // success total.
                if (planSucceed && groupSucceed && ideaSucceed)
                {
                    resultSucceedCount++;
                }

                progress.ReportProgress(progressCount, total, resultSucceedCount);
            }

            // Everything not counted as succeeded is reported as failed, including skipped
            // accounts and records stopped early.
            progress.ShowImportFinish(resultSucceedCount, total - resultSucceedCount, errPath, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(77646), "");

        }

        /// <summary>
        /// 桥接
        /// </summary>
        public static MImportResult ImportList(List<MImport> modelList, string errPath)
        {
            // Unlike ImportListNew, the worker is started from the window's Load event and given
            // the window itself as its progress target.
            MImportResult resultModel = new MImportResult();

            CustomProgress progressUI = new CustomProgress();
            progressUI.SetTitle("");
            progressUI.SetText("正在批量新建");
            progressUI.Text = ExHelper.Username + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158972) + Util.FuncHelper.GetUserTag(ExHelper.Username) + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158955) + VersionInfo.UpgradeVersion;

            progressUI.StartPosition = FormStartPosition.CenterParent;
            // Load is raised as ShowDialog first shows the window, so the whole import runs inside
            // that handler before ShowDialog returns.
            progressUI.Load += (a, b) => { ImportRecords(modelList, errPath, resultModel, progressUI); };
            progressUI.ShowDialog();
            return resultModel;
        }

        /// <summary>
        /// ImportList增强方法
        /// </summary>
        private static void ImportRecords(List<MImport> modelList, string errPath, MImportResult resultModel, CustomProgress progress)
        {

            // Same per-account site page cache as in ImportFastAddRecords, scoped to this run.
            Dictionary<long, List<ModuleSitePageItem>> _SitePageDic = new Dictionary<long, List<ModuleSitePageItem>>();
            int total = modelList.Count;
            int resultSucceedCount = 0;
            progress.ReportProgress(0, total);
            // Error1 is reset to an empty string at the start of every run.
            Error1 = "";
            int progressCount = 0;
            // The whole loop is inside the try, so any exception ends the run, is logged, and
            // skips the finish summary.
            try
            {
                foreach (var modelItem in modelList)
                {
                    // Closing the window stops the loop; the remaining records are not processed,
                    // and the summary counts them as failed.
                    if (progress.IsClose)
                    {
                        break;
                    }

                    bool planSucceed = false;
                    bool groupSucceed = false;
                    bool ideaSucceed = false;

                    long accountId = modelItem.AccountId;
                    progressCount += 1;

                    if (accountId <= 0)
                    {
                        // Only the position is filled in for a missing account, followed by a
                        // fixed code and "无此账号".
                        progress.WriteErrorRow(new string[] { progressCount.ToString(), "", "", "", "", "", "", "", "", lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(11444), "无此账号", errPath });

                        progress.ReportProgress(progressCount, total, resultSucceedCount);
                        continue;
                    }
                    PlanEdit planEdit = modelItem.ToPlanEdit(accountId);

                    ReturnArray<PlanInfo> returnArrayPlanInfo = null;
                    if (planEdit.PlanId > 0)
                    {
                        returnArrayPlanInfo = Plan.Edit(accountId, new PlanEdit[] { planEdit });
                    }
                    else
                    {
                        returnArrayPlanInfo = Plan.Add(accountId, new PlanEdit[] { planEdit });
                    }

                    // Plan failures go through WriteFailRow, not WriteErrorRow, and add a Failed
                    // entry for the account. The entry is added on both paths, so one account can
                    // collect several entries.
                    if (returnArrayPlanInfo.Status != EStatus.Succeed)
                    {
                        foreach (var failItem in returnArrayPlanInfo.Fails)
                        {
                            progress.WriteFailRow(new string[] { progressCount.ToString(), "", "", planEdit.PlanId.ToString(), planEdit.PlanName, "", "", "", "", failItem.Code.ToString(), failItem.Message, errPath });
                        }
                        if (planEdit.PlanId <= 0)
                        {
                            resultModel.AccItems.Add(new SelectedIndex<long>(EAdLvMobileApp.Failed, accountId));
                            progress.ReportProgress(progressCount, total, resultSucceedCount);
                            continue;
                        }
                        resultModel.AccItems.Add(new SelectedIndex<long>(EAdLvMobileApp.Failed, accountId));
                    }
                    else if (returnArrayPlanInfo.Datas.Count() > 0)
                    {
                        resultModel.IsPlanSucceed = true;
                        // An Added entry is recorded only for new plans whose account has no entry
                        // yet; an account that already has a Failed entry never gets one.
                        if (planEdit.PlanId <= 0 && resultModel.AccItems.FindIndex(p => p.accId == accountId) < 0)
                        {
                            resultModel.AccItems.Add(new SelectedIndex<long>(EAdLvMobileApp.Added, accountId));
                        }

                        planSucceed = true;
                        planEdit.PlanId = returnArrayPlanInfo.Datas[0].PlanId ?? 0;

                        // 在生成plan之后，更新一下缓存
                        Plan.List(accountId, new long[] { planEdit.PlanId });



                        // With export-modify on, tag data for the plan is looked up by plan name
                        // under key "c", and each tag is applied to the new plan id; a null lookup
                        // applies none.
                        if (modelItem.IsExportModify)
                        {
                            var exportModifyData = new ExportModifyConverManager(Tag.ExportModify.ToString(), planEdit.PlanName)
                            .ContainsKey("c");

                            if (exportModifyData != null)
                            {
                                foreach (var tagItem in exportModifyData)
                                {
                                    TagsHelper.Update(accountId, tagItem, EIdType.Campaign, new long[]
                                            {
                                        returnArrayPlanInfo.Datas[0].PlanId.Value
                                            });
                                }
                            }
                        }


                    }




                    List<ModuleSitePageItem> moduleSitePageItemList;
                    if (!_SitePageDic.TryGetValue(accountId, out moduleSitePageItemList))
                    {
                        moduleSitePageItemList = DataHelper.GetSitePages(accountId, modelItem.Subject == ESubject.Ecommercestore);
                        if (moduleSitePageItemList == null)
                        {
                            moduleSitePageItemList = new List<ModuleSitePageItem>();
                        }
                        _SitePageDic[accountId] = moduleSitePageItemList;
                    }

                    // A CeladonMobile record with no package fetches one by unit and media name
                    // and copies it onto planEdit, so the check below validates the fetched value.
                    if (modelItem.ftypes.ToList().Contains(EFtype.CeladonMobile))
                    {
                        if (modelItem.MediaPackage == "")
                        {
                            modelItem.MediaPackage = FetchLvMobileStation.GetMediaPackage(modelItem.AccountId, progress, errPath, modelItem.UnitName, modelItem.MediaName);
                            planEdit.MediaPackage = modelItem.MediaPackage;


                        }

                    }
                    string first = "";
                    string videoChange = "";

                    bool BagValid = false;
                    List<string> subsList = new List<string>();

                    // Unlike ImportFastAddRecords, this check runs for every record and reads
                    // planEdit.MediaPackage; the two string forms split as described there.
                    if (planEdit.MediaPackage.Contains(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158313)))
                    {
                        first = planEdit.MediaPackage.Split('/')[0];
                        subsList = planEdit.MediaPackage.Split('/')[1].Split(';').ToList();
                        if (subsList.Count < 1)//只有品牌图片
                            BagValid = true;
                        if (!BagValid)
                            videoChange = subsList[0];
                        if (!BagValid)
                            subsList.Remove(subsList[0]);
                        if (subsList.Count < 1)//只有品牌图片 和  视频覆盖信息
                            BagValid = true;
                    }
                    else
                    {
                        first = planEdit.MediaPackage.Split(';')[0].ToString();
                        if (first == "")
                            BagValid = true;
                        if (!BagValid)
                            subsList = planEdit.MediaPackage.Split(';').ToList();
                        if (!BagValid)
                            subsList.Remove(subsList[0]);
                        if (subsList.Count < 1)//只有品牌图片
                            BagValid = true;
                    }
                    if (!BagValid)
                    {
                        // For all three known types the first remaining material must be
                        // non-empty; "T;;b" leaves ["","b"] and is invalid. Any other type is
                        // invalid.
                        switch (first)
                        {
                            case IpTwoID: //图片
                                if (subsList[0] == "")
                                    BagValid = true;
                                break;
                            case VpTwoID://视频
                                if (subsList[0] == "")
                                    BagValid = true;
                                break;
                            case IvpTwoID://视频+图片
                                if (subsList[0] == "")
                                    BagValid = true;
                                break;
                            default:
                                BagValid = true;
                                break;
                        }
                    }
                    if (BagValid)
                    {
                        progress.WriteNotice(new string[] { progressCount.ToString(), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(158351) });
                        // The plan has already been saved, so clearing the package here affects
                        // only the idea and group edits built below.
                        planEdit.MediaPackage = "";
                    }

                    // The idea edit is built before the group is saved, from the plan edit and
                    // site pages, without the group id produced below.
                    IdeaEdit ideaEdit = modelItem.ToIdeaModel(accountId, planEdit, moduleSitePageItemList);



                    GroupEdit groupEdit = modelItem.ToGroupEdit(accountId, planEdit);
                    if (groupEdit == null)
                    {
                        groupSucceed = true;
                    }
                    else
                    {
                        ReturnArray<GroupInfo> returnArrayGroupInfo = null;
                        if (groupEdit.GroupId != null && groupEdit.GroupId > 0)
                        {
                            returnArrayGroupInfo = GroupHelper.Edit(accountId, new GroupEdit[] { groupEdit });
                        }
                        else
                        {
                            returnArrayGroupInfo = GroupHelper.Add(accountId, new GroupEdit[] { groupEdit });
                        }

                        if (returnArrayGroupInfo.Status == EStatus.Succeed && returnArrayGroupInfo.Datas.Length > 0)
                        {
                            resultModel.IsGroupSucceed = true;

                            groupSucceed = true;
                            foreach (var groupInfo in returnArrayGroupInfo.Datas)
                            {
                                // Each returned group may get export-modify tags under key "g"
                                // before the group list is refreshed.
                                groupEdit.GroupId = groupInfo.GroupId ?? 0;
                                if (modelItem.IsExportModify)
                                {
                                    var exportModifyData = new ExportModifyConverManager(Tag.ExportModify.ToString(), groupEdit.GroupName)
                                        .ContainsKey("g");

                                    if (exportModifyData != null)
                                    {
                                        foreach (var tagItem in exportModifyData)
                                        {
                                            TagsHelper.Update(accountId, tagItem, EIdType.Group, new long[]
                                                {
                                                groupInfo.GroupId.Value
                                                });
                                        }
                                    }
                                }
                                // 在生成group之后，更新一下缓存
                                Group.List(accountId, EIdType.Group, groupInfo.GroupId.Value);
                            }
                        }

                        if (returnArrayGroupInfo.Status != EStatus.Succeed)
                        {
                            foreach (var failItem in returnArrayGroupInfo.Fails)
                            {
                                progress.WriteErrorRow(new string[] { progressCount.ToString(), accountId.ToString(), "", planEdit.PlanId.ToString(), planEdit.PlanName, groupEdit.GroupId == null || groupEdit.GroupId == 0 ? "" : groupEdit.GroupId.ToString(), groupEdit.GroupName, "", "", failItem.Code.ToString(), failItem.Message, errPath });
                            }
                            // As with the plan, a failed new group ends the record, while a failed
                            // edit of an existing group goes on to the idea.
                            if (groupEdit.GroupId == null || groupEdit.GroupId == 0)
                            {
                                progress.ReportProgress(progressCount, total, resultSucceedCount);
                                continue;
                            }
                        }
                    }

                    if (ideaEdit == null)
                    {
                        ideaSucceed = true;
                    }
                    else
                    {
                        ReturnArray<IdeaInfo> returnArrayIdeaInfo = null;
                        if (ideaEdit.IdeaId != null && ideaEdit.IdeaId > 0)
                        {
                            returnArrayIdeaInfo = Idea.Edit(accountId, new IdeaEdit[] { ideaEdit });
                        }
                        else
                        {
                            returnArrayIdeaInfo = Idea.Add(accountId, new IdeaEdit[] { ideaEdit });
                        }
                        if (returnArrayIdeaInfo.Status != EStatus.Succeed)
                        {
                            LogHelper.Current.Error("出错创意:" + ideaEdit.IdeaName + "<<" + MyJson.SerializeObjectIgnoreNull(ideaEdit));
                            foreach (var failItem in returnArrayIdeaInfo.Fails)
                            {
                                progress.WriteErrorRow(new string[] { progressCount.ToString(), accountId.ToString(), "", planEdit.PlanId.ToString(), planEdit.PlanName, groupEdit.GroupId == null ? "" : groupEdit.GroupId.ToString(), groupEdit.GroupName, ideaEdit.IdeaId == null || ideaEdit.IdeaId == 0 ? "" : ideaEdit.IdeaId.ToString(), ideaEdit.IdeaName, failItem.Code.ToString(), failItem.Message, errPath });
                            }
                        }


                        if (returnArrayIdeaInfo.Status == EStatus.Succeed && returnArrayIdeaInfo.Datas.Length > 0)
                        {
                            resultModel.IsIdeaSucceed = true;
                            ideaSucceed = true;
                            // Export-modify tags for the idea are looked up under key "i" and
                            // applied to the first returned idea id.
                            if (modelItem.IsExportModify)
                            {
                                var exportModifyData = new ExportModifyConverManager(Tag.ExportModify.ToString(), ideaEdit.IdeaName)
                                .ContainsKey("i");

                                if (exportModifyData != null)
                                {
                                    foreach (var tagItem in exportModifyData)
                                    {
                                        TagsHelper.Update(accountId, tagItem, EIdType.Idea, new long[]
                                                {
                                                returnArrayIdeaInfo.Datas[0].IdeaId.Value
                                                });
                                    }
                                }
                            }
                            Idea.List(accountId, EIdType.Idea, returnArrayIdeaInfo.Datas[0].IdeaId ?? 0);
                        }
                    }

                    // Same rule as ImportFastAddRecords: all three levels must succeed for the
                    // record to count.
                    if (planSucceed && groupSucceed && ideaSucceed)
                    {
                        resultSucceedCount++;
                    }

                    progress.ReportProgress(progressCount, total, resultSucceedCount);
                }
                // The finish summary is shown only when the loop ends without an exception.
                progress.ShowImportFinish(resultSucceedCount, total - resultSucceedCount, errPath, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(77564), "");
            }
            catch (Exception ex)
            {
                // On an exception the error goes to debug output and the log, and no finish
                // message is shown; the window keeps only the rows already written.
                DebugHelper.WriteLine(ex);
                LogHelper.Current.Error("错误：" + ex.Message, ex);
            }

        }

    }
}
