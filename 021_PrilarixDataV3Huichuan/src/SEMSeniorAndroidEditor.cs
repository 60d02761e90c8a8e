
/*
 * Declares two parallel table shapes with identical column lists: SEMSeniorAndroidEditor, derived
 * from SEMSeniorEditorTable, and SEMSeniorAndroid, derived from SEMSeniorTable. Both expose the
 * same 15 columns with the same names in the same order, each as a get-only property over a
 * private readonly Column field, so a column name that is valid on one is valid on the other. The
 * two classes share no state and hold no logic; each instance owns its own fields and only hands
 * out references to them.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// PC数字App编辑器表结构
    /// </summary>
    public class SEMSeniorAndroidEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// 标题
        /// </summary>
        public Column Title
        {
            // Like every getter in this file, this returns the stored field directly with no
            // checks, so repeated reads give back the same Column reference.
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public Column AppDesc
        {
            // Spelled AppDesc with a capital D here and in SEMSeniorAndroid, unlike Appdesc on
            // SEMSeniorAndroidDetailEditor; since C# names are case-sensitive, code shared between
            // these types must use the spelling of the type it holds.
            get
            {
                return _appDesc;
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
        /// 应用ID
        /// </summary>
        public Column Appid
        {
            // Appid, Channelid, Appname, Apppic, Appdownloadurl, Appversionname, Appdeveloper,
            // Appprivacy, Apppermission and Packagename all exist on SEMSeniorAndroidDetailEditor
            // under the same spelling, so code that reads only these columns can be written the
            // same way for either type.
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
        /// 应用版本名称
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
        /// 应用包名
        /// </summary>
        public Column Packagename
        {
            // Packagename comes after Apppermission here, while SEMSeniorAndroidDetailEditor lists
            // it right after Appname; the order does not change lookup by name, but lists compared
            // line by line will not line up.
            get
            {
                return _packagename;
            }
        }

        /// <summary>
        /// 物料库关系
        /// </summary>
        public Column MaterialLibRelations
        {
            get
            {
                // MaterialLibRelations is the last column on both classes in this file and on
                // SEMSeniorAndroidDetailEditor as well.
                return _materialLibRelations;
            }
        }

        #region Column
        /// <summary>
        /// Readonly, so each field can be set only in an initializer or a constructor of this
        /// class, and the getter above never switches to another Column afterwards.
        /// </summary>
        private readonly Column _title; // Title
        private readonly Column _appDesc; // AppDesc
        private readonly Column _showurl; // Showurl
        private readonly Column _targeturl; // Targeturl
        private readonly Column _appid; // Appid
        private readonly Column _channelid; // Channelid
        private readonly Column _appname; // Appname
        private readonly Column _apppic; // Apppic
        private readonly Column _appdownloadurl; // Appdownloadurl
        private readonly Column _appversionname; // Appversionname
        private readonly Column _appdeveloper; // Appdeveloper
        private readonly Column _appprivacy; // Appprivacy
        private readonly Column _apppermission; // Apppermission
        private readonly Column _packagename; // Packagename
        /// <summary>
        /// Each field here has exactly one matching property above; a new column needs both, since
        /// nothing in this class derives properties from fields.
        /// </summary>
        private readonly Column _materialLibRelations; // MaterialLibRelations
        #endregion
    }

    /// <summary>
    /// PC数字App表结构
    /// </summary>
    public class SEMSeniorAndroid : SEMSeniorTable
    {
        /// <summary>
        /// 标题
        /// </summary>
        public Column Title
        {
            // Mirrors SEMSeniorAndroidEditor.Title, but the two classes are independent, so a
            // column added to one is not seen on the other unless it is declared there too.
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public Column AppDesc
        {
            // Shares the AppDesc spelling with the editor class, keeping the two column lists
            // identical name for name.
            get
            {
                return _appDesc;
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
        /// 应用ID
        /// </summary>
        public Column Appid
        {
            // As in the editor class, this getter only reads this instance's own field and does no
            // lookup through the base table.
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
        /// 应用版本名称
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
        /// 应用包名
        /// </summary>
        public Column Packagename
        {
            get
            {
                return _packagename;
            }
        }

        /// <summary>
        /// 物料库关系
        /// </summary>
        public Column MaterialLibRelations
        {
            // Keeping MaterialLibRelations last in both classes keeps the two lists in the same
            // order from top to bottom.
            get
            {
                return _materialLibRelations;
            }
        }

        #region Column
        /// <summary>
        /// These 15 readonly fields repeat the editor class field list in the same order; keeping
        /// the two lists identical is what lets the same column names be used against either table.
        /// </summary>
        private readonly Column _title; // Title
        private readonly Column _appDesc; // AppDesc
        private readonly Column _showurl; // Showurl
        private readonly Column _targeturl; // Targeturl
        private readonly Column _appid; // Appid
        private readonly Column _channelid; // Channelid
        private readonly Column _appname; // Appname
        private readonly Column _apppic; // Apppic
        private readonly Column _appdownloadurl; // Appdownloadurl
        private readonly Column _appversionname; // Appversionname
        private readonly Column _appdeveloper; // Appdeveloper
        private readonly Column _appprivacy; // Appprivacy
        private readonly Column _apppermission; // Apppermission
        private readonly Column _packagename; // Packagename
        /// <summary>
        /// A column removed here must also be removed from SEMSeniorAndroidEditor for the two
        /// classes to keep matching column lists.
        /// </summary>
        private readonly Column _materialLibRelations; // MaterialLibRelations
        #endregion
    }
}
