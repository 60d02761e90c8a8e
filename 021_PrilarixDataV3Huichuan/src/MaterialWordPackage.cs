/*
 * Describes a word-package table as a Table subclass with eight readonly Column fields, each built
 * from its property name via nameof, a Chinese label and a null third argument, and exposed
 * unchanged by a get-only property. The object holds no other state, and reading its columns needs
 * no particular order.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class MaterialWordPackage : Table
    {
        private readonly Column id = new Column(nameof(Id), "词包ID", null);

        private readonly Column packageName = new Column(nameof(PackageName), "词包名称", null);

        /// <summary>
        /// PackageType and PackageTypeDesc are two distinct columns, one for the match mode and one
        /// for its description, each with its own key from nameof.
        /// </summary>
        private readonly Column packageType = new Column(nameof(PackageType), "匹配方式", null);

        private readonly Column packageTypeDesc = new Column(nameof(PackageTypeDesc), "匹配方式描述", null);

        private readonly Column defaultWord = new Column(nameof(DefaultWord), "默认词", null);

        private readonly Column packageSize = new Column(nameof(PackageSize), "词量", null);

        /// <summary>
        /// nameof yields the key "ConverageRate" exactly as the property is spelled, so renaming
        /// the property also changes the string given to Column.
        /// </summary>
        private readonly Column converageRate = new Column(nameof(ConverageRate), "覆盖率", null);

        /// <summary>
        /// DetailWords gets only the three positional arguments, so unlike the list columns of
        /// MaterialTargeting it passes no multiValueSeparate value.
        /// </summary>
        private readonly Column detailWords = new Column(nameof(DetailWords), "详细词列表", null);

        public Column Id
        {
            get
            {
                return id;
            }
        }

        public Column PackageName
        {
            get
            {
                return packageName;
            }
        }

        public Column PackageType
        {
            get
            {
                return packageType;
            }
        }

        public Column PackageTypeDesc
        {
            get
            {
                return packageTypeDesc;
            }
        }

        public Column DefaultWord
        {
            get
            {
                return defaultWord;
            }
        }

        public Column PackageSize
        {
            get
            {
                return packageSize;
            }
        }

        public Column ConverageRate
        {
            get
            {
                return converageRate;
            }
        }

        public Column DetailWords
        {
            get
            {
                // Returns the one Column made by the field initializer, the same reference on
                // every read for this instance.
                return detailWords;
            }
        }
    }
}
