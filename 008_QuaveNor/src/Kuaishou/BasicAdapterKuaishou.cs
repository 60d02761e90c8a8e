/*
 * Converts between the API data types, which use lowercase underscored field names, and the model
 * types used elsewhere for targeting, creative and gift data. Conversion works in both directions.
 * Each To... method has a ToApi... mirror that maps the same fields back. The nested converters
 * call one another, so a whole target or creative tree is rebuilt in a single call. Every
 * converter returns null for null input, so a missing section stays missing at every depth instead
 * of becoming an empty object. The generic class also ties region lookups to the Kuaishou platform
 * for derived adapters such as AdapterPlan.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou
{
    using QuaveNor.Kuaishou.Model;

    /// <summary>
    /// Adds only the platform-fixed region override to BasicAdapter&lt;T&gt;. The static converters
    /// use no instance state, so every derived adapter can share them whatever its T.
    /// </summary>
    public class BasicAdapterKuaishou<T> : BasicAdapter<T>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BasicAdapterKuaishou(T value) : base(value)
        {
        }

        /// <summary>
        /// Sends the base class's region conversion through RegionManager with the platform fixed,
        /// so derived adapters need no platform handling of their own.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int[] ToRegionTarget(int[] datas)
        {
            return RegionManager.ToCodeArray(EPlatform.Kuaishou, datas);
        }

        /// <summary>
        /// Static entry point for callers that have no adapter instance. It calls GetCodeArray, not
        /// the ToCodeArray used by the override above.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int[] GetRegionCodes(int[] regions)
        {
            return RegionManager.GetCodeArray(EPlatform.Kuaishou, regions);
        }

        /// <summary>
        /// Returns null, not an empty array, for null or empty text. Only "\n" separates lines and
        /// empty entries are dropped, so "a\n\nb" gives ["a","b"]. For "a\r\nb" the result is
        /// ["a\r","b"], with the carriage return kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string[] SplitLines(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            return text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// Copies the three fields one to one; ToApiDiverseData reverses it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DiverseData ToDiverseData(serviceBasic.DiverseData source)
        {
            if (source == null)
                return null;
            return new DiverseData
            {
                AppName = source.app_name,
                AppPackageName = source.app_package_name,
                DeviceOsType = source.device_os_type,
            };
        }

        /// <summary>
        /// Scalar and array fields are assigned as they are. Only Age, IntelliExtend and
        /// BehaviorInterest go through their own converters, and each yields null when the API left
        /// that section out. ToApiTarget maps the same fields in the same order, so a field added
        /// here needs a matching line there for a round trip to keep it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Model.Target ToTarget(API.UnitService.Target source)
        {
            if (source == null)
            {
                return null;
            }
            return new Model.Target
            {
                Region = source.region,
                DistrictIds = source.district_ids,
                UserType = source.user_type,
                Age = ToAge(source.age),
                AgesRange = source.ages_range,
                Gender = source.gender,
                PlatformOs = source.platform_os,
                AndroidOsv = source.android_osv,
                IosOsv = source.ios_osv,
                Network = source.network,
                DeviceBrand = source.device_brand,
                DevicePrice = source.device_price,
                BusinessInterestType = source.business_interest_type,
                BusinessInterest = source.business_interest,
                FansStar = source.fans_star,
                InterestVideo = source.interest_video,
                AppInterest = source.app_interest,
                AppInterestIds = source.app_interest_ids,
                AppIds = source.app_ids,
                AppNames = source.app_names,
                Population = source.population,
                ExcludePopulation = source.exclude_population,
                PaidAudience = source.paid_audience,
                IntelliExtend = ToIntelliExtend(source.intelli_extend),
                FilterConvertedLevel = source.filter_converted_level,
                BehaviorInterest = ToBehaviorInterest(source.behavior_interest),
            };
        }

        /// <summary>
        /// Copies target_action_type and code into the model GiftData; ToApiGiftData does the
        /// reverse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static QuaveNor.Model.GiftData ToGiftData(API.UnitService.GiftData source)
        {
            if (source == null)
            {
                return null;
            }
            return new QuaveNor.Model.GiftData
            {
                TargetActionType = source.target_action_type,
                Code = source.code,
            };
        }

        /// <summary>
        /// Copies min and max exactly as given, without reordering or range checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Age ToAge(serviceBasic.Age source)
        {
            if (source == null)
            {
                return null;
            }
            return new Age
            {
                Min = source.min,
                Max = source.max,
            };
        }

        /// <summary>
        /// Carries the four on/off settings across unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IntelliExtend ToIntelliExtend(serviceBasic.Intelli_Extend source)
        {
            if (source == null)
            {
                return null;
            }
            return new IntelliExtend
            {
                IsOpen = source.is_open,
                NoAgeBreak = source.no_age_break,
                NoGenderBreak = source.no_gender_break,
                NoAreaBreak = source.no_area_break,
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DisplayInfo ToDisplayInfo(serviceBasic.DisplayInfo source)
        {
            if (source == null)
            {
                return null;
            }
            return new DisplayInfo
            {
                Description = source.description,
                ActionBarText = source.action_bar_text,
            };
        }

        /// <summary>
        /// Materials goes through ToMaterials, so each element is rebuilt; the sticker style ids
        /// and both title lists are assigned directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Model.ProgrammedCreativeMaterial ToProgrammedCreativeMaterial(API.CreativeService.ProgrammedCreativeMaterial source)
        {
            if (source == null)
            {
                return null;
            }
            return new Model.ProgrammedCreativeMaterial
            {
                Materials = ToMaterials(source.materials),
                StickerStyleIds = source.sticker_style_ids,
                DescriptionTitles = source.description_titles,
                StickerTitles = source.sticker_titles,
            };
        }

        /// <summary>
        /// The output array has the same length and order as the input, and an empty input gives an
        /// empty array, not null. Each entry is read field by field, so every element must be
        /// non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Model.Materials[] ToMaterials(API.CreativeService.Materials[] source)
        {
            if (source == null)
                return null;
            Model.Materials[] result = new Model.Materials[source.Length];
            for (int i = 0; i < source.Length; ++i)
                result[i] = new Model.Materials
                {
                    PhotoId = source[i].photo_id,
                    ImageTokens = source[i].image_tokens,
                    CreativeMaterialType = source[i].creative_material_type,
                };
            return result;
        }

        /// <summary>
        /// Behavior and Interest are converted separately, so one can come back null while the
        /// other is filled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BehaviorInterest ToBehaviorInterest(API.UnitService.BehaviorInterest source)
        {
            if (source == null)
            {
                return null;
            }
            return new BehaviorInterest
            {
                Behavior = ToBehavior(source.behavior),
                Interest = ToInterest(source.interest),
            };
        }

        /// <summary>
        /// Only the label is mapped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static InterestKs ToInterest(API.UnitService.Interest source)
        {
            if (source == null)
            {
                return null;
            }
            return new InterestKs
            {
                Label = source.label,
            };
        }

        /// <summary>
        /// The keyword list is rebuilt by ToKeywords; the label and the time, strength and scene
        /// type codes are copied directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Behavior ToBehavior(API.UnitService.Behavior source)
        {
            if (source == null)
            {
                return null;
            }
            return new Behavior
            {
                Keyword = ToKeywords(source.keyword),
                Label = source.label,
                TimeType = source.time_type,
                StrengthType = source.strength_type,
                SceneType = source.scene_type,
            };
        }

        /// <summary>
        /// Builds a new list in source order. An empty list gives an empty list while null gives
        /// null, so callers can still tell the two apart. Each keyword is dereferenced, so entries
        /// must be non-null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<KeywordKs> ToKeywords(List<API.UnitService.Keyword> source)
        {
            if (source == null)
            {
                return null;
            }
            List<KeywordKs> result = new List<KeywordKs>();
            foreach (API.UnitService.Keyword keyword in source)
                result.Add(new KeywordKs
                {
                    Id = keyword.id,
                    Name = keyword.name,
                });
            return result;
        }

        /// <summary>
        /// Reverse of ToDiverseData, field for field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static serviceBasic.DiverseData ToApiDiverseData(Model.DiverseData source)
        {
            if (source == null)
                return null;
            return new serviceBasic.DiverseData
            {
                app_name = source.AppName,
                app_package_name = source.AppPackageName,
                device_os_type = source.DeviceOsType,
            };
        }

        /// <summary>
        /// Reverse of ToTarget. The nested age, intelli_extend and behavior_interest sections go
        /// through the ToApi converters, and every other field is assigned directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.UnitService.Target ToApiTarget(Model.Target source)
        {
            if (source == null)
            {
                return null;
            }
            return new API.UnitService.Target
            {
                region = source.Region,
                district_ids = source.DistrictIds,
                user_type = source.UserType,
                age = ToApiAge(source.Age),
                ages_range = source.AgesRange,
                gender = source.Gender,
                platform_os = source.PlatformOs,
                android_osv = source.AndroidOsv,
                ios_osv = source.IosOsv,
                network = source.Network,
                device_brand = source.DeviceBrand,
                device_price = source.DevicePrice,
                business_interest_type = source.BusinessInterestType,
                business_interest = source.BusinessInterest,
                fans_star = source.FansStar,
                interest_video = source.InterestVideo,
                app_interest = source.AppInterest,
                app_interest_ids = source.AppInterestIds,
                app_ids = source.AppIds,
                app_names = source.AppNames,
                population = source.Population,
                exclude_population = source.ExcludePopulation,
                paid_audience = source.PaidAudience,
                intelli_extend = ToApiIntelliExtend(source.IntelliExtend),
                filter_converted_level = source.FilterConvertedLevel,
                behavior_interest = ToApiBehaviorInterest(source.BehaviorInterest),
            };
        }

        /// <summary>
        /// Mirror of ToBehaviorInterest; each half is converted on its own and may be null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.UnitService.BehaviorInterest ToApiBehaviorInterest(Model.BehaviorInterest source)
        {
            if (source == null)
            {
                return null;
            }
            return new API.UnitService.BehaviorInterest
            {
                behavior = ToApiBehavior(source.Behavior),
                interest = ToApiInterest(source.Interest),
            };
        }

        /// <summary>
        /// Maps only the label back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.UnitService.Interest ToApiInterest(InterestKs source)
        {
            if (source == null)
            {
                return null;
            }
            return new API.UnitService.Interest
            {
                label = source.Label,
            };
        }

        /// <summary>
        /// Reverse of ToBehavior; keywords are rebuilt through ToApiKeywords.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.UnitService.Behavior ToApiBehavior(Model.Behavior source)
        {
            if (source == null)
            {
                return null;
            }
            return new API.UnitService.Behavior
            {
                keyword = ToApiKeywords(source.Keyword),
                label = source.Label,
                time_type = source.TimeType,
                strength_type = source.StrengthType,
                scene_type = source.SceneType,
            };
        }

        /// <summary>
        /// Same rules as ToKeywords in the other direction: order is kept, empty stays empty, null
        /// stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<API.UnitService.Keyword> ToApiKeywords(List<KeywordKs> source)
        {
            if (source == null)
            {
                return null;
            }
            List<API.UnitService.Keyword> result = new List<API.UnitService.Keyword>();
            foreach (KeywordKs keyword in source)
                result.Add(new API.UnitService.Keyword
                {
                    id = keyword.Id,
                    name = keyword.Name,
                });
            return result;
        }

        /// <summary>
        /// Reverse of ToGiftData.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.UnitService.GiftData ToApiGiftData(QuaveNor.Model.GiftData source)
        {
            if (source == null)
            {
                return null;
            }
            return new API.UnitService.GiftData
            {
                target_action_type = source.TargetActionType,
                code = source.Code,
            };
        }

        /// <summary>
        /// Reverse of ToAge; the bounds are copied unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static serviceBasic.Age ToApiAge(Age source)
        {
            if (source == null)
            {
                return null;
            }
            return new serviceBasic.Age
            {
                min = source.Min,
                max = source.Max,
            };
        }

        /// <summary>
        /// Reverse of ToIntelliExtend; the four settings are copied as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static serviceBasic.Intelli_Extend ToApiIntelliExtend(IntelliExtend source)
        {
            if (source == null)
            {
                return null;
            }
            return new serviceBasic.Intelli_Extend
            {
                is_open = source.IsOpen,
                no_age_break = source.NoAgeBreak,
                no_gender_break = source.NoGenderBreak,
                no_area_break = source.NoAreaBreak,
            };
        }

        /// <summary>
        /// Reverse of ToDisplayInfo; the description and action bar text are copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static serviceBasic.DisplayInfo ToApiDisplayInfo(DisplayInfo source)
        {
            if (source == null)
            {
                return null;
            }
            return new serviceBasic.DisplayInfo
            {
                description = source.Description,
                action_bar_text = source.ActionBarText,
            };
        }

        /// <summary>
        /// Reverse of ToProgrammedCreativeMaterial; only the materials array is rebuilt element by
        /// element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.CreativeService.ProgrammedCreativeMaterial ToApiProgrammedCreativeMaterial(Model.ProgrammedCreativeMaterial source)
        {
            if (source == null)
            {
                return null;
            }
            return new API.CreativeService.ProgrammedCreativeMaterial
            {
                materials = ToApiMaterials(source.Materials),
                sticker_style_ids = source.StickerStyleIds,
                description_titles = source.DescriptionTitles,
                sticker_titles = source.StickerTitles,
            };
        }

        /// <summary>
        /// The result has the same length and order as the input. Entries must be non-null because
        /// each one is read field by field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static API.CreativeService.Materials[] ToApiMaterials(Model.Materials[] source)
        {
            if (source == null)
                return null;
            API.CreativeService.Materials[] result = new API.CreativeService.Materials[source.Length];
            for (int i = 0; i < source.Length; ++i)
                result[i] = new API.CreativeService.Materials
                {
                    photo_id = source[i].PhotoId,
                    image_tokens = source[i].ImageTokens,
                    creative_material_type = source[i].CreativeMaterialType,
                };
            return result;
        }
    }
}
