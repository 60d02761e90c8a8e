/*
 * Describes an ad conversion table as Column objects on a Table subclass. Each column sits in a
 * readonly field and is exposed through a get-only property of matching name. Callers read these
 * properties to reach a column; nothing here lets them replace one. The T alias gives code in this
 * file a short name for the class itself.
 */
using Prilarix.Data.V3;
using T = Prilarix.Data.V3.Huichuan.MaterialAdConvert;

namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialAdConvert : Table
    {
        /// <summary>
        /// Because every field here is readonly, it can only be assigned in its declaration or in a
        /// constructor, so the column a property hands out stays the same object for the life of
        /// the table instance.
        /// </summary>
        readonly Column _id;

        readonly Column _name;

        readonly Column _platform;

        readonly Column _convertType;

        readonly Column _deepConvertType;

        readonly Column _iosAppId;

        readonly Column _packageName;

        readonly Column _downloadUrl;

        readonly Column _feedbackUrl;

        readonly Column _callbackUrl;

        readonly Column _trackMode;

        readonly Column _connectState;

        readonly Column _roiAmount;

        readonly Column _convertChainId;

        readonly Column _convertChainName;

        readonly Column _appIdStr;

        /// <summary>
        /// Used as it stands; its Column is reached through the PassedAndOptimalConvertTypes
        /// property below.
        /// </summary>
        readonly Column _passedAndOptimalConvertTypes;

        readonly Column _trackTarget;

        readonly Column _secondaryType;

        /// <summary>
        /// Each property has only a getter that returns its backing field, so every read of the
        /// same property on one instance gives back the same Column.
        /// </summary>
        public Column Id { get { return _id; } } 

        public Column Name { get { return _name; } }

        public Column Platform { get { return _platform; } }

        public Column ConvertType { get { return _convertType; } }

        public Column DeepConvertType { get { return _deepConvertType; } }

        public Column IosAppId { get { return _iosAppId; } }

        public Column PackageName { get { return _packageName; } }

        public Column DownloadUrl { get { return _downloadUrl; } }

        public Column FeedbackUrl { get { return _feedbackUrl; } }

        public Column CallbackUrl { get { return _callbackUrl; } }

        public Column TrackMode { get { return _trackMode; } }

        public Column ConnectState { get { return _connectState; } }

        public Column RoiAmount { get { return _roiAmount; } }

        public Column ConvertChainId { get { return _convertChainId; } }

        public Column ConvertChainName { get { return _convertChainName; } }

        public Column AppIdStr { get { return _appIdStr; } }

        public Column PassedAndOptimalConvertTypes { get { return _passedAndOptimalConvertTypes; } }

        public Column TrackTarget { get { return _trackTarget; } }

        /// <summary>
        /// SecondaryType is the last of the nineteen field and property pairs on this table.
        /// </summary>
        public Column SecondaryType { get { return _secondaryType; } }
    }
}
