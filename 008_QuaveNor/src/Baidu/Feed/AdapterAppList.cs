/*
 * Wraps one app record from the Baidu feed app service and turns it into the shared plan model.
 * The wrapped record supplies the app fields. The caller supplies the account id. ToModel fills
 * only the AccountId and Appinfo parts of the PlanBfInfo it builds.
 */
using static QuaveNor.Baidu.Feed.Api.AppFeedService;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public class AdapterAppList : BasicAdapterBaiduFeed<AppFeedType>, global::QuaveNor.Interface.ISDKModel<PlanBfInfo>
    {
        public AdapterAppList(AppFeedType value) : base(value)
        {

        }

        /// <summary>
        /// This is not read from the wrapped record. Set it before calling ToModel, or the model's
        /// AccountId stays null.
        /// </summary>
        public long? AccountId { get; set; }

        public string AppName
        {
            get
            {
                return Value.appName;
            }
        }

        public string ApkName
        {
            get
            {
                return Value.apkName;
            }
        }

        public string AppUrl
        {
            get
            {
                return Value.appUrl;
            }
        }

        public long? DocId
        {
            get
            {
                return Value.docId;
            }
        }

        public long? ChannelId
        {
            get
            {
                return Value.channelId;
            }
        }

        /// <summary>
        /// Each property reads the wrapped record again, so changes to the record after
        /// construction show up in the result.
        /// </summary>
        public PlanBfInfo ToModel()
        {
            return new PlanBfInfo()
            {
                AccountId = AccountId,
                Appinfo = new Model.AppinfoType
                {
                    AppName = AppName,
                    ApkName = ApkName,
                    AppUrl = AppUrl,
                    ChannelId = ChannelId,
                    DocId = DocId
                }
            };
        }
    }
}
