/*
 * Reads one idea's stored fields from the IdeaList table joined to Idea, uploads its stored
 * pictures through BIdea.UploadImageInfo, and builds IdeaEdit objects from each row plus the
 * returned image addresses. GetIndustryText looks up industry-tree node names by id and joins them
 * with given region texts into one string. Small helpers turn null or DBNull cells into null
 * numbers or strings, and the last two build a default Targeting for an objective type and copy
 * thumbnail sizes into System.Windows.Size. Both query methods catch any exception, log it through
 * ClientLog.Logger and return an empty list or a fixed fallback text instead of throwing.
 */
using EGender = QuaveNor.Feed.Lanmenia.EGender;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.HuiChuan.Client;
using GHNq0XPexM8iHBgsEQ;

namespace HuiChuanClientData
{
    partial class HuiChuanClientQueries
    {
        /// <summary>
        /// Returns one IdeaEdit per row whose IdeaId equals ideaId, read from the database that
        /// DBKeyHelper.GetDBIndex picks for accountId; the account id also goes to the image
        /// upload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<IdeaEdit> GetIdeaEdits(long accountId, long ideaId)
        {
            try
            {
                List<IdeaEdit> ideaEdits = new List<IdeaEdit>();
                // 获取创意信息
                Command cmd = HuiChuan.IdeaList.Select(                 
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
                    HuiChuan.Idea.Wildcards,
                    HuiChuan.IdeaList.GroupId,
                    HuiChuan.IdeaList.PlanId);
                cmd.WhereBuilder = HuiChuan.IdeaList.IdeaId == ideaId;
                // The inner join on IdeaId means an IdeaList row with no matching Idea row is
                // never returned.
                cmd.InnerJoin(HuiChuan.IdeaList, HuiChuan.Idea, new ColumnPair(HuiChuan.IdeaList.IdeaId, HuiChuan.Idea.IdeaId));
                DataReader reader = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // A null reader and a reader with no rows both end in an empty list, the same
                // result as a failure.
                if (reader == null || reader.Count <= 0)
                {
                    return new List<IdeaEdit>();
                }
                foreach (DataReaderItem item in reader.Read())
                {
                    #region   //获取默认创意图片
                    // Pictures are gathered in column order Pic1, Pic2, Pic3, skipping empty
                    // cells, so a row with only Pic1 and Pic3 gives a two-item list with the third
                    // picture at index 1.
                    var listPicUrl = new List<string>();
                    //获取创意默认图
                    //1图创意
                    string pic1 =Convert.ToString(item[HuiChuan.Idea.Pic1Img]);
                    if (!string.IsNullOrEmpty(pic1))
                    {
                        listPicUrl.Add(pic1);
                    }
                    //2图创意
                    string pic12 = Convert.ToString(item[HuiChuan.Idea.Pic2Img]);
                    if (!string.IsNullOrEmpty(pic12))
                    {
                        listPicUrl.Add(pic12);
                    }
                    //3图创意
                    string pic13 = Convert.ToString(item[HuiChuan.Idea.Pic3Img]);
                    if (!string.IsNullOrEmpty(pic13))
                    {
                        listPicUrl.Add(pic13);
                    }
                    #endregion
                    #region  //上传创意默认图到惠川获得图片地址
                    // Starting from an empty Datas array means a row without pictures makes no
                    // upload call, and the picture checks below then set all three images to null.
                    ReturnArray<UploadImage> array = new ReturnArray<UploadImage>() { Datas = new UploadImage[0] };
                    if (listPicUrl.Count > 0)
                    {
                        // The upload result replaces the empty default; it may come back null or
                        // with null Datas, which the ?. and ?? checks below turn into null images.
                        array= BIdea.UploadImageInfo(accountId, listPicUrl.ToArray());
                    }
                    #endregion
                    // The IdeaId cell is cast to string before parsing, so a cell holding another
                    // type throws InvalidCastException and the whole call returns an empty list;
                    // 0L is passed as MyConvert.ToLong's default.
                    long itemId= MyConvert.ToLong((string)item[HuiChuan.IdeaList.IdeaId], 0L);
                    // GroupId and PlanId use .Value, so a null cell in either throws and ends the
                    // whole call with an empty list. Uploaded images go to Pic1Img..Pic3Img by
                    // position in Datas, not by source column: stored Pic1 and Pic3 fill Pic1Img
                    // and Pic2Img and leave Pic3Img null. Paused is true only for a Pause value of
                    // 1, and a null Style becomes 0.
                    IdeaEdit ideaEdit = new IdeaEdit
                    {
                        GroupId = GetInt64Nullable(item[HuiChuan.IdeaList.GroupId]).Value,
                        PlanId = GetInt64Nullable(item[HuiChuan.IdeaList.PlanId]).Value,
                        IdeaId = itemId,
                        AttachCreative = GetNewStringNull(item[HuiChuan.Idea.AttachCreative]),
                        ClickMonitorUrl = GetNewStringNull(item[HuiChuan.Idea.ClickMonitorUrl]),
                        ExposureMonitorUrl = GetNewStringNull(item[HuiChuan.Idea.ExposureMonitorUrl]),
                        Content = new IdeaContent
                        {
                            Description = GetNewStringNull(item[HuiChuan.Idea.Description]),
                            HalfTitle = GetNewStringNull(item[HuiChuan.Idea.SubTitle]),
                            Pic1Img = (array?.Datas?.Length ?? 0) <= 0 ? null : array?.Datas[0].HcImageUrl,
                            Pic2Img = (array?.Datas?.Length ?? 0) <= 1 ? null : array?.Datas[1].HcImageUrl,
                            Pic3Img = (array?.Datas?.Length ?? 0) <= 2 ? null : array?.Datas[2].HcImageUrl,
                            Source = GetNewStringNull(item[HuiChuan.Idea.Source]),
                            Title = GetNewStringNull(item[HuiChuan.IdeaList.Title])
                        },
                        Index = 0,
                        Industry =MyJson.Deserialize<int[]>(GetNewStringNull(item[HuiChuan.Idea.Industry])),
                        Label = MyJson.Deserialize<string[]>(GetNewStringNull(item[HuiChuan.Idea.Label])),
                        LogoId = GetInt64Nullable(item[HuiChuan.Idea.LogoId]),
                        Paused = 1 == GetIntNullable(item[HuiChuan.Idea.Pause]),
                        ShowMode = GetIntNullable(item[HuiChuan.Idea.ShowMode]),
                        Style = GetIntNullable(item[HuiChuan.Idea.Style]).GetValueOrDefault(),
                        VideoId = GetInt64Nullable(item[HuiChuan.Idea.VideoId]),
                        Wildcards = GetNewStringNull(item[HuiChuan.Idea.Wildcards]),
                    };
                    ideaEdits.Add(ideaEdit);
                }
                return ideaEdits;
            }
            catch (Exception ex)
            {
                // After logging, the caller gets an empty list and cannot tell a failure from an
                // idea with no rows.
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8700), ex);
                return new List<IdeaEdit>();
            }
        }

        /// <summary>
        /// Returns the industry names for the ids in arrRegionTree followed by the arrRegions
        /// texts, or the fallback text RCI7UiLdhuU(8922) when either array is null or empty, when
        /// its first item matches an empty string or RCI7UiLdhuU(8914), or when anything throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetIndustryText(long accountId, string[] arrRegions, int[] arrRegionTree)
        {
            try
            {
                if (arrRegions == null || arrRegions.Length == 0 || arrRegions[0].Equals(string.Empty) || arrRegions[0].Equals(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914)))
                {
                    return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8922);
                }

                if (arrRegionTree == null || arrRegionTree.Length == 0 || arrRegionTree[0].Equals(string.Empty) || arrRegionTree[0].Equals(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8914)))
                {
                    return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8922);
                }

                // Each id is wrapped as a Value so the array can be compared with the Id column in
                // one query.
                var lViewRegionTreeID = new List<Value>();
                foreach (var region in arrRegionTree)
                {
                    lViewRegionTreeID.Add(new Value(region));
                }

                var arrTreeRegion = new List<string>();
                Command lCmdRegionTree = HuiChuan.MaterialCreativeIndustryTree.Select(
                    HuiChuan.MaterialCreativeIndustryTree.Name);
                lCmdRegionTree.WhereBuilder = HuiChuan.MaterialCreativeIndustryTree.Id == lViewRegionTreeID.ToArray();

                DataReader lReaderTree = lCmdRegionTree.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
                // A null reader leaves the name list empty, so only the region part is added
                // below.
                if (lReaderTree != null)
                {
                    foreach (DataReaderItem item in lReaderTree.Read())
                    {
                        arrTreeRegion.Add(item[HuiChuan.MaterialCreativeIndustryTree.Name].ToString());
                    }
                }

                // The text is built as prefix RCI7UiLdhuU(8932) plus names joined by
                // RCI7UiLdhuU(8942), then prefix RCI7UiLdhuU(8948) plus regions joined by the same
                // separator, and finally trimmed; names {A, B} and regions {x} give prefix1 + A +
                // separator + B + prefix2 + x.
                var lRegionStr = string.Empty;
                if (arrTreeRegion.Count > 0)
                {
                    lRegionStr = lRegionStr + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8932) + string.Join(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8942), arrTreeRegion);
                }

                if (arrRegions != null && arrRegions.Length != 0)
                {
                    lRegionStr = lRegionStr + hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8948) + string.Join(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8942), arrRegions);
                }

                if (string.IsNullOrEmpty(lRegionStr))
                {
                    return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8922);
                }
                return lRegionStr.Trim();
            }
            catch (Exception ex)
            {
                // Errors are logged and answered with the same fallback text used for empty input.
                ClientLog.Logger.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8960), ex);
                return hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8922);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double? GetDoubleNullable(object value)
        {
            if (value == null
                || value == DBNull.Value)
            {
                return null;
            }

            return Prilarix.Common.MyConvert.ToDouble(value, 0);
        }
        /// <summary>
        /// Null and DBNull give null; other values go through MyConvert.ToInt with 0 as default, so
        /// a null Pause cell compares unequal to 1 in GetIdeaEdits.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? GetIntNullable(object value)
        {
            if (value == null
                || value == DBNull.Value)
            {
                return null;
            }

            return Prilarix.Common.MyConvert.ToInt(value, 0);
        }
        /// <summary>
        /// Null and DBNull give null; other values go through MyConvert.ToLong with 0 as default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long? GetInt64Nullable(object value)
        {
            if (value == null
                || value == DBNull.Value)
            {
                return null;
            }

            return Prilarix.Common.MyConvert.ToLong(value, 0);
        }
        /// <summary>
        /// Null and DBNull give null; any other value becomes its ToString text, so a number cell
        /// of 5 yields "5".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetNewStringNull(object value)
        {
            if (value == null
                || value == DBNull.Value)
            {
                return null;
            }

            return value.ToString();
        }
        /// <summary>
        /// Both platform texts start as RCI7UiLdhuU(9016); LandpageWebsite and LandpageApp each
        /// replace both with their own text, and any other objective type keeps the starting value,
        /// so Platform and platformKeyword always end up equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Targeting GetDefaultTargeting(EObjectiveType pType)
        {
            var lTargeting = new Targeting();
            var lPlatformKeyword = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9016);
            var lPlatform = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9016);
            var lAudienceTargeting = EAudienceTargeting.None;
            
            if (pType == EObjectiveType.LandpageWebsite)
            {
                lPlatform = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9026);
                lPlatformKeyword = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9026);   
            }

            if (pType == EObjectiveType.LandpageApp)
            {
                lPlatform = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9036);
                lPlatformKeyword = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9036);
            }

            // Every field below except the two platform fields is fixed whatever pType is: no
            // audience or gender targeting, no region lists, allRegionKeyword 1, and fixed Age and
            // NetworkEnv texts.
            lTargeting.AudienceTargeting = lAudienceTargeting;
            lTargeting.AllRegion = ERegionType.None;
            lTargeting.RegionPeople = null;
            lTargeting.Region = null;
            lTargeting.allRegionKeyword = 1;
            lTargeting.regionKeyword = null;
            lTargeting.platformKeyword = lPlatformKeyword;
            lTargeting.Gender = EGender.None;
            lTargeting.Age = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(7516);
            lTargeting.Interest = null;
            lTargeting.Word = null;
            lTargeting.Url = null;
            lTargeting.App = null;
            lTargeting.Appcategory = null;
            lTargeting.NetworkEnv = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9046);
            lTargeting.IntelliTargeting = null;
            lTargeting.Platform = lPlatform;
            return lTargeting;
        }

        /// <summary>
        /// A null or empty input gives null rather than an empty list, so callers must check for
        /// null; otherwise each size maps in order to a new Size with the same Width and Height.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<System.Windows.Size> ToWindowsSizes(List<QuaveNor.Thumbnail.Size> sizes)
        {
            if (sizes != null && sizes.Count > 0)
            {
                var windowsSizes = new List<System.Windows.Size>();
                foreach (var size in sizes)
                {
                    // System.Windows.Size throws ArgumentException when Width or Height is set to
                    // a negative value, so a negative thumbnail size makes this call throw.
                    windowsSizes.Add(new System.Windows.Size()
                    {
                        Width = size.Width,
                        Height = size.Height
                    });
                }
                return windowsSizes;
            }
            return null;
        }
    }
}
