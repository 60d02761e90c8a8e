
/*
 * Declares the image link table in two shapes, SEMSeniorImgLinkEditor on SEMSeniorEditorTable and
 * SEMSeniorImgLink on SEMSeniorTable, each exposing the same nine columns with the same names in
 * the same order. Every column is a get-only property that returns a private readonly Column
 * field, so the classes have no behaviour beyond handing out these references. The two types share
 * no instance state, and a column added to one has to be added to the other by hand to keep them
 * matching.
 */
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 图片链接编辑器表结构
    /// </summary> 
    public partial class SEMSeniorImgLinkEditor : SEMSeniorEditorTable
    {
        /// <summary>
        /// 图片
        /// </summary>
        public Column Image
        {
            // Like every getter in this file, this returns the backing field as is, with no
            // checks, so repeated reads give back the same Column.
            get
            {
                return _image;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public Column Title
        {
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public Column Desc
        {
            get
            {
                return _desc;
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
        /// 访问链1
        /// </summary>
        public Column SubChain1
        {
            // SubChain1 with Targeturl1 forms the first of two numbered pairs, and SubChain2 with
            // Targeturl2 forms the second; they are separate properties, so a third pair would
            // need two more properties and two more fields in each class.
            get
            {
                return _subChain1;
            }
        }

        /// <summary>
        /// 访问链UrL1
        /// </summary>
        public Column Targeturl1
        {
            get
            {
                return _targeturl1;
            }
        }

        /// <summary>
        /// 访问链2
        /// </summary>
        public Column SubChain2
        {
            get
            {
                return _subChain2;
            }
        }

        /// <summary>
        /// 访问链UrL2
        /// </summary>
        public Column Targeturl2
        {
            get
            {
                return _targeturl2;
            }
        }

        #region Column
        /// <summary>
        /// Readonly, so each field can be assigned only in an initializer or a constructor of this
        /// class, and its getter keeps returning that same Column afterwards.
        /// </summary>
        private readonly Column _image; // Image
        private readonly Column _title; // Title
        private readonly Column _desc; // Desc
        private readonly Column _showurl; // Showurl
        private readonly Column _targeturl; // Targeturl
        private readonly Column _subChain1; // SubChain1
        private readonly Column _targeturl1; // Targeturl1
        private readonly Column _subChain2; // SubChain2
        private readonly Column _targeturl2; // Targeturl2
        #endregion
    }

    /// <summary>
    /// 创意图片链接表结构
    /// </summary>
    public class SEMSeniorImgLink : SEMSeniorTable
    {
        /// <summary>
        /// 图片
        /// </summary>
        public Column Image
        {
            // Same shape as the editor class getter, but it reads this instance's own field, so
            // the two tables do not share fields.
            get
            {
                return _image;
            }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public Column Title
        {
            get
            {
                return _title;
            }
        }

        /// <summary>
        /// 描述
        /// </summary>
        public Column Desc
        {
            get
            {
                return _desc;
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
        /// 访问链1
        /// </summary>
        public Column SubChain1
        {
            get
            {
                return _subChain1;
            }
        }

        /// <summary>
        /// 访问链UrL1
        /// </summary>
        public Column Targeturl1
        {
            get
            {
                return _targeturl1;
            }
        }

        /// <summary>
        /// 访问链2
        /// </summary>
        public Column SubChain2
        {
            // The second pair mirrors the first, and its order matches the editor class exactly.
            get
            {
                return _subChain2;
            }
        }

        /// <summary>
        /// 访问链UrL2
        /// </summary>
        public Column Targeturl2
        {
            get
            {
                return _targeturl2;
            }
        }

        #region Column
        /// <summary>
        /// These nine fields repeat the editor class field list in the same order; keeping the two
        /// lists identical lets the same column names work against either table.
        /// </summary>
        private readonly Column _image; // Image
        private readonly Column _title; // Title
        private readonly Column _desc; // Desc
        private readonly Column _showurl; // Showurl
        private readonly Column _targeturl; // Targeturl
        private readonly Column _subChain1; // SubChain1
        private readonly Column _targeturl1; // Targeturl1
        private readonly Column _subChain2; // SubChain2
        /// <summary>
        /// Targeturl2 is the last column in both classes, so new columns appended after it keep the
        /// two lists aligned only if they are added to both.
        /// </summary>
        private readonly Column _targeturl2; // Targeturl2
        #endregion
    }
}
