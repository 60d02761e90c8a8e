/*
 * Reads creatives and keywords for a customer's plans from the local database into editable
 * IdeaEdit and KeywordEdit objects, and also provides helpers for material type lookup, upload
 * step selection and file path checks. Each query builds a select on a list table inner-joined to
 * a detail table by id, runs it on the database that DBKeyHelper.GetDBIndex picks for the
 * customer, and maps each returned row field by field. Every query catches its exceptions, logs a
 * localized message and returns an empty list, which is the same result as when no rows match. The
 * material type lookup keeps a lazily built dictionary in the field BTp7ZcmnxJ, which is shared
 * across calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.Login.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using log4net;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Client
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;

    internal partial class MyHelper
    {
        /// <summary>
        /// 获取计划的所有创意
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        
        internal static List<IdeaEdit> QueryIdeaEditByPlan(long customerId, long planId)
        {
            try
            {
                List<IdeaEdit> list = new List<IdeaEdit>();
                // Only the idea id comes from IdeaList; the title, URLs, pause, style and show
                // mode are all read from the SEMIdeaEditor side of the join.
                var selCmd = HuiChuan.IdeaList.Select(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMIdeaEditor.ClickMonitorUrl, HuiChuan.SEMIdeaEditor.Pause, HuiChuan.SEMIdeaEditor.Style, HuiChuan.SEMIdeaEditor.ShowMode
                    , HuiChuan.SEMIdeaEditor.Title, HuiChuan.SEMIdeaEditor.Showurl, HuiChuan.SEMIdeaEditor.Targeturl, HuiChuan.SEMIdeaEditor.Desctext);
                selCmd.InnerJoin(HuiChuan.IdeaList, HuiChuan.SEMIdeaEditor, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMIdeaEditor.IdeaId));
                // The & joins both conditions into one where clause, so only rows of this plan
                // whose editor Style is exactly 10000 come back.
                selCmd.WhereBuilder = HuiChuan.IdeaList.PlanId == planId & HuiChuan.SEMIdeaEditor.Style == 10000;
                var vDataReader = selCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(customerId));
                // A null reader or a zero count ends early with a new empty list, so callers never
                // receive null.
                if (vDataReader == null || vDataReader.Count <= 0)
                {
                    return new List<IdeaEdit>();
                }
                // Read() yields one DataReaderItem per joined row, so an idea with several
                // matching editor rows gives several entries.
                foreach (DataReaderItem vItem in vDataReader.Read())
                {
                    // The id column is cast to string and converted to long, with 0 passed as the
                    // fallback argument.
                    long vIdeaId = MyConvert.ToLong((string)vItem[HuiChuan.IdeaList.IdeaId], 0);
                    IdeaEdit edit = new IdeaEdit()
                    {
                        IdeaId = vIdeaId,
                        ClickMonitorUrl = cValue(vItem[HuiChuan.SEMIdeaEditor.ClickMonitorUrl])
                    };
                    edit.Content = new IdeaContent()
                    {
                        Title = cValue(vItem[HuiChuan.SEMIdeaEditor.Title]),
                        ShowUrl = cValue(vItem[HuiChuan.SEMIdeaEditor.Showurl]),
                        TargetUrl = cValue(vItem[HuiChuan.SEMIdeaEditor.Targeturl]),
                        Desctext = cValue(vItem[HuiChuan.SEMIdeaEditor.Desctext])
                    };
                    edit.Index = 0;
                    // Paused is true only when Pause equals 1; a null Pause, or a value such as 0
                    // or 2, gives false.
                    edit.Paused = cInt(vItem[HuiChuan.SEMIdeaEditor.Pause]) == 1;
                    edit.ShowMode = cInt(vItem[HuiChuan.SEMIdeaEditor.ShowMode]);
                    // GetValueOrDefault turns a null Style into 0, while ShowMode on the line
                    // above keeps whatever cInt returned, null included.
                    edit.Style = cInt(vItem[HuiChuan.SEMIdeaEditor.Style]).GetValueOrDefault();
                    list.Add(edit);
                }

                return list;
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown while mapping a single row, discards the
                // partial list; the method logs localized message 8700 and falls through to the
                // empty list below.
                MyLog.output.Logger.Error(MyLang.GetString(8700), ex);
            }
            return new List<IdeaEdit>();
        }
        /// <summary>
        /// 通过查询数据库获取指定创意
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        internal static List<IdeaEdit> QueryIdeaEditByGroup(long customerId, long planId)
        {
            try
            {
                List<IdeaEdit> list = new List<IdeaEdit>();
                var selCmd = HuiChuan.IdeaList.Select(
                    HuiChuan.IdeaList.IdeaId,
                    HuiChuan.IdeaList.Title,
                    HuiChuan.IdeaList.GroupId,
                    HuiChuan.IdeaList.PlanId,
            HuiChuan.SEMIdea.Showurl,
             HuiChuan.SEMIdea.Targeturl,
                    HuiChuan.SEMIdea.Desctext,
                    HuiChuan.SEMIdea.ShowMode,
                    HuiChuan.SEMIdea.Pause,
             HuiChuan.SEMIdea.Style
                    );

                // The filter compares IdeaList.IdeaId, not PlanId, with the planId argument, so
                // the result holds only the joined rows of that one idea.
                selCmd.WhereBuilder = HuiChuan.IdeaList.IdeaId == planId;
                // This join passes only the SEMIdea table and the column pair, while the other
                // queries here pass both tables.
                selCmd.InnerJoin(HuiChuan.SEMIdea, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.SEMIdea.IdeaId));
                var vDataReader = selCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(customerId));
                if (vDataReader == null || vDataReader.Count <= 0)
                {
                    return new List<IdeaEdit>();
                }
                foreach (DataReaderItem vItem in vDataReader.Read())
                {
                    ReturnArray<UploadImage> imgData = new ReturnArray<UploadImage>();
                    imgData.Datas = new UploadImage[0];
                    long vIdeaId = MyConvert.ToLong((string)vItem[HuiChuan.IdeaList.IdeaId], 0);
                    // GroupId and PlanId are unwrapped with .Value, so a null in either column
                    // throws, and the catch then returns an empty list for the whole call.
                    IdeaEdit edit = new IdeaEdit()
                    {
                        GroupId = cLong(vItem[HuiChuan.IdeaList.GroupId]).Value,
                        PlanId = cLong(vItem[HuiChuan.IdeaList.PlanId]).Value,
                        IdeaId = vIdeaId
                    };
                    // Title comes from IdeaList, while the show URL, target URL and description
                    // come from SEMIdea.
                    edit.Content = new IdeaContent()
                    {
                        Title = cValue(vItem[HuiChuan.IdeaList.Title]),
                        ShowUrl = cValue(vItem[HuiChuan.SEMIdea.Showurl]),
                        TargetUrl = cValue(vItem[HuiChuan.SEMIdea.Targeturl]),
                        Desctext = cValue(vItem[HuiChuan.SEMIdea.Desctext])
                    };
                    edit.Index = 0;
                    // As in the plan query, only a Pause of exactly 1 marks the creative as
                    // paused.
                    edit.Paused = cInt(vItem[HuiChuan.SEMIdea.Pause]) == 1;
                    edit.ShowMode = cInt(vItem[HuiChuan.SEMIdea.ShowMode]);
                    edit.Style = cInt(vItem[HuiChuan.SEMIdea.Style]).GetValueOrDefault();

                    list.Add(edit);
                }
                return list;
            }
            catch (Exception ex)
            {
                // A failure logs the same message 8700 used by the other idea queries.
                MyLog.output.Logger.Error(MyLang.GetString(8700), ex);
                return new List<IdeaEdit>();
            }
        }
        /// <summary>
        /// 获取计划下关键词
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        internal static List<KeywordEdit> QueryKeywordEdit(long customerId, long planId)
        {
            try
            {
                List<KeywordEdit> list = new List<KeywordEdit>();
                var selCmd = HuiChuan.KeywordList.Select(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordList.PlanId
                    , HuiChuan.KeywordEditor.Keyword, HuiChuan.KeywordEditor.Price
                    , HuiChuan.KeywordEditor.DestinationUrl, HuiChuan.KeywordEditor.MatchType, HuiChuan.KeywordEditor.Pause);
                // Keywords are filtered by plan only; unlike the idea queries there is no style
                // condition.
                selCmd.WhereBuilder = HuiChuan.KeywordList.PlanId == planId;
                selCmd.InnerJoin(HuiChuan.KeywordList, HuiChuan.KeywordEditor, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId));
                var vDataReader = selCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(customerId));
                if (vDataReader == null || vDataReader.Count <= 0)
                {
                    return new List<KeywordEdit>();
                }
                foreach (DataReaderItem vItem in vDataReader.Read())
                {
                    long keywordId = MyConvert.ToLong((string)vItem[HuiChuan.KeywordList.KeywordId], 0);
                    // PlanId is copied from the argument rather than read from the row, and
                    // GroupId is left unset.
                    KeywordEdit edit = new KeywordEdit()
                    {
                        PlanId = planId,
                        KeywordId = keywordId,
                        Keyword = cValue(vItem[HuiChuan.KeywordEditor.Keyword]),
                        Price = cDecimalValue(vItem[HuiChuan.KeywordEditor.Price]),
                        DestinationUrl = cValue(vItem[HuiChuan.KeywordEditor.DestinationUrl]),
                        MatchType = cInt(vItem[HuiChuan.KeywordEditor.MatchType])
                    };
                    // Pause becomes true only for a stored value of 1; null and every other value
                    // give false.
                    edit.Pause = cInt(vItem[HuiChuan.KeywordEditor.Pause]) == 1;
                    list.Add(edit);
                }
                return list;
            }
            catch (Exception ex)
            {
                // A failure logs localized message 8746 and returns an empty list, the same as
                // when no keywords are found.
                MyLog.output.Logger.Error(MyLang.GetString(8746), ex);
                return new List<KeywordEdit>();
            }
        }

        /// <summary>
        /// 通过查询数据库获取指定关键词
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="planId"></param>
        /// <returns></returns>
        internal static List<KeywordEdit> QueryKeywordEditByGroup(long customerId, long planId)
        {
            try
            {
                List<KeywordEdit> list = new List<KeywordEdit>();
                var selCmd = HuiChuan.KeywordList.Select(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordList.GroupId
                    , HuiChuan.KeywordList.PlanId
                    , HuiChuan.KeywordEditor.Keyword, HuiChuan.KeywordEditor.Price
                    , HuiChuan.KeywordEditor.DestinationUrl, HuiChuan.KeywordEditor.MatchType, HuiChuan.KeywordEditor.Pause);
                // The planId argument is compared with KeywordId, so this fetches the rows of one
                // keyword by its id.
                selCmd.WhereBuilder = HuiChuan.KeywordList.KeywordId == planId;
                selCmd.InnerJoin(HuiChuan.KeywordList, HuiChuan.KeywordEditor, new ColumnPair(HuiChuan.KeywordList.KeywordId, HuiChuan.KeywordEditor.KeywordId));
                var vDataReader = selCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(customerId));
                if (vDataReader == null || vDataReader.Count <= 0)
                {
                    return new List<KeywordEdit>();
                }
                foreach (DataReaderItem vItem in vDataReader.Read())
                {
                    long keywordId = MyConvert.ToLong((string)vItem[HuiChuan.KeywordList.KeywordId], 0);
                    KeywordEdit edit = new KeywordEdit()
                    {
                        GroupId = cLong(vItem[HuiChuan.KeywordList.GroupId]),
                        PlanId = cLong(vItem[HuiChuan.KeywordList.PlanId]),
                        KeywordId = keywordId,
                        Keyword = cValue(vItem[HuiChuan.KeywordEditor.Keyword]),
                        Price = cDecimalValue(vItem[HuiChuan.KeywordEditor.Price]),
                        DestinationUrl = cValue(vItem[HuiChuan.KeywordEditor.DestinationUrl]),
                        MatchType = cInt(vItem[HuiChuan.KeywordEditor.MatchType])
                    };
                    edit.Pause = cInt(vItem[HuiChuan.KeywordEditor.Pause]) == 1;
                    list.Add(edit);
                }
                return list;
            }
            catch (Exception ex)
            {
                // A failure logs localized message 8790 and returns an empty list.
                MyLog.output.Logger.Error(MyLang.GetString(8790), ex);
                return new List<KeywordEdit>();
            }
        }

        /// <summary>
        /// Matches vType against each enum value's GetAttachBinderData text; an unknown string
        /// returns tDefault, which is S unless the caller passes another value.
        /// </summary>
        public static ELocalMateriayType GetELocalMateriayTypeByString(string vType, ELocalMateriayType tDefault = ELocalMateriayType.S)
        {
            try
            {
                // The lookup table is built on the first call and kept in BTp7ZcmnxJ, so later
                // calls only do the dictionary lookup.
                if (BTp7ZcmnxJ == null)
                {
                    BTp7ZcmnxJ = new Dictionary<string, ELocalMateriayType>();
                    foreach (ELocalMateriayType item in Enum.GetValues(typeof(ELocalMateriayType)))
                    {
                        // Add throws if two enum values share the same attached text, and the
                        // catch below then returns tDefault.
                        BTp7ZcmnxJ.Add(item.GetAttachBinderData(), item);
                    }
                }
                ELocalMateriayType localType;
                // A null vType makes the dictionary lookup throw ArgumentNullException, which the
                // catch also turns into tDefault.
                if (BTp7ZcmnxJ.TryGetValue(vType, out localType))
                {
                    return localType;
                }
                return tDefault;
            }
            catch (Exception ex)
            {
                MyLog.output.Logger.Error(MyLang.GetString(8844), ex);
                return tDefault;
            }
        }

        /// <summary>
        /// 获取下一个更新步骤
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        public static EProceduralStyle GetProceduralStyle(EIdeaStyle style)
        {
            // Each idea style picks its matching "getting upload address" step; for example, 视频信息流
            // gives 正在获取上传地址_视频信息流.
            switch (style)
            {
                case EIdeaStyle.大图:
                    return EProceduralStyle.正在获取上传地址;
                case EIdeaStyle.信息流:
                    return EProceduralStyle.正在获取上传地址_信息流;
                case EIdeaStyle.组图:
                    return EProceduralStyle.正在获取上传地址_组图;
                case EIdeaStyle.视频:
                    return EProceduralStyle.正在获取上传地址_视频;
                case EIdeaStyle.视频信息流:
                    return EProceduralStyle.正在获取上传地址_视频信息流;
                case EIdeaStyle.视频组图:
                    return EProceduralStyle.正在获取上传地址_视频组图;
                // 氢车联动 shares the 视频组图 step rather than having a step of its own.
                case EIdeaStyle.氢车联动:
                    return EProceduralStyle.正在获取上传地址_视频组图;
                default:

                    // Any style not listed falls back to the same step as 大图.
                    return EProceduralStyle.正在获取上传地址;
            }
        }

        /// <summary>
        /// Returns an empty string when the path names an existing file that can be opened for
        /// reading; otherwise it returns localized error text for display.
        /// </summary>
        public static string GetFilePathError(string vFilePath)
        {
            try
            {
                // A null, empty or nonexistent path returns message 8882 without trying to open
                // anything.
                if (string.IsNullOrEmpty(vFilePath) || !File.Exists(vFilePath))
                {
                    return MyLang.GetString(8882);
                }
                try
                {
                    // Opening the file with read access and disposing it at once checks that the
                    // file can actually be read, for example that it is not locked against reading
                    // or denied by permissions.
                    using (FileStream vFileStream = new FileStream(vFilePath, FileMode.Open, FileAccess.Read))
                    {
                    }
                }
                catch (Exception ex)
                {
                    // The exception text is appended to localized prefix 8896, so the caller sees
                    // both the general error and the specific cause.
                    return MyLang.GetString(8896) + ex.Message;
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                // Only unexpected errors from the outer checks are logged; a failed open above is
                // returned without logging.
                MyLog.output.Logger.Error(ex);
                return ex.Message;
            }
        }

        internal static List<IdeaEdit> QueryFeedIdeaEdit(long customerId, long vGroupId, long vPlanId)
        {
            try
            {
                List<IdeaEdit> list = new List<IdeaEdit>();
                // Feed creative fields are read from Idea, with only the id and the title taken
                // from IdeaList.
                var selCmd = HuiChuan.IdeaList.Select(
                    HuiChuan.IdeaList.IdeaId,
                    HuiChuan.Idea.AttachCreative,
                    HuiChuan.Idea.ClickMonitorUrl,
                    HuiChuan.Idea.ExposureMonitorUrl,
                    HuiChuan.Idea.Description,
                    HuiChuan.Idea.SubTitle,
                    HuiChuan.Idea.Pic1Img,
                    HuiChuan.Idea.Pic2Img,
                    HuiChuan.Idea.Pic3Img,
                    HuiChuan.Idea.Source,
                    HuiChuan.IdeaList.Title,
                    HuiChuan.Idea.Industry,
                    HuiChuan.Idea.Label,
                    HuiChuan.Idea.LogoId,
                    HuiChuan.Idea.Pause,
                    HuiChuan.Idea.ShowMode,
                    HuiChuan.Idea.Style,
                    HuiChuan.Idea.VideoId,
                    HuiChuan.Idea.Wildcards
                    );
                // Rows are limited to the plan and to Idea.Style values of 64 or less; vGroupId
                // plays no part in the filter.
                selCmd.WhereBuilder = HuiChuan.IdeaList.PlanId == vPlanId & HuiChuan.Idea.Style <= 64;
                selCmd.InnerJoin(HuiChuan.IdeaList, HuiChuan.Idea, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.Idea.IdeaId));
                var vDataReader = selCmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(customerId));
                if (vDataReader == null || vDataReader.Count <= 0)
                {
                    return new List<IdeaEdit>();
                }
                foreach (DataReaderItem vItem in vDataReader.Read())
                {
                    long vIdeaId = MyConvert.ToLong((string)vItem[HuiChuan.IdeaList.IdeaId], 0);
                    // GroupId and PlanId come from the arguments for every row, not from the
                    // database, so they are only correct if the caller passes the matching group.
                    IdeaEdit edit = new IdeaEdit()
                    {
                        GroupId = vGroupId,
                        PlanId = vPlanId,
                        IdeaId = vIdeaId,
                        AttachCreative = cValue(vItem[HuiChuan.Idea.AttachCreative]),
                        ClickMonitorUrl = cValue(vItem[HuiChuan.Idea.ClickMonitorUrl]),
                        ExposureMonitorUrl = cValue(vItem[HuiChuan.Idea.ExposureMonitorUrl])
                    };
                    edit.Content = new IdeaContent()
                    {
                        Description = cValue(vItem[HuiChuan.Idea.Description]),
                        HalfTitle = cValue(vItem[HuiChuan.Idea.SubTitle]),
                        Pic1Img = cValue(vItem[HuiChuan.Idea.Pic1Img]),
                        Pic2Img = cValue(vItem[HuiChuan.Idea.Pic2Img]),
                        Pic3Img = cValue(vItem[HuiChuan.Idea.Pic3Img]),
                        Source = cValue(vItem[HuiChuan.Idea.Source]),
                        Title = cValue(vItem[HuiChuan.IdeaList.Title])
                    };
                    edit.Index = 0;
                    // Industry and Label are stored as JSON text and deserialized here into an int
                    // array and a string array.
                    edit.Industry = MyJson.Deserialize<int[]>(cValue(vItem[HuiChuan.Idea.Industry]));
                    edit.Label = MyJson.Deserialize<string[]>(cValue(vItem[HuiChuan.Idea.Label]));
                    // LogoId and VideoId take cLong's result directly, without .Value.
                    edit.LogoId = cLong(vItem[HuiChuan.Idea.LogoId]);
                    edit.Paused = cInt(vItem[HuiChuan.Idea.Pause]) == 1;
                    edit.ShowMode = cInt(vItem[HuiChuan.Idea.ShowMode]);
                    // A null Style becomes 0 through GetValueOrDefault, which also falls within
                    // the filter's range of 64 or less.
                    edit.Style = cInt(vItem[HuiChuan.Idea.Style]).GetValueOrDefault();
                    edit.VideoId = cLong(vItem[HuiChuan.Idea.VideoId]);
                    edit.Wildcards = cValue(vItem[HuiChuan.Idea.Wildcards]);
                    list.Add(edit);
                }
                return list;
            }
            catch (Exception ex)
            {
                // A failure logs the same message 8700 as the other idea queries and returns an
                // empty list.
                MyLog.output.Logger.Error(MyLang.GetString(8700), ex);
                return new List<IdeaEdit>();
            }
        }
    }
}
