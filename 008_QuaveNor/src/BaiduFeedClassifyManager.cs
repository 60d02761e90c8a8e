/*
 * Holds static lookup tables that translate between numeric ids and descriptions. Each table is
 * parsed from its private JSON string through MyJson.Deserialize on first use and cached in a
 * static field. Six tables map an int key to a ClassifyItem carrying id and desc. Some of these
 * expose a by-id helper that returns "" on a miss and a by-description scan that returns -1 on a
 * miss. The remaining tables map int ids to plain strings, derive a string-to-id dictionary from
 * the forward one on first read, and return string.Empty or 0 on a miss.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;

namespace QuaveNor
{

    /// <summary>
    /// Every member is static, so all callers share one cache per table. The properties hand out
    /// the cached dictionaries themselves, so any edit a caller makes is seen by every later
    /// lookup.
    /// </summary>
    public class BaiduFeedClassifyManager
    {
        /// <summary>
        /// Source JSON for the app category table; read only by AllAppClassify, and only while
        /// _appClassify is still null.
        /// </summary>
        private static string _appClassifyJson;

        /// <summary>
        /// Stays null until the first read of AllAppClassify, then holds the parsed table for the
        /// rest of the process.
        /// </summary>
        private static Dictionary<int, ClassifyItem> _appClassify;

        /// <summary>
        /// 百度App分类数据
        /// </summary>
        public static Dictionary<int, ClassifyItem> AllAppClassify
        {
            // Load-once pattern shared by every table here: the null check decides whether to
            // parse, and later reads return the same instance. If deserialization yields null, the
            // check passes again on the next read and parsing is retried.
            get
            {
                bool flag = _appClassify == null;
                if (flag)
                {
                    _appClassify = MyJson.Deserialize<Dictionary<int, ClassifyItem>>(_appClassifyJson);
                }

                return _appClassify;
            }
        }

        /// <summary>
        /// JSON for the new-interests table behind AllNewInterests and the two lookups that follow
        /// it.
        /// </summary>
        private static string _newInterestsJson;

        private static Dictionary<int, ClassifyItem> _newInterests;

        /// <summary>
        /// 新闻资讯-新兴趣分类
        /// </summary>
        public static Dictionary<int, ClassifyItem> AllNewInterests
        {
            // GetNewInterestsByID and GetNewInterestsIDByDesc both read through this getter, so
            // whichever is called first triggers the parse.
            get
            {
                bool flag = _newInterests == null;
                if (flag)
                {
                    _newInterests = MyJson.Deserialize<Dictionary<int, ClassifyItem>>(_newInterestsJson);
                }

                return _newInterests;
            }
        }
        /// <summary>
        /// Looks up by dictionary key and returns the item's desc. It returns "" both when the key
        /// is absent and when the stored item is null. A non-null item whose desc is null still
        /// yields null.
        /// </summary>
        public static string GetNewInterestsByID(int id)
        {
            // The || short-circuits, so the null test on classifyItem only runs after a successful
            // lookup; on a miss TryGetValue already leaves it null.
            bool flag = !AllNewInterests.TryGetValue(id, out var classifyItem) || classifyItem == null;
            string result;
            if (flag)
            {
                result = "";
            }
            else
            {
                result = classifyItem.desc;
            }

            return result;
        }
        /// <summary>
        /// Linear scan over the values on every call, not a keyed lookup. It returns the id field
        /// of the first item whose desc matches, which is the item's own id and not necessarily the
        /// key it is stored under.
        /// </summary>
        public static int GetNewInterestsIDByDesc(string desc)
        {
            foreach (ClassifyItem value in AllNewInterests.Values)
            {
                // string.Equals(string) is ordinal and case-sensitive, and a null argument never
                // matches. For example, items with desc "A" and "B" do not match "a".
                bool flag = value.desc.Equals(desc);
                if (flag)
                {
                    return value.id;
                }
            }

            // -1 means no item matched; the plain-string tables further down return 0 on a miss
            // instead.
            return -1;
        }

        /// <summary>
        /// JSON for the ThemeOfPostBar table, parsed only by AllThemeOfPostBar.
        /// </summary>
        private static string _themeOfPostBarJson;

        private static Dictionary<int, ClassifyItem> _themeOfPostBar;


        /// <summary>
        /// 贴吧兴趣分类
        /// </summary>
        public static Dictionary<int, ClassifyItem> AllThemeOfPostBar
        {
            // Parsed on first access into the shared cache; adding or removing entries in the
            // returned dictionary changes what every later reader sees.
            get
            {
                bool flag = _themeOfPostBar == null;
                if (flag)
                {
                    _themeOfPostBar = MyJson.Deserialize<Dictionary<int, ClassifyItem>>(_themeOfPostBarJson);
                }

                return _themeOfPostBar;
            }
        }

        /// <summary>
        /// JSON for the article table behind AllArticle and the two article helpers.
        /// </summary>
        private static string _articleJson;

        private static Dictionary<int, ClassifyItem> _article;

        /// <summary>
        /// 新闻资讯-内容分类
        /// </summary>
        public static Dictionary<int, ClassifyItem> AllArticle
        {
            // Loaded once like the other ClassifyItem tables; GetArticleByID and
            // GetArticleIDByDesc both go through here.
            get
            {
                bool flag = _article == null;
                if (flag)
                {
                    _article = MyJson.Deserialize<Dictionary<int, ClassifyItem>>(_articleJson);
                }

                return _article;
            }
        }
        /// <summary>
        /// Same contract as GetNewInterestsByID but on the article table: "" for a missing key or a
        /// null item, otherwise the stored desc.
        /// </summary>
        public static string GetArticleByID(int id)
        {
            bool flag = !AllArticle.TryGetValue(id, out var classifyItem) || classifyItem == null;
            string result;
            if (flag)
            {
                result = "";
            }
            else
            {
                result = classifyItem.desc;
            }

            return result;
        }
        /// <summary>
        /// First match wins. If two items share a desc, the id returned depends on the dictionary's
        /// enumeration order. Returns -1 when nothing matches.
        /// </summary>
        public static int GetArticleIDByDesc(string desc)
        {
            foreach (ClassifyItem value in AllArticle.Values)
            {
                bool flag = value.desc.Equals(desc);
                if (flag)
                {
                    return value.id;
                }
            }

            return -1;
        }

        /// <summary>
        /// JSON for the place table; each ClassifyItem pairs an id with its description.
        /// </summary>
        private static string _placeJson;

        private static Dictionary<int, ClassifyItem> _place;


        /// <summary>
        /// 所有地域的Id和描述
        /// </summary>
        public static Dictionary<int, ClassifyItem> AllPlace
        {
            // Parsed on first read; GetPlaceDescByID and GetPlaceIDByDesc both depend on it.
            get
            {
                bool flag = _place == null;
                if (flag)
                {
                    _place = MyJson.Deserialize<Dictionary<int, ClassifyItem>>(_placeJson);
                }

                return _place;
            }
        }
        /// <summary>
        /// TryGetValue's boolean is not checked here. On a miss the out value is default (null), so
        /// the null test below covers both a missing key and a stored null item, and both give "".
        /// </summary>
        public static string GetPlaceDescByID(int id)
        {
            AllPlace.TryGetValue(id, out var classifyItem);
            bool flag = classifyItem == null;
            string result;
            if (flag)
            {
                result = "";
            }
            else
            {
                result = classifyItem.desc;
            }

            return result;
        }
        /// <summary>
        /// Scans all place items in enumeration order. For example, if an item with id 5 has desc
        /// "X", passing "X" returns 5, and an unknown text returns -1.
        /// </summary>
        public static int GetPlaceIDByDesc(string desc)
        {
            foreach (ClassifyItem value in AllPlace.Values)
            {
                bool flag = value.desc.Equals(desc);
                if (flag)
                {
                    return value.id;
                }
            }

            return -1;
        }

        /// <summary>
        /// JSON for the media table exposed through AllMedia.
        /// </summary>
        private static string _mediaJson;

        private static Dictionary<int, ClassifyItem> _media;
        /// <summary>
        /// Loads on first read and returns the cached dictionary itself, not a copy.
        /// </summary>
        public static Dictionary<int, ClassifyItem> AllMedia
        {
            get
            {
                bool flag = _media == null;
                if (flag)
                {
                    _media = MyJson.Deserialize<Dictionary<int, ClassifyItem>>(_mediaJson);
                }

                return _media;
            }
        }

        /// <summary>
        /// JSON for the edu table. Unlike the ClassifyItem tables, it deserializes to plain
        /// int-to-string pairs.
        /// </summary>
        private static string _eduJson;

        /// <summary>
        /// Forward cache from id to description, filled from _eduJson.
        /// </summary>
        private static Dictionary<int, string> _eduIdToDesc;

        /// <summary>
        /// Reverse cache derived from _eduIdToDesc rather than from the JSON; built on the first
        /// read of EduDescToId.
        /// </summary>
        private static Dictionary<string, int> _eduDescToId;

        public static Dictionary<int, string> EduIdToDesc
        {
            // The first read parses _eduJson. GetEduDescById and the reverse map both depend on
            // this getter.
            get
            {
                bool flag = _eduIdToDesc == null;
                if (flag)
                {
                    _eduIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_eduJson);
                }

                return _eduIdToDesc;
            }
        }
        public static Dictionary<string, int> EduDescToId
        {
            get
            {
                // Reading EduIdToDesc inside the loop forces the forward table to load first, so
                // callers may touch either property first.
                bool flag = _eduDescToId == null;
                if (flag)
                {
                    // The empty dictionary is stored before the loop runs. If reading the forward
                    // table throws, later reads return this empty map rather than rebuilding it.
                    _eduDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in EduIdToDesc)
                    {
                        // The indexer overwrites instead of throwing like Add would, so an id
                        // enumerated later replaces an earlier id with the same description. For
                        // example, {1:"A", 2:"A"} enumerated in that order gives "A" -> 2.
                        _eduDescToId[item.Value] = item.Key;
                    }
                }

                return _eduDescToId;
            }
        }
        /// <summary>
        /// Exact, case-sensitive key lookup. It returns 0 on a miss, which looks the same as a real
        /// entry whose id is 0. desc must not be null, since Dictionary.TryGetValue throws
        /// ArgumentNullException for a null key.
        /// </summary>
        public static int GetEduIdByDesc(string desc)
        {
            bool flag = EduDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Keyed lookup on the forward table; string.Empty when the id is absent.
        /// </summary>
        public static string GetEduDescById(int id)
        {
            bool flag = EduIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the gender table, deserialized to id-to-text pairs.
        /// </summary>
        private static string _genderJson;

        private static Dictionary<int, string> _genderIdToDesc;

        /// <summary>
        /// Inverse of _genderIdToDesc. It is built once and never rebuilt, so entries added to
        /// GenderIdToDesc afterward cannot be found by text.
        /// </summary>
        private static Dictionary<string, int> _genderDescToId;

        public static Dictionary<int, string> GenderIdToDesc
        {
            // First access parses _genderJson; every gender helper reads through here.
            get
            {
                bool flag = _genderIdToDesc == null;
                if (flag)
                {
                    _genderIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_genderJson);
                }

                return _genderIdToDesc;
            }
        }
        public static Dictionary<string, int> GenderDescToId
        {
            get
            {
                bool flag = _genderDescToId == null;
                if (flag)
                {
                    _genderDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in GenderIdToDesc)
                    {
                        // Each description becomes a key pointing at its id; for duplicate texts
                        // the last id enumerated is kept.
                        _genderDescToId[item.Value] = item.Key;
                    }
                }

                return _genderDescToId;
            }
        }
        /// <summary>
        /// 0 when the text is not a key in the reverse map.
        /// </summary>
        public static int GetGenderIdByDesc(string desc)
        {
            bool flag = GenderDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty when the id is missing from the forward table.
        /// </summary>
        public static string GetGenderDescById(int id)
        {
            bool flag = GenderIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the age table.
        /// </summary>
        private static string _ageJson;

        private static Dictionary<int, string> _ageIdToDesc;

        private static Dictionary<string, int> _ageDescToId;

        public static Dictionary<int, string> AgeIdToDesc
        {
            // Deserialized on first call; later calls return the cached instance.
            get
            {
                bool flag = _ageIdToDesc == null;
                if (flag)
                {
                    _ageIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_ageJson);
                }

                return _ageIdToDesc;
            }
        }
        public static Dictionary<string, int> AgeDescToId
        {
            get
            {
                bool flag = _ageDescToId == null;
                // The reverse map is filled only once; the null check is the only trigger for
                // rebuilding it.
                if (flag)
                {
                    _ageDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in AgeIdToDesc)
                    {
                        _ageDescToId[item.Value] = item.Key;
                    }
                }

                return _ageDescToId;
            }
        }
        /// <summary>
        /// Returns the mapped id, or 0 when desc is not present; the match is ordinal and
        /// case-sensitive.
        /// </summary>
        public static int GetAgeIdByDesc(string desc)
        {
            bool flag = AgeDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Returns the stored text for the id, or string.Empty.
        /// </summary>
        public static string GetAgeDescById(int id)
        {
            bool flag = AgeIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the os table.
        /// </summary>
        private static string _osJson;

        private static Dictionary<int, string> _osIdToDesc;


        private static Dictionary<string, int> _osDescToId;

        public static Dictionary<int, string> OsIdToDesc
        {
            // Load-once getter; both os helpers and OsDescToId depend on it.
            get
            {
                bool flag = _osIdToDesc == null;
                if (flag)
                {
                    _osIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_osJson);
                }

                return _osIdToDesc;
            }
        }
        public static Dictionary<string, int> OsDescToId
        {
            get
            {
                bool flag = _osDescToId == null;
                if (flag)
                {
                    _osDescToId = new Dictionary<string, int>();
                    // Enumerating OsIdToDesc here is what first loads it if no other os member has
                    // been read yet.
                    foreach (KeyValuePair<int, string> item in OsIdToDesc)
                    {
                        _osDescToId[item.Value] = item.Key;
                    }
                }

                return _osDescToId;
            }
        }
        /// <summary>
        /// 0 on a miss; callers that need to tell a miss from id 0 can use OsDescToId.ContainsKey.
        /// </summary>
        public static int GetOsIdByDesc(string desc)
        {
            bool flag = OsDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty on a miss.
        /// </summary>
        public static string GetOsDescById(int id)
        {
            bool flag = OsIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the net table.
        /// </summary>
        private static string _netJson;


        private static Dictionary<int, string> _netIdToDesc;

        private static Dictionary<string, int> _netDescToId;

        public static Dictionary<int, string> NetIdToDesc
        {
            // Parses _netJson the first time and caches the result in _netIdToDesc.
            get
            {
                bool flag = _netIdToDesc == null;
                if (flag)
                {
                    _netIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_netJson);
                }

                return _netIdToDesc;
            }
        }
        public static Dictionary<string, int> NetDescToId
        {
            get
            {
                bool flag = _netDescToId == null;
                if (flag)
                {
                    _netDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in NetIdToDesc)
                    {
                        // Duplicate descriptions collapse to one key; the id enumerated last is
                        // kept.
                        _netDescToId[item.Value] = item.Key;
                    }
                }

                return _netDescToId;
            }
        }
        /// <summary>
        /// Keyed lookup in the reverse map, or 0.
        /// </summary>
        public static int GetNetIdByDesc(string desc)
        {
            bool flag = NetDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Forward lookup, or string.Empty.
        /// </summary>
        public static string GetNetDescById(int id)
        {
            bool flag = NetIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the AndroidVersion table.
        /// </summary>
        private static string _androidVersionJson;

        private static Dictionary<int, string> _androidVersionIdToDesc;

        private static Dictionary<string, int> _androidVersionDescToId;

        public static Dictionary<int, string> AndroidVersionIdToDesc
        {
            // Deserialized on first read into the shared cache.
            get
            {
                bool flag = _androidVersionIdToDesc == null;
                if (flag)
                {
                    _androidVersionIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_androidVersionJson);
                }

                return _androidVersionIdToDesc;
            }
        }
        public static Dictionary<string, int> AndroidVersionDescToId
        {
            get
            {
                bool flag = _androidVersionDescToId == null;
                if (flag)
                {
                    _androidVersionDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in AndroidVersionIdToDesc)
                    {
                        // Builds text-to-id from the forward table as it stands at this moment;
                        // later edits to the forward table are not reflected here.
                        _androidVersionDescToId[item.Value] = item.Key;
                    }
                }

                return _androidVersionDescToId;
            }
        }
        /// <summary>
        /// Exact text match. For example, "10" and "10.0" are different keys; a miss returns 0.
        /// </summary>
        public static int GetAndroidVersionIdByDesc(string desc)
        {
            bool flag = AndroidVersionDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty when the id is unknown.
        /// </summary>
        public static string GetAndroidVersionDescById(int id)
        {
            bool flag = AndroidVersionIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the IOSVersion table.
        /// </summary>
        private static string _iosVersionJson;

        private static Dictionary<int, string> _iosVersionIdToDesc;


        private static Dictionary<string, int> _iosVersionDescToId;

        public static Dictionary<int, string> IOSVersionIdToDesc
        {
            // Same lazy pattern as the AndroidVersion table, with its own separate caches.
            get
            {
                bool flag = _iosVersionIdToDesc == null;
                if (flag)
                {
                    _iosVersionIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_iosVersionJson);
                }

                return _iosVersionIdToDesc;
            }
        }
        public static Dictionary<string, int> IOSVersionDescToId
        {
            get
            {
                bool flag = _iosVersionDescToId == null;
                if (flag)
                {
                    _iosVersionDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in IOSVersionIdToDesc)
                    {
                        // Each text maps to its id; on duplicate texts the last id enumerated
                        // wins.
                        _iosVersionDescToId[item.Value] = item.Key;
                    }
                }

                return _iosVersionDescToId;
            }
        }
        /// <summary>
        /// 0 on a miss.
        /// </summary>
        public static int GetIOSVersionIdByDesc(string desc)
        {
            bool flag = IOSVersionDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty on a miss.
        /// </summary>
        public static string GetIOSVersionDescById(int id)
        {
            bool flag = IOSVersionIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the LifeStage table.
        /// </summary>
        private static string _lifeStageJson;

        private static Dictionary<int, string> _lifeStageIdToDesc;

        private static Dictionary<string, int> _lifeStageDescToId;

        public static Dictionary<int, string> LifeStageIdToDesc
        {
            // Parsed once, then served from _lifeStageIdToDesc.
            get
            {
                bool flag = _lifeStageIdToDesc == null;
                if (flag)
                {
                    _lifeStageIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_lifeStageJson);
                }

                return _lifeStageIdToDesc;
            }
        }
        public static Dictionary<string, int> LifeStageDescToId
        {
            get
            {
                bool flag = _lifeStageDescToId == null;
                if (flag)
                {
                    _lifeStageDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in LifeStageIdToDesc)
                    {
                        // Reverse entries come from the forward dictionary, so both caches always
                        // agree as of the moment the reverse map was built.
                        _lifeStageDescToId[item.Value] = item.Key;
                    }
                }

                return _lifeStageDescToId;
            }
        }
        /// <summary>
        /// 0 when the text is absent.
        /// </summary>
        public static int GetLifeStageIdByDesc(string desc)
        {
            bool flag = LifeStageDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty when the id is absent.
        /// </summary>
        public static string GetLifeStageDescById(int id)
        {
            bool flag = LifeStageIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the IntentIntension table.
        /// </summary>
        private static string _intentIntensionJson;

        private static Dictionary<int, string> _intentIntensionIdToDesc;

        private static Dictionary<string, int> _intentIntensionDescToId;

        public static Dictionary<int, string> IntentIntensionIdToDesc
        {
            // First read parses the JSON; both IntentIntension helpers rely on it.
            get
            {
                bool flag = _intentIntensionIdToDesc == null;
                if (flag)
                {
                    _intentIntensionIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_intentIntensionJson);
                }

                return _intentIntensionIdToDesc;
            }
        }
        public static Dictionary<string, int> IntentIntensionDescToId
        {
            get
            {
                bool flag = _intentIntensionDescToId == null;
                if (flag)
                {
                    _intentIntensionDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in IntentIntensionIdToDesc)
                    {
                        // Inverts the forward table; the indexer tolerates repeated texts by
                        // keeping the last id.
                        _intentIntensionDescToId[item.Value] = item.Key;
                    }
                }

                return _intentIntensionDescToId;
            }
        }
        /// <summary>
        /// 0 on a miss.
        /// </summary>
        public static int GetIntentIntensionIdByDesc(string desc)
        {
            bool flag = IntentIntensionDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Reads the same IntentIntensionIdToDesc table; string.Empty on a miss.
        /// </summary>
        public static string GetIntentIntensDescById(int id)
        {
            bool flag = IntentIntensionIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the KeywordsExtend table.
        /// </summary>
        private static string _keywordsExtendJson;

        private static Dictionary<int, string> _keywordsExtendIdToDesc;

        private static Dictionary<string, int> _keywordsExtendDescToId;

        public static Dictionary<int, string> KeywordsExtendIdToDesc
        {
            // Cached after the first successful deserialization.
            get
            {
                bool flag = _keywordsExtendIdToDesc == null;
                if (flag)
                {
                    _keywordsExtendIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_keywordsExtendJson);
                }

                return _keywordsExtendIdToDesc;
            }
        }
        public static Dictionary<string, int> KeywordsExtendDescToId
        {
            get
            {
                bool flag = _keywordsExtendDescToId == null;
                if (flag)
                {
                    _keywordsExtendDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in KeywordsExtendIdToDesc)
                    {
                        // Text-to-id entries are copied one by one; the resulting map has at most
                        // as many entries as the forward table, fewer if texts repeat.
                        _keywordsExtendDescToId[item.Value] = item.Key;
                    }
                }

                return _keywordsExtendDescToId;
            }
        }
        /// <summary>
        /// 0 on a miss; the match is case-sensitive.
        /// </summary>
        public static int GetKeywordsExtendIdByDesc(string desc)
        {
            bool flag = KeywordsExtendDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty on a miss.
        /// </summary>
        public static string GetKeywordsExtendDescById(int id)
        {
            bool flag = KeywordsExtendIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the UserActionType table.
        /// </summary>
        private static string _userActionTypeJson;

        private static Dictionary<int, string> _userActionTypeIdToDesc;

        private static Dictionary<string, int> _userActionTypeDescToId;

        public static Dictionary<int, string> UserActionTypeIdToDesc
        {
            // Lazily parsed; UserActionTypeDescToId reads this to build its inverse.
            get
            {
                bool flag = _userActionTypeIdToDesc == null;
                if (flag)
                {
                    _userActionTypeIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_userActionTypeJson);
                }

                return _userActionTypeIdToDesc;
            }
        }
        public static Dictionary<string, int> UserActionTypeDescToId
        {
            get
            {
                bool flag = _userActionTypeDescToId == null;
                if (flag)
                {
                    _userActionTypeDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in UserActionTypeIdToDesc)
                    {
                        // The last id enumerated wins for a shared description.
                        _userActionTypeDescToId[item.Value] = item.Key;
                    }
                }

                return _userActionTypeDescToId;
            }
        }
        /// <summary>
        /// 0 when the description is not found.
        /// </summary>
        public static int GetUserActionTypeIdByDesc(string desc)
        {
            bool flag = UserActionTypeDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty when the id is not found.
        /// </summary>
        public static string GetUserActionTypeDescById(int id)
        {
            bool flag = UserActionTypeIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the Behavior table.
        /// </summary>
        private static string _behaviorJson;

        private static Dictionary<int, string> _behaviorIdToDesc;

        private static Dictionary<string, int> _behaviorDescToId;

        public static Dictionary<int, string> BehaviorIdToDesc
        {
            // Deserialized on first access and reused afterward.
            get
            {
                bool flag = _behaviorIdToDesc == null;
                if (flag)
                {
                    _behaviorIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_behaviorJson);
                }

                return _behaviorIdToDesc;
            }
        }
        public static Dictionary<string, int> BehaviorDescToId
        {
            get
            {
                bool flag = _behaviorDescToId == null;
                if (flag)
                {
                    _behaviorDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in BehaviorIdToDesc)
                    {
                        // Fills the inverse map from the forward table in a single pass.
                        _behaviorDescToId[item.Value] = item.Key;
                    }
                }

                return _behaviorDescToId;
            }
        }
        /// <summary>
        /// 0 on a miss, indistinguishable from a stored id of 0.
        /// </summary>
        public static int GetBehaviorIdByDesc(string desc)
        {
            bool flag = BehaviorDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty on a miss.
        /// </summary>
        public static string GetBehaviorDescById(int id)
        {
            bool flag = BehaviorIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the MediaCategories table. It is separate from _mediaJson, which holds
        /// ClassifyItem values instead of strings.
        /// </summary>
        private static string _mediaCategoriesJson;

        private static Dictionary<int, string> _mediaCategoriesIdToDesc;

        private static Dictionary<string, int> _mediaCategoriesDescToId;

        public static Dictionary<int, string> MediaCategoriesIdToDesc
        {
            // Parsed once into _mediaCategoriesIdToDesc.
            get
            {
                bool flag = _mediaCategoriesIdToDesc == null;
                if (flag)
                {
                    _mediaCategoriesIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_mediaCategoriesJson);
                }

                return _mediaCategoriesIdToDesc;
            }
        }
        public static Dictionary<string, int> MediaCategoriesDescToId
        {
            get
            {
                bool flag = _mediaCategoriesDescToId == null;
                if (flag)
                {
                    _mediaCategoriesDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in MediaCategoriesIdToDesc)
                    {
                        // Builds the reverse direction; duplicate texts keep the last id
                        // enumerated.
                        _mediaCategoriesDescToId[item.Value] = item.Key;
                    }
                }

                return _mediaCategoriesDescToId;
            }
        }
        /// <summary>
        /// 0 on a miss.
        /// </summary>
        public static int GetMediaCategoriesIdByDesc(string desc)
        {
            bool flag = MediaCategoriesDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty on a miss.
        /// </summary>
        public static string GetMediaCategoriesDescById(int id)
        {
            bool flag = MediaCategoriesIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// JSON for the Medias table, a plain id-to-text table distinct from both AllMedia and
        /// MediaCategoriesIdToDesc.
        /// </summary>
        private static string _mediasJson;

        private static Dictionary<int, string> _mediasIdToDesc;

        private static Dictionary<string, int> _mediasDescToId;

        public static Dictionary<int, string> MediasIdToDesc
        {
            // Lazy load from _mediasJson.
            get
            {
                bool flag = _mediasIdToDesc == null;
                if (flag)
                {
                    _mediasIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_mediasJson);
                }

                return _mediasIdToDesc;
            }
        }
        public static Dictionary<string, int> MediasDescToId
        {
            get
            {
                bool flag = _mediasDescToId == null;
                if (flag)
                {
                    _mediasDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in MediasIdToDesc)
                    {
                        // Inverse entries come from MediasIdToDesc as loaded at this point.
                        _mediasDescToId[item.Value] = item.Key;
                    }
                }

                return _mediasDescToId;
            }
        }
        /// <summary>
        /// 0 when desc is not a key.
        /// </summary>
        public static int GetMediasIdByDesc(string desc)
        {
            bool flag = MediasDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// string.Empty when id is not a key.
        /// </summary>
        public static string GetMediasDescById(int id)
        {
            bool flag = MediasIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }



        /// <summary>
        /// JSON for the Ex table described by the summary on ExIdToDesc.
        /// </summary>
        private static string _exJson;

        private static Dictionary<int, string> _exIdToDesc;

        private static Dictionary<string, int> _exDescToId;

        /// <summary>
        /// Ex人群包
        /// </summary>
        public static Dictionary<int, string> ExIdToDesc
        {
            // First read deserializes _exJson; later reads return the cached dictionary.
            get
            {
                bool flag = _exIdToDesc == null;
                if (flag)
                {
                    _exIdToDesc = MyJson.Deserialize<Dictionary<int, string>>(_exJson);
                }

                return _exIdToDesc;
            }
        }
        public static Dictionary<string, int> ExDescToId
        {
            get
            {
                bool flag = _exDescToId == null;
                if (flag)
                {
                    _exDescToId = new Dictionary<string, int>();
                    foreach (KeyValuePair<int, string> item in ExIdToDesc)
                    {
                        // Each description maps back to its id; for repeated descriptions the id
                        // enumerated last is kept.
                        _exDescToId[item.Value] = item.Key;
                    }
                }

                return _exDescToId;
            }
        }
        /// <summary>
        /// Exact lookup in the reverse map, 0 on a miss; desc must not be null.
        /// </summary>
        public static int GetExIdByDesc(string desc)
        {
            bool flag = ExDescToId.TryGetValue(desc, out var value);
            int result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = 0;
            }

            return result;
        }
        /// <summary>
        /// Keyed lookup in the forward map, string.Empty on a miss.
        /// </summary>
        public static string GetExDescById(int id)
        {
            bool flag = ExIdToDesc.TryGetValue(id, out var value);
            string result;
            if (flag)
            {
                result = value;
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }
    }
}
