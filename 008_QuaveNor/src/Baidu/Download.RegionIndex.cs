/*
 * Maps report column headers onto field-index objects, turns split file rows into plan and report
 * models, and fetches and saves the Jimuyu report. Each Set…Index helper is called once per header
 * cell with the header text and its column position, and records that position in the matching
 * slot of a shared index object. The To… converters then use those indexes to read each row's
 * cells through an adapter, adding the platform, device or account values taken from the Auth and
 * DownReport arguments. GetJimuyu queues a fetch step before a save step on the parent progress
 * and returns the saved file's path only when the save finished.
 */
using Prilarix.Common;
using QuaveNor.Baidu.Api;
using QuaveNor.Model;
using System;
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    public partial class Download : BasicApiBaidu, IDownload
    {
        //设置地域报表字段索引
        private static void SetRegionReportIndex(string key, int i, RegionReportIndex index)
        {
            // A null header is skipped and leaves the index unchanged; the same holds for any
            // header that matches none of the branches below, so columns not listed are ignored
            // rather than rejected.
            if (key == null)
            {
                return;
            }

            // Only the first matching branch runs, and it overwrites the slot, so a header that
            // appears twice leaves the later column's position; for example, a header matching the
            // third lookup at column 4 sets YDXNdxkf3tK to 4.
            if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295012))
            {
                index.pAGNdOr56lm = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316082))
            {
                index.ls9NdSisFy1 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316908))
            {
                index.YDXNdxkf3tK = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290782))
            {
                index.NSQNdm1cI5Y = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(324766))
            {
                index.Qf0Ndr96UcC = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135550))
            {
                index.v66Ndj0mMJ8 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316094))
            {
                index.acyNddjYfF5 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316104))
            {
                index.gBhNdlGWPYJ = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316114))
            {
                index.IpONdLDLExt = i;
            }
        }

        //设置地域报表字段索引(含地域字段)
        private static void SetRegionDetailReportIndex(string key, int i, RegionReportIndex index)
        {
            // Same mapping as SetRegionReportIndex, plus two more headers that fill fHXNd6IV9fJ
            // and BhyNdI8OYJq; every other header lands in the same slot as in the plain region
            // setter, so one RegionReportIndex type serves both layouts.
            if (key == null)
            {
                return;
            }

            if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295012))
            {
                index.pAGNdOr56lm = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316082))
            {
                index.ls9NdSisFy1 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(315184))
            {
                index.fHXNd6IV9fJ = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135066))
            {
                index.BhyNdI8OYJq = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316908))
            {
                index.YDXNdxkf3tK = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290782))
            {
                index.NSQNdm1cI5Y = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(324766))
            {
                index.Qf0Ndr96UcC = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135550))
            {
                index.v66Ndj0mMJ8 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316094))
            {
                index.acyNddjYfF5 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316104))
            {
                index.gBhNdlGWPYJ = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316114))
            {
                index.IpONdLDLExt = i;
            }
        }

        //设置分时报表字段索引
        private static void SetHourReportIndex(string key, int i, HourReportIndex index)
        {
            // Fills a HourReportIndex from five possible headers; null or unrecognized headers
            // leave every slot as it was.
            if (key == null)
            {
                return;
            }

            if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295012))
            {
                index.po6N8wZ8MWy = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302822))
            {
                index.JwaN8PK5gX9 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316094))
            {
                index.PDXN8ZKbUSd = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316104))
            {
                index.V6PN8TLPYXZ = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316114))
            {
                index.emrN8paYle3 = i;
            }
        }

        //设置分时报表字段索引(含地域字段)
        private static void SetHourDetailReportIndex(string key, int i, HourReportIndex index)
        {
            // Extends SetHourReportIndex with the two headers that fill u1nN849pCeT and
            // Cc1N8XlDGaC; the other five headers map exactly as in the plain hourly setter.
            if (key == null)
            {
                return;
            }

            if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295012))
            {
                index.po6N8wZ8MWy = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302822))
            {
                index.JwaN8PK5gX9 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(315184))
            {
                index.u1nN849pCeT = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135066))
            {
                index.Cc1N8XlDGaC = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316094))
            {
                index.PDXN8ZKbUSd = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316104))
            {
                index.V6PN8TLPYXZ = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316114))
            {
                index.emrN8paYle3 = i;
            }
        }

        //设置关键词报表字段索引
        private static void SetKeywordReportIndex(string key, int i, KeywordReportIndex index)
        {
            // Fills a KeywordReportIndex from header names; several lookups here are the same ones
            // used by the region and hourly setters, but they land in this type's own slots.
            if (key == null)
            {
                return;
            }

            if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(295012))
            {
                index.LOENhldAANo = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302822))
            {
                index.bV6NhLuJ7H3 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(315184))
            {
                index.rKJNhrS45k1 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316844))
            {
                index.wM6NhjIFYyX = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(324692))
            {
                index.p9INhOOTRyb = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(135096))
            {
                index.c1MNhdTBUne = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316094))
            {
                index.J2GNhyyp0G4 = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316104))
            {
                index.vQxNh2P7F4Y = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(316114))
            {
                index.JN8NhvoOLQg = i;
            }
            else if (key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(324720) || key == j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(324738))
            {
                index.CuyNhtQnPJd = i;
            }
        }

        //计划文件行转换,未指定地域时使用账户地域
        private static PlanInfo ToPlanInfo(string[] arry, PlanIndex ind, Return<AccountInfo> rData)
        {
            // The adapter reads the row cells at the positions held in ind, so ind must already be
            // filled from the header row.
            var model = new AdapterPlanFile(arry, ind).ToModel();
            // A null RegionTarget gives RegionType null, an empty array falls back to the
            // account's targets with type 0, a first element of 10009999 gives type 1, and
            // anything else gives type 2.
            if (model.RegionTarget != null)
            {
                // Example: an empty array is replaced by rData.Data.RegionTarget, so the plan
                // takes on the account's regions and RegionType becomes 0.
                if (model.RegionTarget.Length == 0)
                {
                    model.RegionTarget = rData.Data.RegionTarget;
                    model.RegionType = 0;
                }
                else if (model.RegionTarget[0] == 10009999)
                {
                    // Only the first element is checked; an array such as [10009999, 5] still
                    // gives type 1.
                    model.RegionType = 1;
                }
                else
                {
                    // Example: [3, 5] reaches this branch and gives type 2.
                    model.RegionType = 2;
                }
            }
            else
            {
                model.RegionType = null;
            }
            return model;
        }

        /// <summary>
        /// Unlike the other converters, the account report takes both the platform, cast from
        /// auth.Plat to int, and the device from the download request.
        /// </summary>
        private static AccountReport ToAccountReport(Auth auth, DownReport down, string[] arry, AccountReportIndex ind)
        {
            return new AdapterAccountReportFile(arry, ind)
            {
                Plat = (int)auth.Plat,
                Device = down.Device
            }.ToModel();
        }

        /// <summary>
        /// Plan reports get the device and the account id from auth; the group, idea, keyword and
        /// search-word converters below set only the device.
        /// </summary>
        private static PlanReport ToPlanReport(Auth auth, DownReport down, string[] arry, PlanReportIndex ind)
        {
            return new AdapterPlanReportFile(arry, ind)
            {
                Device = down.Device,
                AccountId = auth.AccountId,
            }.ToModel();
        }

        /// <summary>
        /// Only the device is added here; every other field comes from the row cells through ind.
        /// </summary>
        private static GroupReport ToGroupReport(DownReport down, string[] arry, GroupReportIndex ind)
        {
            return new AdapterGroupReportFile(arry, ind)
            {
                Device = down.Device,
            }.ToModel();
        }

        private static IdeaReport ToIdeaReport(DownReport down, string[] arry, IdeaReportIndex ind)
        {
            return new AdapterIdeaReportFile(arry, ind)
            {
                Device = down.Device,
            }.ToModel();
        }

        private static KeywordReport ToKeywordReport(DownReport down, string[] arry, KeywordReportIndex ind)
        {
            return new AdapterKeywordReportFile(arry, ind)
            {
                Device = down.Device,
            }.ToModel();
        }

        private static SearchwordReport ToSearchwordReport(DownReport down, string[] arry, SearchwordReportIndex ind)
        {
            return new AdapterSearchwordReportFile(arry, ind)
            {
                Device = down.Device,
            }.ToModel();
        }

        /// <summary>
        /// The account-region row is the only one stamped with platform, device and account id
        /// together; its index is filled by one of the two region setters above.
        /// </summary>
        private static AccountRegionReport ToAccountRegionReport(Auth auth, DownReport down, string[] arry, RegionReportIndex ind)
        {
            return new AdapterAccountRegionReportFile(arry, ind)
            {
                Plat = (int)auth.Plat,
                Device = down.Device,
                AccountId = auth.AccountId,
            }.ToModel();
        }

        /// <summary>
        /// Uses the same RegionReportIndex as the account-region converter but does not set the
        /// platform.
        /// </summary>
        private static PlanRegionReport ToPlanRegionReport(Auth auth, DownReport down, string[] arry, RegionReportIndex ind)
        {
            return new AdapterPlanRegionReportFile(arry, ind)
            {
                Device = down.Device,
                AccountId = auth.AccountId,
            }.ToModel();
        }

        /// <summary>
        /// Returns the path from BribevikReport_SelectFilePath when the save step finished, and an
        /// empty string otherwise.
        /// </summary>
        public string GetJimuyu(Auth auth, DownReport down, IProgress parent)
        {
            // The fetch step stores the report array in its Tag and always reports Complete, even
            // when the converter returned null.
            var getReport = new Progress((progress, owner) =>
            {
                progress.Tag = this.GetJimuyuReports(auth, down, progress);
                return ProgressState.Complete;
            });
            // The save step reads the reports from owner.Tag and maps a false result from SaveData
            // to Error.
            var save = new Progress((progress, owner) =>
            {
                return DataManager.SaveData<BribevikReport>(auth, (IEnumerable<BribevikReport>)owner.Tag, progress, DataManager.Methods.BribevikReport_AddArray) ? ProgressState.Complete : ProgressState.Error;
            });
            // Adding the fetch before the save puts the reports in place before the save step
            // reads them.
            parent.Add(getReport);
            parent.Add(save);
            parent.Run();

            return save.Finish ? DataManager.Methods.BribevikReport_SelectFilePath(auth) : "";
        }

        public BribevikReport[] GetJimuyuReports(Auth auth, DownReport down, IProgress progress)
        {
            // The request uses the account id and the download's begin and end dates written as
            // zero-padded year-month-day strings.
            var jiMuYuReq = new Api.TongJiService.getJimuyuDataRequest()
            {
                id = auth.AccountId,
                startDate = down.Begin.ToString("yyyy-MM-dd"),
                endDate = down.End.ToString("yyyy-MM-dd")
            };

            // The service call is wrapped in a function of the auth header so Run can supply the
            // header itself.
            var func = new Func<AuthHeader, Result<Api.TongJiService.JimuyuDataType>>((head) => service.getJimuyuData(head, jiMuYuReq));

            // Run executes the call with the header built from auth and hands the service's data
            // to the converter lambda; its result is returned as-is.
            var res = Run(auth, ToAuthHeader(auth), func, (Api.TongJiService.JimuyuDataType data) =>
            {
                // A missing response at any level, down to the dimension rows, yields null instead
                // of an empty array.
                if (data == null || data.result == null || data.result.detailData == null || data.result.detailData.dimensionRows == null)
                {
                    return null;
                }

                // One report is built per dimension row, so the array length equals
                // dimensionRows.Count.
                var result = new BribevikReport[data.result.detailData.dimensionRows.Count];
                for (var i = 0; i < data.result.detailData.dimensionRows.Count; i++)
                {
                    // Each model pairs the dimension row with the metric row of the same index,
                    // using the shared metric field list and the request's device.
                    result[i] = toModel(data.result.detailData.dimensionRows[i], data.result.detailData.metricFields, data.result.detailData.metricRows[i], down.Device);
                }
                return result;
            }, null);

            // The result is null whenever the converter found no dimension rows.
            return res;

        }

    }
}
