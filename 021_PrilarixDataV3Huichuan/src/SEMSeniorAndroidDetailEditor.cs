
/*
 * Describes one editor table as a fixed set of 25 named Column objects, each exposed through a
 * get-only property that returns a private readonly field of the same name. The class derives from
 * SEMSeniorEditorTable, so code that accepts that base type can hold it and reach these specific
 * columns through this type. No member here transforms data; the properties only hand out
 * references, and because every backing field is readonly, each property returns the same Column
 * for the whole life of an instance.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 海报应用宝类型创意编辑器表结构
    /// </summary>
    public partial class SEMSeniorAndroidDetailEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// 标题
        /// </summary>
        public Column Title
        {
            // Like every getter in this class, this returns the backing field as is, with no
            // checks or side effects, so reading a column any number of times is cheap and always
            // yields the same reference.
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// 显示Url
        /// </summary>
        public Column Showurl
        {
            get
            {
                return _showurl;
            }
        }

        /// <summary>
        /// 访问Url
        /// </summary>
        public Column Targeturl
        {
            get
            {
                return _targeturl;
            }
        }

        /// <summary>
        /// 海报1图片
        /// </summary>
        public Column Pic1img
        {
            // The six poster image columns Pic1img to Pic6img are separate properties rather than
            // an indexed collection, so code that walks all six must name each one, and a seventh
            // would need a new property and a new field.
            get
            {
                return _pic1img;
            }
        }

        /// <summary>
        /// 海报2图片
        /// </summary>
        public Column Pic2img
        {
            get
            {
                return _pic2img;
            }
        }

        /// <summary>
        /// 海报3图片
        /// </summary>
        public Column Pic3img
        {
            get
            {
                return _pic3img;
            }
        }

        /// <summary>
        /// 海报4图片
        /// </summary>
        public Column Pic4img
        {
            get
            {
                return _pic4img;
            }
        }

        /// <summary>
        /// 海报5图片
        /// </summary>
        public Column Pic5img
        {
            get
            {
                return _pic5img;
            }
        }

        /// <summary>
        /// 海报6图片
        /// </summary>
        public Column Pic6img
        {
            get
            {
                return _pic6img;
            }
        }

        /// <summary>
        /// App描述
        /// </summary>
        public Column Appdesc
        {
            // Spelled Appdesc here, while SEMSeniorAndroidEditor and SEMSeniorAndroid spell their
            // matching property AppDesc; C# names are case-sensitive, so code written against one
            // type will not compile against the other without changing the name.
            get
            {
                return _appdesc;
            }
        }

        /// <summary>
        /// 推荐语1
        /// </summary>
        public Column Apptag1
        {
            // Apptag1 and Apptag2 are likewise two fixed columns with no shared accessor, so code
            // that handles both must read each one by name.
            get
            {
                return _apptag1;
            }
        }

        /// <summary>
        /// 推荐语2
        /// </summary>
        public Column Apptag2
        {
            get
            {
                return _apptag2;
            }
        }

        /// <summary>
        /// App详细描述
        /// </summary>
        public Column Applongdesc
        {
            // Applongdesc has no counterpart on SEMSeniorAndroidEditor or SEMSeniorAndroid; the
            // same holds for the six poster images, the two tag columns and Appdetailurl.
            get
            {
                return _applongdesc;
            }
        }

        /// <summary>
        /// 应用ID
        /// </summary>
        public Column Appid
        {
            get
            {
                return _appid;
            }
        }

        /// <summary>
        /// 渠道号
        /// </summary>
        public Column Channelid
        {
            get
            {
                return _channelid;
            }
        }

        /// <summary>
        /// 应用名称
        /// </summary>
        public Column Appname
        {
            get
            {
                return _appname;
            }
        }

        /// <summary>
        /// 应用包名
        /// </summary>
        public Column Packagename
        {
            // Packagename sits right after Appname here but after Apppermission in
            // SEMSeniorAndroidEditor.cs, so comparing the two column lists side by side needs
            // care; lookup by property name is not affected by order.
            get
            {
                return _packagename;
            }
        }

        /// <summary>
        /// 应用图标
        /// </summary>
        public Column Apppic
        {
            get
            {
                return _apppic;
            }
        }

        /// <summary>
        /// 应用下载URL
        /// </summary>
        public Column Appdownloadurl
        {
            get
            {
                return _appdownloadurl;
            }
        }

        /// <summary>
        /// 应用详情页URL
        /// </summary>
        public Column Appdetailurl
        {
            get
            {
                return _appdetailurl;
            }
        }

        /// <summary>
        /// 应用版本号
        /// </summary>
        public Column Appversionname
        {
            get
            {
                return _appversionname;
            }
        }

        /// <summary>
        /// 应用开发者
        /// </summary>
        public Column Appdeveloper
        {
            get
            {
                return _appdeveloper;
            }
        }

        /// <summary>
        /// 应用隐私说明URL
        /// </summary>
        public Column Appprivacy
        {
            get
            {
                return _appprivacy;
            }
        }

        /// <summary>
        /// 应用权限说明URL
        /// </summary>
        public Column Apppermission
        {
            get
            {
                return _apppermission;
            }
        }

        /// <summary>
        /// 物料库关系
        /// </summary>
        public Column MaterialLibRelations
        {
            get
            {
                // MaterialLibRelations also appears on both classes in SEMSeniorAndroidEditor.cs,
                // making it one of the columns the three Android-related types have in common.
                return _materialLibRelations;
            }
        }

        #region Column
        /// <summary>
        /// Each field is readonly, so it can be assigned only in a field initializer or a
        /// constructor of this class; after that the property above cannot be pointed at another
        /// Column. The field order matches the property order, which keeps each pair easy to find
        /// when a column is added or removed.
        /// </summary>
        private readonly Column _title; // Title
        private readonly Column _showurl; // Showurl
        private readonly Column _targeturl; // Targeturl
        private readonly Column _pic1img; // Pic1img
        private readonly Column _pic2img; // Pic2img
        private readonly Column _pic3img; // Pic3img
        private readonly Column _pic4img; // Pic4img
        private readonly Column _pic5img; // Pic5img
        private readonly Column _pic6img; // Pic6img
        private readonly Column _appdesc; // Appdesc
        private readonly Column _apptag1; // Apptag1
        private readonly Column _apptag2; // Apptag2
        private readonly Column _applongdesc; // Applongdesc
        private readonly Column _appid; // Appid
        private readonly Column _channelid; // Channelid
        private readonly Column _appname; // Appname
        private readonly Column _packagename; // Packagename
        private readonly Column _apppic; // Apppic
        private readonly Column _appdownloadurl; // Appdownloadurl
        private readonly Column _appdetailurl; // Appdetailurl
        private readonly Column _appversionname; // Appversionname
        private readonly Column _appdeveloper; // Appdeveloper
        private readonly Column _appprivacy; // Appprivacy
        private readonly Column _apppermission; // Apppermission
        /// <summary>
        /// When adding a column, both a field here and a get-only property above are needed, since
        /// nothing in this class creates properties from the field list.
        /// </summary>
        private readonly Column _materialLibRelations; // MaterialLibRelations
        #endregion
    }
}
