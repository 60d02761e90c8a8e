/*
 * Exposes one row of group data as display text, turning raw column values read through the
 * inherited indexer into strings. Most text properties compute their value on first read, store it
 * in a matching m__ field and return that field afterwards; ori-prefixed properties return raw or
 * decoded values, mostly without caching. Region and keyword text are built outside the getter: it
 * queues UpdateRegion or UpdateKeywords on the shared static queue and returns a placeholder, and
 * the update method fills the field and raises a property change. Reset clears a subset of the
 * cached fields so those columns are rebuilt on their next read.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// 单元格项
    /// </summary>
    public class GroupItem : ExControl.ExGridDataItem
    {
        /// <summary>
        /// Static, so one queue serves every GroupItem. The region and keywords getters add work to
        /// it under keys built from GetKey plus a suffix, for example 1001_42_region. The queued
        /// method later writes this row's cache field and raises the change itself.
        /// </summary>
        public static FIFOTaskQueueTask _fifoTask = new FIFOTaskQueueTask(3);
        /// <summary>
        /// Shared by every row: it maps the raw Region column text to the region text UpdateRegion
        /// built for it. Rows whose Region JSON matches exactly therefore reuse one result instead
        /// of deserializing and resolving names again. Entries are only added or overwritten, in
        /// UpdateRegion; nothing in this class removes them. ConcurrentDictionary allows reads and
        /// writes from several threads at once.
        /// </summary>
        private static ConcurrentDictionary<string, string> dic = new ConcurrentDictionary<string, string>();
        /// <summary>
        /// Builds the row identity from the account and group ids, so account 1001 and group 42
        /// give 1001_42. The region and keywords getters append a suffix to this key to name their
        /// queued tasks, so two rows with the same pair produce the same task key.
        /// </summary>
        public override string GetKey()
        {
            return this.accountid + "_" + this.groupid;
        }
        /// <summary>
        /// The item argument is not used: the change is always raised on this row through the
        /// inherited single-argument overload, so passing another GroupItem still notifies this
        /// one.
        /// </summary>
        void NotifyPropertyChanged(GroupItem item, string propertyname)
        {
            this.NotifyPropertyChanged(propertyname);
        }

        /// <summary> The platform of the row's database index, as the setting popups read it. </summary>
        public int platid => DBIndex.Plat;

        /// <summary>
        /// Comes from the row's DBIndex ID and forms the first half of GetKey, so it also shapes
        /// every task key this row puts on the shared queue.
        /// </summary>
        public long accountid
        {
            get { return this.DBIndex.ID; }
        }

        //计划ID
        private string m__planid;
        /// <summary>
        /// Most text properties below follow one cached-getter pattern. Non-empty text in the
        /// backing field is returned as is; otherwise the value is rebuilt from the row and stored.
        /// A null or empty result is not treated as cached, so it is rebuilt on every read. A
        /// stored value stays until the field is set again, which Reset does for some fields but
        /// not this one.
        /// </summary>
        public string planid
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__planid))
                {
                    return this.m__planid;
                }
                return this.m__planid = (string)this[PlanList.PlanId];
            }
        }

        /// <summary>
        /// Raw plan id without caching, unboxed from the row on every read.
        /// </summary>
        public long oriplanid
        {
            get { return (long)this[PlanList.PlanId]; }
        }


        private string m__subject;
        /// <summary>
        /// 资质类型
        /// </summary>
        public string subject
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__subject))
                {
                    return this.m__subject;
                }
                // The subject code is unboxed as int? from the plan columns and turned into its
                // Subject description. A lookup that yields null or empty text leaves the field
                // unset, so the lookup runs again on the next read.
                return this.m__subject = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Subject, (int?)this[Prilarix.Data.V3.BaiduFeed.Plan.Subject]);
            }
        }

        private string m__accountname;
        /// <summary>
        /// 账户名
        /// </summary>
        public string accountname
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__accountname))
                {
                    return this.m__accountname;
                }
                // Read from the account columns of the same row, so each row carries account
                // fields as well as group and plan fields.
                return this.m__accountname = (string)this[Prilarix.Data.V3.BaiduFeed.Account.AccountName];
            }
        }


        private string m__planname;
        public string planname
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__planname))
                {
                    return this.m__planname;
                }
                // The plan name is shown as stored, with no lookup.
                return this.m__planname = (string)this[PlanList.PlanName];
            }
        }


        public long groupid
        {
            // The first element of the inherited Key is the group id. It is unboxed as long, so
            // that element must hold a boxed long for the cast to succeed.
            get { return (long)this.Key[0]; }
        }

        private string m__groupname;
        /// <summary>
        /// 单元名称
        /// </summary>
        public string groupname
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__groupname))
                {
                    return this.m__groupname;
                }
                // The group name is shown as stored. An empty name fails the check above, so it is
                // read from the row again on each access.
                return this.m__groupname = (string)this[GroupList.GroupName];
            }
        }



        private string m__status;
        /// <summary>
        /// 状态
        /// </summary>
        public string status
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__status))
                {
                    return this.m__status;
                }
                // The group status code is mapped through the GroupStatus descriptions. Reset
                // clears this field, so a status change in the row appears after Reset.
                return this.m__status = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.GroupStatus, (int?)this[Prilarix.Data.V3.BaiduFeed.Group.Status]);
            }
        }

        private string m__pause;
        /// <summary>
        /// 是否暂停
        /// </summary>
        public string pause
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__pause))
                {
                    return this.m__pause;
                }
                // Unlike the other lookups, the raw pause value is passed to
                // CommonTypeManager.GetPauseDesc without a cast, so that method handles the
                // value's type.
                return this.m__pause = CommonTypeManager.GetPauseDesc(this[Prilarix.Data.V3.BaiduFeed.Group.Pause]);
            }
        }



        private string m__realbid;
        /// <summary>
        /// 出价
        /// </summary>
        public string realbid
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__realbid))
                {
                    return this.m__realbid;
                }
                // The real bid is held as text in the row and shown unchanged, without the numeric
                // formatting that ocpcbid gets.
                return this.m__realbid = (string)this[Prilarix.Data.V3.BaiduFeed.Group.RealBid];
            }
        }

        private string m__bidtype;
        public string bidtype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__bidtype))
                {
                    return this.m__bidtype;
                }
                // Describes the Group.Bidtype code through the BidType table. paymode reads the
                // same column but branches on its numeric value instead of using this lookup.
                return this.m__bidtype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.BidType, (int?)this[Prilarix.Data.V3.BaiduFeed.Group.Bidtype]);
            }
        }

        //速推人群名称
        private string m__audiencepackageid;
        public string audiencepackageid
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__audiencepackageid))
                {
                    return this.m__audiencepackageid;
                }
                // Shown as the raw AtpFeedId text with no lookup. Several targeting getters below
                // use the same column to choose between group-level and audience-level sources.
                return this.m__audiencepackageid = (string)this[GroupTargeting.AtpFeedId];
            }
        }


        private string m__age;
        /// <summary>
        /// 年龄
        /// </summary>
        public string age
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__age))
                {
                    return this.m__age;
                }
                // The custom age text only decides whether a description is built; the text itself
                // is not parsed into the result.
                string customAge = (string)this[MaterialAudience.CustomAge];

                // A row with no custom age at all renders as FOR_STR.
                if (customAge == null)
                {
                    return this.m__age = AppConst.FOR_STR;
                }

                // String.Split returns at least one element. For any non-null CustomAge, including
                // an empty string, the test below is therefore false and the age description is
                // built.
                string[] ages = customAge.Split(new[] { ',' });

                if (ages == null || ages.Length == 0)
                {
                    return this.m__age = AppConst.FOR_STR;
                }
                else
                {
                    // The description comes from the Age column, which holds a JSON int array. For
                    // example, [1,2] is looked up in the Age table and the two descriptions are
                    // joined with STRING_COMMA.
                    return this.m__age = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Age, MyJson.Deserialize<int[]>((string)this[MaterialAudience.Age]), AppConst.STRING_COMMA);
                }

            }
        }


        private string m__oriage;
        /// <summary>
        /// Text form of oriexcludetrans, cached and cleared by Reset like the other targeting text.
        /// </summary>
        public string oriage
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__oriage))
                {
                    return this.m__oriage;
                }
                // A value of -1 from oriexcludetrans means the chosen source column had no value
                // and renders as STRING_EMPTY; any other code is described through ExcludeTrans.
                return this.m__oriage = this.oriexcludetrans == -1 ? AppConst.STRING_EMPTY : BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ExcludeTrans, this.oriexcludetrans);
            }
        }


        public int oriexcludetrans
        {
            get
            {
                // When the AtpFeedId column is above zero, the group-level AExcludeTrans column is
                // used; otherwise the audience ExcludeTrans column is used. For example, AtpFeedId
                // 12 with AExcludeTrans null gives -1. AtpFeedId is unboxed as int, so it must
                // hold a boxed int and not null.
                int? r = (int)this[GroupTargeting.AtpFeedId] > 0 ? (int?)this[Prilarix.Data.V3.BaiduFeed.Group.AExcludeTrans] : (int?)this[MaterialAudience.ExcludeTrans];

                // A null becomes the -1 sentinel that oriage tests for, which keeps the return
                // type a plain int.
                return r ?? -1;
            }
        }


        private string m__excludetransfiltertime;
        public string excludetransfiltertime
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__excludetransfiltertime))
                {
                    return this.m__excludetransfiltertime;
                }
                // Follows the same sentinel rule as oriage: -1 gives STRING_EMPTY, and any other
                // code is described through ExcludeTransFilterTime.
                return this.m__excludetransfiltertime = this.oriexcludetransfiltertime == -1 ? AppConst.STRING_EMPTY : BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.ExcludeTransFilterTime, this.oriexcludetransfiltertime);
            }
        }


        public int oriexcludetransfiltertime
        {
            get
            {
                // Uses the same group-versus-audience switch on AtpFeedId as oriexcludetrans,
                // picking either AExcludeTransFilterTime or the audience ExcludeTransFilterTime
                // column.
                int? r = (int)this[GroupTargeting.AtpFeedId] > 0 ? (int?)this[Prilarix.Data.V3.BaiduFeed.Group.AExcludeTransFilterTime] : (int?)this[MaterialAudience.ExcludeTransFilterTime];

                return r ?? -1;
            }
        }



        private string m__region;
        public string region
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__region))
                {
                    return this.m__region;
                }
                // Region text is not built here. UpdateRegion is queued and the getter returns at
                // once, so the first read shows STRING_EMPTY. Every read that finds the field
                // empty queues the task again under the same key, including after UpdateRegion has
                // produced empty text. Whether repeated keys are merged is up to the queue.
                _fifoTask.AddTask(this.GetKey() + "_region", UpdateRegion);
                return AppConst.STRING_EMPTY;
            }
        }

        public int[] oriregion
        {
            get
            {
                // Raw region ids are decoded from JSON on every read, without the cache, the
                // shared dic or the 50-id cap that UpdateRegion applies.
                return MyJson.Deserialize<int[]>((string)this[MaterialAudience.Region]);
            }
        }

        private string m__ftypes;
        /// <summary>
        /// 流量类型
        /// </summary>
        public string ftypes
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ftypes))
                {
                    return this.m__ftypes;
                }
                // Flow types are stored as a JSON int array in the group columns. Each code is
                // described through FlowType and the results are joined with STRING_COMMA.
                return this.m__ftypes = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.FlowType, MyJson.Deserialize<int[]>((string)this[Prilarix.Data.V3.BaiduFeed.Group.Ftypes]), AppConst.STRING_COMMA);
            }
        }


        private string m__sex;
        /// <summary>
        /// 性别
        /// </summary>
        public string sex
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__sex))
                {
                    return this.m__sex;
                }
                // Sex is a single nullable code rather than an array, so it goes through the
                // single-value lookup.
                return this.m__sex = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Sex, (int?)this[MaterialAudience.Sex]);
            }
        }


        private string m__androidbrands;
        /// <summary>
        /// 品牌
        /// </summary>
        public string androidbrands
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__androidbrands))
                {
                    return this.m__androidbrands;
                }
                // The brand text is shown as stored, with no decoding.
                return this.m__androidbrands = (string)this[MaterialAudience.AndroidBrands];
            }
        }


        private string m__mobilephoneprice;
        /// <summary>
        /// 价格
        /// </summary>
        public string mobilephoneprice
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mobilephoneprice))
                {
                    return this.m__mobilephoneprice;
                }
                // The price text is shown as stored, with no decoding.
                return this.m__mobilephoneprice = (string)this[MaterialAudience.MobilePhonePrice];
            }
        }


        private string m__education;
        /// <summary>
        /// 学历
        /// </summary>
        public string education
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__education))
                {
                    return this.m__education;
                }
                // Education is a JSON int array. For example, [2,3] becomes two Education
                // descriptions joined by STRING_COMMA, while orieducation keeps the undecoded
                // text.
                return this.m__education = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Education, MyJson.Deserialize<int[]>((string)this[MaterialAudience.Education]), AppConst.STRING_COMMA);
            }
        }



        private string m__campaigntype;
        /// <summary>
        /// 营销目的
        /// </summary>
        public string campaigntype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__campaigntype))
                {
                    return this.m__campaigntype;
                }
                // The campaign type is read from the plan columns of the row and described through
                // Campaigntype.
                return this.m__campaigntype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Campaigntype, (int?)this[Prilarix.Data.V3.BaiduFeed.Plan.CampaignType]);
            }
        }


        private string m__orieducation;
        public string orieducation
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__orieducation))
                {
                    return this.m__orieducation;
                }
                // Unlike most ori-prefixed properties, this raw value is cached in its own field,
                // and Reset does not clear it.
                return this.m__orieducation = (string)this[MaterialAudience.Education];
            }
        }


        private string m__intenttag;
        /// <summary>
        /// 意向标签
        /// </summary>
        public string intenttag
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__intenttag))
                {
                    return this.m__intenttag;
                }
                // Intent tags are a JSON array of InternTagModel objects, and only each object's
                // name is shown.
                InternTagModel[] tags = MyJson.Deserialize<InternTagModel[]>((string)this[MaterialAudience.IntentTag]);

                if (tags == null || tags.Length == 0)
                {
                    // A null or empty tag array returns the field as it stands without storing
                    // anything, so the JSON is parsed again on each read.
                    return this.m__intenttag;
                }
                else
                {
                    // Names are joined in array order, so tags named a and b give a, then
                    // STRING_COMMA, then b.
                    return this.m__intenttag = string.Join(AppConst.STRING_COMMA, tags.Select(a => a.name));
                }
            }
        }


        private string m__intentintension;
        /// <summary>
        /// 意向强度
        /// </summary>
        public string intentintension
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__intentintension))
                {
                    return this.m__intentintension;
                }
                // The intent strength code is described through the Intention table.
                return this.m__intentintension = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Intention, (int?)this[MaterialAudience.IntentIntension]);
            }
        }


        private string m__keywords;
        public string keywords
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__keywords))
                {
                    return this.m__keywords;
                }
                // Uses the same deferred scheme as region: UpdateKeywords is queued under the row
                // key plus _keywords, and a placeholder is returned until that method fills the
                // field.
                _fifoTask.AddTask(this.GetKey() + "_keywords", UpdateKeywords);
                return AppConst.STRING_EMPTY;
            }
        }


        public string[] orikeywords
        {
            get
            {
                // The full keyword list is decoded from JSON on each read, without the
                // 150-character cut that UpdateKeywords applies to the display text.
                return MyJson.Deserialize<string[]>((string)this[MaterialAudience.Keywords]);
            }
        }

        /// <summary>
        /// 关键词
        /// </summary>

        private string m__keywordsextend;
        public string keywordsextend
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__keywordsextend))
                {
                    return this.m__keywordsextend;
                }
                // The keyword extension code is described through KeywordExt.
                return this.m__keywordsextend = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.KeywordExt, (int?)this[MaterialAudience.KeywordsExtend]);
            }
        }


        private string m__articletype;
        /// <summary>
        /// 内容
        /// </summary>
        public string articletype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__articletype))
                {
                    return this.m__articletype;
                }
                // Article types are stored as a JSON int array.
                int[] rst = MyJson.Deserialize<int[]>((string)this[MaterialAudience.ArticleType]);

                if (rst == null || rst.Length == 0)
                {
                    // A null or empty array stores nothing, so the column is parsed again on the
                    // next read.
                    return this.m__articletype;
                }

                // A lone 0 renders as FOR_STR. A 0 mixed with other codes goes to the lookup like
                // any other code, for example [0,7].
                if (rst.Length == 1 && rst[0] == 0)
                {
                    return this.m__articletype = AppConst.FOR_STR;
                }
                else
                {
                    // These codes use the ArticleCategoryV1 table from BaiduFeedClassifyEnum
                    // rather than a BaiduFeedEnum table.
                    return this.m__articletype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedClassifyEnum.ArticleCategoryV1, rst, AppConst.STRING_COMMA);
                }
            }
        }

        /// <summary>
        /// 地域
        /// </summary>

        private string m__place;
        public string place
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__place))
                {
                    return this.m__place;
                }
                // Only whether a place filter exists is shown, not its contents.
                string rst = (string)this[MaterialAudience.Place];
                if (string.IsNullOrEmpty(rst))
                {
                    // Null or empty text is left uncached and is checked again on the next read.
                    return this.m__place;
                }

                // An exact match with DEFAULT_UNLIMITED renders as FOR_STR.
                if (rst == BaiduFeedEnumManager.DEFAULT_UNLIMITED)
                {
                    return this.m__place = AppConst.FOR_STR;
                }
                else
                {
                    // Any other value means a filter is set and renders as POST_FIX_UNLIMIT_,
                    // whatever the value contains.
                    return this.m__place = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        private string m__bizarea;
        public string bizarea
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__bizarea))
                {
                    return this.m__bizarea;
                }
                // The business area follows the same three-way rule as place: null or empty stays
                // uncached, DEFAULT_UNLIMITED gives FOR_STR, and anything else gives
                // POST_FIX_UNLIMIT_.
                string rst = (string)this[MaterialAudience.BizArea];
                if (string.IsNullOrEmpty(rst))
                {
                    return this.m__bizarea;
                }

                if (rst == BaiduFeedEnumManager.DEFAULT_UNLIMITED)
                {
                    return this.m__bizarea = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__bizarea = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }

        private string m__customarea;
        public string customarea
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__customarea))
                {
                    return this.m__customarea;
                }
                // Custom area treats null and empty differently: only null is left uncached.
                string rst = (string)this[MaterialAudience.CustomArea];

                if (rst == null)
                {
                    return this.m__customarea;
                }

                // An empty string and STR_EMPTY_ARR both render as FOR_STR. Unlike place,
                // DEFAULT_UNLIMITED has no case here, so it renders as POST_FIX_UNLIMIT_.
                if (rst == string.Empty || rst == AppConst.STR_EMPTY_ARR)
                {
                    return this.m__customarea = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__customarea = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        private string m__useractiontype;
        /// <summary>
        /// 用户行为类型
        /// </summary>
        public string useractiontype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__useractiontype))
                {
                    return this.m__useractiontype;
                }
                // User action types are a JSON int array, described through UserActionType and
                // joined with STRING_COMMA.
                return this.m__useractiontype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.UserActionType, MyJson.Deserialize<int[]>((string)this[MaterialAudience.Useractiontype]), AppConst.STRING_COMMA);
            }
        }


        private string m__device;
        /// <summary>
        /// 操作系统
        /// </summary>
        public string device
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__device))
                {
                    return this.m__device;
                }
                // Device codes are decoded from the same JSON text that oridevice returns raw.
                return this.m__device = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Device, MyJson.Deserialize<int[]>((string)this[MaterialAudience.Device]), AppConst.STRING_COMMA);
            }
        }

        public string oridevice
        {
            get
            {
                // The raw device JSON text is read fresh each time, without caching.
                return (string)this[MaterialAudience.Device];
            }
        }


        private string m__net;
        /// <summary>
        /// 网络制式
        /// </summary>
        public string net
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__net))
                {
                    return this.m__net;
                }
                // The network type is a single code looked up in the Net table.
                return this.m__net = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Net, (int?)this[MaterialAudience.Net]);
            }
        }


        private string m__app;
        public string app
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__app))
                {
                    return this.m__app;
                }
                // The app filter is summarised, not listed.
                string rst = (string)this[MaterialAudience.App];
                if (string.IsNullOrEmpty(rst) || rst == AppConst.STR_EMPTY_ARR)
                {
                    // Null, empty or STR_EMPTY_ARR text is left uncached.
                    return this.m__app;
                }
                //未知信息过滤
                if (rst.Contains(AppConst.DB_WU_ZHI_APP_PREFIX))
                {
                    // Text containing DB_WU_ZHI_APP_PREFIX anywhere renders as FOR_STR. This is a
                    // plain substring test, so the prefix matches at any position in the JSON.
                    return this.m__app = AppConst.FOR_STR;
                }
                else
                {
                    // Any other non-empty app list renders as POST_FIX_UNLIMIT_.
                    return this.m__app = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }

        private string m__crowd;
        public string crowd
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__crowd))
                {
                    return this.m__crowd;
                }
                // The crowd summary leaves a null column uncached.
                string rst = (string)this[MaterialAudience.Crowd];

                if (rst == null)
                {
                    return this.m__crowd;
                }

                // Three values render as FOR_STR: empty, DEFAULT_UNLIMITED and STR_EMPTY_ARR.
                if (rst == string.Empty || rst == BaiduFeedEnumManager.DEFAULT_UNLIMITED || rst == AppConst.STR_EMPTY_ARR)
                {
                    return this.m__crowd = AppConst.FOR_STR;
                }
                else
                {
                    // Anything else marks a crowd filter as set.
                    return this.m__crowd = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }

        private string m__excludecrowd;
        public string excludecrowd
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__excludecrowd))
                {
                    return this.m__excludecrowd;
                }
                // For excluded crowds, null stays uncached, and empty or STR_EMPTY_ARR give
                // FOR_STR. Unlike crowd, DEFAULT_UNLIMITED has no case here.
                string rst = (string)this[MaterialAudience.ExcludeCrowd];

                if (rst == null)
                {
                    return this.m__excludecrowd;
                }

                if (rst == string.Empty || rst == AppConst.STR_EMPTY_ARR)
                {
                    return this.m__excludecrowd = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__excludecrowd = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        #region 分类媒体包和定向媒体包有区别

        private string m__mediabindtype;
        public string mediabindtype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mediabindtype))
                {
                    return this.m__mediabindtype;
                }
                // The media bind type code is described through MediaBindType.
                return this.m__mediabindtype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.MediaBindType, (int?)this[MaterialAudience.MediaBindType]);
            }
        }

        #endregion



        private string m__mediacategoriesbindtype;
        public string mediacategoriesbindtype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mediacategoriesbindtype))
                {
                    return this.m__mediacategoriesbindtype;
                }
                // The category bind type code is described through MediaCategoriesBindType;
                // orimediacategoriesbindtype returns the same code undescribed.
                return this.m__mediacategoriesbindtype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.MediaCategoriesBindType, (int?)this[MaterialAudience.MediaCategoriesBindType]);
            }
        }

        public int? orimediacategoriesbindtype
        {
            get { return (int?)this[MaterialAudience.MediaCategoriesBindType]; }
        }

        private string m__deeplinkonly;
        public string deeplinkonly
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__deeplinkonly))
                {
                    return this.m__deeplinkonly;
                }

                // Uses the same AtpFeedId switch as oriexcludetrans. Above zero it reads
                // Group.ADeeplinkOnly, otherwise MaterialAudience.DeeplinkOnly, and a null from
                // the chosen column becomes -1.
                int deeplinkonly = ((int)this[GroupTargeting.AtpFeedId] > 0 ? (int?)this[Prilarix.Data.V3.BaiduFeed.Group.ADeeplinkOnly] : (int?)this[MaterialAudience.DeeplinkOnly]) ?? -1;

                // -1 gives STRING_EMPTY, 1 gives CONST_KAI_QI, and any other code gives
                // CONST_GUAN_BI, so 0 gives CONST_GUAN_BI. autoexpansion and similar flags map 0
                // to CONST_KAI_QI instead, so the two mappings are not interchangeable.
                return this.m__deeplinkonly = deeplinkonly == -1 ? AppConst.STRING_EMPTY : deeplinkonly == 1 ? AppConst.CONST_KAI_QI : AppConst.CONST_GUAN_BI;
            }
        }

        public int orideeplinkonly
        {
            get
            {
                // Repeats the deeplinkonly computation without the text step, so both must change
                // together if the source rule changes.
                return ((int)this[GroupTargeting.AtpFeedId] > 0 ? (int?)this[Prilarix.Data.V3.BaiduFeed.Group.ADeeplinkOnly] : (int?)this[MaterialAudience.DeeplinkOnly]) ?? -1;
            }
        }


        private string m__mediacategories;
        public string mediacategories
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mediacategories))
                {
                    return this.m__mediacategories;
                }
                // Media categories are summarised rather than listed.
                var rst = (string)this[MaterialAudience.MediaCategories];

                // Only null is left uncached.
                if (rst == null)
                {
                    return this.m__mediacategories;
                }

                // Only string.Empty renders as FOR_STR here; STR_EMPTY_ARR, which customarea
                // tests, has no case of its own.
                if (rst == string.Empty)
                {
                    return this.m__mediacategories = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__mediacategories = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        public string[] orimediacategories
        {
            // Decoded category list, passing an empty array as the second argument to
            // MyJson.Deserialize, which oriregion does not do.
            get { return MyJson.Deserialize<string[]>((string)this[MaterialAudience.MediaCategories], new string[] { }); }
        }

        private string m__mediaidsbindtype;
        public string mediaidsbindtype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mediaidsbindtype))
                {
                    return this.m__mediaidsbindtype;
                }
                // This code is described through BaiduFeedClassifyEnum.MediaIdsBindType, not the
                // BaiduFeedEnum tables that the neighbouring bind types use.
                return this.m__mediaidsbindtype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedClassifyEnum.MediaIdsBindType, (int?)this[MaterialAudience.MediaidsBindType]);
            }
        }


        public int? orimediaidsbindtype
        {
            get { return (int?)this[MaterialAudience.MediaidsBindType]; }
        }

        private string m__mediapackage;
        /// <summary>
        /// The rule is inverted: an empty MediaPackage column gives POST_FIX_UNLIMIT_, and a
        /// non-empty one gives STRING_EMPTY, the reverse of how most list filters here map empty
        /// input. A stored result that IsNullOrEmpty treats as empty is rebuilt on each read.
        /// </summary>
        public string mediapackage
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mediapackage))
                {
                    return this.m__mediapackage;
                }

                //是否为媒体包
                return this.m__mediapackage = string.IsNullOrEmpty((string)this[MaterialAudience.MediaPackage]) ? AppConst.POST_FIX_UNLIMIT_ : AppConst.STRING_EMPTY;
            }
        }


        public string[] orimediapackage
        {
            get
            {
                // Decoded package list, passing an empty array as the second argument.
                return MyJson.Deserialize<string[]>((string)this[MaterialAudience.MediaPackage], new string[] { });
            }
        }

        private string m__mediaids;
        /// <summary>
        /// 媒体名单
        /// </summary>
        public string mediaids
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mediaids))
                {
                    return this.m__mediaids;
                }

                // The media id list is summarised rather than listed.
                string mediaids = (string)this[MaterialAudience.Mediaids];
                if (string.IsNullOrEmpty(mediaids))
                {
                    // Null or empty text is left uncached.
                    return this.m__mediaids;
                }

                // Only STR_EMPTY_ARR renders as FOR_STR; any other text renders as
                // POST_FIX_UNLIMIT_.
                if (mediaids == AppConst.STR_EMPTY_ARR)
                {
                    return this.m__mediaids = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__mediaids = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        private string m__newinterests;
        public string newinterests
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__newinterests))
                {
                    return this.m__newinterests;
                }
                // For new interests, null stays uncached. Empty, STR_EMPTY_ARR or
                // DEFAULT_UNLIMITED give FOR_STR, and anything else gives POST_FIX_UNLIMIT_.
                string rst = (string)this[MaterialAudience.NewInterests];

                if (rst == null)
                {
                    return this.m__newinterests;
                }

                if (rst == string.Empty || rst == AppConst.STR_EMPTY_ARR || rst == BaiduFeedEnumManager.DEFAULT_UNLIMITED)
                {
                    return this.m__newinterests = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__newinterests = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        private string m__androidversion;
        /// <summary>
        /// 安卓系统版本
        /// </summary>
        public string androidversion
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__androidversion))
                {
                    return this.m__androidversion;
                }

                //[0]为不限 无过滤器
                string str = (string)this[MaterialAudience.AndroidVersion];
                // A null column is left uncached. An empty array or [0] renders as FOR_STR, as
                // does text that decodes to null.
                if (str == null)
                {
                    return this.m__androidversion;
                }

                int[] sysversions = MyJson.Deserialize<int[]>(str);
                // For example, [] or [0] renders FOR_STR. [0,5] has two elements, so it goes to
                // the lookup with code 0 included.
                if (sysversions == null || sysversions.Length == 0 || (sysversions.Length == 1 && sysversions[0] == 0))
                {
                    return this.m__androidversion = AppConst.FOR_STR;
                }
                else
                {
                    // A null lookup result is replaced with STRING_EMPTY before it is stored.
                    return this.m__androidversion = (BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AndroidVersion, sysversions, AppConst.STRING_COMMA)) ?? AppConst.STRING_EMPTY;
                }

            }
        }


        private string m__iosversion;
        /// <summary>
        /// IOS系统版本
        /// </summary>
        public string iosversion
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__iosversion))
                {
                    return this.m__iosversion;
                }

                //[0] 为无限制 无过滤器
                string str = (string)this[MaterialAudience.IosVersion];
                // iOS versions follow the Android rule. A null column stays uncached; a null
                // decode, an empty array or [0] gives FOR_STR; other arrays are described through
                // IosVersion.
                if (str == null)
                {
                    return this.m__iosversion;
                }

                int[] sysversions = MyJson.Deserialize<int[]>(str);
                if (sysversions == null || sysversions.Length == 0 || (sysversions.Length == 1 && sysversions[0] == 0))
                {
                    return this.m__iosversion = AppConst.FOR_STR;
                }

                return this.m__iosversion = (BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.IosVersion, sysversions, AppConst.STRING_COMMA)) ?? AppConst.STRING_EMPTY;

            }
        }


        private string m__lifestage;
        /// <summary>
        /// 用户阶段
        /// </summary>
        public string lifestage
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__lifestage))
                {
                    return this.m__lifestage;
                }
                // Life stages are a JSON int array, handled like the version filters.
                string str = (string)this[MaterialAudience.LifeStage];
                //[1,2,3]
                if (str == null)
                {
                    return this.m__lifestage;
                }

                int[] lifestage = MyJson.Deserialize<int[]>(str);
                // A null decode result, an empty array or a lone 0 gives FOR_STR.
                if (lifestage == null || lifestage.Length == 0 || (lifestage.Length == 1 && lifestage[0] == 0))
                {
                    return this.m__lifestage = AppConst.FOR_STR;
                }

                // Descriptions come from LifeStage, with a null result replaced by STRING_EMPTY.
                return this.m__lifestage = (BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.LifeStage, lifestage, AppConst.STRING_COMMA)) ?? AppConst.STRING_EMPTY;
            }
        }




        private string m__custommediapackage;
        /// <summary>
        /// 指定媒体包
        /// </summary>
        public string custommediapackage
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__custommediapackage))
                {
                    return this.m__custommediapackage;
                }

                // For the custom media package summary, null is left uncached, empty or
                // STR_EMPTY_ARR give FOR_STR, and anything else gives POST_FIX_UNLIMIT_.
                string r = ((string)this[MaterialAudience.CustomMediaPackage]);

                if (r == null)
                {
                    return this.m__custommediapackage;
                }

                if (r == string.Empty || r == AppConst.STR_EMPTY_ARR)
                {
                    return this.m__custommediapackage = AppConst.FOR_STR;
                }
                else
                {
                    return this.m__custommediapackage = AppConst.POST_FIX_UNLIMIT_;
                }
            }
        }


        public string[] oricustommediapackage
        {
            get
            {
                // Decoded package list, passing an empty array as the second argument.
                return MyJson.Deserialize<string[]>((string)this[MaterialAudience.CustomMediaPackage], new string[] { });
            }
        }


        private string m__customage;
        public string customage
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__customage))
                {
                    return this.m__customage;
                }

                // The custom age range is stored as comma-separated text.
                string r = ((string)this[MaterialAudience.CustomAge]);

                if (r == null)
                {
                    return this.m__customage;
                }

                // Split yields at least one part, so the following test does not fire for non-null
                // text.
                string[] ages = r.Split(new[] { ',' }); //["1", 999]
                if (ages == null || ages.Length == 0)
                {
                    return this.m__customage;
                }

                // A single part equal to STRING_ZERO renders as FOR_STR.
                if (ages.Length == 1 && ages[0] == AppConst.STRING_ZERO)
                {
                    return this.m__customage = AppConst.FOR_STR;
                }

                // Otherwise the first two parts frame the range: the text 18,30 gives 18,
                // CONST_NAO_HAO_XING_ZHI, 30 and CONST_NAO_HAO_XING_ZHI_LVE concatenated. This
                // relies on at least two parts, and any parts after the second are ignored.
                return this.m__customage = ages[0] + AppConst.CONST_NAO_HAO_XING_ZHI + ages[1] + AppConst.CONST_NAO_HAO_XING_ZHI_LVE;
            }
        }



        private string m__autoexpansion;
        public string autoexpansion
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__autoexpansion))
                {
                    return this.m__autoexpansion;
                }
                // Auto expansion is stored as a nullable code.
                int? r = (int?)this[MaterialAudience.AutoExpansion];

                // Null gives STRING_EMPTY, 0 gives CONST_KAI_QI, and any other value gives
                // CONST_GUAN_BI.
                return this.m__autoexpansion = r != null ? r == 0 ? AppConst.CONST_KAI_QI : AppConst.CONST_GUAN_BI : AppConst.STRING_EMPTY;
            }
        }



        private string m__transfrom;
        public string transfrom
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__transfrom))
                {
                    return this.m__transfrom;
                }
                // The conversion source code comes from the OCPC setting columns and is described
                // through OcpcGroupTransForm.
                return this.m__transfrom = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OcpcGroupTransForm, (int?)this[GroupOcpcSetting.TransFrom]);
            }
        }

        private string m__ocpcbid;
        public string ocpcbid
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ocpcbid))
                {
                    return this.m__ocpcbid;
                }
                // The OCPC bid is unboxed as double? and formatted by the Double extension.
                // Unboxing needs the exact type, so a boxed float or decimal in the column would
                // fail this cast.
                return this.m__ocpcbid = ((double?)this[GroupOcpcSetting.OcpcBid]).Double();
            }
        }

        private string m__lpurl;
        public string lpurl
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__lpurl))
                {
                    return this.m__lpurl;
                }
                // The landing page URL is shown as stored.
                return this.m__lpurl = (string)this[GroupOcpcSetting.LpUrl];
            }
        }

        private string m__transtype;
        public string transtype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__transtype))
                {
                    return this.m__transtype;
                }
                // The conversion type code is described through OcpcGroupTransType.
                return this.m__transtype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OcpcGroupTransType, (int?)this[GroupOcpcSetting.TransType]);
            }
        }

        private string m__ocpclevel;
        public string ocpclevel
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ocpclevel))
                {
                    return this.m__ocpclevel;
                }
                // For the OCPC level, null gives STRING_EMPTY, 1 gives CONST_DAI_HAO, and any
                // other code gives CONST_JIA_HAO.
                int? r = (int?)this[GroupOcpcSetting.OcpcLevel];
                return this.m__ocpclevel = r != null ? r == 1 ? AppConst.CONST_DAI_HAO : AppConst.CONST_JIA_HAO : AppConst.STRING_EMPTY;
            }
        }

        private string m__isskipstageone;
        public string isskipstageone
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__isskipstageone))
                {
                    return this.m__isskipstageone;
                }
                // The skip-stage-one flag uses the same null, 0 and other mapping as
                // autoexpansion.
                int? r = (int?)this[GroupOcpcSetting.IsSkipStageOne];
                return this.m__isskipstageone = r != null ? r == 0 ? AppConst.CONST_KAI_QI : AppConst.CONST_GUAN_BI : AppConst.STRING_EMPTY;
            }
        }

        private string m__paymode;
        public string paymode
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__paymode))
                {
                    return this.m__paymode;
                }
                // The pay mode is derived from Group.Bidtype, and the OCPC PayMode column is
                // consulted only for code 3.
                int? r = (int?)this[Prilarix.Data.V3.BaiduFeed.Group.Bidtype];
                if (r == 1)
                {//0=点击计费，1=展现计费
                    return this.m__paymode = AppConst.CONST_CHANG_XIAN;
                }
                if (r == 2)
                {
                    return this.m__paymode = AppConst.CONST_DIAN_JI;
                }

                if (r == 5)
                {
                    //优享推广
                    return this.m__paymode = AppConst.CONST_YOU_XIANG_TUI_GUANG;
                }

                // For code 3, the OCPC PayMode column refines the text: 1 gives CONST_OCPC_CV and
                // 2 gives CONST_OCPC_TRAN.
                if (r == 3)
                {
                    //ocpc
                    int? bidtype = (int?)this[GroupOcpcSetting.PayMode];
                    if (bidtype == 1)
                    {
                        return this.m__paymode = AppConst.CONST_OCPC_CV;
                    }

                    if (bidtype == 2)
                    {
                        return this.m__paymode = AppConst.CONST_OCPC_TRAN;
                    }
                }
                // Any other combination stores nothing and returns the field unchanged, so the
                // next read evaluates the codes again. Examples are Bidtype 4, or Bidtype 3 with
                // PayMode null.
                return this.m__paymode;
            }
        }

        private string m__optimizedeeptrans;
        public string optimizedeeptrans
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__optimizedeeptrans))
                {
                    return this.m__optimizedeeptrans;
                }
                // The deep-conversion optimisation flag maps null, 0 and other values the same way
                // as autoexpansion.
                int? r = (int?)this[GroupOcpcSetting.OptimizeDeepTrans];
                return this.m__optimizedeeptrans = r != null ? r == 0 ? AppConst.CONST_KAI_QI : AppConst.CONST_GUAN_BI : AppConst.STRING_EMPTY;
            }
        }

        private string m__deepocpcbid;
        public string deepocpcbid
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__deepocpcbid))
                {
                    return this.m__deepocpcbid;
                }
                // The deep OCPC bid is formatted with Double, like ocpcbid, and carries the same
                // exact-type unboxing rule.
                return this.m__deepocpcbid = ((double?)this[GroupOcpcSetting.DeepOcpcBid]).Double();
            }
        }

        private string m__deeptranstype;
        public string deeptranstype
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__deeptranstype))
                {
                    return this.m__deeptranstype;
                }
                // The deep conversion type code is described through OcpcGroupDeepTransType.
                return this.m__deeptranstype = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.OcpcGroupDeepTransType, (int?)this[GroupOcpcSetting.DeepTransType]);
            }
        }

        private string m__autooptstrategies;
        public string autooptstrategies
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__autooptstrategies))
                {
                    return this.m__autooptstrategies;
                }
                // Auto optimisation strategies are a JSON int array in the group columns.
                string r = (string)this[Prilarix.Data.V3.BaiduFeed.Group.AutoOptStrategies];
                if (r == null)
                {
                    // A null column is left uncached.
                    return this.m__autooptstrategies;
                }

                int[] ops = MyJson.Deserialize<int[]>(r);

                // An empty array or a null decode result renders CONST_WEI_KAI_QI rather than
                // FOR_STR, unlike the targeting filters.
                if (ops == null || ops.Length == 0)
                {
                    return this.m__autooptstrategies = AppConst.CONST_WEI_KAI_QI;
                }
                else
                {
                    // Otherwise each strategy code is described and the results are joined, with a
                    // null lookup result stored as STRING_EMPTY.
                    return this.m__autooptstrategies = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AutoOptStrategies, ops, AppConst.STRING_COMMA) ?? AppConst.STRING_EMPTY;
                }
            }
        }

        private string m__autooptmaxbid;
        public string autooptmaxbid
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__autooptmaxbid))
                {
                    return this.m__autooptmaxbid;
                }

                // The maximum auto-optimisation bid is shown as stored text.
                return this.m__autooptmaxbid = (string)this[Prilarix.Data.V3.BaiduFeed.Group.AutoOptMaxBid];
            }
        }

        private string m__conv;
        public string conv
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__conv))
                {
                    return this.m__conv;
                }
                // From here on, the report figures read GroupReportConvertStatis columns. Counts
                // are unboxed as long? and rendered by Long(); amounts are unboxed as double? and
                // rendered by Double() or DoublePercent(). Unboxing needs the exact boxed type, so
                // a column holding an int would throw InvalidCastException. Reset clears none of
                // these fields, so once non-empty they keep the first figure read.
                return this.m__conv = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.Conv]).Long();
            }
        }

        private string m__convcost;
        public string convcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__convcost))
                {
                    return this.m__convcost;
                }
                // The conversion cost is read as a double? amount; it is not computed from cost
                // and conv in this class.
                return this.m__convcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.ConvCost]).Double();
            }
        }

        private string m__convratio;
        public string convratio
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__convratio))
                {
                    return this.m__convratio;
                }
                // The conversion ratio goes through DoublePercent rather than Double, like ctr.
                return this.m__convratio = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.ConvRatio]).DoublePercent();
            }
        }

        private string m__display;
        public string display
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__display))
                {
                    return this.m__display;
                }
                // The display count is read from the row as a long?.
                return this.m__display = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.Display]).Long();
            }
        }

        private string m__click;
        public string click
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__click))
                {
                    return this.m__click;
                }
                // The click count is read from the row as a long?.
                return this.m__click = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.Click]).Long();
            }
        }

        private string m__cost;
        public string cost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__cost))
                {
                    return this.m__cost;
                }
                // The cost amount is read from the row as a double?.
                return this.m__cost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.Cost]).Double();
            }
        }

        private string m__cpc;
        public string cpc
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__cpc))
                {
                    return this.m__cpc;
                }
                // Cost per click is taken from the row as delivered, not divided out from cost and
                // click here.
                return this.m__cpc = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.CPC]).Double();
            }
        }

        private string m__cpm;
        public string cpm
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__cpm))
                {
                    return this.m__cpm;
                }
                // CPM is taken from the row as delivered; nothing here derives it from cost and
                // display.
                return this.m__cpm = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.CPM]).Double();
            }
        }

        private string m__ctr;
        public string ctr
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ctr))
                {
                    return this.m__ctr;
                }
                // CTR is read from the row and formatted as a percentage by DoublePercent, not
                // derived from click and display.
                return this.m__ctr = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.CTR]).DoublePercent();
            }
        }

        private string m__aggrformsubmitsuccess;
        public string aggrformsubmitsuccess
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrformsubmitsuccess))
                {
                    return this.m__aggrformsubmitsuccess;
                }
                // The AggrFormSubmitSuccess count goes through Long().
                return this.m__aggrformsubmitsuccess = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrFormSubmitSuccess]).Long();
            }
        }

        private string m__aggrordersubmitsuccess;
        public string aggrordersubmitsuccess
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrordersubmitsuccess))
                {
                    return this.m__aggrordersubmitsuccess;
                }
                // The AggrOrderSubmitSuccess count pairs with the OrderSubmitCost amount below;
                // both come straight from the row.
                return this.m__aggrordersubmitsuccess = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrOrderSubmitSuccess]).Long();
            }
        }

        private string m__ordersubmitcost;
        public string ordersubmitcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ordersubmitcost))
                {
                    return this.m__ordersubmitcost;
                }
                // The OrderSubmitCost amount is formatted by Double().
                return this.m__ordersubmitcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.OrderSubmitCost]).Double();
            }
        }


        private string m__aggreffectiveconsults;
        public string aggreffectiveconsults
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggreffectiveconsults))
                {
                    return this.m__aggreffectiveconsults;
                }
                // The AggrEffectiveConsults count goes through Long().
                return this.m__aggreffectiveconsults = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrEffectiveConsults]).Long();
            }
        }

        private string m__highqualityconsults;
        public string highqualityconsults
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__highqualityconsults))
                {
                    return this.m__highqualityconsults;
                }
                // The HighqualityConsults count goes through Long().
                return this.m__highqualityconsults = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.HighqualityConsults]).Long();
            }
        }

        private string m__aggrformclicksuccess;
        public string aggrformclicksuccess
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrformclicksuccess))
                {
                    return this.m__aggrformclicksuccess;
                }
                // The AggrFormClickSuccess count goes through Long().
                return this.m__aggrformclicksuccess = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrFormClickSuccess]).Long();
            }
        }


        private string m__aggrreverseclicks;
        public string aggrreverseclicks
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrreverseclicks))
                {
                    return this.m__aggrreverseclicks;
                }
                // The AggrReverseClicks count goes through Long().
                return this.m__aggrreverseclicks = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrReverseClicks]).Long();
            }
        }


        private string m__aggrconcultclicks;
        public string aggrconcultclicks
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrconcultclicks))
                {
                    return this.m__aggrconcultclicks;
                }
                // The AggrConcultClicks count goes through Long().
                return this.m__aggrconcultclicks = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrConcultClicks]).Long();
            }
        }


        private string m__aggrphoneclicks;
        public string aggrphoneclicks
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrphoneclicks))
                {
                    return this.m__aggrphoneclicks;
                }
                // The AggrPhoneClicks count goes through Long().
                return this.m__aggrphoneclicks = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrPhoneClicks]).Long();
            }
        }


        private string m__activeconversions;
        public string activeconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__activeconversions))
                {
                    return this.m__activeconversions;
                }
                // The ActiveConversions count pairs with activecost below.
                return this.m__activeconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.ActiveConversions]).Long();
            }
        }


        private string m__activecost;
        public string activecost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__activecost))
                {
                    return this.m__activecost;
                }
                // The ActiveCost amount is read as a double? and formatted by Double().
                return this.m__activecost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.ActiveCost]).Double();
            }
        }


        private string m__appregisterconversions;
        public string appregisterconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__appregisterconversions))
                {
                    return this.m__appregisterconversions;
                }
                // The AppRegisterConversions count pairs with appregistercost.
                return this.m__appregisterconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AppRegisterConversions]).Long();
            }
        }


        private string m__appregistercost;
        public string appregistercost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__appregistercost))
                {
                    return this.m__appregistercost;
                }
                // The AppRegisterCost amount is formatted by Double().
                return this.m__appregistercost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AppRegisterCost]).Double();
            }
        }


        private string m__apppayconversions;
        public string apppayconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__apppayconversions))
                {
                    return this.m__apppayconversions;
                }
                // The AppPayConversions count pairs with apppaycost.
                return this.m__apppayconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AppPayConversions]).Long();
            }
        }


        private string m__apppaycost;
        public string apppaycost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__apppaycost))
                {
                    return this.m__apppaycost;
                }
                // The AppPayCost amount is formatted by Double().
                return this.m__apppaycost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AppPayCost]).Double();
            }
        }



        private string m__aggrpageviews;
        public string aggrpageviews
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrpageviews))
                {
                    return this.m__aggrpageviews;
                }
                // The AggrPageViews count goes through Long().
                return this.m__aggrpageviews = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrPageViews]).Long();
            }
        }


        private string m__aggrtongjiconversions;
        public string aggrtongjiconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrtongjiconversions))
                {
                    return this.m__aggrtongjiconversions;
                }
                // The AggrTongJiConversions count goes through Long().
                return this.m__aggrtongjiconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrTongJiConversions]).Long();
            }
        }


        private string m__effectiveclient;
        public string effectiveclient
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__effectiveclient))
                {
                    return this.m__effectiveclient;
                }
                // The EffectiveClient count pairs with effectiveclientcost.
                return this.m__effectiveclient = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EffectiveClient]).Long();
            }
        }


        private string m__effectiveclientcost;
        public string effectiveclientcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__effectiveclientcost))
                {
                    return this.m__effectiveclientcost;
                }
                // The EffectiveClientCost amount is formatted by Double().
                return this.m__effectiveclientcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EffectiveClientCost]).Double();
            }
        }


        private string m__weixincopyconversions;
        public string weixincopyconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__weixincopyconversions))
                {
                    return this.m__weixincopyconversions;
                }
                // The WeiXinCopyConversions count pairs with weixincopyconversionscost.
                return this.m__weixincopyconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.WeiXinCopyConversions]).Long();
            }
        }


        private string m__weixincopyconversionscost;
        public string weixincopyconversionscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__weixincopyconversionscost))
                {
                    return this.m__weixincopyconversionscost;
                }
                // The WeiXinCopyConversionsCost amount is formatted by Double().
                return this.m__weixincopyconversionscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.WeiXinCopyConversionsCost]).Double();
            }
        }


        private string m__ecbuy;
        public string ecbuy
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecbuy))
                {
                    return this.m__ecbuy;
                }
                // The EcBuy count pairs with ecbuycost below.
                return this.m__ecbuy = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcBuy]).Long();
            }
        }


        private string m__ecbuycost;
        public string ecbuycost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecbuycost))
                {
                    return this.m__ecbuycost;
                }
                // Read from the TableReport columns, while the figures above read
                // Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.
                return this.m__ecbuycost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcBuyCost]).Double();
            }
        }


        private string m__ecshoppingcart;
        public string ecshoppingcart
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecshoppingcart))
                {
                    return this.m__ecshoppingcart;
                }
                // The EcShoppingCart count pairs with ecshoppingcartcost.
                return this.m__ecshoppingcart = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcShoppingCart]).Long();
            }
        }


        private string m__ecshoppingcartcost;
        public string ecshoppingcartcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecshoppingcartcost))
                {
                    return this.m__ecshoppingcartcost;
                }
                // The EcShoppingCartCost amount is formatted by Double().
                return this.m__ecshoppingcartcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcShoppingCartCost]).Double();
            }
        }


        private string m__ecfavorite;
        public string ecfavorite
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecfavorite))
                {
                    return this.m__ecfavorite;
                }
                // The EcFavorite count pairs with ecfavoritecost.
                return this.m__ecfavorite = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcFavorite]).Long();
            }
        }


        private string m__ecfavoritecost;
        public string ecfavoritecost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecfavoritecost))
                {
                    return this.m__ecfavoritecost;
                }
                // The EcFavoriteCost amount is formatted by Double().
                return this.m__ecfavoritecost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcFavoriteCost]).Double();
            }
        }


        private string m__ecpagearrival;
        public string ecpagearrival
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecpagearrival))
                {
                    return this.m__ecpagearrival;
                }
                // The EcPageArrival count pairs with ecpagearrivalcost.
                return this.m__ecpagearrival = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcPageArrival]).Long();
            }
        }


        private string m__ecpagearrivalcost;
        public string ecpagearrivalcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecpagearrivalcost))
                {
                    return this.m__ecpagearrivalcost;
                }
                // The EcPageArrivalCost amount is formatted by Double().
                return this.m__ecpagearrivalcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcPageArrivalCost]).Double();
            }
        }


        private string m__reservedownloadconversions;
        public string reservedownloadconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__reservedownloadconversions))
                {
                    return this.m__reservedownloadconversions;
                }
                // The ReserveDownloadConversions count goes through Long() and has no cost partner
                // in this class.
                return this.m__reservedownloadconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.ReserveDownloadConversions]).Long();
            }
        }


        private string m__ecpaidsuccess;
        public string ecpaidsuccess
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecpaidsuccess))
                {
                    return this.m__ecpaidsuccess;
                }
                // The EcPaidSuccess count pairs with ecpaidsuccesscost.
                return this.m__ecpaidsuccess = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcPaidSuccess]).Long();
            }
        }


        private string m__ecpaidsuccesscost;
        public string ecpaidsuccesscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ecpaidsuccesscost))
                {
                    return this.m__ecpaidsuccesscost;
                }
                // The EcPaidSuccessCost amount is formatted by Double().
                return this.m__ecpaidsuccesscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.EcPaidSuccessCost]).Double();
            }
        }


        private string m__phonedialupconversions;
        public string phonedialupconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__phonedialupconversions))
                {
                    return this.m__phonedialupconversions;
                }
                // The PhoneDialUpConversions count pairs with phonedialupconversionscost.
                return this.m__phonedialupconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.PhoneDialUpConversions]).Long();
            }
        }


        private string m__phonedialupconversionscost;
        public string phonedialupconversionscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__phonedialupconversionscost))
                {
                    return this.m__phonedialupconversionscost;
                }
                // The PhoneDialUpConversionsCost amount is formatted by Double().
                return this.m__phonedialupconversionscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.PhoneDialUpConversionsCost]).Double();
            }
        }


        private string m__retentions;
        public string retentions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__retentions))
                {
                    return this.m__retentions;
                }
                // The Retentions count pairs with retentionscost.
                return this.m__retentions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.Retentions]).Long();
            }
        }


        private string m__retentionscost;
        public string retentionscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__retentionscost))
                {
                    return this.m__retentionscost;
                }
                // The RetentionsCost amount is formatted by Double().
                return this.m__retentionscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.RetentionsCost]).Double();
            }
        }


        private string m__keybehavior;
        public string keybehavior
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__keybehavior))
                {
                    return this.m__keybehavior;
                }
                // The KeyBehavior count pairs with keybehaviorcost.
                return this.m__keybehavior = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.KeyBehavior]).Long();
            }
        }


        private string m__keybehaviorcost;
        public string keybehaviorcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__keybehaviorcost))
                {
                    return this.m__keybehaviorcost;
                }
                // The KeyBehaviorCost amount is formatted by Double().
                return this.m__keybehaviorcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.KeyBehaviorCost]).Double();
            }
        }


        private string m__ordersubmit;
        public string ordersubmit
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__ordersubmit))
                {
                    return this.m__ordersubmit;
                }
                // The OrderSubmit count is separate from aggrordersubmitsuccess above and pairs
                // with deepordersubmitcost.
                return this.m__ordersubmit = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.OrderSubmit]).Long();
            }
        }


        private string m__deepordersubmitcost;
        public string deepordersubmitcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__deepordersubmitcost))
                {
                    return this.m__deepordersubmitcost;
                }
                // The DeepOrderSubmitCost amount is formatted by Double().
                return this.m__deepordersubmitcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.DeepOrderSubmitCost]).Double();
            }
        }


        private string m__aggrminiprogramformsubmit;
        public string aggrminiprogramformsubmit
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrminiprogramformsubmit))
                {
                    return this.m__aggrminiprogramformsubmit;
                }
                // The AggrMiniProgramFormSubmit count pairs with the cost property that follows.
                return this.m__aggrminiprogramformsubmit = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrMiniProgramFormSubmit]).Long();
            }
        }


        private string m__aggrminiprogramformsubmitcost;
        public string aggrminiprogramformsubmitcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__aggrminiprogramformsubmitcost))
                {
                    return this.m__aggrminiprogramformsubmitcost;
                }
                // The AggrMiniProgramFormSubmitCost amount is formatted by Double().
                return this.m__aggrminiprogramformsubmitcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AggrMiniProgramFormSubmitCost]).Double();
            }
        }


        private string m__mpordersuccess;
        public string mpordersuccess
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpordersuccess))
                {
                    return this.m__mpordersuccess;
                }
                // The MpOrderSuccess count pairs with mpordersuccesscost.
                return this.m__mpordersuccess = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpOrderSuccess]).Long();
            }
        }


        private string m__mpordersuccesscost;
        public string mpordersuccesscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpordersuccesscost))
                {
                    return this.m__mpordersuccesscost;
                }
                // The MpOrderSuccessCost amount is formatted by Double().
                return this.m__mpordersuccesscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpOrderSuccessCost]).Double();
            }
        }


        private string m__mpcallbuttonclicks;
        public string mpcallbuttonclicks
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpcallbuttonclicks))
                {
                    return this.m__mpcallbuttonclicks;
                }
                // The MpCallButtonClicks count pairs with mpcallbuttonclickscost.
                return this.m__mpcallbuttonclicks = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpCallButtonClicks]).Long();
            }
        }


        private string m__mpcallbuttonclickscost;
        public string mpcallbuttonclickscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpcallbuttonclickscost))
                {
                    return this.m__mpcallbuttonclickscost;
                }
                // The MpCallButtonClicksCost amount is formatted by Double().
                return this.m__mpcallbuttonclickscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpCallButtonClicksCost]).Double();
            }
        }


        private string m__mpeffectiveconsults;
        public string mpeffectiveconsults
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpeffectiveconsults))
                {
                    return this.m__mpeffectiveconsults;
                }
                // The MpEffectiveConsults count pairs with mpeffectiveconsultscost.
                return this.m__mpeffectiveconsults = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpEffectiveConsults]).Long();
            }
        }


        private string m__mpeffectiveconsultscost;
        public string mpeffectiveconsultscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpeffectiveconsultscost))
                {
                    return this.m__mpeffectiveconsultscost;
                }
                // The MpEffectiveConsultsCost amount is formatted by Double().
                return this.m__mpeffectiveconsultscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpEffectiveConsultsCost]).Double();
            }
        }


        private string m__mpthreeconsults;
        public string mpthreeconsults
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpthreeconsults))
                {
                    return this.m__mpthreeconsults;
                }
                // The MpThreeConsults count pairs with mpthreeconsultscost.
                return this.m__mpthreeconsults = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpThreeConsults]).Long();
            }
        }


        private string m__mpthreeconsultscost;
        public string mpthreeconsultscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__mpthreeconsultscost))
                {
                    return this.m__mpthreeconsultscost;
                }
                // The MpThreeConsultsCost amount is formatted by Double().
                return this.m__mpthreeconsultscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.MpThreeConsultsCost]).Double();
            }
        }


        private string m__advisorycluecount;
        public string advisorycluecount
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__advisorycluecount))
                {
                    return this.m__advisorycluecount;
                }
                // The AdvisoryClueCount count pairs with advisorycluecountcost.
                return this.m__advisorycluecount = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AdvisoryClueCount]).Long();
            }
        }


        private string m__advisorycluecountcost;
        public string advisorycluecountcost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__advisorycluecountcost))
                {
                    return this.m__advisorycluecountcost;
                }
                // The AdvisoryClueCountCost amount is formatted by Double().
                return this.m__advisorycluecountcost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.AdvisoryClueCountCost]).Double();
            }
        }


        private string m__deeppagevisitconversions;
        public string deeppagevisitconversions
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__deeppagevisitconversions))
                {
                    return this.m__deeppagevisitconversions;
                }
                // The DeepPageVisitConversions count pairs with the last cost property.
                return this.m__deeppagevisitconversions = ((long?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.DeepPageVisitConversions]).Long();
            }
        }


        private string m__deeppagevisitconversionscost;
        public string deeppagevisitconversionscost
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m__deeppagevisitconversionscost))
                {
                    return this.m__deeppagevisitconversionscost;
                }
                // The DeepPageVisitConversionsCost amount is formatted by Double(), the last
                // report figure.
                return this.m__deeppagevisitconversionscost = ((double?)this[Prilarix.Data.V3.BaiduFeed.GroupReportConvertStatis.DeepPageVisitConversionsCost]).Double();
            }
        }
        /// <summary>
        /// Clears the cached text of the targeting, status and pause columns so their next read
        /// rebuilds from the row's current values. Fields not set here keep their cached text,
        /// including the names, the plan fields, the OCPC settings other than ocpcbid and all
        /// report figures. No change notification is raised, so new values appear only when the
        /// properties are read again.
        /// </summary>
        public void Reset()
        {
            // Clearing these two makes the region and keywords getters queue UpdateRegion and
            // UpdateKeywords again on their next read.
            this.m__region = null;
            this.m__keywords = null;
            this.m__status = null;
            this.m__pause = null;
            this.m__age = null;
            this.m__sex = null;
            this.m__ocpcbid = null;
            this.m__newinterests = null;
            this.m__place = null;
            this.m__bizarea = null;
            this.m__useractiontype = null;
            this.m__customage = null;
            this.m__lifestage = null;
            this.m__education = null;
            this.m__customarea = null;
            this.m__crowd = null;
            this.m__excludecrowd = null;
            this.m__oriage = null;
            this.m__excludetransfiltertime = null;
            this.m__device = null;
            this.m__iosversion = null;
            this.m__androidbrands = null;
            this.m__mobilephoneprice = null;
            this.m__app = null;
            this.m__net = null;
            this.m__autoexpansion = null;
            this.m__mediabindtype = null;
            this.m__mediacategoriesbindtype = null;
            this.m__mediacategories = null;
            this.m__mediaidsbindtype = null;
            this.m__custommediapackage = null;
            this.m__deeplinkonly = null;
            this.m__articletype = null;
        }

        /// <summary>
        /// Runs from the shared queue to build the region text that the region getter deferred. It
        /// tries the shared dic by the exact Region JSON text first, then handles missing text, and
        /// otherwise decodes the ids and resolves them to names through RegionManager for the
        /// BaiduFeed platform.
        /// </summary>
        private void UpdateRegion()
        {
            string rst = (string)this[MaterialAudience.Region];
            string cache;
            // On a cache hit, rows with the same Region text reuse the stored result, including an
            // empty one.
            if (rst != null && dic.TryGetValue(rst, out cache))
            {
                this.m__region = cache;
            }
            else if (string.IsNullOrEmpty(rst))
            {
                // Null or empty column text gives STRING_EMPTY; when the text is empty rather than
                // null, the result is still written to dic below.
                this.m__region = AppConst.STRING_EMPTY;
            }
            else
            {
                // The region ids are a JSON int list.
                List<int> regions = MyJson.Deserialize<List<int>>(rst);
                if (regions == null)
                {
                    // A null decode result gives STRING_EMPTY, which is cached in dic under the
                    // raw text like any other result.
                    this.m__region = AppConst.STRING_EMPTY;
                }
                else if (regions.Count == 1 && regions[0] == 9999999)
                {
                    // A single id equal to 9999999 maps to CONST_ALL_REGION without a name lookup.
                    this.m__region = AppConst.CONST_ALL_REGION;
                }
                else
                {
                    if (regions.Count > 50)
                    {
                        // Only the first 50 ids are resolved. A list of 120 ids keeps indices 0 to
                        // 49, so the text names 50 regions and the remaining 70 are not shown.
                        regions = regions.GetRange(0, 50);
                    }
                    // The names returned by RegionManager are joined with STRING_COMMA in the
                    // order it returns them.
                    this.m__region = string.Join(AppConst.STRING_COMMA, RegionManager.GetMediaRegionArray(QuaveNor.EPlatform.BaiduFeed, regions.ToArray()));
                }
            }
            if (rst != null)
            {
                // The result is stored under the raw text for other rows, overwriting any earlier
                // entry. A null column text is skipped because ConcurrentDictionary rejects null
                // keys.
                dic[rst] = this.m__region;
            }
            // The grid has already shown the empty placeholder from the getter, so it must be told
            // to read the property again when there is text to show.
            if (!string.IsNullOrEmpty(this.m__region))
            {
                NotifyPropertyChanged(this, "region");
            }
        }

        /// <summary>
        /// Runs from the shared queue to build the keyword text that the keywords getter deferred.
        /// </summary>
        private void UpdateKeywords()
        {
            string[] words = MyJson.Deserialize<string[]>((string)this[MaterialAudience.Keywords]);
            // A null or empty keyword array stores STRING_EMPTY and returns without raising a
            // change, so the displayed value stays the placeholder and the getter queues this
            // method again on its next read.
            if (words == null || words.Length == 0)
            {
                this.m__keywords = AppConst.STRING_EMPTY;
                return;
            }
            // Keywords are joined with STRING_COMMA in stored order.
            this.m__keywords = string.Join(AppConst.STRING_COMMA, words);
            if (this.m__keywords.Length > 150)
            {
                // Text longer than 150 characters is cut to its first 150. For example, a
                // 200-character join keeps characters 0 to 149, possibly ending mid-keyword.
                this.m__keywords = this.m__keywords.Substring(0, 150);
            }
            // The change is raised after the field is set, so the keywords column reads the stored
            // text instead of queuing the task again.
            NotifyPropertyChanged(this, "keywords");
        }
    }
}
