/*
 * Reads creative, promotion-card, commerce-card and industry rows for a user and maps them into
 * QuaveNor API model objects or a summary string. Each query method builds a column list and a
 * WhereBuilder, then runs the query against the database index that Helper.DBKeyHelper.GetDBIndex
 * returns for the userId. Each row is turned into a model object through the converter helpers at
 * the end of the class, which map null, DBNull and empty values to null and parse JSON list
 * columns. Every query method catches any exception, logs it, and returns an empty result or the
 * fallback string, so callers cannot tell a failure from a query that found nothing.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor.Toutiao;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using CommerceCards = global::QuaveNor.Model.CommerceCards;
using PromotionCard = global::QuaveNor.Model.PromotionCard;
using CustomCreativeList = global::QuaveNor.Toutiao.Api.CreativeService.CustomCreativeList;

namespace Prilarix.TouTiao.Sync.List
{
    internal partial class TouTiaoDataSwitch
    {
        #region 创意
        /// <summary>
        /// Maps idea rows into CustomCreativeList objects, including abstract materials built from
        /// the two abstract JSON columns. Either all creatives of one plan are returned or the
        /// single creative matching IdeaId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CustomCreativeList> GetCreativesByPlanId(long userId, long planId, long IdeaId = 0)
        {
            try
            {
                List<CustomCreativeList> dataList = new List<CustomCreativeList>();

                SqlColumn[] cols = new SqlColumn[]
                {
                    Idea.ImageMode,
                    Idea.Title,
                    Idea.CreativeWordIds,
                    Idea.ImageId,
                    Idea.ImageIds,
                    Idea.Videoid,
                    Idea.PlayableInfo,
                    Idea.ComponentInfo,
                    Idea.ThirdPartyId,
                    Idea.DerivePosterCid,
                    Idea.IdeaId,
                    Idea.StructAbstractInfo,
                    Idea.TextAbstractInfo
                };
                WhereBuilder wb = new WhereBuilder();

                // The default IdeaId of 0 means filter by plan; any other value filters by
                // creative id alone and planId is ignored. For example (u, 10, 0) reads plan 10,
                // while (u, 10, 55) reads only creative 55.
                if (IdeaId == 0)
                {
                    wb.And(IdeaList.PlanId == planId);
                }
                else
                {
                    wb.And(IdeaList.IdeaId == IdeaId);
                }
                var cmd = Idea.Select(cols);

                #region 分表新链接
                cmd.WhereBuilder = wb;
                // The userId selects which database index is queried; every query in this class
                // picks its database this way.
                DataReader reader = cmd.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(userId));
                // A missing reader or zero rows returns a fresh empty list rather than dataList,
                // so the result is never null.
                if (reader == null || reader.Count <= 0)
                    return new List<CustomCreativeList>();

                foreach (var item in reader.Read())
                {
                    // Calling .Value on a null image mode throws, and the catch then turns the
                    // whole call into an empty list, dropping rows already mapped.
                    var customCreativeList = new CustomCreativeList
                    {
                        ImageMode =
                            (EMaterialType1) ConvertNullableInt(item[Idea.ImageMode]).Value
                    };

                    // For the two video modes only VideoMaterial is set, from the single image id
                    // and video id columns; for any other mode only ImageMaterials is set.
                    if (customCreativeList.ImageMode == EMaterialType1.SelfBuildVideo ||
                        customCreativeList.ImageMode == EMaterialType1.CustomVideo)
                    {
                        customCreativeList.VideoMaterial = new VideoMaterial()
                        {
                            ImageInfo = new ImageInfo2()
                            {
                                ImageId = ConvertNullable(item[Idea.ImageId])
                            },
                            VideoInfo = new VideoInfo()
                            {
                                VideoId = ConvertNullable(item[Idea.Videoid])
                            }
                        };
                    }
                    else
                    {
                        // ImageIds holds a JSON list; one new ImageMaterials is created per entry,
                        // so the count matches the stored list, but the entry values are not
                        // passed into them. A null or empty column gives a null list.
                        customCreativeList.ImageMaterials = ConvertNullable<string>(item[Idea.ImageIds])
                            ?.ToArray().Select(p => new ImageMaterials()).ToList();
                    }

                    // WordList follows the same pattern over the long ids parsed from
                    // CreativeWordIds: one WordList per id.
                    customCreativeList.TitleMaterial = new TitleMaterial()
                    {
                        Title =  ConvertNullable(item[Idea.Title]),
                        WordList =  ConvertNullable<long>(item[Idea.CreativeWordIds])?.ToArray().Select(p => new WordList()).ToList()
                    };

                    // ConvertNullable also returns null for an empty string, so an empty playable
                    // column leaves PlayableMaterial null.
                    if (ConvertNullable(item[Idea.PlayableInfo]) != null)
                    {
                        customCreativeList.PlayableMaterial = new PlayableMaterial()
                        {
                            PlayableInfo = new PlayableInfo()
                            {
                                PlayableUrl =  ConvertNullable(item[Idea.PlayableInfo])
                            }
                        };
                    }

                    // ComponentInfo is parsed as a JSON list of ComponentMaterials and copied to
                    // an array; it stays null when the column is null, empty or the string-table
                    // sentinel.
                    customCreativeList.ComponentMaterials =  ConvertNullable<ComponentMaterials>(item[Idea.ComponentInfo])
                        ?.ToArray();

                    customCreativeList.DerivePosterCid = ConvertNullableInt(item[Idea.DerivePosterCid]);
                    customCreativeList.ThirdPartyId = ConvertNullable(item[Idea.ThirdPartyId]);
                    // CreativeId comes from the IdeaId column that was selected above.
                    customCreativeList.CreativeId = ConvertNullableLong(item[Idea.IdeaId]);

                    // These two columns are cast straight to string and parsed by MyJson rather
                    // than going through the converters; any exception here ends in the catch.
                    var structs = MyJson.Deserialize<List<StructAbstractInfo>>((string)item[Idea.StructAbstractInfo]);
                    var text = MyJson.Deserialize<TextAbstractInfo>((string)item[Idea.TextAbstractInfo]);

                    // Struct entries are added first and the text entry last; for example 2
                    // structs plus a text give 3 AbstractMaterials in that order.
                    if (structs != null || text != null)
                    {
                        var abstractMaterials = new List<AbstractMaterials>();
                        if (structs != null)
                            foreach (var item2 in structs)
                            {
                                abstractMaterials.Add(new AbstractMaterials()
                                {
                                    StructAbstractInfo = item2
                                });
                            }

                        if (text != null)
                            abstractMaterials.Add(new AbstractMaterials()
                            {
                                TextAbstractInfo = text
                            });

                        // If structs is an empty list and text is null the list stays empty, and
                        // AbstractMaterials is left unset instead of becoming an empty array.
                        if (abstractMaterials.Count > 0)
                            customCreativeList.AbstractMaterials = abstractMaterials.ToArray();
                    }

                    dataList.Add(customCreativeList);
                }
                #endregion
                return dataList;
            }
            catch (Exception ex)
            {
                // The error is logged with a string-table message and the exception; a new empty
                // list is returned.
                HelperLog.Logger.Error(StringTable.Get(107506), ex);
                return new List<CustomCreativeList>();
            }
        }
        #endregion

        #region 自定义创意相关

        /// <summary>
        /// 根据创意Id获取创意
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="creativeId">创意Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CustomCreativeList> GetCreativeByCreativeId(long userId, long creativeId)
        {
            // Works like GetCreativesByPlanId, but filters by creative id only and does not select
            // the abstract columns, so AbstractMaterials is never set here.
            try
            {
                List<CustomCreativeList> dataList = new List<CustomCreativeList>();

                SqlColumn[] cols = new SqlColumn[]
                {
                    Idea.ImageMode,
                    Idea.Title,
                    Idea.CreativeWordIds,
                    Idea.ImageId,
                    Idea.ImageIds,
                    Idea.Videoid,
                    Idea.PlayableInfo,
                    Idea.ComponentInfo,
                    Idea.ThirdPartyId,
                    Idea.DerivePosterCid,
                    Idea.IdeaId
                };
                WhereBuilder wb = new WhereBuilder();
                wb.And(IdeaList.IdeaId == creativeId);
                var cmd = Idea.Select(cols);
                cmd.WhereBuilder = wb;

                // The database index again comes from the userId; a missing reader or zero rows
                // gives a new empty list.
                DataReader reader = cmd.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(userId));
                if (reader == null || reader.Count <= 0)
                    return new List<CustomCreativeList>();

                foreach (var item in reader.Read())
                {
                    var customCreativeList = new CustomCreativeList
                    {
                        ImageMode = (EMaterialType1)ConvertNullableInt(item[Idea.ImageMode]).Value
                    };

                    if (customCreativeList.ImageMode == EMaterialType1.SelfBuildVideo ||
                        customCreativeList.ImageMode == EMaterialType1.CustomVideo)
                    {
                        customCreativeList.VideoMaterial = new VideoMaterial()
                        {
                            ImageInfo = new ImageInfo2()
                            {
                                ImageId = ConvertNullable(item[Idea.ImageId])
                            },
                            VideoInfo = new VideoInfo()
                            {
                                VideoId = ConvertNullable(item[Idea.Videoid])
                            }
                        };
                    }
                    else
                    {
                        customCreativeList.ImageMaterials = ConvertNullable<string>(item[Idea.ImageIds])
                            ?.ToArray().Select(p => new ImageMaterials()).ToList();
                    }

                    // The title gets two string-table replacements in order, the second running on
                    // the output of the first; a null title stays null through the ?. operator.
                    customCreativeList.TitleMaterial = new TitleMaterial()
                    {
                        Title = ConvertNullable(item[Idea.Title])?.Replace(StringTable.Get(24010), StringTable.Get(10536))
                            .Replace(StringTable.Get(24016), StringTable.Get(10542)),
                        WordList = ConvertNullable<long>(item[Idea.CreativeWordIds])?.ToArray()
                            .Select(p => new WordList()).ToList()
                    };

                    if (ConvertNullable(item[Idea.PlayableInfo]) != null)
                    {
                        customCreativeList.PlayableMaterial = new PlayableMaterial()
                        {
                            PlayableInfo = new PlayableInfo()
                            {
                                PlayableUrl =
                                    ConvertNullable(item[Idea.PlayableInfo])
                            }
                        };
                    }

                    // Component, poster and third-party columns are mapped the same way as in
                    // GetCreativesByPlanId.
                    customCreativeList.ComponentMaterials = ConvertNullable<ComponentMaterials>(item[Idea.ComponentInfo])?.ToArray();
                    customCreativeList.DerivePosterCid = ConvertNullableInt(item[Idea.DerivePosterCid]);
                    customCreativeList.ThirdPartyId = ConvertNullable(item[Idea.ThirdPartyId]);


                    dataList.Add(customCreativeList);
                }
                return dataList;
            }
            catch (Exception ex)
            {
                // Logs the same message as GetCreativesByPlanId and returns an empty list.
                HelperLog.Logger.Error(StringTable.Get(107506), ex);
                return new List<CustomCreativeList>();
            }
        }
        #endregion

        #region 营销

        /// <summary>
        /// 营销推广卡片
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="planId">计划Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PromotionCard GetMarketingById(long userId, long planId)
        {
            // Returns a default PromotionCard, never null, when no row exists or any step fails.
            try
            {
                var card = new PromotionCard();
                SqlColumn[] cols = new SqlColumn[]
                {
                    PlanIdeaPromotionCard.CallToAction,
                    PlanIdeaPromotionCard.EnablePersonalAction,
                    PlanIdeaPromotionCard.EnableStorePack,
                    PlanIdeaPromotionCard.ProductDescription,
                    PlanIdeaPromotionCard.ProductImageId,
                    PlanIdeaPromotionCard.ProductSellingPoints
                };
                WhereBuilder wb = new WhereBuilder();
                wb.And(PlanIdeaPromotionCard.PlanId == planId);
                var cmd = PlanIdeaPromotionCard.Select(cols);
                cmd.WhereBuilder = wb;

                DataReader reader = cmd.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(userId));
                if (reader == null || reader.Count <= 0)
                    return new PromotionCard();

                // Every row overwrites the same card, so when a plan has several rows the last one
                // read wins.
                foreach (var item in reader.Read())
                {
                    card.CallToAction = ConvertNullable(item[PlanIdeaPromotionCard.CallToAction]);
                    // Both flags are cast straight to bool, so the columns must hold booleans; a
                    // DBNull value throws and the catch returns an empty card.
                    card.EnablePersonalAction = (bool)(item[PlanIdeaPromotionCard.EnablePersonalAction]);
                    card.EnableStorePack = (bool)(item[PlanIdeaPromotionCard.EnableStorePack]);
                    card.ProductDescription = ConvertNullable(item[PlanIdeaPromotionCard.ProductDescription]);
                    card.ProductImageId = ConvertNullable(item[PlanIdeaPromotionCard.ProductImageId]);
                    // Selling points are stored as a JSON list of strings and become an array, or
                    // null when the column is empty.
                    card.ProductSellingPoints = ConvertNullable<string>(item[PlanIdeaPromotionCard.ProductSellingPoints])?.ToArray();
                }
                return card;
            }
            catch (Exception ex)
            {
                // Logs the failure and returns a default card instead of rethrowing.
                HelperLog.Logger.Error(StringTable.Get(107534), ex);
                return new PromotionCard();
            }
        }
        #endregion


        #region 商品卡
        /// <summary>
        /// 商品卡
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="planId">计划Id</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<CommerceCards> GetCommerceCardsByIdeaId(long userId, long planId)
        {
            // Rows are filtered by plan id; each row becomes one CommerceCards holding only its
            // source and title.
            try
            {
                var dataList = new List<CommerceCards>();
                SqlColumn[] cols = new SqlColumn[]
                {
                    PlanIdeaCommerceCards.Source,
                    PlanIdeaCommerceCards.Title
                };
                WhereBuilder wb = new WhereBuilder();
                wb.And(PlanIdeaCommerceCards.PlanId == planId);
                var cmd = PlanIdeaCommerceCards.Select(cols);
                cmd.WhereBuilder = wb;

                DataReader reader = cmd.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(userId));
                // No reader or no rows yields a new empty list.
                if (reader == null || reader.Count <= 0)
                    return new List<CommerceCards>();

                foreach (var item in reader.Read())
                {
                    var itemsGoods = new CommerceCards
                    {
                        Source = ConvertNullable(item[PlanIdeaCommerceCards.Source]),
                        Title = ConvertNullable(item[PlanIdeaCommerceCards.Title]),
                    };
                    dataList.Add(itemsGoods);
                }
                
                return dataList;
            }
            catch (Exception ex)
            {
                // Logs and returns an empty list, so a failure looks the same as a plan with no
                // cards.
                HelperLog.Logger.Error(StringTable.Get(107578), ex);
                return new List<CommerceCards>();
            }

        }
        #endregion

        #region 小图标

        /// <summary>
        /// 获取计划中的小图标
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="planId"></param>
        /// <param name="words"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetPlanSegmenticon(long userId, long? planId, List<string> words)
        {
            try
            {
                // A non-positive userId, a null or non-positive planId, or a missing or empty word
                // list returns the string-table fallback before any query runs.
                if (userId <= 0 || planId == null || planId <= 0)
                    return StringTable.Get(9966);

                if (words == null || words.Count <= 0)
                    return StringTable.Get(9966);

                string dbValues = string.Empty;

                var dbKVU = new List<KeyValueUnionItem>();
                SqlColumn[] cols = new SqlColumn[]
                {
                    MaterialToolsIndustry.Level,
                    MaterialToolsIndustry.FirstIndustryName,
                    MaterialToolsIndustry.SecondIndustryName,
                    MaterialToolsIndustry.SecondIndustryId,
                    MaterialToolsIndustry.IndustryId,
                    MaterialToolsIndustry.IndustryName
                };
                WhereBuilder wb = new WhereBuilder();
                // The planId is compared with the industry id column, and only level-3 rows match.
                wb.And(MaterialToolsIndustry.IndustryId == planId &
                       MaterialToolsIndustry.Level == 3);

                var cmd = MaterialToolsIndustry.Select(cols);
                cmd.WhereBuilder = wb;
                // The reader is used without a null check; any exception from the query or the row
                // reads ends in the catch, which returns the fallback.
                var int_key_val_dts = cmd.ExecuteDataReader(Helper.DBKeyHelper.GetDBIndex(userId)).Read();
                foreach (var item in int_key_val_dts)
                {
                    KeyValueUnionItem kvui = new KeyValueUnionItem();
                    kvui.Key = item[MaterialToolsIndustry.IndustryId].ToString();
                    kvui.Parent = item[MaterialToolsIndustry.SecondIndustryId].ToString();
                    string str_third = item[MaterialToolsIndustry.IndustryName].ToString();
                    string str_second = item[MaterialToolsIndustry.SecondIndustryName].ToString();
                    string str_first = item[MaterialToolsIndustry.FirstIndustryName].ToString();
                    // The value joins the three industry names with one string-table separator;
                    // for names A, B and C it is A, separator, B, separator, C.
                    kvui.Value = str_first + StringTable.Get(25182) + str_second + StringTable.Get(25182) + str_third;
                    dbKVU.Add(kvui);
                }

                // Only the first matched row's path is used; Key and Parent are filled but not
                // read again in this method.
                if (dbKVU != null && dbKVU.Count > 0)
                    dbValues = dbValues + StringTable.Get(107622) + dbKVU[0].Value;

                // Words were already checked at the top, so this branch always runs and appends a
                // prefix plus the words joined by another separator.
                if (words != null && words.Count > 0)
                    dbValues = dbValues + StringTable.Get(107632) + string.Join(StringTable.Get(19828), words);

                // The combined string is trimmed of leading and trailing whitespace before it is
                // returned.
                if (string.IsNullOrEmpty(dbValues))
                    return StringTable.Get(9966);
                else
                    return dbValues.Trim();
            }
            catch (Exception ex)
            {
                HelperLog.Logger.Error(StringTable.Get(107644), ex);
            }
            // Reached only after the catch has logged, so a failure yields the same fallback as
            // invalid input.
            return StringTable.Get(9966);
        }

        #endregion
        /// <summary>
        /// 转换成double类型
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double? ConvertNullableDouble(object v)
        {
            // Null and DBNull are mapped to null before the ToNullableDouble extension is called,
            // so the extension never sees a database null.
            if (v == null || v == DBNull.Value)
                return null;
            return v.ToNullableDouble();
        }




        /// <summary>
        /// 转换成Int
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int? ConvertNullableInt(object v)
        {
            // Same null and DBNull guard as the double converter, then ToNullableInt.
            if (v == null || v == DBNull.Value)
                return null;
            return v.ToNullableInt();
        }

        /// <summary>
        /// 转换成long
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long? ConvertNullableLong(object v)
        {
            // Same guard, then ToNullableLong.
            if (v == null || v == DBNull.Value)
                return null;
            return v.ToNullableLong();
        }
        /// <summary>
        /// 转换成String
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ConvertNullable(object v)
        {
            // Returns null for null, DBNull or any value whose ToString is empty; otherwise the
            // ToString text, so 5 becomes "5" and "" becomes null.
            if (v == null || v == DBNull.Value)
                return null;

            if (string.IsNullOrEmpty(v.ToString()))
                return null;
            else
                return v.ToString();
        }
        /// <summary>
        /// Parses a JSON list column into List&lt;T&gt;, returning null instead of a list for null,
        /// DBNull, an empty string or the string-table sentinel value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<T> ConvertNullable<T>(object value)
        {
            if (value == null || value == DBNull.Value)
                return null;

            // ToString is compared with the empty string and with one string-table entry; either
            // counts as no data.
            if (value.ToString() == "" || value.ToString() == StringTable.Get(23922))
                return null;

            // MyJson.Deserialize is called on the raw value with a null second argument; an empty
            // JSON array gives an empty list, not null.
            return MyJson.Deserialize<List<T>>(value, null);
        }


    }
}
