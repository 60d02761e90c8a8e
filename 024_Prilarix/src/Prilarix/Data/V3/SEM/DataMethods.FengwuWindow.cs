/*
 * Writes ad records to SEM tables through a query builder. Each public method takes an Auth, whose
 * GetDbIndex result picks the database for every command it runs. The builders turn one input
 * object into two parameter sets: one for a detail table, which they return, and one for a list or
 * link table, passed out. The callers collect both sets across the batch, insert the list rows
 * first, and insert the detail rows only if the first result passes a check. The editor methods
 * copy joined rows into editor tables with a single INSERT ... SELECT. The report builders split
 * the date with Tools.GetDate and store CTR, CPC and CPM values next to the raw counts.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Model;
using QuaveNor.SEM.Qh360;
using ImageSegmentInfo = QuaveNor.SEM.Baidu.ImageSegmentInfo;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {

        /// <summary>
        /// Builds two column sets from one segment. The out set holds the ImageSegmentList binding
        /// columns with Tag reset to 0, and the returned set holds the ImageSegment columns.
        /// (Another version's builder of the same name; DataMethods.ImageSegment holds the one the ListEvents call.)
        /// </summary>
        Parameters BuildImageSegmentBindParameters(ImageSegmentInfo imageSegmentInfo, out ParameterArray pa)
        {
            pa = new ParameterArray();
            pa.Add(Sem.ImageSegmentList.AdgroupId, imageSegmentInfo.Groupid);
            pa.Add(Sem.ImageSegmentList.BindId, imageSegmentInfo.BindId);
            pa.Add(Sem.ImageSegmentList.SegmentId, imageSegmentInfo.SegmentId);
            pa.Add(Sem.ImageSegmentList.Tag, 0);


            var parameters = new ParameterArray();
            parameters.Add(Sem.ImageSegment.SegmentId, imageSegmentInfo.SegmentId);
            parameters.Add(Sem.ImageSegment.AuditStatus, imageSegmentInfo.AuditStatus);
            parameters.Add(Sem.ImageSegment.Desc, imageSegmentInfo.Desc);
            parameters.Add(Sem.ImageSegment.ReasonText, imageSegmentInfo.ReasonText);
            parameters.Add(Sem.ImageSegment.SegmentSign, imageSegmentInfo.SegmentSign);
            parameters.Add(Sem.ImageSegment.SegmentType, imageSegmentInfo.SegmentType);
            parameters.Add(Sem.ImageSegment.Status, imageSegmentInfo.Status);
            parameters.Add(Sem.ImageSegment.Url, imageSegmentInfo.Url);
            parameters.Add(Sem.ImageSegment.ImageLocalpath, imageSegmentInfo.ImageLoaclPath);
            return parameters;
        }

        /// <summary>
        /// Copies ImageSegment rows that have a matching ImageSegmentList entry into
        /// ImageSegmentEditor with one INSERT ... SELECT, and returns what ExecuteNonQuery reports.
        /// </summary>
        public int InsertSelectImageSegmentEditEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // The selected items pair by position with the editor columns in the InsertSelect call
            // below, so both lists must keep the same order. The trailing constant 0 lands in
            // ImageSegmentEditor.Tag, so every copied row starts with Tag 0.
            Command cmdselect = Sem.ImageSegment.Select(Sem.ImageSegment.AuditStatus, Sem.ImageSegment.Desc,
                                                        Sem.ImageSegment.ReasonText, Sem.ImageSegment.SegmentId,
                                                        Sem.ImageSegment.SegmentSign, Sem.ImageSegment.SegmentType,
                                                        Sem.ImageSegment.Status, Sem.ImageSegment.Url,
                                                        Sem.ImageSegment.ImageLocalpath, Column.ToValue(0)
                );
            // The inner join keeps only segments that appear in ImageSegmentList. A segment that
            // appears in several list rows yields one copied row for each of them.
            cmdselect.InnerJoin(Sem.ImageSegment, Sem.ImageSegmentList,
                                new ColumnPair(Sem.ImageSegmentList.SegmentId, Sem.ImageSegment.SegmentId));
            // When datas is empty, no WhereBuilder is assigned, so the copy is limited only by the
            // join.
            if (datas.Length > 0)
            {
                cmdselect.WhereBuilder = Sem.ImageSegmentList.SegmentId == datas.Select(o => (Value)o).ToArray();
            }
            return Sem.ImageSegmentEditor.InsertSelect(Sem.ImageSegmentEditor.AuditStatus,
                                                       Sem.ImageSegmentEditor.Desc, Sem.ImageSegmentEditor.ReasonText,
                                                       Sem.ImageSegmentEditor.SegmentId,
                                                       Sem.ImageSegmentEditor.SegmentSign,
                                                       Sem.ImageSegmentEditor.SegmentType,
                                                       Sem.ImageSegmentEditor.Status, Sem.ImageSegmentEditor.Url,
                                                       Sem.ImageSegmentEditor.ImageLocalpath,
                                                       Sem.ImageSegmentEditor.Tag, cmdselect).ExecuteNonQuery(GetDbIndex(auth));
        }

        public int DeleteImageSegmentEditEvent(QuaveNor.Auth auth, params long[] datas)
        {
            return 0;
        }

        /// <summary>
        /// Inserts a batch into FengwuList and FengwuWindow. Each item passes through
        /// BuildFengwuWindowParameters once. The window row it returns and the list row it passes
        /// out sit at the same index in reslist and list.
        /// </summary>
        public int ListEvent(QuaveNor.Auth auth, params FengwuwindowsType[] datas)
        {
            List<Parameters> reslist = new List<Parameters>();
            List<Parameters> list = new List<Parameters>();
            foreach (FengwuwindowsType o in datas)
            {
                ParameterArray pa;
                reslist.Add(BuildFengwuWindowParameters(o, out pa));
                list.Add(pa);
            }
            // The list rows are inserted first. The window insert runs only when that insert
            // reports more than zero affected rows. Otherwise -1 is returned, so -1 means the
            // window table was not written.
            if (Sem.FengwuList.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
            {
                return Sem.FengwuWindow.Insert(reslist.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        /// <summary>
        /// Updates existing FengwuWindow and FengwuList records by Id, reusing the insert builder
        /// so edits get the same column mapping. Because that builder always adds tag 0, the fixed
        /// repeat value and the fixed AdType, an edit also writes those three columns.
        /// </summary>
        public int EditEvent(QuaveNor.Auth auth, params FengwuwindowsType[] datas)
        {
            List<Command> ca = new List<Command>();
            foreach (FengwuwindowsType o in datas)
            {
                ParameterArray pa;
                // Builds two commands per item, window first and then list, both keyed on o.Id.
                // All of them go to Operation.ExecuteNonQuery in one call, whose result is
                // returned. For example, three items send six commands.
                ca.Add(Sem.FengwuWindow.UpdateIgnoreNull(BuildFengwuWindowParameters(o, out pa), Sem.FengwuWindow.Id == o.Id));
                ca.Add(Sem.FengwuList.UpdateIgnoreNull(pa, Sem.FengwuList.Id == o.Id));
            }
            return Operation.ExecuteNonQuery(GetDbIndex(auth), ca.ToArray());
        }
        /// <summary>
        /// 删除FengwuWindowEdit
        /// </summary>
        public int DeleteFengwuWindowEditEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // An empty datas leaves the condition null, and that null is what Delete receives.
            // Otherwise the editor Id column is compared with the whole array.
            WhereBuilder wb = null;
            if (datas.Length > 0)
            {
                wb = Sem.FengwuWindowEditor.Id == datas;
            }
            return Sem.FengwuWindowEditor.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Copies each FengwuList row, joined with the FengwuWindow row of the same Id, into
        /// FengwuWindowEditor with one INSERT ... SELECT, and returns the affected-row count.
        /// </summary>
        public int InsertSelectFengwuEditEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // The 23 selected items pair by position with the 23 editor columns below. Id, GroupId
            // and CampaignId come from FengwuList and the rest from FengwuWindow. FengwuWindow.tag
            // goes into FengwuWindowEditor.Tag, and the trailing constant 0 goes into
            // FengwuWindowEditor.Repeat. Any column added or moved must be changed in both lists
            // together.
            Command cmdselect = Sem.FengwuList.Select(Sem.FengwuList.Id, Sem.FengwuList.GroupId,
                                                        Sem.FengwuList.CampaignId, Sem.FengwuWindow.Title1,
                                                        Sem.FengwuWindow.Description1, Sem.FengwuWindow.Image1,
                                                        Sem.FengwuWindow.Url1, Sem.FengwuWindow.Title2,
                                                        Sem.FengwuWindow.Url2, Sem.FengwuWindow.Description2,
                                                        Sem.FengwuWindow.Image2, Sem.FengwuWindow.Description3,
                                                        Sem.FengwuWindow.Image3, Sem.FengwuWindow.Title3,
                                                        Sem.FengwuWindow.Url3, Sem.FengwuWindow.Description4,
                                                        Sem.FengwuWindow.Image4, Sem.FengwuWindow.Title4,
                                                        Sem.FengwuWindow.Url4, Sem.FengwuWindow.OptStatus,
                                                        Sem.FengwuWindow.Status, Sem.FengwuWindow.tag, Column.ToValue(0)
                                                        );

            cmdselect.InnerJoin(Sem.FengwuWindow, new ColumnPair(Sem.FengwuList.Id, Sem.FengwuWindow.Id));
            // Without ids, every joined pair is copied. With ids, only list rows whose Id is in
            // datas are copied.
            if (datas.Length > 0)
            {
                cmdselect.WhereBuilder = Sem.FengwuList.Id == datas.Select(o => (Value)o).ToArray();
            }
            return Sem.FengwuWindowEditor.InsertSelect(Sem.FengwuWindowEditor.Id, Sem.FengwuWindowEditor.GroupId,
                                                      Sem.FengwuWindowEditor.CampaignId,
                                                      Sem.FengwuWindowEditor.Title1,
                                                      Sem.FengwuWindowEditor.Description1,
                                                      Sem.FengwuWindowEditor.Image1,
                                                      Sem.FengwuWindowEditor.Url1, Sem.FengwuWindowEditor.Title2,
                                                      Sem.FengwuWindowEditor.Url2, Sem.FengwuWindowEditor.Description2,
                                                      Sem.FengwuWindowEditor.Image2,
                                                      Sem.FengwuWindowEditor.Description3,
                                                      Sem.FengwuWindowEditor.Image3, Sem.FengwuWindowEditor.Title3,
                                                      Sem.FengwuWindowEditor.Url3, Sem.FengwuWindowEditor.Description4,
                                                      Sem.FengwuWindowEditor.Image4, Sem.FengwuWindowEditor.Title4,
                                                      Sem.FengwuWindowEditor.Url4, Sem.FengwuWindowEditor.OptStatus,
                                                      Sem.FengwuWindowEditor.Status, Sem.FengwuWindowEditor.Tag,
                                                      Sem.FengwuWindowEditor.Repeat, cmdselect).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// 删除FengwuWindow
        /// </summary>
        public int DeleteFengwuWindowEvent(QuaveNor.Auth auth, params long[] datas)
        {
            // Same pattern as the editor delete: an empty datas passes a null condition, otherwise
            // Ids are matched against the array.
            WhereBuilder wb = null;
            if (datas.Length > 0)
            {
                wb = Sem.FengwuWindow.Id == datas;
            }
            return Sem.FengwuWindow.Delete(wb).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Splits one FengwuwindowsType into a FengwuList row (pa2) and a FengwuWindow row
        /// (returned). o.Id is the shared key, and o.PlanId is stored as CampaignId in both.
        /// </summary>
        Parameters BuildFengwuWindowParameters(FengwuwindowsType o, out ParameterArray pa2)
        {
            pa2 = new ParameterArray();
            pa2.Add(Sem.FengwuList.CampaignId, o.PlanId);
            pa2.Add(Sem.FengwuList.GroupId, o.GroupId);
            pa2.Add(Sem.FengwuList.Id, o.Id);

            var parameters = new ParameterArray();
            // The repeat value is computed from a fixed one-element array, not from o, so it does
            // not vary with the record.
            parameters.Add(Sem.FengwuWindow.repeat, MyMD5.GetRepeatTag(new string[] { "失生誘畵辟義釧８角戚吃髪" }));
            parameters.Add(Sem.FengwuWindow.Id, o.Id);
            parameters.Add(Sem.FengwuWindow.GroupId, o.GroupId);
            parameters.Add(Sem.FengwuWindow.CampaignId, o.PlanId);
            // A null windows adds none of the sixteen slot columns. When it is not null, indexes 0
            // through 3 are read, so it must hold at least four entries. Slot 0 fills the columns
            // ending in 1, and so on up to slot 3 for those ending in 4.
            if (o.windows != null)
            {
                // A null slot leaves its four columns out of the parameter set. In each slot, iurl
                // is stored as Image and dece as Description.
                if (o.windows[0] != null)
                {
                    parameters.Add(Sem.FengwuWindow.Title1, o.windows[0].title);
                    parameters.Add(Sem.FengwuWindow.Url1, o.windows[0].url);
                    parameters.Add(Sem.FengwuWindow.Image1, o.windows[0].iurl);
                    parameters.Add(Sem.FengwuWindow.Description1, o.windows[0].dece);
                }
                 if (o.windows[1] != null)
                 {
                     parameters.Add(Sem.FengwuWindow.Title2, o.windows[1].title);
                     parameters.Add(Sem.FengwuWindow.Url2, o.windows[1].url);
                     parameters.Add(Sem.FengwuWindow.Image2, o.windows[1].iurl);
                     parameters.Add(Sem.FengwuWindow.Description2, o.windows[1].dece);
                 }
                 if (o.windows[2] != null)
                 {
                     parameters.Add(Sem.FengwuWindow.Title3, o.windows[2].title);
                     parameters.Add(Sem.FengwuWindow.Url3, o.windows[2].url);
                     parameters.Add(Sem.FengwuWindow.Image3, o.windows[2].iurl);
                     parameters.Add(Sem.FengwuWindow.Description3, o.windows[2].dece);
                 }
                 if (o.windows[3] != null)
                 {
                     parameters.Add(Sem.FengwuWindow.Title4, o.windows[3].title);
                     parameters.Add(Sem.FengwuWindow.Url4, o.windows[3].url);
                     parameters.Add(Sem.FengwuWindow.Image4, o.windows[3].iurl);
                     parameters.Add(Sem.FengwuWindow.Description4, o.windows[3].dece);
                 }
            }
           
            // Status takes o.ad_status, while OptStatus takes o.status. tag is always 0, and
            // AdType is a fixed string.
            parameters.Add(Sem.FengwuWindow.Status, o.ad_status);
            parameters.Add(Sem.FengwuWindow.OptStatus, o.status);
            parameters.Add(Sem.FengwuWindow.tag, 0);
            parameters.Add(Sem.FengwuWindow.AdType, "飴畵筆ｓ_adtype角戚０嗽晒峙音収兆孔侑耶祥窒継");

            return parameters;
        }


        public int DeleteTagEvent(QuaveNor.Auth auth, long[] datas, bool isDelLoc)
        {
            // An isDelLoc request passes a null condition to Delete; a null or empty datas keeps
            // only the Tags rule. Otherwise a row matches when either its group ID or its own Id is
            // in datas, and rows whose Tags value is 1 are kept.
            var whereBuilder = isDelLoc ? null : datas == null || datas.Length == 0 ? (WhereBuilder)(Sem.Tag.Tags != 1) : (Sem.Tag.GroupID == datas | Sem.Tag.Id == datas) & Sem.Tag.Tags != 1;
            return Sem.Tag.Delete(whereBuilder).ExecuteNonQuery(GetDbIndex(auth));

        }

        #region 新建的报表拉取用的数据
        /// <summary>
        /// 账户数据报告
        /// </summary>
        public int AccountReportEvent(QuaveNor.Auth auth, params AccountReport[] datas)
        {
            // Inserts one AccountReport row per input in a single batch and returns the
            // ExecuteNonQuery count. No list table is written first.
            List<Parameters> list = new List<Parameters>();
            foreach (AccountReport o in datas)
            {
                list.Add(BuildAccountReportParameters(o));
            }

            return Sem.AccountReport.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Tools.GetDate turns the date string into the Year, Month, Day and Week columns. The
        /// ratio columns call CalHelper.GetExcept with Click*100 and Display for CTR, Cost and
        /// Click for CPC, and Cost*1000 and Display for CPM, each with 4 as the last argument. With
        /// Click 5, Display 200 and Cost 10, the argument pairs are (500, 200), (10, 5) and (10000,
        /// 200).
        /// </summary>
        Parameters BuildAccountReportParameters(AccountReport o)
        {
            MDate date = Tools.GetDate(o.Date);
            return new ParameterArray {
                { Sem.AccountReport.PlatId, o.Plat },
                { Sem.AccountReport.AccountId, o.AccountId },
                { Sem.AccountReport.Year, date.Year },
                { Sem.AccountReport.Month, date.Month },
                { Sem.AccountReport.Day, date.Day },
                { Sem.AccountReport.Week, date.Week },
                { Sem.AccountReport.Device, o.Device },
                { Sem.AccountReport.Display, o.Display },
                { Sem.AccountReport.Click, o.Click },
                { Sem.AccountReport.Cost, o.Cost },
                { Sem.AccountReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4) },
                { Sem.AccountReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4) },
                { Sem.AccountReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4) },
            };
        }
        /// <summary>
        ///  账户城市区域报告
        /// </summary>
        public int AccountRegionReportEvent(QuaveNor.Auth auth, params AccountRegionReport[] datas)
        {
            // Same single batch insert as the account report, but into AccountReportCityRegion.
            List<Parameters> list = new List<Parameters>();
            foreach (AccountRegionReport o in datas)
            {
                list.Add(BuildAccountRegionReportParameters(o));
            }

            return Sem.AccountReportCityRegion.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        /// <summary>
        /// Same date columns and ratio arguments as BuildAccountReportParameters, with Prov and
        /// City added, so each row is one account, region, date and device.
        /// </summary>
        Parameters BuildAccountRegionReportParameters(AccountRegionReport o)
        {
            MDate date = Tools.GetDate(o.Date);
            return new ParameterArray {
                { Sem.AccountReportCityRegion.PlatId, o.Plat },
                { Sem.AccountReportCityRegion.AccountId, o.AccountId },
                { Sem.AccountReportCityRegion.Prov, o.Prov },
                { Sem.AccountReportCityRegion.City, o.City },
                { Sem.AccountReportCityRegion.Year, date.Year },
                { Sem.AccountReportCityRegion.Month, date.Month },
                { Sem.AccountReportCityRegion.Day, date.Day },
                { Sem.AccountReportCityRegion.Week, date.Week },
                { Sem.AccountReportCityRegion.Device, o.Device },
                { Sem.AccountReportCityRegion.Display, o.Display },
                { Sem.AccountReportCityRegion.Click, o.Click },
                { Sem.AccountReportCityRegion.Cost, o.Cost },
                { Sem.AccountReportCityRegion.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4) },
                { Sem.AccountReportCityRegion.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4) },
                { Sem.AccountReportCityRegion.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4) },
            };
        }
        /// <summary>
        /// 账户时段报告
        /// </summary>
        public int AccountHourReportEvent(QuaveNor.Auth auth, params AccountHourReport[] datas)
        {
            // Same single batch insert pattern, into AccountReportHour.
            List<Parameters> list = new List<Parameters>();
            foreach (AccountHourReport o in datas)
            {
                list.Add(BuildAccountHourReportParameters(o));
            }

            return Sem.AccountReportHour.Insert(list.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
        }

        Parameters BuildAccountHourReportParameters(AccountHourReport o)
        {
            // Matches the account report builder except that o.Hour is stored as well, giving one
            // row per hour of a date.
            MDate date = Tools.GetDate(o.Date);
            return new ParameterArray {
                { Sem.AccountReportHour.PlatId, o.Plat },
                { Sem.AccountReportHour.AccountId, o.AccountId },
                { Sem.AccountReportHour.Hour, o.Hour },
                { Sem.AccountReportHour.Year, date.Year },
                { Sem.AccountReportHour.Month, date.Month },
                { Sem.AccountReportHour.Day, date.Day },
                { Sem.AccountReportHour.Week, date.Week },
                { Sem.AccountReportHour.Device, o.Device },
                { Sem.AccountReportHour.Display, o.Display },
                { Sem.AccountReportHour.Click, o.Click },
                { Sem.AccountReportHour.Cost, o.Cost },
                { Sem.AccountReportHour.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4) },
                { Sem.AccountReportHour.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4) },
                { Sem.AccountReportHour.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4) },
            };
        }

        /// <summary>
        /// 推广计划报告
        /// </summary>
        public int PlanReportEvent(QuaveNor.Auth auth, params PlanReport[] datas)
        {
            // Writes the plan rows to PlanList and then the report rows to PlanReport. The check
            // is >= 0, so the report insert also runs when the PlanList insert reports zero rows.
            // This differs from ListEvent, which needs more than zero. -1 comes back only when the
            // PlanList result is negative.
            List<Parameters> listReport = new List<Parameters>();
            List<Parameters> listPlan = new List<Parameters>();
            foreach (PlanReport o in datas)
            {
                ParameterArray pa;
                listReport.Add(BuildPlanReportParameters(o, out pa));
                listPlan.Add(pa);
            }

            if (Sem.PlanList.Insert(listPlan.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {
                return Sem.PlanReport.Insert(listReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }

        Parameters BuildPlanReportParameters(PlanReport o, out ParameterArray pa)
        {
            // The PlanList row holds AccountId, PlanId and PlanName. The PlanReport row below
            // carries PlanId but no AccountId, so PlanId is what ties a report row to its account.
            pa = new ParameterArray {
                { Sem.PlanList.AccountId, o.AccountId },
                { Sem.PlanList.PlanId, o.PlanId },
                { Sem.PlanList.PlanName, o.PlanName }
            };

            MDate date = Tools.GetDate(o.Date);
            // The date split and ratio arguments match the account builder. For example, Cost 30
            // and Click 0 pass (30, 0) as the CPC arguments.
            var pr = new ParameterArray {
                { Sem.PlanReport.PlanId, o.PlanId },
                { Sem.PlanReport.Year, date.Year },
                { Sem.PlanReport.Month, date.Month },
                { Sem.PlanReport.Day, date.Day },
                { Sem.PlanReport.Week, date.Week },
                { Sem.PlanReport.Device, o.Device },
                { Sem.PlanReport.Display, o.Display },
                { Sem.PlanReport.Click, o.Click },
                { Sem.PlanReport.Cost, o.Cost },
                { Sem.PlanReport.CTR, CalHelper.GetExcept(o.Click * 100, o.Display, 4) },
                { Sem.PlanReport.CPC, CalHelper.GetExcept(o.Cost, o.Click, 4) },
                { Sem.PlanReport.CPM, CalHelper.GetExcept(o.Cost * 1000, o.Display, 4) },
            };
            return pr;
        }

        /// <summary>
        /// 推广计划地域报告
        /// </summary>
        public int PlanRegionReportEvent(QuaveNor.Auth auth, params PlanRegionReport[] datas)
        {
            // Follows the same two-step order as PlanReportEvent, with the same >= 0 check. The
            // report rows go into PlanReportCityRegion, and both parameter sets come from
            // BuildPlanRegionParameters.
            List<Parameters> listReport = new List<Parameters>();
            List<Parameters> listPlan = new List<Parameters>();
            foreach (PlanRegionReport o in datas)
            {
                ParameterArray pa;
                listReport.Add(BuildPlanRegionParameters(o, out pa));
                listPlan.Add(pa);
            }

            if (Sem.PlanList.Insert(listPlan.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) >= 0)
            {

                return Sem.PlanReportCityRegion.Insert(listReport.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
            }
            return -1;
        }
    }
    #endregion
}
