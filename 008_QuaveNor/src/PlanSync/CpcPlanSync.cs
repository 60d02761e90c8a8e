/*
 * Moves CPC plans between the application's plan models and the remote CpcPlanService, and loads
 * downloaded plan report CSV files into the database. GetPlans, AddPlans, UpdatePlans and
 * DeletePlans get an auth header for the account and call one shared service instance. They turn
 * its status and positional failures into a Result whose data array lines up with the input array,
 * with each entry carrying the caller's position. The To* helpers convert between MInfo/MEditor
 * and the service types, including turning paused-hour ranges into per-day hour flag arrays and
 * back. DownloadReport configures and validates a report item, then analysisReport maps header
 * names to column indexes and batch-inserts plan names and daily report rows.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Common;
using QuaveNor.Models;
using static QuaveNor.Plan;
using QuaveNor.Report;
using QuaveNor.Sogou;
using QuaveNor.Sogou.Api;
using static QuaveNor.Sogou.Api.CpcPlanService;
using LumenWorks.Framework.IO.Csv;

namespace PlanSync
{
    class CpcPlanSync : Base
    {
        /// <summary>
        /// Shared by every plan operation in the class; all service calls go through this one
        /// instance.
        /// </summary>
        static CpcPlanService sCpcPlanService = new CpcPlanService();
        /// <summary>
        /// Encoding used to read report CSV files, resolved by name from a localized string once,
        /// when the class is first used; an unrecognized name makes GetEncoding throw during type
        /// initialization.
        /// </summary>
        static System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(ResourceAccessor.LocalizedStrings.GetString(19300));

        /// <summary>
        /// Fetches every plan of the account and converts them in service order into infos.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Result GetPlans(long accountId, out MInfo[] infos)
        {
            // infos stays null unless the service reports Success, so callers must check status
            // before reading it.
            infos = null;
            // Starts as Fail; only a Success status from the service changes it.
            var result = new Result()
            {
                status = Status.Fail,
            };
            var auth = getAuthHeader(accountId);
            var sogouResult = sCpcPlanService.getAllCpcPlan(auth);
            if (sogouResult.status == ResultStatus.Success)
            {
                result.status = Status.Success;
                var planTypes = sogouResult.data.cpcPlanTypes;
                infos = ToPlanInfos(planTypes);
            }
            else if (sogouResult.status != ResultStatus.UnknownServerError)
            {
                // For any failure other than UnknownServerError, data holds exactly one entry: the
                // first reported failure's code, or a default entry when no failures came back.
                // For UnknownServerError the result stays Fail with data left null.
                result.data = new Result.Data[] { new Result.Data() };
                if (sogouResult.failures != null && sogouResult.failures.Length >= 1)
                {
                    result.data[0] = new Result.Data() { code = sogouResult.failures[0].code };
                }
            }
            return result;
        }

        /// <summary>
        /// Creates plans and returns one data entry per input, holding either the new plan id or an
        /// error code, always with the input's position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Result AddPlans(long accountId, MEditor[] infos)
        {
            // Null or empty input returns Success with an empty data array and makes no service
            // call.
            if (infos == null || infos.Length == 0)
            {
                return new Result() { data = new Result.Data[0], status = Status.Success };
            }
            var result = new Result()
            {
                status = Status.Fail,
            };
            var auth = getAuthHeader(accountId);
            // The edits are converted in input order, so failure positions from the service map
            // straight back to indexes in infos.
            var addPlanResult = sCpcPlanService.addCpcPlan(auth, new addCpcPlanRequest()
            {
                cpcPlanTypes = ToCpcPlanTypes(infos),
            });
            // Sized to the input so entry i always belongs to infos[i]; any entry not assigned
            // below stays null.
            result.data = new Result.Data[infos.Length];
            if (addPlanResult.status == ResultStatus.Success)
            {
                // On full success the returned plans are matched to the inputs one-to-one by
                // index.
                for (int i = 0; i < addPlanResult.data.cpcPlanTypes.Length; i++)
                {
                    result.data[i] = new Result.Data()
                    {
                        id = addPlanResult.data.cpcPlanTypes[i].cpcPlanId,
                        postion = infos[i].position,
                    };
                }
                result.status = Status.Success;
            }
            else if (addPlanResult.status == ResultStatus.UnknownServerError)
            {
                // UnknownServerError gives every input code -5 and returns with status still Fail.
                for (int i = 0; i < infos.Length; i++)
                {
                    result.data[i] = new Result.Data()
                    {
                        code = -5,
                        postion = infos[i].position,
                    };
                }
                return result;
            }
            else
            {
                // Every remaining status lands here; only PartSuccess raises the status, so other
                // failures keep Fail but still get per-item entries.
                if (addPlanResult.status == ResultStatus.PartSuccess)
                {
                    result.status = Status.PartSuccess;
                }
                var failures = addPlanResult.failures;
                // -4 is the default code; it is replaced only when there is exactly one failure
                // and its pos is negative, meaning the failure is not tied to any single item.
                long theErrorCode = -4;
                bool isAccInvalid = false;
                if (failures != null && failures.Length == 1 && failures[0].pos < 0)
                {
                    theErrorCode = failures[0].code;
                    // If that request-level code is an account or token error, every item gets it
                    // and per-item matching is skipped.
                    isAccInvalid = AccountInvalidManager.IsAccountOrTokenError(EPlatform.Sogou, theErrorCode);
                }
                // Returned plans form a list without gaps, so this cursor advances only on items
                // that have no failure. Example: three inputs with a failure at pos 1 give item 0
                // cpcPlanTypes[0] and item 2 cpcPlanTypes[1].
                var lastSuccessPos = 0;
                for (int i = 0; i < infos.Length; i++)
                {
                    if (isAccInvalid)
                    {
                        result.data[i] = new Result.Data()
                        {
                            code = theErrorCode,
                            postion = infos[i].position,
                        };
                        continue;
                    }
                    // Failures are matched by their zero-based pos against the input index.
                    var failure = Array.Find(failures, m => m.pos == i);
                    if (failure == null)
                    {
                        // If the service returned fewer plans than there are unfailed items, the
                        // extra entries stay null.
                        if (lastSuccessPos < addPlanResult.data.cpcPlanTypes.Length)
                        {
                            result.data[i] = new Result.Data()
                            {
                                id = addPlanResult.data.cpcPlanTypes[lastSuccessPos].cpcPlanId,
                                postion = infos[i].position,
                            };
                            lastSuccessPos++;
                        }
                    }
                    else
                    {
                        // Failed items carry the service's code and no id.
                        result.data[i] = new Result.Data()
                        {
                            code = failure.code,
                            postion = infos[i].position,
                        };
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Updates plans and reports per-item results, using the same alignment and failure mapping
        /// as AddPlans.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Result UpdatePlans(long accountId, MEditor[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                // Null or empty input returns Success with an empty data array and makes no
                // service call.
                return new Result() { data = new Result.Data[0], status = Status.Success };
            }
            var result = new Result()
            {
                status = Status.Fail,
            };
            var auth = getAuthHeader(accountId);
            // The request keeps input order so returned plans and failure positions line up with
            // infos.
            var up = sCpcPlanService.updateCpcPlan(auth, new updateCpcPlanRequest()
            {
                cpcPlanTypes = ToCpcPlanTypes(infos),
            });
            result.data = new Result.Data[infos.Length];
            if (up.status == ResultStatus.Success)
            {
                // On full success each returned plan id is paired by index with the caller's
                // position.
                for (int i = 0; i < up.data.cpcPlanTypes.Length; i++)
                {
                    result.data[i] = new Result.Data()
                    {
                        id = up.data.cpcPlanTypes[i].cpcPlanId,
                        postion = infos[i].position,
                    };
                }
                result.status = Status.Success;
            }
            else if (up.status == ResultStatus.UnknownServerError)
            {
                // UnknownServerError marks every item with code -5 and returns Fail.
                for (int i = 0; i < infos.Length; i++)
                {
                    result.data[i] = new Result.Data()
                    {
                        code = -5,
                        postion = infos[i].position,
                    };
                }
                return result;
            }
            else
            {
                // Only PartSuccess raises the status; any other status keeps Fail.
                if (up.status == ResultStatus.PartSuccess)
                {
                    result.status = Status.PartSuccess;
                }
                var failures = up.failures;
                long theErrorCode = -4;
                bool isAccInvalid = false;
                // A single failure with negative pos is treated as request-level; its code
                // replaces the default -4.
                if (failures != null && failures.Length == 1 && failures[0].pos < 0)
                {
                    theErrorCode = failures[0].code;
                    isAccInvalid = AccountInvalidManager.IsAccountOrTokenError(EPlatform.Sogou, theErrorCode);
                }
                // Cursor into the gap-free list of updated plans, advanced only for items without
                // a failure.
                var lastSuccessPos = 0;
                for (int i = 0; i < infos.Length; i++)
                {
                    if (isAccInvalid)
                    {
                        result.data[i] = new Result.Data()
                        {
                            code = theErrorCode,
                            postion = infos[i].position,
                        };
                        continue;
                    }
                    var failure = Array.Find(failures, m => m.pos == i);
                    if (failure == null)
                    {
                        // The entry stays null when the service returned fewer plans than unfailed
                        // items.
                        if (lastSuccessPos < up.data.cpcPlanTypes.Length)
                        {
                            result.data[i] = new Result.Data()
                            {
                                id = up.data.cpcPlanTypes[lastSuccessPos].cpcPlanId,
                                postion = infos[i].position,
                            };
                            lastSuccessPos++;
                        }
                    }
                    else
                    {
                        result.data[i] = new Result.Data()
                        {
                            code = failure.code,
                            postion = infos[i].position,
                        };
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Deletes plans by id; unlike add and update, every data entry keeps the input's own plan
        /// id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Result DeletePlans(long accountId, MEditor[] infos)
        {
            if (infos == null || infos.Length == 0)
            {
                return new Result() { data = new Result.Data[0], status = Status.Success };
            }
            var result = new Result()
            {
                status = Status.Fail,
            };
            var auth = getAuthHeader(accountId);
            // A null auth header returns Fail with data null before any service call.
            if (auth == null)
            {
                return result;
            }
            // Every input must have a planId; reading Value on a null one throws
            // InvalidOperationException.
            var planIds = new long[infos.Length];
            for (int i = 0; i < infos.Length; i++)
            {
                planIds[i] = infos[i].planId.Value;
            }
            var del = sCpcPlanService.deleteCpcPlan(auth, planIds);
            if (del.status == ResultStatus.Success)
            {
                result.data = new Result.Data[infos.Length];
                for (int i = 0; i < infos.Length; i++)
                {
                    // The ids come from the inputs, because the service result is not read for ids
                    // here.
                    result.data[i] = new Result.Data()
                    {
                        id = infos[i].planId.Value,
                        postion = infos[i].position,
                    };
                }
                result.status = Status.Success;
            }
            else if (del.status == ResultStatus.UnknownServerError)
            {
                // UnknownServerError gives each item code -5 and returns Fail.
                result.data = new Result.Data[infos.Length];
                for (int i = 0; i < infos.Length; i++)
                {
                    result.data[i] = new Result.Data()
                    {
                        code = -5,
                        postion = infos[i].position,
                    };
                }
                return result;
            }
            else
            {
                // In this method PartFailure is the status that sets PartSuccess; all others keep
                // Fail.
                if (del.status == ResultStatus.PartFailure)
                {
                    result.status = Status.PartSuccess;
                }
                result.data = new Result.Data[infos.Length];
                var failures = del.failures;
                long theErrorCode = -4;
                bool isAccInvalid = false;
                // A single failure with negative pos is request-level; an account or token error
                // code then goes to every item.
                if (failures != null && failures.Length == 1 && failures[0].pos < 0)
                {
                    theErrorCode = failures[0].code;
                    isAccInvalid = AccountInvalidManager.IsAccountOrTokenError(EPlatform.Sogou, theErrorCode);
                }
                for (int i = 0; i < infos.Length; i++)
                {
                    if (isAccInvalid)
                    {
                        result.data[i] = new Result.Data()
                        {
                            code = theErrorCode,
                            postion = infos[i].position,
                        };
                        continue;
                    }
                    var failure = Array.Find(failures, m => m.pos == i);
                    if (failure == null)
                    {
                        // Items with no matching failure report only their id.
                        result.data[i] = new Result.Data()
                        {
                            id = infos[i].planId.Value,
                            postion = infos[i].position,
                        };
                    }
                    else
                    {
                        // Failed items keep their id next to the service's code, so the caller can
                        // tell which plan failed.
                        result.data[i] = new Result.Data()
                        {
                            id = infos[i].planId.Value,
                            code = failure.code,
                            postion = infos[i].position,
                        };
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the report options on the item, validates it, and only then parses its file.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool DownloadReport(DownLoadReportItem item)
        {
            // The item is configured before validation so that the validator sees these settings.
            item.setClickReport(2);
            item.setShowReport(1);
            item.setSupportReports(ResourceAccessor.LocalizedStrings.GetString(17162), ResourceAccessor.LocalizedStrings.GetString(16334), ResourceAccessor.LocalizedStrings.GetString(24390));
            // An invalid item returns false without touching the file.
            if (!fpGHhtpsMHtqQAYGR1P.ReportItemValidator.IsValid(item))
            {
                return false;
            }
            return analysisReport(item);
        }

        /// <summary>
        /// Parses the report CSV at item.filePath and stores its rows, reporting progress and the
        /// stored row count through item.callEvent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool analysisReport(DownLoadReportItem item)
        {
            // Declared outside the try so the catch can report how many report rows were stored
            // before an exception.
            long count = 0;
            try
            {
                // A missing file path counts as success with nothing to load, and no event is
                // raised.
                if (string.IsNullOrEmpty(item.filePath)) return true;
                string[] fieldHeaders = null;
                ReportColumnIndexes modle = new ReportColumnIndexes();
                // The true argument makes the reader treat the first record as the header row.
                using (CsvReader csv = new CsvReader(new System.IO.StreamReader(item.filePath, encoding), true))
                {
                    fieldHeaders = csv.GetFieldHeaders();
                    if (fieldHeaders != null)
                    {
                        // Each recognized header stores its column index; a column the file lacks
                        // keeps -1, which getValue turns into an empty string.
                        for (int i = 0; i < fieldHeaders.Length; i++)
                        {
                            string column = fieldHeaders[i];
                            if (column == ResourceAccessor.LocalizedStrings.GetString(24414))
                            {
                                modle.dateIndex = i;
                            }
                            else if (column == ResourceAccessor.LocalizedStrings.GetString(24470))
                            {
                                modle.planIdIndex = i;
                            }
                            else if (column == ResourceAccessor.LocalizedStrings.GetString(26726))
                            {
                                modle.planNameIndex = i;
                            }
                            else if (column == ResourceAccessor.LocalizedStrings.GetString(24430))
                            {
                                modle.displayIndex = i;
                            }
                            else if (column == ResourceAccessor.LocalizedStrings.GetString(24440))
                            {
                                modle.clickIndex = i;
                            }
                            else if (column == ResourceAccessor.LocalizedStrings.GetString(24450))
                            {
                                modle.costIndex = i;
                            }
                        }
                    }
                    // Only the date column is required; without it a fail event is raised and
                    // nothing is inserted.
                    if (modle.dateIndex == -1)
                    {
                        item.callEvent(DownProgressType.analysis, DownState.fail, ResourceAccessor.LocalizedStrings.GetString(27108));
                        return false;
                    }
                    List<Parameter[]> ps = new List<Parameter[]>();
                    // Keyed by plan id so a plan that appears on many rows in a batch is inserted
                    // once, with the last name seen.
                    Dictionary<long, Parameter[]> plan = new Dictionary<long, Parameter[]>();
                    // The same index value is passed to both inserts for this account.
                    var index = Base.getIndex(item.accountId);
                    while (csv.ReadNextRecord())
                    {
                        // Records with no fields are skipped.
                        if (csv.FieldCount == 0) continue;
                        var values = new string[csv.FieldCount];
                        csv.CopyCurrentRecordTo(values);
                        long planId;
                        Parameter[] planParameter;
                        ps.Add(getParameter(modle, values, item.accountId, item.device, out planId, out planParameter));
                        plan[planId] = planParameter;
                        // A batch is flushed once more than 5000 rows are buffered, which makes
                        // each full batch 5001 rows. Plan names are inserted before report rows,
                        // and count adds only the report insert's affected rows.
                        if (ps.Count > 5000)
                        {
                            SEM.PlanList.InsertIgnore(index, plan.Values).ExecuteNonQuery();
                            count += SEM.PlanReport.Insert(index, ps).ExecuteNonQuery();
                            ps.Clear();
                            plan.Clear();
                        }
                    }
                    // Flushes the rows left after the final full batch.
                    if (ps.Count > 0)
                    {
                        SEM.PlanList.InsertIgnore(index, plan.Values).ExecuteNonQuery();
                        count += SEM.PlanReport.Insert(index, ps).ExecuteNonQuery();
                    }
                }
                // The success event carries the total count of stored report rows.
                item.callEvent(DownProgressType.analysis, DownState.success, count);
                return true;
            }
            catch (Exception ex)
            {
                Logging.LogManager.ErrorLogger.Error(ResourceAccessor.LocalizedStrings.GetString(27142), ex);
                // If rows were already stored the event is partfail, otherwise fail; either way
                // the method returns false.
                if (count > 0)
                {
                    item.callEvent(DownProgressType.analysis, DownState.partfail, count);
                }
                else
                {
                    item.callEvent(DownProgressType.analysis, DownState.fail, count);
                }
                return false;
            }
        }

        /// <summary>
        /// Builds the report row for one CSV record and, through planParameter, the plan id and
        /// name row for the plan list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static Parameter[] getParameter(ReportColumnIndexes modle, string[] values, long accountId, int device, out long planId, out Parameter[] planParameter)
        {
            // The date cell is read directly rather than through getValue, relying on
            // analysisReport having checked that dateIndex is set; the converted date supplies
            // Year, Month, Day and Week.
            var type = Tools.GetDate(MyConvert.ToDateTime(values[modle.dateIndex]));
            // Each numeric cell is converted with 0 passed as the fallback value, and an absent
            // column reaches the converter as an empty string.
            planId = MyConvert.ToLong(getValue(values, modle.planIdIndex), 0L);
            long display = MyConvert.ToLong(getValue(values, modle.displayIndex), 0L);
            long click = MyConvert.ToLong(getValue(values, modle.clickIndex), 0L);
            double cost = MyConvert.ToDouble(getValue(values, modle.costIndex), 0d);
            planParameter = new Parameter[] {
                SEM.PlanList.PlanId == planId,
                SEM.PlanList.PlanName==getValue(values,modle.planNameIndex),
            };
            // CTR is click*100 over display, CPC is cost over click and CPM is cost*1000 over
            // display, each with 4 as the last argument. Example: 20 clicks on 1000 displays gives
            // 2000 over 1000, a CTR of 2.
            return new Parameter[] { 
                SEM.PlanReport.PlanId == planId,
                SEM.PlanReport.Device== device,
                SEM.PlanReport.Year == type.Year,
                SEM.PlanReport.Month == type.Month,
                SEM.PlanReport.Day == type.Day,
                SEM.PlanReport.Week == type.Week,
                SEM.PlanReport.Display == display,
                SEM.PlanReport.Click == click,
                SEM.PlanReport.Cost == cost,
                SEM.PlanReport.CTR==isq5Fopfq8JE0wDFSHV.RatioCalculator.SafeRatio(click*100,display,4),
                SEM.PlanReport.CPC==isq5Fopfq8JE0wDFSHV.RatioCalculator.SafeRatio(cost,click,4),
                SEM.PlanReport.CPM==isq5Fopfq8JE0wDFSHV.RatioCalculator.SafeRatio(cost*1000,display,4),
            };
        }

        /// <summary>
        /// Returns the cell at index, or an empty string when the column is absent or the cell
        /// holds one specific localized placeholder string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string getValue(string[] values, int index)
        {
            // A negative index means the header was not found in the file.
            if (index > -1)
            {
                if (values[index].Equals(ResourceAccessor.LocalizedStrings.GetString(5392)))
                {
                    return string.Empty;
                }
                else
                {
                    return values[index];
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Maps one service plan to an MInfo; platId is always 2, and mobilePriceCmpR becomes
        /// priceRatio.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MInfo ToPlanInfo(cpcPlanType type)
        {
            return new MInfo
            {
                platId = 2,
                planId = type.cpcPlanId,
                planName = type.cpcPlanName,
                budget = type.budget,
                regionTarget = AccountDownloader.AccountDownloadService.ToRegionCodes(type.regions),
                excludeIp = type.excludeIps,
                negativeWords = type.negativeWords,
                exactNegativeWords = type.exactNegativeWords,
                schedule = ToScheduleModels(type.schedule),
                budgetOfflineTime = ToOfflineTimes(type.budgetOfflineTime),
                showProb = type.showProb,
                pause = type.pause,
                joinUnion = type.joinUnion,
                unionPrice = type.unionPrice,
                priceRatio = type.mobilePriceCmpR,
                status = type.status,
                opt = AccountDownloader.AccountDownloadService.ConvertOptToModel(type.opt),
            };
        }

        /// <summary>
        /// Maps an editor model to a service plan, converting regions and the schedule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static cpcPlanType ToCpcPlanType(MEditor edit)
        {
            var result = new cpcPlanType();
            result.cpcPlanId = edit.planId;
            result.cpcPlanName = edit.planName;
            result.budget = edit.budget;
            result.regions = AccountDownloader.AccountDownloadService.ConvertRegionTargets(edit.regionType, edit.regionTarget);
            // An empty word array is replaced by a one-element array holding a localized string,
            // while null passes through unchanged, so the service receives empty and null
            // differently.
            result.negativeWords = (edit.negativeWords != null && edit.negativeWords.Length == 0) ? new string[] { ResourceAccessor.LocalizedStrings.GetString(26820) } : edit.negativeWords;
            result.exactNegativeWords = (edit.exactNegativeWords != null && edit.exactNegativeWords.Length == 0) ? new string[] { ResourceAccessor.LocalizedStrings.GetString(26820) } : edit.exactNegativeWords;
            // A null schedule stays null; a schedule with no paused hours on any day becomes one
            // item with weekDay 0.
            result.schedule = ToScheduleItemArray(edit.schedule);
            result.pause = edit.pause;
            result.excludeIps = edit.excludeIp;
            result.showProb = edit.showProb;
            result.mobilePriceCmpR = edit.priceRatio;
            result.joinUnion = edit.joinUnion;
            return result;
        }

        /// <summary>
        /// Converts each service plan in order; types must not be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static MInfo[] ToPlanInfos(cpcPlanType[] types)
        {
            var result = new MInfo[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                result[i] = ToPlanInfo(types[i]);
            }
            return result;
        }

        /// <summary>
        /// Keeps index order, which the positional failure matching in AddPlans and UpdatePlans
        /// depends on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static cpcPlanType[] ToCpcPlanTypes(MEditor[] edits)
        {
            var result = new cpcPlanType[edits.Length];
            for (int i = 0; i < edits.Length; i++)
            {
                result[i] = ToCpcPlanType(edits[i]);
            }
            return result;
        }

        /// <summary>
        /// Copies flag and time for each item; a null array stays null rather than becoming empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static OfflineTimeType[] ToOfflineTimes(budgetOfflineTimeItem[] items)
        {
            if (items == null)
            {
                return null;
            }
            var result = new OfflineTimeType[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                result[i] = new OfflineTimeType()
                {
                    flag = items[i].flag,
                    time = items[i].time,
                };
            }
            return result;
        }

        /// <summary>
        /// Expands service schedule ranges into seven day models whose hour flags are 1 except
        /// where a range marks 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static PlanScheduleModel[] ToScheduleModels(scheduleItem[] schedules)
        {
            // A null schedule stays null, keeping "no schedule" distinct from a schedule with no
            // ranges.
            if (schedules == null)
            {
                return null;
            }
            // There are always seven days numbered 1 to 7, even when the service lists fewer.
            var result = new PlanScheduleModel[7];
            // Ranges are grouped by weekDay; groups for a weekDay outside 1 to 7, such as 0, are
            // built but never read.
            Dictionary<int, List<scheduleItem>> day = new Dictionary<int, List<scheduleItem>>();
            foreach (var item1 in schedules)
            {
                List<scheduleItem> sit;
                if (day.TryGetValue(item1.weekDay, out sit))
                {
                    sit.Add(item1);
                }
                else
                {
                    day.Add(item1.weekDay, new List<scheduleItem>() { item1 });
                }
            }
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = new PlanScheduleModel()
                {
                    week = i + 1,
                };
                // Every hour starts at 1, so a day with no ranges ends up fully set.
                for (int h = 0; h < result[i].hour.Length; h++)
                {
                    result[i].hour[h] = 1;
                }
                List<scheduleItem> list;
                // Day i+1 sits at index i: ranges with weekDay 2 fill result[1].
                if (day.TryGetValue(i + 1, out list))
                {
                    foreach (var range in list)
                    {
                        // endHour is exclusive: startHour 9 and endHour 12 clear hours 9, 10 and 11.
                        for (int j = range.startHour; j < range.endHour; j++)
                        {
                            result[i].hour[j] = 0;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns one day's hour flags back into service ranges, the inverse of ToScheduleModels:
        /// each unbroken run of 0 becomes one item. Example: zeros at hours 2, 3 and 7 give the
        /// ranges 2 to 4 and 7 to 8.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<scheduleItem> ToScheduleItems(PlanScheduleModel model)
        {
            List<scheduleItem> items = new List<scheduleItem>();
            scheduleItem item = null;
            for (int i = 0; i < model.hour.Length; i++)
            {
                if (model.hour[i] == 0)
                {
                    // Only the first 0 of a run opens an item; later zeros in the same run extend
                    // it implicitly.
                    if (item == null)
                    {
                        item = new scheduleItem()
                        {
                            startHour = i,
                            weekDay = model.week,
                        };
                    }
                }
                else if (item != null)
                {
                    // The first nonzero hour after a run becomes its exclusive endHour.
                    item.endHour = i;
                    items.Add(item);
                    item = null;
                }
            }
            // A run that reaches the last hour is closed at hour.Length.
            if (item != null)
            {
                item.endHour = model.hour.Length;
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Joins the ranges of all day models into one array for the service.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static scheduleItem[] ToScheduleItemArray(PlanScheduleModel[] models)
        {
            if (models == null)
            {
                return null;
            }
            List<scheduleItem> items = new List<scheduleItem>();
            // all24 stays true only if no day has any hour set to 0; the whole list is then
            // replaced by a single item with weekDay 0 and every other field at its default.
            bool all24 = true;
            for (int i = 0; i < models.Length; i++)
            {
                var temp = ToScheduleItems(models[i]);
                if (temp.Count != 0) all24 = false;
                items.AddRange(temp);
            }
            if (all24)
            {
                items = new List<scheduleItem>() { new scheduleItem() { weekDay = 0 } };
            }
            return items.ToArray();
        }

        /// <summary>
        /// Holds the CSV column position for each known report header, where -1 means the header
        /// was not present.
        /// </summary>
        private class ReportColumnIndexes
        {
            internal volatile int dateIndex = -1;
            internal volatile int planIdIndex = -1;
            internal volatile int planNameIndex = -1;
            internal volatile int displayIndex = -1;
            internal volatile int clickIndex = -1;
            internal volatile int costIndex = -1;
        }
    }
}
