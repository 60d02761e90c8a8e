/*
 * Holds the editable models behind a smart-create form: a plan, shared public fields, a targeting
 * package, an idea and a group. Each class has a Copy method that builds a new instance from the
 * current one. Referenced models are duplicated through their own Copy methods, and lists and
 * dictionaries are rebuilt, so changing a copy's collections leaves the source untouched. Arrays
 * and strings are assigned directly instead.
 */
using QuaveNor.Feed.Baidu.Model;
using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon
{
    //计划模型
    public class SmartCreatePlanModel
    {
        public bool? Edit { get; set; }
        public string TemplateName { get; set; }
        public mPlanModel _planModel;
        /// <summary>
        /// Edit and TemplateName are assigned as they are, while _planModel goes through
        /// mPlanModel.Copy. A null _planModel stays null in the copy.
        /// </summary>
        public SmartCreatePlanModel Copy()
        {
            return new SmartCreatePlanModel
            {
                Edit = this.Edit,
                TemplateName=this.TemplateName,
                _planModel = _planModel == null ? null : _planModel.Copy()
            };
        }
        /// <summary>
        /// Starts _planModel as an empty mPlanModel so a new instance has a plan to fill. The field
        /// is public and can be set to null afterwards, which is why Copy still checks for null.
        /// </summary>
        public SmartCreatePlanModel()
        {
            _planModel = new mPlanModel();
        }
    }
    //公共模型
    public class SmartCreatePublicModel
    {
        public bool? Edit { get; set; }
        public string TemplateName { get; set; }
        public PubModel Model { get; set; }
        /// <summary>
        /// The nested PubModel is duplicated through PubModel.Copy. A null Model carries over as
        /// null, so callers must still check it before use.
        /// </summary>
        public SmartCreatePublicModel Copy()
        {
            return new SmartCreatePublicModel
            {
                Edit = this.Edit,
                TemplateName = this.TemplateName,
                Model = this.Model == null ? null : this.Model.Copy()
            };
        }
    }
    public class PubModel
    {
        public string TemplateName { get; set; }
        //品牌
        public string Brand { get; set; }
        //用户画像
        public string UserPortrait { get; set; }
        public string UrlPortrait { get; set; }

        //点击监控追踪URL
        public string ClickMonitorUrl { get; set; }
        //APP启动URL
        public string AppStartUrl { get; set; }
        //曝光URL
        public string ExposureUrl { get; set; }
        //转化链接URL
        public string ULink { get; set; }
        //唤起链接
        public string UlkScheme { get; set; }

        /// <summary>
        /// All nine string properties are assigned directly. Strings are immutable, so assignment
        /// alone keeps the copy independent of the source.
        /// </summary>
        public PubModel Copy()
        {
            return new PubModel
            {
                TemplateName = this.TemplateName,
                Brand=this.Brand,
                UserPortrait=this.UserPortrait,
                ClickMonitorUrl =this.ClickMonitorUrl,
                AppStartUrl = this.AppStartUrl,
                ExposureUrl = this.ExposureUrl,
                ULink =this.ULink,
                UrlPortrait =this.UrlPortrait,
                UlkScheme =this.UlkScheme

            };
        }
    }
    //定向包模型
    public class SmartCreateTargetingModel
    {
        public QuaveNor.Baidu.Feed.Model.AudienceType Audience { get; set; }
        public long AudienceId { get; set; }
        public string AudienceName { get; set; }
        public long aAccid { get; set; }//客户ID
        public string DtaeTime { get; set; }
        public int[] Ftypes { get; set; }//行业
        public int Subject { get; set; }//主体
        public int[] deliveryType { get; set; }//铲平类型
        public int IntDeliveryType { get; set; }//铲平类型

        public SmartCreateTargetingModel Copy()
        {
            if (this==null)
            {
                return null;
            }
            else
            {
                // Ftypes and deliveryType are assigned by reference, so the copy and the source
                // share the same arrays. Changing an element through one of them also changes it
                // in the other. Audience is duplicated through its own Copy, and null stays null.
                return new SmartCreateTargetingModel
                {
                    AudienceId = this.AudienceId,
                    deliveryType = this.deliveryType,//铲平类型
                    Subject =this.Subject,//主体
                    Ftypes = this.Ftypes,
                    DtaeTime=this.DtaeTime,
                    AudienceName = this.AudienceName,
                    aAccid = this.aAccid,
                    IntDeliveryType = this.IntDeliveryType,
                    Audience=this.Audience==null?null:this.Audience.Copy()
                };
            }
        }
    }
    //创意模型
    public class SmartCreateIdeaModel
    {
        //说    明：对创意模型额外附加的类型，目的是辅助界面的功能
        public bool? Edit { get; set; }
        public string TemplateName { get; set; }
        /// <summary>
        /// Per the inline note, 1 is image, 2 is custom effect and 3 is video. Copy passes this
        /// value through unchanged.
        /// </summary>
        public int IdeaType { get; set; }//代表创意类型  "创意类型 (1=图片类型 2=效果自定义类型  3=视频类型)"
        //type类型，1：一次性代表文案，2：每组替换文案
        public List<IdeaContent> IdeaContents { get; set; }
        //type类型，1：一次性代表图片，2：每组替换图片
        public Dictionary<int, List<ImageItem>> KeyIdeaValuePairs { get; set; }

        public string ProgrammingName { get; set; }
        public List<string> ProgrammingTitle { get; set; }

        /// <summary>
        /// KeyIdeaValuePairs and IdeaContents must both be non-null, since a foreach over a null
        /// collection throws NullReferenceException. Each key gets a new list of copied ImageItem
        /// entries, so {1: [a, b]} becomes {1: [a', b']}. Each IdeaContent is copied with
        /// Copy(false).
        /// </summary>
        public SmartCreateIdeaModel Copy()
        {
            Dictionary<int, List<ImageItem>> dir = new Dictionary<int, List<ImageItem>>();
            List<IdeaContent> Bi = new List<IdeaContent>();
            foreach (var item in KeyIdeaValuePairs)
            {
                List<ImageItem> dt = new List<ImageItem>();
                foreach (var item2 in item.Value)
                {
                    dt.Add(item2.Copy());
                }
                dir.Add(item.Key, dt);
            }
            foreach (var item1 in this.IdeaContents)
            {
                Bi.Add(item1.Copy(false));
            }
            // ProgrammingTitle is copied into a new list, or left null when the source is null.
            return new SmartCreateIdeaModel
            {
                TemplateName = this.TemplateName,
                IdeaType = IdeaType,
                IdeaContents = Bi,
                KeyIdeaValuePairs = dir,
                ProgrammingName = this.ProgrammingName,
                ProgrammingTitle = this.ProgrammingTitle == null ? null : new List<string>(this.ProgrammingTitle),
                Edit=this.Edit
            };
        }
    }
    //单元模型
    public class SmartCreateGroupModel
    {
        public bool? Edit { get; set; }
        /// <summary>
        /// Maps a long key to its own list of StrategyDistri entries. Copy preserves the keys and
        /// duplicates each entry.
        /// </summary>
        public Dictionary<long, List<StrategyDistri>> _strategyDistri { get; set; }
        public StrategyDistri strategy { get; set; }


        /// <summary>
        /// _strategyDistri must be non-null, or the foreach throws. Every list is rebuilt from
        /// StrategyDistri.Copy results, so an entry edited in the copy never changes the source.
        /// The single strategy is copied only when it is set.
        /// </summary>
        public SmartCreateGroupModel Copy()
        {
            Dictionary<long, List<StrategyDistri>> dir = new Dictionary<long, List<StrategyDistri>>();
            foreach (var item in this._strategyDistri)
            {
                List<StrategyDistri> dt = new List<StrategyDistri>();
                foreach (var item2 in item.Value)
                {
                    dt.Add(item2.Copy());
                }
                dir.Add(item.Key, dt);
            }
            return new SmartCreateGroupModel
            {
                Edit =this.Edit,
                _strategyDistri = dir,
                strategy = this.strategy == null ? null : this.strategy.Copy()
            };
        }
    }
}
