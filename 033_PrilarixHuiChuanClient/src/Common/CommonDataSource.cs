/*
 * Builds the option lists that the client's drop-downs and batch-edit forms bind to. Each list is
 * a list of JwComboBoxItem whose Content is the shown text and whose Key is the stored value,
 * usually an enum's integer written as a string. Most methods walk an enum with Enum.GetValues or
 * a fixed dictionary and build a new list on every call, while a few read accounts from AppConfig,
 * phones from the server or logos from BIdea. The batch-edit part maps an ELocalMateriayType, and
 * for plans also an EPlanBatchAddType and a subtype, to one source list in WordEditSource,
 * UrlEditSource or BatchColumnSource, and turns that list into items, titles or SqlColumns. The
 * state this code shares is the cached phone list, the two opt-target lists built by the static
 * constructor, and the one opt-target item that HandleFeedOptTarget takes out and later puts back.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.BelnoDex.Material;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using Prilarix.Control;
using WordEditSource = Prilarix.LanmeNia.Model.WordEditSource;
using SeniorEditModel = Prilarix.LanmeNia.Model.SeniorEditModel;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using EGender = QuaveNor.Feed.Lanmenia.EGender;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Common
{
    public partial class CommonDataSource
    {
        /// <summary>
        /// Cache for GetTelPhoneDataSource. It stays null until that method's first load finishes.
        /// After that it holds the list the load built, and every later call returns this same
        /// instance, so a caller that adds or removes items changes what all later callers see. An
        /// empty result is cached too, because only null starts a new load.
        /// </summary>
        private static List<JwComboBoxItem> _GetTelPhoneDataSource;

        /// <summary>
        /// Opt-target options for feed delivery, built once by the static constructor with Create,
        /// Group and CreateAndGroup in that order. It is a public, mutable list.
        /// HandleFeedOptTarget changes the list it is given in place, so passing this field to it
        /// alters the field for every reader.
        /// </summary>
        public static List<JwComboBoxItem> FeedOptTarget;

        /// <summary>
        /// Opt-target options for search delivery: only Create and Group, built once in the static
        /// constructor. The keys are the enum values as decimal strings, the same form the feed
        /// list and GetEOptTargetDataSource use, so a key chosen in one list matches the same
        /// target in the others.
        /// </summary>
        public static List<JwComboBoxItem> SearchOptTarget;

        /// <summary>
        /// Holds the CreateAndGroup item that HandleFeedOptTarget took out of a three-item list in
        /// AccurateMode. A later AdvanceMode call on a two-item list appends this same instance
        /// back. It is one field for the whole process, so it always holds whatever the most recent
        /// removal found.
        /// </summary>
        private static JwComboBoxItem _3RemoveItem;

        /// <summary>
        /// Runs once, before the first use of any static member of the class, so both opt-target
        /// lists exist before any method or caller reads them. The phone cache and the removed-item
        /// field start as null; those assignments restate the default value of a static reference
        /// field.
        /// </summary>
        static CommonDataSource()
        {
            // 电话源
            _GetTelPhoneDataSource = null;

            // 投放目的
            FeedOptTarget = new List<JwComboBoxItem>()
                        {
                            new JwComboBoxItem() {Content = HuichuanEnumnExtensions.ToDesc(EOptTarget.Create), Key = ((int)EOptTarget.Create).ToString()},
                            new JwComboBoxItem() {Content = HuichuanEnumnExtensions.ToDesc(EOptTarget.Group), Key = ((int)EOptTarget.Group).ToString()},
                            new JwComboBoxItem() {Content = HuichuanEnumnExtensions.ToDesc(EOptTarget.CreateAndGroup), Key = ((int)EOptTarget.CreateAndGroup).ToString()},
                        };

            // Differs from FeedOptTarget only by leaving out CreateAndGroup, so this list offers
            // just the two single targets.
            SearchOptTarget = new List<JwComboBoxItem>()
                        {
                            new JwComboBoxItem() {Content = HuichuanEnumnExtensions.ToDesc(EOptTarget.Create), Key = ((int)EOptTarget.Create).ToString()},
                            new JwComboBoxItem() {Content = HuichuanEnumnExtensions.ToDesc(EOptTarget.Group), Key = ((int)EOptTarget.Group).ToString()}
                        };

            _3RemoveItem = null;
        }

        #region Xiaolu多账户

        /// <summary>
        /// Keys are account ids as strings. Items follow the order of AppConfig.AccountList.
        /// </summary>
        /// <summary> The account list in the forms ImportSelect (GetAccountComboItems) and ImportPlan (GetAccountItems) call, as GetAccountDataSource. </summary>
        internal static List<JwComboBoxItem> GetAccountComboItems() => GetAccountDataSource();
        /// <summary>
        /// Also goes through GetAccountDataSource. Both names return equal but separate lists,
        /// built anew on each call, so one caller changing its list leaves the other's untouched.
        /// </summary>
        internal static List<JwComboBoxItem> GetAccountItems() => GetAccountDataSource();

        /// <summary>
        /// Lists the configured accounts, one item per account: the account name as the text and
        /// the numeric account id as the key. With no accounts the result is an empty list, not
        /// null. Names are not checked for duplicates, so two accounts with the same name give two
        /// items that differ only in their key.
        /// </summary>
        internal static List<JwComboBoxItem> GetAccountDataSource()
        {
            var result = new List<JwComboBoxItem>();

            // ToArray takes a snapshot, so the loop walks a fixed array copied from
            // AppConfig.AccountList at this moment rather than the live collection.
            AccItem[] items = AppConfig.AccountList.ToArray();
            foreach (var acc in items)
            {
                JwComboBoxItem item = new JwComboBoxItem
                {
                    Content = acc.AName,
                    Key = acc.Aid.ToString()
                };

                result.Add(item);
            }

            return result;
        }

        #endregion

        #region 通用变量

        /// <summary>
        /// Pause-state options from EPause. Enum.GetValues returns the members sorted by their
        /// underlying value, not by declaration order, so the drop-down order follows the numbers.
        /// The text comes from GetAttachBinderData on each member and the key is the member's
        /// integer; for example, a member with value 1 gets key "1".
        /// </summary>
        public static List<JwComboBoxItem> GetPauseDataSource()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EPause));
            // The foreach casts each element of the untyped Array back to EPause. This works
            // because GetValues on typeof(EPause) yields boxed EPause values.
            foreach (EPause item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int) item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        #endregion

        #region 数据导出

        /// <summary> The export levels and file types in the forms ExportWindow calls, as the two below. </summary>
        internal static List<JwComboBoxItem> GetPlanStructureDateSources(bool isShowSearchType) => GetExportSelectTypeDataSource(isShowSearchType);
        internal static List<JwComboBoxItem> GetExportFileTypeDateSources() => GetExportFileTypeDataSource();

        /// <summary>
        /// Export levels from EExportSelectType, in value order. The SearchWord level appears only
        /// when the caller passes true. With the default false it is skipped and every other level
        /// is kept, so a search-word export can't be picked from a list built without the flag.
        /// </summary>
        internal static List<JwComboBoxItem> GetExportSelectTypeDataSource(bool isShowSearchType = false)
        {
            var result = new List<JwComboBoxItem>();
            Array items = Enum.GetValues(typeof(EExportSelectType));

            foreach (EExportSelectType item in items)
            {
                // Skips only when both tests hold: the member is SearchWord and the caller didn't
                // ask for it. Example: isShowSearchType false drops SearchWord; true keeps all
                // members.
                if (item == EExportSelectType.SearchWord && !isShowSearchType)
                {
                    continue;
                }

                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// Export file types from EExportFileType, in value order, with the Doc type left out. Each
        /// other member appears once, with its bound text and integer key.
        /// </summary>
        internal static List<JwComboBoxItem> GetExportFileTypeDataSource()
        {
            var result = new List<JwComboBoxItem>();
            Array items = Enum.GetValues(typeof(EExportFileType));

            foreach (EExportFileType item in items)
            {
                // Doc is excluded outright. No argument brings it back, so a caller that needs Doc
                // must build its own list.
                if (item == EExportFileType.Doc) continue;

                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        #endregion

        #region 账户

        /// <summary>
        /// Auto-targeting options, one per EAutoTargeting member in value order. The text comes
        /// from GetAttachBinderData and the key is the member's integer as a string. A new list is
        /// built on each call, so callers may sort or trim it without affecting other callers.
        /// </summary>
        public static List<JwComboBoxItem> GetAutoTargetingDataSource()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EAutoTargeting));
            foreach (EAutoTargeting item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// Component-flag options from EComponentFlag, built the same way. Every member is listed
        /// and none is filtered; the text is its bound data and the key its integer.
        /// </summary>
        public static List<JwComboBoxItem> GetComponentFlagDataSource()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EComponentFlag));
            foreach (EComponentFlag item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// Options from EEnableAnxt: every member in value order, with its bound text and integer
        /// key, in a fresh list.
        /// </summary>
        public static List<JwComboBoxItem> GetEnableAnxtDataSource()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EEnableAnxt));
            foreach (EEnableAnxt item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        #endregion

        #region 报告智能创意

        /// <summary>
        /// OS options from EAdPlatformOS, every member in value order. The return type is
        /// IEnumerable, but the object is a List built during this call, so enumerating it several
        /// times repeats no work and sees the same items.
        /// </summary>
        internal static IEnumerable<JwComboBoxItem> GetAdPlatformOs()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EAdPlatformOS));
            foreach (EAdPlatformOS item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取回传广告平台信息
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetHuiChuanAdPlatformDataSource()
        {
            var result = new List<JwComboBoxItem>();

            // A fixed table mapping platform ids to display names. The ids pass through unchanged
            // as item keys, so the id string is what a caller stores. The content is the same on
            // every call and depends on no account or setting.
            var kvDic = new Dictionary<string, string>
            {
                {"100001", "百度APP"},
                {"1000010001", "百度翻译拼写检查"},
                {"1000010002", "百度翻译句子转换"},
                {"100002", "百度浏览器"},
                {"100003", "百度地图"},
                {"100005", "百度手机助手"},
                {"100010", "百度贴吧"},
            };

            // Items follow the dictionary's enumeration order, which Dictionary doesn't formally
            // guarantee; nothing here sorts them.
            foreach (var item in kvDic)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.Value,
                    Key = item.Key
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// Match-type options from MatchTypeManager.AllMatchTypes, in that collection's order.
        /// Entries whose smType is -1 are left out. The text is smDesc and the key is the type
        /// field, not smType, so the filter and the key read different fields of the entry.
        /// </summary>
        public static List<JwComboBoxItem> GetMatchTypeDataSource()
        {
            var result = new List<JwComboBoxItem>();

            // Reads MatchTypeManager.AllMatchTypes at call time, so the list reflects whatever
            // that collection holds when this method runs.
            foreach (MMatchType item in MatchTypeManager.AllMatchTypes)
            {
                // Example: an entry with smType -1 is skipped whatever its type value is; any
                // other smType, including 0, is kept.
                if (item.smType == -1) continue;

                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.smDesc,
                    Key = item.type.ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取匹配方式源
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetHuiChuanMatchTypeDataSource()
        {
            var result = new List<JwComboBoxItem>();

            // Five fixed match types with the keys "0" to "3" and "-1". This list doesn't read
            // MatchTypeManager, so its keys are these exact strings and the "-1" entry is
            // included.
            var kvDic = new Dictionary<string, string>
            {
                {"0", "精确"},
                {"1", "短语"},
                {"2", "广泛"},
                {"3", "自定义"},
                {"-1", "自动"}
            };

            // Each pair becomes one item, with its key and label copied as they are.
            foreach (var item in kvDic)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.Value,
                    Key = item.Key
                };

                result.Add(newItm);
            }

            return result;
        }

        #endregion

        #region 投放台

        /// <summary>
        /// Generic variant for an enum E. The text is the member name from ToString, not a bound
        /// description, and the key is the member's integer. The struct constraint doesn't limit E
        /// to enums, and Enum.GetValues throws ArgumentException when E isn't one.
        /// </summary>
        internal static IEnumerable<JwComboBoxItem> GetEnumDataSource<E>() where E : struct
        {
            var result = new List<JwComboBoxItem>();

            var enumList = Enum.GetValues(typeof(E));
            foreach (var item in enumList)
            {
                JwComboBoxItem newItm = new JwComboBoxItem();
                // ToString on the boxed enum gives the member's name; for a value that has no
                // named member it gives the number instead.
                newItm.Content = item.ToString();
                // item is a boxed enum value typed as object, and unboxing it to int succeeds only
                // when E's underlying type is int. An enum based on byte or long throws
                // InvalidCastException here.
                newItm.Key = ((int)item).ToString();

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// Reads EPause, as GetPauseDataSource does, so the two methods return lists with the same
        /// keys and texts in the same order.
        /// </summary>
        public static List<JwComboBoxItem> GetTabsDataSource()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EPause));
            foreach (EPause item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// Show-mode options from the EShowMode imported by alias from Prilarix.HuiChuan.Common, so
        /// the members and texts come from that enum, every member in value order.
        /// </summary>
        public static List<JwComboBoxItem> GetShowModelDataSource()
        {
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EShowMode));
            foreach (EShowMode item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.GetAttachBinderData(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取电话源。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetTelPhoneDataSource()
        {
            // On the first call this asks the server for the phones of every configured account
            // and caches the merged list; later calls return the cache without any request. The
            // cache is set only after every account has been handled.
            var result = new List<JwComboBoxItem>();
            // ConcurrentBag lets the parallel workers add items without a lock. Its ToList order
            // depends on thread timing, so the item order can differ from one first load to
            // another.
            var concurrentSource = new ConcurrentBag<JwComboBoxItem>();

            // A cached list, even an empty one, ends the method at once; this method loads again
            // only while the field is null.
            if (_GetTelPhoneDataSource != null)
            {
                result = _GetTelPhoneDataSource;
                return result;
            }

            {
                // Snapshot of the account list; each element leads to one request below.
                AccItem[] items = AppConfig.AccountList.ToArray();
                // Requests run in parallel, at most ten at a time, so 25 accounts take about three
                // waves rather than 25 calls in a row. Parallel.ForEach returns only after every
                // account is done. An exception from any request comes back wrapped in an
                // AggregateException, and the cache then stays unset.
                Parallel.ForEach(items, new ParallelOptions { MaxDegreeOfParallelism = 10 }, acc =>
                {
                    var accID = acc.Aid;
                    // Each request carries an auth object built for this account id on the
                    // BelnoDex platform with read access.
                    var phone = GetPhones.Post(Auth.GetAuth(EPlatform.BelnoDex, accID, DataOperation.Read, 0));

                    // An account whose response, body or phone list is null adds nothing and
                    // doesn't stop the other accounts.
                    if (phone == null || phone.body == null || phone.body.phones == null) return;

                    foreach (var phoneItm in phone.body.phones)
                    {
                        // The text holds the phone number followed by the account id, joined by a
                        // fixed separator, so the same number under two accounts gives two
                        // distinct texts. The key is the phone's own id.
                        JwComboBoxItem newItm = new JwComboBoxItem
                        {
                            Content = phoneItm.phone + "üβ" + accID.ToString(),
                            Key = phoneItm.phoneId.ToString()
                        };

                        concurrentSource.Add(newItm);
                    }
                });
                // Assigns the cache and the result in one step, so from here on both refer to the
                // same list instance.
                result = _GetTelPhoneDataSource = concurrentSource.ToList();
            }

            return result;
        }

        /// <summary>
        /// 获取投放目的选择框。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetEOptTargetDataSource(EDeliveryMode aDeliveryMode = EDeliveryMode.AdvanceMode)
        {
            // Opt-target options from EOptTarget, in value order. With the default AdvanceMode
            // every member is listed. With AccurateMode, CreateAndGroup is dropped, the same
            // change HandleFeedOptTarget makes to an existing list.
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EOptTarget));
            foreach (EOptTarget item in array)
            {
                // Example: in AccurateMode, Create, Group and CreateAndGroup yield Create and
                // Group; any other mode yields all three.
                if ((aDeliveryMode == EDeliveryMode.AccurateMode)
                    && (item == EOptTarget.CreateAndGroup))
                    continue;

                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.ToDesc(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取投放在计划上的设置选择框。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetDeliveryDataSource(EOptTarget optTarget = EOptTarget.Create)
        {
            // Delivery options whose set depends on the opt target. For Create, only EDelivery
            // members with value 2 or more are kept; for any other target, only those with value 1
            // or less.
            var result = new List<JwComboBoxItem>();

            //设置计划数据源
            Array array = Enum.GetValues(typeof(EDelivery));
            foreach (EDelivery item in array)
            {
                //过滤不适用的选项
                if ((optTarget == EOptTarget.Create) && ((int) item < 2)) continue;
                // Together the two tests split the members between 1 and 2. If EDelivery held 0 to
                // 3, Create would get 2 and 3, while Group or CreateAndGroup would get 0 and 1. No
                // value passes both tests, so no option shows up under both kinds of target.
                if ((optTarget != EOptTarget.Create) && ((int) item > 1)) continue;

                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.ToDesc(),
                    Key = ((int) item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取性别源。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetGenderDataSource()
        {
            // Gender options from the EGender imported by alias from QuaveNor.Feed.Lanmenia, each
            // member in value order with its ToDesc text and integer key.
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EGender));
            foreach (EGender item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.ToDesc(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取人群包源。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetConverFilterDataSource()
        {
            // Options from EConvertFilter, one item per member in value order, with its ToDesc
            // text and integer key.
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EConvertFilter));
            foreach (EConvertFilter item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.ToDesc(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取年龄源。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetAgeDataSource()
        {
            // Age options from EAge, every member in value order. The key is the member's integer,
            // not an age in years, so readers map a key back through EAge.
            var result = new List<JwComboBoxItem>();

            Array array = Enum.GetValues(typeof(EAge));
            foreach (EAge item in array)
            {
                JwComboBoxItem newItm = new JwComboBoxItem
                {
                    Content = item.ToDesc(),
                    Key = ((int)item).ToString()
                };

                result.Add(newItm);
            }

            return result;
        }

        /// <summary>
        /// 获取网络的源。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetNetWorkDataSource()
        {
            // Three fixed network options, built anew on each call. These keys are strings rather
            // than enum integers: "0" for the all option and text keys for the other two, so
            // whatever reads the chosen key must expect these exact strings.
            return new List<JwComboBoxItem> {
                new JwComboBoxItem() {Content = "全部",Key = "0"},
                new JwComboBoxItem() {Content = "wifi",Key = "wifi"},
                new JwComboBoxItem() {Content = "2G/3G/4G",Key = "3g/4g/5g"}};
        }

        /// <summary>
        /// 获取定向创意 Logo源。
        /// </summary>
        /// <returns></returns>
        public static List<JwComboBoxItem> GetLogosDataSource(long accid)
        {
            var result = new List<JwComboBoxItem>();

            // Loads the account's logos through BIdea.GetIdeaLogos. A null result and an empty one
            // both give an empty list.
            var logolist = BIdea.GetIdeaLogos(accid);
            if (logolist != null)
            {
                foreach (var item in logolist)
                {
                    // Each logo gets its own BitmapImage. The property sets must sit between
                    // BeginInit and EndInit, because a BitmapImage can't be changed after it is
                    // initialized.
                    BitmapImage itemImg = new BitmapImage();
                    itemImg.BeginInit();
                    // Setting both decode sizes makes WPF decode the picture straight to 20 by 20
                    // pixels, ignoring its aspect ratio, which keeps the icons small in memory. A
                    // 200 by 100 logo is squeezed into a 20 by 20 square.
                    itemImg.DecodePixelWidth = 20;
                    itemImg.DecodePixelHeight = 20;
                    // FullFile must be an absolute path or URI. The Uri constructor throws
                    // UriFormatException for a relative path, and that exception ends the whole
                    // method.
                    itemImg.UriSource = new Uri(item.FullFile);
                    itemImg.EndInit();

                    // The key is the logo id as a string, and Image is the small bitmap shown
                    // beside the name.
                    JwComboBoxItem newItm = new JwComboBoxItem
                    {
                        Content = item.Name,
                        Key = item.Id.ToString(),
                        Image = itemImg
                    };

                    result.Add(newItm);
                }
            }

            return result;
        }

        #endregion

        #region 批量键值

        /// <summary>
        /// The URL edit's ranges (SeniorEditor/ModuleURLEdit, which no file held): the type's word-edit
        /// ranges whose columns are all links (a name holding "url"), each keeping its key, text and
        /// columns (the Tag that ModuleURL.GetDataModel reads).
        /// </summary>
        internal static List<JwComboBoxItem> GetLibraryModelsPlatform(ELocalMateriayType aMType)
        {
            // Example: an item whose Tag holds columns named PcUrl and MobileUrl is kept. An item
            // holding Title and PcUrl, an empty column list, or a Tag of another type is dropped.
            // The name is lowercased before the test, so Url, URL and url all match.
            return Get_Contain_DataSource(aMType).FindAll(item => item.Tag is List<SqlColumn> columns && columns.Count > 0 && columns.TrueForAll(column => column.Name.ToLower().Contains("url")));
        }

        /// <summary>
        /// The word edit's ranges (SeniorEditor/ModuleWordEdit, which no file held): the type's word-edit
        /// ranges, which ExWordEdit's panels take as they are.
        /// </summary>
        internal static List<JwComboBoxItem> GetEExWordEditSettings(ELocalMateriayType aMType) => Get_Contain_DataSource(aMType);

        /// <summary>
        /// Picks the word-edit dictionary for the given material type and turns each entry into an
        /// item. Content is the entry's text, Key is its dictionary key and Tag is its Column
        /// value. A type with no case keeps the empty dictionary made first, so it returns an empty
        /// list rather than null.
        /// </summary>
        internal static List<JwComboBoxItem> Get_Contain_DataSource(ELocalMateriayType aMType)
        {
            var result = new List<JwComboBoxItem>();
            // Starting from an empty dictionary instead of null lets the final loop run without a
            // null check for types the switch doesn't name.
            var listDic = new Dictionary<string, SeniorEditModel>();
            //
            switch (aMType)
            {
                case ELocalMateriayType.Plan://计划

                    listDic = WordEditSource.PlanEditSource;
                    break;
                case ELocalMateriayType.Group://单元

                    listDic = WordEditSource.GroupEditSource;
                    break;
                case ELocalMateriayType.Keyword://关键词

                    listDic = WordEditSource.KeywordEditSource;
                    break;
                case ELocalMateriayType.SEMIdea://创意

                    listDic = WordEditSource.SEMIdeaEditSource;
                    break;
                case ELocalMateriayType.SEMHunter://天行者

                    listDic = WordEditSource.SEMHunterEditSource;
                    break;
                case ELocalMateriayType.SEMTagAbstract://华碟标/摘要

                    listDic = WordEditSource.SEMTagAbstractEditSource;
                    break;
                case ELocalMateriayType.SEMSubChain://子链创意

                    listDic = WordEditSource.SEMSubChainEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorImgLink://图文链接

                    listDic = WordEditSource.SEMSeniorImgLinkEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorGoldenzone://黄金展位

                    listDic = WordEditSource.SEMSeniorGoldenzoneEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorIosApp://IOS标题

                    listDic = WordEditSource.SEMSeniorIosAppEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorLabeltext://标签文本

                    listDic = WordEditSource.SEMSeniorLabeltextEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorPopularBooth://流行热闹

                    listDic = WordEditSource.SEMSeniorPopularBoothEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorPTMixed://联想拼图

                    listDic = WordEditSource.SEMSeniorPTMixedEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorNebulaBanner://Banner
                    listDic = WordEditSource.SEMSeniorNebulaBannerEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorWindow://话题首屏

                    listDic = WordEditSource.SEMSeniorWindowEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorArticleDetails://文章详情

                    listDic = WordEditSource.SEMSeniorArticleDetailsEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorCard://要点

                    listDic = WordEditSource.SEMSeniorCardEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorHotspot://图片热区

                    listDic = WordEditSource.SEMSeniorHotspotEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorServerBook://服务预约

                    listDic = WordEditSource.SEMSeniorServerBookEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorSupreme://信息流创意

                    listDic = WordEditSource.SEMSeniorSupremeEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorCardSubChain://要点子链

                    listDic = WordEditSource.SEMSeniorCardSubChainEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorIndustrySenior://行业集合页

                    listDic = WordEditSource.SEMSeniorIndustrySeniorEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorProductList://商品卡片
                    // SEMSeniorProductList reads the ProductDetails edit source; the type name and
                    // the source name differ, so searching for one name won't find the other.
                    listDic = WordEditSource.SEMSeniorProductDetailsEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorPanorama://全景点赞
                    listDic = WordEditSource.SEMSeniorPanoramaEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorGoodsHologram://商品全息
                    listDic = WordEditSource.SEMSeniorGoodsHologramEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorAtlas://图集
                    listDic = WordEditSource.SEMSeniorAtlasEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationAtlas://导航图集
                    // SEMSeniorNavigationAtlas reads the TitleAtlas edit source, not one named
                    // after navigation.
                    listDic = WordEditSource.SEMSeniorTitleAtlasEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationSupreme://导航页创意
                    listDic = WordEditSource.SEMSeniorNavigationSupremeEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorIosDetail://IOS详情
                    listDic = WordEditSource.SEMSeniorIosDetailEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorAndroidDetail://android标题

                    listDic = WordEditSource.SEMSeniorAndroidDetailEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorAndroid://android详情

                    listDic = WordEditSource.SEMSeniorAndroidEditSource;
                    break;
                case ELocalMateriayType.ComponentLongChain://长链组件

                    listDic = WordEditSource.ComponentLongChainEditSource;
                    break;
                case ELocalMateriayType.ComponentShortChain://短链组件

                    listDic = WordEditSource.ComponentShortChainEditSource;
                    break;
                case ELocalMateriayType.ComponentShortlabelchain://多短链组件

                    listDic = WordEditSource.ComponentShortlabelchainEditSource;
                    break;
                case ELocalMateriayType.ComponentHotGuide://热词引导组件

                    listDic = WordEditSource.ComponentHotGuideEditSource;
                    break;
                case ELocalMateriayType.ComponentLongLabelChain://多长链组件

                    listDic = WordEditSource.ComponentLongLabelChainEditSource;
                    break;
                case ELocalMateriayType.ComponentStructDescription://结构化描述

                    listDic = WordEditSource.ComponentStructDescriptionEditSource;
                    break;
                case ELocalMateriayType.ComponentLongLabel://长标签文本

                    listDic = WordEditSource.ComponentLongLabelEditSource;
                    break;
                case ELocalMateriayType.ComponentShortLabel://短标签文本

                    listDic = WordEditSource.ComponentShortLabelEditSource;
                    break;
                case ELocalMateriayType.ComponentHighlights://卖点文本

                    listDic = WordEditSource.ComponentHighlightsEditSource;
                    break;
                case ELocalMateriayType.ComponentSearchBigPic://搜索图文（大图样式）

                    listDic = WordEditSource.ComponentSearchBigPicEditSource;
                    break;
                case ELocalMateriayType.ComponentSearchThreePic://搜索图文（信息流样式）

                    listDic = WordEditSource.ComponentSearchThreePicEditSource;
                    break;
                case ELocalMateriayType.ComponentSinglePic://单图组件

                    listDic = WordEditSource.ComponentSinglePicEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsCard://商品卡片

                    listDic = WordEditSource.ComponentGoodsCardEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsContentDetails:// 商品内容详情

                    listDic = WordEditSource.ComponentGoodsContentDetailsEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsHologram:// 商品全息

                    listDic = WordEditSource.ComponentGoodsHologramEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsWindow:// 行业集

                    listDic = WordEditSource.ComponentGoodsWindowEditSource;
                    break;
                case ELocalMateriayType.ComponentServiceBooking:// 服务预约

                    listDic = WordEditSource.ComponentServiceBookingEditSource;
                    break;
                case ELocalMateriayType.ComponentAndroidApp:
                    listDic = WordEditSource.ComponentAndroidAppEditSource;
                    break;
                case ELocalMateriayType.ComponentAndroidAppDetail:
                    listDic = WordEditSource.ComponentAndroidAppDetailEditSource;
                    break;
                case ELocalMateriayType.ComponentIosApp:
                    listDic = WordEditSource.ComponentIosAppEditSource;
                    break;
                case ELocalMateriayType.ComponentIosAppDetail:
                    listDic = WordEditSource.ComponentIosAppDetailEditSource;
                    break;
                case ELocalMateriayType.ComponentPhone:
                    listDic = WordEditSource.ComponentPhoneEditSource;
                    break;
                case ELocalMateriayType.ComponentForm:
                    listDic = WordEditSource.ComponentFormEditSource;
                    break;
                // Types with no edit source, and any value not listed above, fall through here and
                // yield no items.
                default:
                    break;
            }

            foreach (var kv in listDic)
            {
                // The dictionary's enumeration order becomes the drop-down order. Tag carries the
                // Column value, which GetLibraryModelsPlatform tests as a column list.
                result.Add(new JwComboBoxItem() { Content = kv.Value.Content, Key = kv.Key, Tag = kv.Value.Column });
            }

            return result;
        }

        /// <summary>
        /// Same shape as Get_Contain_DataSource but reads UrlEditSource, and for fewer types. Plan
        /// and Group are absent, as are several component types such as phone, form, the app
        /// components and the text and picture components, so those types give an empty list.
        /// GetURLAddressingStrForType returns this method's result.
        /// </summary>
        internal static List<JwComboBoxItem> GetReplaceDataSource(ELocalMateriayType aModel)
        {
            var source = new List<JwComboBoxItem>();
            var dcs = new Dictionary<string, SeniorEditModel>();
            //
            switch (aModel)
            {
                case ELocalMateriayType.Keyword://关键词

                    dcs = UrlEditSource.KeywordEditSource;
                    break;
                case ELocalMateriayType.SEMIdea://创意

                    dcs = UrlEditSource.SEMIdeaEditSource;
                    break;
                case ELocalMateriayType.SEMHunter://天行者

                    dcs = UrlEditSource.SEMHunterEditSource;
                    break;
                case ELocalMateriayType.SEMTagAbstract://华碟标/摘要

                    dcs = UrlEditSource.SEMTagAbstractEditSource;
                    break;
                case ELocalMateriayType.SEMSubChain://子链创意

                    dcs = UrlEditSource.SEMSubChainEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorImgLink://图文链接

                    dcs = UrlEditSource.SEMSeniorImgLinkEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorGoldenzone://黄金展位

                    dcs = UrlEditSource.SEMSeniorGoldenzoneEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorIosApp://IOS标题

                    dcs = UrlEditSource.SEMSeniorIosAppEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorLabeltext://标签文本

                    dcs = UrlEditSource.SEMSeniorLabeltextEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorPopularBooth://流行热闹

                    dcs = UrlEditSource.SEMSeniorPopularBoothEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorPTMixed://联想拼图

                    dcs = UrlEditSource.SEMSeniorPTMixedEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorWindow://话题首屏

                    dcs = UrlEditSource.SEMSeniorWindowEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorNebulaBanner://Banner

                    dcs = UrlEditSource.SEMSeniorNebulaBannerEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorArticleDetails://文章详情

                    dcs = UrlEditSource.SEMSeniorArticleDetailsEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorCard://要点

                    dcs = UrlEditSource.SEMSeniorCardEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorHotspot://图片热区

                    dcs = UrlEditSource.SEMSeniorHotspotEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorServerBook://服务预约

                    dcs = UrlEditSource.SEMSeniorServerBookEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorSupreme://信息流创意

                    dcs = UrlEditSource.SEMSeniorSupremeEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorCardSubChain://要点子链

                    dcs = UrlEditSource.SEMSeniorCardSubChainEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorIndustrySenior://行业集合页

                    dcs = UrlEditSource.SEMSeniorIndustrySeniorEditSource;
                    break;
                // ProductList reads the ProductDetails URL source and NavigationAtlas below reads
                // TitleAtlas, the same pairing the word-edit mapping uses.
                case ELocalMateriayType.SEMSeniorProductList://商品详情

                    dcs = UrlEditSource.SEMSeniorProductDetailsEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorPanorama://全景点赞

                    dcs = UrlEditSource.SEMSeniorPanoramaEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorGoodsHologram://商品全息

                    dcs = UrlEditSource.SEMSeniorGoodsHologramEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorAtlas://图集

                    dcs = UrlEditSource.SEMSeniorAtlasEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationAtlas://导航图集

                    dcs = UrlEditSource.SEMSeniorTitleAtlasEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationSupreme://导航页创意

                    dcs = UrlEditSource.SEMSeniorNavigationSupremeEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorIosDetail://IOS详情

                    dcs = UrlEditSource.SEMSeniorIosDetailEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorAndroidDetail://android标题

                    dcs = UrlEditSource.SEMSeniorAndroidDetailEditSource;
                    break;
                case ELocalMateriayType.SEMSeniorAndroid://android详情

                    dcs = UrlEditSource.SEMSeniorAndroidEditSource;
                    break;
                case ELocalMateriayType.ComponentLongChain://长链组件

                    dcs = UrlEditSource.ComponentLongChainEditSource;
                    break;
                case ELocalMateriayType.ComponentShortChain://短链组件

                    dcs = UrlEditSource.ComponentShortChainEditSource;
                    break;
                case ELocalMateriayType.ComponentShortlabelchain://多短链组件

                    dcs = UrlEditSource.ComponentShortlabelchainEditSource;
                    break;
                case ELocalMateriayType.ComponentHotGuide://热词引导组件

                    dcs = UrlEditSource.ComponentHotGuideEditSource;
                    break;
                case ELocalMateriayType.ComponentLongLabelChain://多长链组件

                    dcs = UrlEditSource.ComponentLongLabelChainEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsCard://商品卡片

                    dcs = UrlEditSource.ComponentGoodsCardEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsContentDetails:// 商品内容详情

                    dcs = UrlEditSource.ComponentGoodsContentDetailsEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsHologram:// 商品全息

                    dcs = UrlEditSource.ComponentGoodsHologramEditSource;
                    break;
                case ELocalMateriayType.ComponentGoodsWindow:// 行业集

                    dcs = UrlEditSource.ComponentGoodsWindowEditSource;
                    break;
                case ELocalMateriayType.ComponentServiceBooking:// 服务预约

                    dcs = UrlEditSource.ComponentServiceBookingEditSource;
                    break;
                default:
                    break;
            }

            foreach (var kv in dcs)
            {
                // Items carry the entry's text, its key, and its Column in Tag, the same shape
                // Get_Contain_DataSource builds, so code that reads Tag can treat both lists
                // alike.
                source.Add(new JwComboBoxItem() { Content = kv.Value.Content, Key = kv.Key, Tag = kv.Value.Column } );
            }

            return source;
        }

        /// <summary>
        /// Returns KeyValueItem rather than JwComboBoxItem, with the entry's text in Value. Only
        /// plans, groups, keywords and plain ideas are mapped; every other type leaves the
        /// dictionary empty and returns an empty list. Ideas read SEMIdeaReplaceSource here, not
        /// SEMIdeaEditSource.
        /// </summary>
        internal static List<Prilarix.Common.KeyValueItem> GetReplaceDataSourceNew(ELocalMateriayType aModel)
        {
            var source = new List<Prilarix.Common.KeyValueItem>();
            var dcs = new Dictionary<string, SeniorEditModel>();
            // This switch has no default, so an unmatched value skips it and the empty dictionary
            // stays.
            switch (aModel)
            {
                case ELocalMateriayType.Plan://计划

                    dcs = WordEditSource.PlanEditSource;
                    break;
                case ELocalMateriayType.Group://单元

                    dcs = WordEditSource.GroupEditSource;
                    break;
                case ELocalMateriayType.Keyword://关键词

                    dcs = WordEditSource.KeywordEditSource;
                    break;
                case ELocalMateriayType.SEMIdea://创意

                    dcs = WordEditSource.SEMIdeaReplaceSource;
                    break;
            }

            foreach (var kv in dcs)
            {
                // Value takes the entry's text and Tag takes its Column, mirroring the combo items
                // above in a KeyValueItem.
                source.Add(new Prilarix.Common.KeyValueItem() { Value = kv.Value.Content, Key = kv.Key, Tag = kv.Value.Column });
            }

            return source;
        }

        /// <summary>
        /// 获取批量键值文本
        /// </summary>
        /// <param name="aMType">当前类型</param>
        /// <param name="aType">创建计划类型 20190816修改为投放类型</param>
        /// <param name="subType">IOS类型</param>
        /// <returns></returns>
        internal static List<String> GetBatchSet_Contains(ELocalMateriayType aMType, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0)
        {
            // Chooses a contain column-source list and turns it into titles through GetName, which
            // keeps only shown columns and stars the required ones. A type or plan mode without a
            // case leaves this empty list, so the titles are empty too.
            List<BatchColumnSourceModel> modelList = new List<BatchColumnSourceModel>();
            switch (aMType)
            {
                case ELocalMateriayType.Plan:
                    // For plans, the list depends on the delivery mode: COSMIC and Web share the
                    // Web source, IOS has its own, and Android depends on subType.
                    switch (aType)
                    {
                        case EPlanBatchAddType.COSMIC:
                            modelList = BatchColumnSource.Contain_Plan_Web_Source;
                            break;
                        case EPlanBatchAddType.Web:
                            modelList = BatchColumnSource.Contain_Plan_Web_Source;
                            break;
                        case EPlanBatchAddType.Android:
                            // subType 0 selects the AndroidSelect source; 1 and every other value
                            // select AndroidLink. Example: subType 5 gives the same titles as 1.
                            switch (subType)
                            {// 原生
                                case 0:
                                    modelList = BatchColumnSource.Contain_Plan_AndroidSelect_Source;
                                    break;
                                case 1:
                                    modelList = BatchColumnSource.Contain_Plan_AndroidLink_Source;
                                    break;
                                default:
                                    modelList = BatchColumnSource.Contain_Plan_AndroidLink_Source;
                                    break;
                            }
                            break;
                        case EPlanBatchAddType.IOS:
                            modelList = BatchColumnSource.Contain_Plan_IOS_Source;
                            break;
                        // A plan EPlanBatchAddType without a case leaves modelList empty.
                        default:
                            break;
                    }
                    break;
                case ELocalMateriayType.Group:
                    modelList = BatchColumnSource.Contain_Group_Source;
                    break;
                case ELocalMateriayType.Keyword:
                    modelList = BatchColumnSource.Contain_Keyword_Source;
                    break;
                case ELocalMateriayType.SEMIdea:
                    modelList = BatchColumnSource.Contain_SEMIdea_Source;
                    break;
                case ELocalMateriayType.SEMSeniorImgLink://
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorImgLink_Source;
                    break;
                case ELocalMateriayType.SEMSeniorGoldenzone://
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorGoldenZone_Source;
                    break;
                case ELocalMateriayType.SEMSeniorCardSubChain:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorCardSubChain_Source;
                    break;
                case ELocalMateriayType.SEMSeniorIosApp:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorIosApp_Source;
                    break;
                case ELocalMateriayType.SEMSeniorIosDetail:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorIosDetail_Source;
                    break;
                case ELocalMateriayType.SEMSeniorAndroid:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorAndroid_Source;
                    break;
                case ELocalMateriayType.SEMSeniorAndroidDetail:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorAndroidDetail_Source;
                    break;
                case ELocalMateriayType.SEMSeniorPopularBooth:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorPopularBooth_Source;
                    break;
                case ELocalMateriayType.SEMHunter:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMHunter_Source;
                    break;
                case ELocalMateriayType.SEMTagAbstract:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMTagAbstract_Source;
                    break;
                case ELocalMateriayType.SEMSubChain:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSubChain_Source;
                    break;
                case ELocalMateriayType.SEMSeniorPTMixed:
                    // PTMixed reads the Css source, which is named differently from the type.
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorCss_Source;
                    break;
                case ELocalMateriayType.SEMSeniorCard:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorCard_Source; //要点
                    break;
                case ELocalMateriayType.SEMSeniorNebulaBanner:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorNebulaBanner_Source;
                    break;
                case ELocalMateriayType.SEMSeniorLabeltext:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorLabeltext_Source;
                    break;
                case ELocalMateriayType.SEMSeniorWindow:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorWindow_Source; //话题首屏
                    break;
                case ELocalMateriayType.SEMSeniorIndustrySenior://行业集合页
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorIndustrySenior_Source;
                    break;
                case ELocalMateriayType.SEMSeniorPanorama:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorPanorama_Source;
                    break;
                case ELocalMateriayType.SEMSeniorGoodsHologram:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorGoodsHologram_Source;
                    break;
                case ELocalMateriayType.SEMSeniorAtlas:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorAtlas_Source;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationAtlas:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorTitleAtlas_Source;
                    break;
                case ELocalMateriayType.SEMSeniorProductList:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorProductDetails_Source;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationSupreme:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorNavigationSupreme_Source;
                    break;
                case ELocalMateriayType.SEMSeniorSupreme:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorSupreme_Source;
                    break;
                case ELocalMateriayType.SEMSeniorArticleDetails:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorArticleDetails_Source;
                    break;
                case ELocalMateriayType.SEMSeniorServerBook:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorServerBook_Source;
                    break;
                case ELocalMateriayType.SEMSeniorHotspot:
                    modelList = BatchColumnSource.Contain_SeniorIdea_SEMSeniorHotspot_Source;
                    break;
                // Component types have no case here, so they return no titles.
                default:
                    break;
            }

            // GetName drops hidden models, so the number of titles can be below the number of
            // models in the chosen source.
            return GetName(modelList);
        }

        /// <summary>
        /// Adjusts an opt-target list in place for the delivery mode and returns the same list
        /// object. In AccurateMode a three-item list loses its CreateAndGroup item, which is kept
        /// in _3RemoveItem. In AdvanceMode a two-item list gets that stored item appended. Other
        /// counts or modes leave the list untouched, so repeating a call in the same mode changes
        /// nothing after the first.
        /// </summary>
        internal static List<JwComboBoxItem> HandleFeedOptTarget(List<JwComboBoxItem> items, EDeliveryMode aDeliveryMode)
        {
            // A null or empty list comes back as given, and null stays null.
            if (items == null || items.Count == 0) return items;
            // Count() on a List reads its Count property. Requiring three items keeps the removal
            // from running again on a list that has already lost the item.
            if (aDeliveryMode == EDeliveryMode.AccurateMode && items.Count() == 3)
            {
                // Find matches on the key, the CreateAndGroup integer as a string, so the list's
                // keys must be written the way the static constructor writes them. With no match,
                // Find returns null and Remove(null) removes nothing.
                _3RemoveItem = items.Find(f =>f.Key == ((int)EOptTarget.CreateAndGroup).ToString());
                items.Remove(_3RemoveItem);
                return items;
            }
            // Appending puts the restored item last. Example: Create, Group, CreateAndGroup
            // becomes Create, Group in AccurateMode, and Create, Group, CreateAndGroup again in
            // AdvanceMode.
            if (aDeliveryMode == EDeliveryMode.AdvanceMode && items.Count() == 2)
            {
                items.Add(_3RemoveItem);
                return items;
            }
            return items;
        }

        /// <summary>
        /// 获取获取SQL批量键值文本
        /// </summary>
        /// <param name="aMType">当前类型</param>
        /// <param name="aType">创建计划类型  20190816修改为投放类型</param>
        /// <param name="subType">IOS类型</param>
        /// <returns></returns>
        internal static List<String> GetBatchSet_Replace(ELocalMateriayType aMType, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0)
        {
            // Counterpart of GetBatchSet_Contains over the Select sources, with the same type and
            // plan-mode choices and titles from GetName. GetTitleSource and BatchAddHead return
            // this method's result.
            List<BatchColumnSourceModel> modelList = new List<BatchColumnSourceModel>();
            switch (aMType)
            {
                case ELocalMateriayType.Plan:
                    switch (aType)
                    {
                        case EPlanBatchAddType.COSMIC:
                            modelList = BatchColumnSource.Select_Plan_Web_Source;
                            break;
                        case EPlanBatchAddType.Web:
                            modelList = BatchColumnSource.Select_Plan_Web_Source;
                            break;
                        case EPlanBatchAddType.Android:
                            // As with the contain titles, subType 0 picks AndroidSelect and any
                            // other value picks AndroidLink.
                            switch (subType)
                            {// 原生
                                case 0:
                                    modelList = BatchColumnSource.Select_Plan_AndroidSelect_Source;
                                    break;
                                case 1:
                                    modelList = BatchColumnSource.Select_Plan_AndroidLink_Source;
                                    break;
                                default:
                                    modelList = BatchColumnSource.Select_Plan_AndroidLink_Source;
                                    break;
                            }
                            break;
                        case EPlanBatchAddType.IOS:
                            modelList = BatchColumnSource.Select_Plan_IOS_Source;
                            break;
                        default:
                            break;
                    }
                    break;
                case ELocalMateriayType.Group:
                    modelList = BatchColumnSource.Select_Group_Source;
                    break;
                case ELocalMateriayType.Keyword:
                    modelList = BatchColumnSource.Select_Keyword_Source;
                    break;
                case ELocalMateriayType.SEMIdea:
                    modelList = BatchColumnSource.Select_SEMIdea_Source;
                    break;
                case ELocalMateriayType.SEMSeniorImgLink://
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorImgLink_Source;
                    break;
                case ELocalMateriayType.SEMSeniorGoldenzone://
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorGoldenZone_Source;
                    break;
                case ELocalMateriayType.SEMSeniorCardSubChain://
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorCardSubChain_Source;
                    break;
                case ELocalMateriayType.SEMSeniorIosApp:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorIosApp_Source;
                    break;
                case ELocalMateriayType.SEMSeniorIosDetail:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorIosDetail_Source;
                    break;
                case ELocalMateriayType.SEMSeniorAndroid:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorAndroid_Source;
                    break;
                case ELocalMateriayType.SEMSeniorAndroidDetail:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorAndroidDetail_Source;
                    break;
                case ELocalMateriayType.SEMSeniorPopularBooth:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorPopularBooth_Source;
                    break;
                case ELocalMateriayType.SEMHunter:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMHunter_Source;
                    break;
                case ELocalMateriayType.SEMTagAbstract:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMTagAbstract_Source;
                    break;
                case ELocalMateriayType.SEMSubChain:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSubChain_Source;
                    break;
                case ELocalMateriayType.SEMSeniorPTMixed:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorCss_Source;
                    break;
                case ELocalMateriayType.SEMSeniorCard:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorCard_Source; //要点
                    break;
                #region
                case ELocalMateriayType.SEMSeniorNebulaBanner:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorNebulaBanner_Source;
                    break;
                case ELocalMateriayType.SEMSeniorLabeltext:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorLabeltext_Source;
                    break;
                case ELocalMateriayType.SEMSeniorWindow:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorWindow_Source; //话题首屏
                    break;
                #endregion
                case ELocalMateriayType.SEMSeniorIndustrySenior://行业集合页
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorIndustrySenior_Source;
                    break;
                case ELocalMateriayType.SEMSeniorPanorama:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorPanorama_Source;
                    break;
                case ELocalMateriayType.SEMSeniorGoodsHologram:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorGoodsHologram_Source;
                    break;
                case ELocalMateriayType.SEMSeniorAtlas:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorAtlas_Source;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationAtlas:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorTitleAtlas_Source;
                    break;
                case ELocalMateriayType.SEMSeniorProductList:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorProductDetails_Source;
                    break;
                case ELocalMateriayType.SEMSeniorNavigationSupreme:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorNavigationSupreme_Source;
                    break;
                case ELocalMateriayType.SEMSeniorSupreme:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorSupreme_Source;
                    break;
                case ELocalMateriayType.SEMSeniorArticleDetails:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorArticleDetails_Source;
                    break;
                case ELocalMateriayType.SEMSeniorServerBook:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorServerBook_Source;
                    break;
                case ELocalMateriayType.SEMSeniorHotspot:
                    modelList = BatchColumnSource.Select_SeniorIdea_SEMSeniorHotspot_Source;
                    break;
                default:
                    break;
            }

            // Hidden models are dropped by GetName, and a type with no case gives an empty title
            // list.
            return GetName(modelList);
        }

        /// <summary>
        /// Returns the SqlColumn of each model in the chosen Select source. For plans, groups,
        /// keywords and plain ideas every model is mapped, hidden ones included. The senior idea
        /// types first keep only models with isShow set, the same filter GetName applies to titles.
        /// Unlisted types and plan modes return a new empty list.
        /// </summary>
        internal static List<SqlColumn> Get_Replace_Columns(ELocalMateriayType aModel, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0)
        {
            switch (aModel)
            {
                case ELocalMateriayType.Plan:
                    switch (aType)
                    {
                        case EPlanBatchAddType.COSMIC:
                            {
                                // Select projects each model to its Column, and ToList puts the
                                // result in a new list, so adding to or removing from the returned
                                // list leaves the source list as it is.
                                List<SqlColumn> columns1 = BatchColumnSource.Select_Plan_Web_Source.Select(s => s.Column).ToList();
                                return columns1;
                            }
                        case EPlanBatchAddType.Web:
                            {
                                List<SqlColumn> columns1 = BatchColumnSource.Select_Plan_Web_Source.Select(s => s.Column).ToList();
                                return columns1;
                            }

                        case EPlanBatchAddType.Android:
                            // For Android plans, subType 1 reads AndroidLink; 0 and every other
                            // value read AndroidSelect.
                            switch (subType)
                            {// 原生
                                case 0:
                                    {
                                        List<SqlColumn> columns4 = BatchColumnSource.Select_Plan_AndroidSelect_Source.Select(s => s.Column).ToList();
                                        return columns4;
                                    }
                                case 1:
                                    {
                                        List<SqlColumn> columns5 = BatchColumnSource.Select_Plan_AndroidLink_Source.Select(s => s.Column).ToList();
                                        return columns5;
                                    }
                                default:
                                    {
                                        List<SqlColumn> columns5 = BatchColumnSource.Select_Plan_AndroidSelect_Source.Select(s => s.Column).ToList();
                                        return columns5;
                                    }
                            }

                        case EPlanBatchAddType.IOS:
                            {
                                List<SqlColumn> columns6 = BatchColumnSource.Select_Plan_IOS_Source.Select(s => s.Column).ToList();
                                return columns6;
                            }
                        default:
                            {
                                // A plan mode without a case returns a fresh empty list rather
                                // than null.
                                return new List<SqlColumn>();
                            }
                    }
                case ELocalMateriayType.Group:
                    {
                        List<SqlColumn> columns7 = BatchColumnSource.Select_Group_Source.Select(s => s.Column).ToList();
                        return columns7;
                    }
                case ELocalMateriayType.Keyword:
                    {
                        List<SqlColumn> columns8 = BatchColumnSource.Select_Keyword_Source.Select(s => s.Column).ToList();
                        return columns8;
                    }
                case ELocalMateriayType.SEMIdea:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SEMIdea_Source.Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorImgLink:
                    {
                        // FindAll keeps only models marked isShow before projecting. Example: a
                        // source of four models with one hidden yields three columns.
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorImgLink_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorGoldenzone:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorGoldenZone_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorCardSubChain:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorCardSubChain_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorAndroid:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorAndroid_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorAndroidDetail:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorAndroidDetail_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorIosApp:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorIosApp_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorIosDetail:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorIosDetail_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorPopularBooth:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorPopularBooth_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMHunter:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMHunter_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMTagAbstract:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMTagAbstract_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSubChain:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSubChain_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorPTMixed:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorCss_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorCard:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorCard_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                #region
                case ELocalMateriayType.SEMSeniorNebulaBanner:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorNebulaBanner_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorLabeltext:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorLabeltext_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorWindow:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorWindow_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }

                #endregion
                case ELocalMateriayType.SEMSeniorIndustrySenior:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorIndustrySenior_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorPanorama:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorPanorama_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorGoodsHologram:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorGoodsHologram_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorAtlas:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorAtlas_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorNavigationAtlas:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorTitleAtlas_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorProductList:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorProductDetails_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorNavigationSupreme:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorNavigationSupreme_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorSupreme:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorSupreme_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorArticleDetails:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorArticleDetails_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorServerBook:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorServerBook_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorHotspot:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Select_SeniorIdea_SEMSeniorHotspot_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                default:
                    {
                        // Any type not listed returns a fresh empty list, so callers can iterate
                        // the result without a null check.
                        return new List<SqlColumn>();
                    }
            }
        }

        /// <summary>
        /// Contain-side counterpart of Get_Replace_Columns: the same type switch over the Contain
        /// sources. It is unfiltered for the four basic types and isShow-filtered for the senior
        /// idea types, and unlisted cases give an empty list.
        /// </summary>
        internal static List<SqlColumn> Get_Contain_Columns(ELocalMateriayType aModel, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0)
        {
            switch (aModel)
            {
                case ELocalMateriayType.Plan:
                    switch (aType)
                    {
                        case EPlanBatchAddType.COSMIC:
                            {
                                List<SqlColumn> columns1 = BatchColumnSource.Contain_Plan_Web_Source.Select(s => s.Column).ToList();
                                return columns1;
                            }
                        case EPlanBatchAddType.Web:
                            {
                                List<SqlColumn> columns1 = BatchColumnSource.Contain_Plan_Web_Source.Select(s => s.Column).ToList();
                                return columns1;
                            }

                        case EPlanBatchAddType.Android:
                            // Android plans: subType 0 reads AndroidSelect, 1 reads AndroidLink,
                            // and any other subType reads the Web contain source.
                            switch (subType)
                            {// 原生
                                case 0:
                                    {
                                        List<SqlColumn> columns4 = BatchColumnSource.Contain_Plan_AndroidSelect_Source.Select(s => s.Column).ToList();
                                        return columns4;
                                    }
                                case 1:
                                    {
                                        List<SqlColumn> columns5 = BatchColumnSource.Contain_Plan_AndroidLink_Source.Select(s => s.Column).ToList();
                                        return columns5;
                                    }
                                default:
                                    {
                                        List<SqlColumn> columns5 = BatchColumnSource.Contain_Plan_Web_Source.Select(s => s.Column).ToList();
                                        return columns5;
                                    }
                            }

                        case EPlanBatchAddType.IOS:
                            {
                                List<SqlColumn> columns6 = BatchColumnSource.Contain_Plan_IOS_Source.Select(s => s.Column).ToList();
                                return columns6;
                            }
                        default:
                            {
                                // A plan mode without a case gives a new empty list.
                                return new List<SqlColumn>();
                            }
                    }
                case ELocalMateriayType.Group:
                    {
                        List<SqlColumn> columns7 = BatchColumnSource.Contain_Group_Source.Select(s => s.Column).ToList();
                        return columns7;
                    }
                case ELocalMateriayType.Keyword:
                    {
                        List<SqlColumn> columns8 = BatchColumnSource.Contain_Keyword_Source.Select(s => s.Column).ToList();
                        return columns8;
                    }
                case ELocalMateriayType.SEMIdea:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SEMIdea_Source.Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorImgLink:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorImgLink_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorGoldenzone:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorGoldenZone_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorCardSubChain:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorCardSubChain_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorIosApp:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorIosApp_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorIosDetail:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorIosDetail_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorAndroid:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorAndroid_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorAndroidDetail:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorAndroidDetail_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorPopularBooth:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorPopularBooth_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMHunter:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMHunter_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMTagAbstract:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMTagAbstract_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSubChain:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSubChain_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorPTMixed:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorCss_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorCard:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorCard_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                #region
                case ELocalMateriayType.SEMSeniorNebulaBanner:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorNebulaBanner_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorLabeltext:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorLabeltext_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorWindow:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorWindow_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }

                #endregion
                case ELocalMateriayType.SEMSeniorIndustrySenior:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorIndustrySenior_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorPanorama:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorPanorama_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorGoodsHologram:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorGoodsHologram_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorAtlas:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorAtlas_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorNavigationAtlas:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorTitleAtlas_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorProductList:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorProductDetails_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorNavigationSupreme:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorNavigationSupreme_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorSupreme:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorSupreme_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorArticleDetails:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorArticleDetails_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorServerBook:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorServerBook_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                case ELocalMateriayType.SEMSeniorHotspot:
                    {
                        List<SqlColumn> columns9 = BatchColumnSource.Contain_SeniorIdea_SEMSeniorHotspot_Source.FindAll(f => f.isShow).Select(s => s.Column).ToList();
                        return columns9;
                    }
                default:
                    {
                        return new List<SqlColumn>();
                    }
            }
        }

        /// <summary>
        /// Routes to the contain or the replace column getter by select type, passing the other
        /// arguments through unchanged. Any other EBatchEditSelectType gives an empty list.
        /// </summary>
        internal static List<SqlColumn> Get_BatchSet_Columns(EBatchEditSelectType aSelectType, ELocalMateriayType aModel, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0)
        {
            switch (aSelectType)
            {
                case EBatchEditSelectType.Contain:
                    {
                        List<SqlColumn> containList = Get_Contain_Columns(aModel, aType, subType);
                        return containList;
                    }
                case EBatchEditSelectType.Replace:
                    {
                        List<SqlColumn> replaceList = Get_Replace_Columns(aModel, aType, subType);
                        return replaceList;
                    }
                default:
                    {
                        return new List<SqlColumn>();
                    }
            }
        }

        // ModuleBatchAddAction's names for the batch-add field lists: the column set of the chosen mode,
        // the select titles and the contain titles, as the BatchSet forms above give them.
        internal static List<SqlColumn> GetMaterialFields(EBatchEditSelectType aSelectType, ELocalMateriayType aModel, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0) => Get_BatchSet_Columns(aSelectType, aModel, aType, subType);

        /// <summary>
        /// Replace-side titles, the same list BatchAddHead returns for the same arguments.
        /// </summary>
        internal static List<string> GetTitleSource(ELocalMateriayType aMType, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0) => GetBatchSet_Replace(aMType, aType, subType);

        // BatchAddManager's log heads: adding under the selected parents takes the select titles, a line that names
        // its parents the contain titles.
        internal static List<string> BatchAddHead(ELocalMateriayType aMType, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0) => GetBatchSet_Replace(aMType, aType, subType);

        /// <summary>
        /// Contain-side titles from GetBatchSet_Contains, identical to GetDataInStorageHeader for
        /// the same arguments.
        /// </summary>
        internal static List<string> BatchAddSearchHead(ELocalMateriayType aMType, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0) => GetBatchSet_Contains(aMType, aType, subType);

        /// <summary>
        /// Column headers for stored data use the contain titles, so a required column shows a
        /// trailing asterisk here too.
        /// </summary>
        internal static List<string> GetDataInStorageHeader(ELocalMateriayType aMType, EPlanBatchAddType aType = EPlanBatchAddType.COSMIC, int subType = 0) => GetBatchSet_Contains(aMType, aType, subType);

        /// <summary>
        /// Turns column models into display titles in source order. Hidden models are skipped, a
        /// non-null ColumnName wins over the column's own Title, and a required column gets a
        /// trailing asterisk. Example: a shown, required model with no ColumnName and the Title
        /// Budget becomes Budget*; a hidden one adds nothing.
        /// </summary>
        private static List<string> GetName(List<BatchColumnSourceModel> aModels)
        {
            var result = new List<string>();

            foreach (var model in aModels)
            {
                if (!model.isShow) continue;

                // When ColumnName is null the title comes from Column.Title, so Column must be set
                // on such models.
                string name = model.ColumnName ?? model.Column.Title;
                if (model.IsRequired)
                {
                    name += "*";
                }

                result.Add(name);
            }

            return result;
        }

        #endregion

        #region 关键词搜索

        /// <summary>
        /// 关键词搜索结果列源。
        /// </summary>
        /// <returns></returns>
        internal static List<JwComboBoxItem> GetSearchOptionSource()
        {
            // Lists the tracking-URL columns from UrlEditSource.TrackURLKeyWordSource, in the
            // dictionary's enumeration order. The column name is the text, the dictionary key is
            // the key and the SpellType goes in Tag. GetTrackingUrlDescribe returns this same
            // list.
            var list = new List<JwComboBoxItem>();

            foreach (var item in UrlEditSource.TrackURLKeyWordSource)
            {
                // Tag holds a SpellType here, unlike the edit-source items whose Tag holds a
                // Column value, so code reading Tag must know which method built the item.
                list.Add(new JwComboBoxItem
                { Content = item.Value.ColumnName, Key = item.Key, Tag = item.Value.SpellType });
            }
            return list;
        }

        /// <summary>
        /// 跟踪URL参数名称下拉源 (SetURlCondition): the same tracking URL columns.
        /// </summary>
        internal static List<JwComboBoxItem> GetTrackingUrlDescribe() => GetSearchOptionSource();

        /// <summary>
        /// 跟踪URL的目标网址下拉源 (SetTrackUrl): the url columns of the type, as GetReplaceDataSource lists them.
        /// </summary>
        internal static List<JwComboBoxItem> GetURLAddressingStrForType(ELocalMateriayType aDataType) => GetReplaceDataSource(aDataType);

        #endregion
    }
}
