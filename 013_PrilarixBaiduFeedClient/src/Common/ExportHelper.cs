/*
 * Exports the selected rows of an ExGridData grid to CSV files, reads fast-add CSV sheets into
 * MFastAdd records, and turns one MFastAdd into a PlanEdit. Export collects the selected keys and
 * visible columns and asks for a target file through a save dialog. It then runs ExportToFiles
 * inside a CustomProgressBar, which writes one or more files and reports progress and final counts
 * through the CustomProgress it receives. Cell values come from a caller-supplied converter, so
 * this code only decides file layout, splitting and reporting. GetToPlan also writes normalized
 * display text back into the MFastAdd it reads.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Client.Controls.Progress;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Models;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Threading;
using QuaveNor.Ellanix;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using DataManager = Prilarix.Baidu.Feed.Bll.DataManager;
using Logger = Prilarix.Baidu.Feed.Client.Log;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using CustomProgressBar = Prilarix.Baidu.Feed.Client.Controls.Custom.CustomProgressBar;

namespace Prilarix.Baidu.Feed.Client.Common
{
    public partial class ExportHelper
    {
        /// <summary>
        /// Maps lower-case metric column keys to a flag, where only "convcnt" and "cost" are true;
        /// lookups use the default comparer and are case-sensitive.
        /// </summary>
        public static readonly Dictionary<string, bool> DicRateName = new Dictionary<string, bool>() {
            { "convcnt", true },
            { "cost", true },
            { "feedtimes", false },
            { "feedtimesrate", false },
            { "convprice", false },
            { "backurl", false },
            { "statnain", false },
            { "amp", false },
        };

        /// <summary>
        /// Entry point for a grid export: validates the selection, picks the file and column set,
        /// then hands the writing to ExportToFiles under a progress bar.
        /// </summary>
        public static void Export(ExGridData datagrid, string _title, Func<DataReaderItem, SqlColumn, Object> getExportConvertValue)
        {
            List<SearchKey> _Keys = datagrid.GetSelectedKeys();
            // With nothing selected the user gets a message and no dialog opens.
            if (_Keys == null || _Keys.Count == 0)
            {
                JwMessageBox.Show("请选择需要导出的数据！");
                return;
            }

            string dir = DataManager.Methods.GetExportPathEvent();
            string _FileName = String.Empty;

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = dir;
            // The suggested name is a numbered variant of the title from FileHelper, inside the
            // last used export folder.
            sfd.FileName = FileHelper.FullfileNameAttachNum(dir, _title, ".csv");
            sfd.DefaultExt = ".csv";
            sfd.Filter = "逗号分隔符文件|*.csv";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == false)
                return;

            FileInfo fileInfo = new FileInfo(sfd.FileName);
            // The chosen folder is stored as the next export path before the column check, so it
            // is remembered even if the export stops below.
            DataManager.Methods.SetExportPathEvent(fileInfo.DirectoryName);
            _FileName = sfd.FileName;

            List<ExGridDataColumn> _ColumnsList = new List<ExGridDataColumn>();
            List<ExGridDataColumn> _GridDataColumns = datagrid.GetJwColumns();
            // A grid without columns ends the export silently after the dialog, before any file is
            // created.
            if (_GridDataColumns == null || _GridDataColumns.Count <= 0)
                return;

            foreach (var _Column in _GridDataColumns)
            {
                // Only visible columns are exported, in grid order, and "blockKeys" is skipped
                // even when visible; this order fixes the CSV column order.
                if (_Column.Visibility == System.Windows.Visibility.Visible && _Column.ColumnName != "blockKeys")
                    _ColumnsList.Add(_Column);
            }

            CustomProgressBar.Run(_title, "即将导出列表，请耐心等待！", (progress) =>
            {
                try
                {
                    ExportToFiles(datagrid, _title, _FileName, _Keys, _ColumnsList, progress, getExportConvertValue);
                }
                catch (Exception ex)
                {
                    // Errors are shown as a message through the progress bar with zero counts
                    // instead of being rethrown; any file already written stays on disk.
                    progress.ReportProgress(0, 0, 0, ex.Message);
                }
            });
        }

        private static void ExportToFiles(ExGridData datagrid, string _title, string _FileName, List<SearchKey> _Keys, List<ExGridDataColumn> _ColumnsList, CustomProgress progress, Func<DataReaderItem, SqlColumn, Object> getExportConvertValue)
        {
            FileInfo finfo = new FileInfo(_FileName);
            // Gives the file name without its extension, e.g. "Plans.csv" becomes "Plans", used
            // when naming split parts.
            string _titleName = finfo.Name.Replace(finfo.Extension, "");
            string _fileDirPath = finfo.DirectoryName;
            // totalNum counts selected keys, not rows, so the final failure count is keys minus
            // rows actually written.
            int totalNum = _Keys.Count;
            int successNum = 0;
            progress.ReportProgress(0, totalNum);
            int progressIndex = 0;
            List<List<SearchKey>> listlist = new List<List<SearchKey>>();
            //防止文件行数超出Excel限制
            if (_Keys.Count <= 1000000)
            {
                // Up to 1,000,000 keys the selection is used as one list, so exactly 1,000,000
                // keys still give one file while 1,000,001 are handed to SplitByCount.
                listlist = new List<List<SearchKey>> { _Keys };
            }
            else { listlist = ListSplitHelper<SearchKey>.SplitByCount(_Keys, 1000000); }
            foreach (var splitList in listlist)
            {
                // A single file uses the chosen name. When split, each part asks the helper for a
                // file name again, so every part gets its own file in the chosen folder instead of
                // overwriting the one before.
                string fileName = listlist.Count > 1 ? FileHelper.FullfileNameAttachNum(_fileDirPath, _titleName, finfo.Extension) : _FileName;
                // Path.Combine returns the second path unchanged when it is rooted, so the full
                // path from the dialog passes through, while a bare name lands in the chosen
                // folder.
                fileName = System.IO.Path.Combine(_fileDirPath, fileName);
                // FileMode.Create truncates an existing file of the same name.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    // Text is written in the platform default encoding, not an explicit UTF
                    // encoding, so readers must use the same code page.
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        // The invariant culture keeps number and date formatting, such as the
                        // decimal point, independent of the user's locale.
                        using (CsvWriter wc = new CsvWriter(sw, System.Globalization.CultureInfo.InvariantCulture))
                        {
                            // Returning here leaves the newly created file empty and skips both
                            // the tracking call and the finish report.
                            if (_ColumnsList == null || _ColumnsList.Count == 0)
                                return;

                            foreach (ExGridDataColumn _Column in _ColumnsList)
                                wc.WriteField(_Column.ColumnTitle);
                            wc.NextRecord();

                            // Rows are fetched per chunk of keys; the counters advance per row
                            // returned, which can differ from the key count.
                            foreach (DataReaderItem _Item in datagrid.GetDataRow(splitList.ToArray()))
                            {
                                progressIndex++;
                                // Both counters run across all files, so progress keeps rising
                                // from one split file to the next instead of restarting.
                                successNum++;
                                //写入数据行
                                foreach (ExGridDataColumn _Column in _ColumnsList)
                                {
                                    SqlColumn _SqlColumn = _Column.Column;
                                    if (_SqlColumn == null)
                                        _SqlColumn = Column.To(_Column.ColumnName).As(_Column.ColumnName);

                                    // A missing converter or a null value writes an empty field,
                                    // which keeps every row aligned with the header.
                                    object cellvalue = getExportConvertValue == null ? null : getExportConvertValue(_Item, _SqlColumn);
                                    if (cellvalue == null)
                                        wc.WriteField(String.Empty);
                                    else
                                        wc.WriteField(cellvalue);
                                }

                                // Progress is reported once per row, after all its cells are
                                // written.
                                progress.ReportProgress(progressIndex, totalNum, successNum);
                                wc.NextRecord();
                            }
                        }
                    }
                }
            }

            // The tracking event is sent only after every file is written; an exception or the
            // early return above skips it.
            TrackingManager.ClickAsync(ETrackCode.Export, 1013000L, "导出Excel列表率状态", _title);
            if (listlist.Count > 1)
            {
                // After a split the folder is reported with the file count, because no single file
                // holds all rows; otherwise the one file's path is reported.
                progress.ExportReportFinshed(successNum, totalNum - successNum, _fileDirPath, _title, "由于Excel行数限制(100万行)，共拆分成" + listlist.Count.ToString() + "个文件");
            }
            else
                progress.ExportReportFinshed(successNum, totalNum - successNum, _FileName, _title);
        }

        /// <summary>
        /// Maps each record by header text, mostly Chinese captions; where Or is used a field can
        /// come from either of two header names, so both sheet layouts load.
        /// </summary>
        public static List<MFastAdd> FastAddImport(String _filePath, out String[] _error)
        {
            List<MFastAdd> records = new List<MFastAdd>();
            _error = null;
            try
            {
                records = CsvManager.Read<MFastAdd>(_filePath, o => new MFastAdd()
                {
                    userid = o.Cell("userid").ValueAsString,
                    operation = o.Cell("operation").ValueAsString,
                    errorfield = o.Cell("errorfield").ValueAsString,
                    referstatus = o.Cell("referstatus").ValueAsString,
                    optstatus = o.Cell("optstatus").ValueAsString,
                    plansstatus = o.Cell("plansstatus").ValueAsString,
                    referresults = o.Cell("referresults").ValueAsString,
                    AccountId = o.Cell("账户id").ValueAsInt64,
                    PlanId = o.Cell("计划id").ValueAsInt64,
                    Subject = EnumHelper.ParesByDesc<ESubject>(o.Cell("计划类型").ValueAsString),
                    EshopType = o.Cell("推广类型").ValueAsString,
                    planname = o.Cell("计划名称").ValueAsString,
                    budget = o.Cell("预算").ValueAsDouble,
                    bgtctltype = o.Cell("预算状态").ValueAsString,
                    promotetime = o.Cell("投放时间").ValueAsString,
                    schedule = o.Cell("投放时段").ValueAsString,
                    planpause = o.Cell("状态").ValueAsString,
                    bidctlstreategy = o.Cell("排名设置").ValueAsString,

                    regioncode = o.Cell("投放地域编码").ValueAsString,
                    regionname = o.Cell("投放地域名称").ValueAsString,
                    regionexcodes = o.Cell("地域排除编码").ValueAsString,
                    regionexnames = o.Cell("地域排除名称").ValueAsString,
                    ageuserregioncode = o.Cell("年龄段投放地域编码").ValueAsString,
                    ageuserregionname = o.Cell("年龄段投放地域名称").ValueAsString,
                    ageuserregionexcodes = o.Cell("年龄段排除地域编码").ValueAsString,
                    ageuserregionexnames = o.Cell("年龄段排除地域名称").ValueAsString,
                    ipregion = o.Cell("ip投放地域编码").ValueAsString,
                    ipname = o.Cell("ip投放地域名称").ValueAsString,
                    ipexregion = o.Cell("ip不投放地域编码").ValueAsString,
                    ipexname = o.Cell("ip不投放地域名称").ValueAsString,

                    devicetarget = o.Cell("设备类型及操作系统定向（同设备及操作系统定向中第一列）").ValueAsString,
                    osversion = o.Cell("操作系统版本（同设备及操作系统定向中第二列）").ValueAsString,
                    browser = o.Cell("浏览器及版本定向（同设备及操作系统定向中第三列）").ValueAsString,
                    languagetarget = o.Cell("性别定向（3同设备及操作系统定向中第四列）").ValueAsString,
                    Sex = o.Cell("性别定向").ValueAsString,
                    agetarget = o.Cell("年龄定向").ValueAsString,
                    calltarget = o.Cell("人群分类定向").ValueAsString,

                    dailytopshowprice = o.Cell("当前排名").ValueAsInt32,
                    pricecorrection = o.Cell("排名修正系数").ValueAsDouble,
                    smartbidcap = o.Cell("价格顶线").ValueAsDouble,
                    MediaPackage = o.Cell("出价方式").ValueAsString,
                    dayshowlimit = o.Cell("当前展现目标").ValueAsInt32,
                    dayconvcnt = o.Cell("当前转化目标").ValueAsInt32,
                    smartbidstrategy = o.Cell("智能出价").ValueAsInt32,
                    copyname = o.Cell("克隆单元名称").ValueAsString,
                    cookielimit = o.Cell("计划cookie限流类型").ValueAsInt32,
                    smallpkgbidswitch = o.Cell("竞价区智能加价-搜索&信息&资讯流等").ValueAsInt32,
                    feedbidconfig = o.Cell("竞价区智能加价-搜索流等").ValueAsString,
                    feedsmallpkgbidswitch = o.Cell("信息流智能加价-搜索&信息&资讯流等").ValueAsInt32,
                    feedbidconfig2 = o.Cell("信息流智能加价-搜索&信息&资讯流等").ValueAsInt32,
                    platformtype = o.Cell("设备类型").ValueAsInt32,
                    languages = o.Cell("语言定向").ValueAsString,
                    impratio = o.Cell("智能出价系数").ValueAsInt32,

                    ecom_title = o.Cell("商品标题").ValueAsString,
                    ecom_url = o.Cell("商品链接").ValueAsString,
                    ecom_label = o.Cell("活动标签").ValueAsString,
                    ecom_mcbanner = o.Cell("自定义图片").ValueAsString,
                    ecom_appurl = o.Cell("app经营页").ValueAsString,

                    groupname = o.Cell("单元名称").Or(o.Cell("推广组名称")).ValueAsString,
                    maxprice = o.Cell("出价").Or(o.Cell("最高出价（预期转化成本）")).ValueAsDouble,
                    maxmobileprice = o.Cell("无线最高出价").Or(o.Cell("无线出价")).ValueAsDouble,
                    onlymobprice = o.Cell("是否单设置无线出价").Or(o.Cell("出价溢价设置")).ValueAsInt32,
                    planstatus = o.Cell("计划状态").Or(o.Cell("推广计划状态")).ValueAsString,
                    groupstatus = o.Cell("单元状态").Or(o.Cell("推广组状态")).ValueAsString,
                    refuseinfo = o.Cell("审搜状态").Or(o.Cell("未通过原因")).ValueAsString,
                    idstatus = o.Cell("创意状态").Or(o.Cell("图文创意状态")).ValueAsString,
                    wordstatus = o.Cell("关键词状态").Or(o.Cell("定向流量包状态")).ValueAsString,
                    softstatus = o.Cell("软件推广明细链接状态").Or(o.Cell("图文状态")).ValueAsString,
                    imgstatus = o.Cell("图文创意状态").Or(o.Cell("搜索词包状态")).ValueAsString,
                    showmannum = o.Cell("人群上限").ValueAsInt32,
                    showmanperiod = o.Cell("人群周期").ValueAsInt32,
                    avgmincomeval = o.Cell("平均交易价值最小值(人均)").ValueAsInt32,
                    avgmincomeperiod = o.Cell("平均交易价值周期(人均)").ValueAsInt32,

                }).ToList();
            }
            catch (Exception ex)
            {
                // A read failure shows the format message through InvokeHelper and returns an
                // empty list, so the caller sees the same result as an empty sheet.
                InvokeHelper.Invoke(() =>
                {
                    System.Windows.MessageBox.Show("导入数据格式不对,请检查表格是否被修改!");
                });
                return new List<MFastAdd>();
            }

            // Only the first record is checked: with AccountId zero or below it is taken as a
            // header or caption row and dropped.
            if(records.Count>0 && records[0].AccountId <= 0)//避免有表头的情况
            {
                records.RemoveAt(0);
            }

            EAMToken.Baidu.GetAttachBinderData();

            List<MFastAdd> rDatas = new List<MFastAdd>();
            try
            {
                String errPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Error");
                if (!Directory.Exists(errPath))
                {
                    Directory.CreateDirectory(errPath);
                }
                // The log path sits in an "Error" folder under the application base directory,
                // stamped to the second with a 14-digit timestamp.
                errPath = Path.Combine(errPath, "错误日志_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv");
                CustomProgressBar.Run("正在检查客户端定向名称格式", "", progress =>
                {

                });
            }
            catch (Exception ex)
            {
                Logger.Default.Error("IO问题", ex);
            }
            foreach (MFastAdd fastAdd in rDatas)
            {
                // Each record keeps one idea per hash code, so ideas with equal hashes count as
                // duplicates.
                fastAdd.Idea = fastAdd.Idea.Distinct(o => o.GetHashCode());
            }
            return rDatas;
        }

        public static List<MFastAdd> FastImport(List<MFastAdd> _Data, bool IsRepeat)
        {
            List<MFastAdd> Datas = new List<MFastAdd>();
            try
            {
                CustomProgressBar.Run("正在检查客户端定向名称格式", "", progress =>
                {

                });
            }
            catch (Exception ex)
            {
                Logger.Default.Error("IO问题", ex);
            }

            return Datas.FindAll(o =>
            {
                // Drops keyword, e-commerce store and effect plans that carry neither keywords nor
                // negative keywords; every other subject passes regardless of keywords.
                return !((o.Subject == ESubject.Keyword || o.Subject == ESubject.Ecommercestore || o.Subject == ESubject.Effect) && o.Keywords.Count() == 0 && o.NegaKeywords.Count() == 0);
            });
        }

        #region 转换dsp简单计划
        /// <summary>
        /// Builds a PlanEdit from one sheet record; a plan whose name already exists for the
        /// account gets its PlanId, otherwise PlanId keeps its default and the plan is treated as
        /// new.
        /// </summary>
        private static PlanEdit GetToPlan(long accountId, MFastAdd _fastAdd)
        {
            PlanEdit _Plan = new PlanEdit();
            _Plan.PlanName = _fastAdd.planname;
            long PlanId = BPlan.SelectIdByName(accountId, _fastAdd.planname);
            if (PlanId > 0)
                _Plan.PlanId = PlanId;

            _Plan.Subject = GetSubject(_fastAdd.Subject);

            // App info is only filled for subjects other than 1 and only when the sheet names an
            // app.
            if (_Plan.Subject != 1 && !string.IsNullOrEmpty(_fastAdd.appname))
            {
                if (_Plan.Subject == 3)
                {
                    List<AppinfoType> appinfoTypes = BApp.GetAppinfoTypes(accountId);
                    if (appinfoTypes != null)
                    {
                        AppinfoType appinfoType = null;
                        // For subject 3 the text may be "name(channel)", e.g. "Demo(123)" gives
                        // name "Demo" and channel 123.
                        int start = _fastAdd.appname.IndexOf("(");
                        int end = _fastAdd.appname.IndexOf(")");
                        // start > 0 rejects text that begins with "(", and a channel that does not
                        // parse becomes 0 through ToLong and is skipped.
                        if (start > 0 && end > 0 && start < end)
                        {
                            string appname = _fastAdd.appname.Substring(0, start);
                            long channelId = _fastAdd.appname.Substring(start + 1, end - start - 1).ToLong(0);
                            if (channelId > 0)
                            {
                                appinfoType = appinfoTypes.Find(o => { return o.AppName == appname && o.ChannelId == channelId; });
                            }
                        }
                        if (appinfoType == null)
                        {
                            // Without a name and channel match, the whole app text must equal an
                            // AppName exactly.
                            appinfoType = appinfoTypes.Find(o => { return o.AppName == _fastAdd.appname; });
                        }
                        if (appinfoType != null)
                        {
                            // Openurl becomes "1" when the sheet value equals EOpenurl.Open's
                            // bound data, else "0"; it is set on the matched AppinfoType object
                            // itself.
                            appinfoType.Openurl = EOpenurl.Open.GetAttachBinderData().Equals(_fastAdd.openurl) ? MyConvert.ToString(1) : MyConvert.ToString(0);
                            _Plan.Appinfo = appinfoType;
                        }
                    }
                }
                else
                {
                    // Other subjects take the app URL and name straight from the sheet, without a
                    // lookup.
                    _Plan.Appinfo = new AppinfoType()
                    {
                        AppUrl = _fastAdd.appurl,
                        AppName = _fastAdd.appname,
                    };
                }
            }

            // A zero budget stays 0; any other value goes through ToNullableDouble.
            _Plan.Budget = _fastAdd.budget == 0 ? 0 : _fastAdd.budget.ToNullableDouble();
            _Plan.Bgtctltype = GetBgtctltype(_fastAdd.bgtctltype);

            DateTime? StartTime, EndTime;
            GetProgramtime(_fastAdd.promotetime, out StartTime, out EndTime);

            // An empty promote time is shown as "不设置", but two parsed dates overwrite it with
            // "start~end" in yyyy-M-d form, which drops leading zeros.
            if (string.IsNullOrEmpty(_fastAdd.promotetime))
            {
                _fastAdd.promotetime = "不设置";
            }
            if (StartTime != null && EndTime != null)
            {
                _fastAdd.promotetime = StartTime.Value.ToString("yyyy-M-d") + "~" + EndTime.Value.ToString("yyyy-M-d");
            }
            _Plan.StartTime = StartTime;
            _Plan.EndTime = EndTime;
            // The schedule is parsed from the original text before that text is rewritten for
            // display.
            _Plan.Schedule = GetSchedule(_fastAdd.schedule);
            if (string.IsNullOrEmpty(_fastAdd.schedule))
            {
                _fastAdd.schedule = "24小时";
            }
            else if (!"24小时".Equals(_fastAdd.schedule))
            {
                _fastAdd.schedule = "自定义分时";
            }
            _Plan.Pause = GetPause(_fastAdd.planpause);

            // "商品推广" maps to campaign type 4 and anything else, including empty, to 1.
            _Plan.CampaignType = _fastAdd.campaigntype == "商品推广" ? 4 : 1;
            // EshopType is set to "1" only for e-commerce store plans and left null otherwise.
            _Plan.EshopType = _fastAdd.Subject == ESubject.Ecommercestore ? "1" : null;

            return _Plan;
        }
        #endregion
    }
}
