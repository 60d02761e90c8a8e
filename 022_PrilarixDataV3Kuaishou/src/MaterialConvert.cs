/*
 * Defines a table type with thirteen columns, each stored in a readonly field and read through a
 * non-inlined get-only property. Callers get the same Column from a property on every call once
 * construction ends, because nothing can replace a field afterwards. The column names overlap with
 * MaterialApp (AppId, AppName, UpdateTime) and MaterialConversionInfos (AppId).
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialConvert : Table
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this getter, so every access stays a separate
        /// method call.
        /// </summary>
        public Column ConvertId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convertId; }
        }

        public Column ConvertName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convertName; }
        }

        public Column Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return type; }
        }

        public Column Activation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return activation; }
        }

        public Column ConvertTarget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convertTarget; }
        }

        public Column ConvertCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return convertCount; }
        }

        /// <summary>
        /// The name DeepConversionType is singular here, while MaterialConversionInfos uses
        /// DeepConversionTypes.
        /// </summary>
        public Column DeepConversionType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepConversionType; }
        }

        public Column DeepConversionCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return deepConversionCount; }
        }

        /// <summary>
        /// CreateTime and UpdateTime are separate columns with their own fields.
        /// </summary>
        public Column CreateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return createTime; }
        }

        public Column UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return updateTime; }
        }

        /// <summary>
        /// MaterialApp and MaterialConversionInfos also declare an AppId column.
        /// </summary>
        public Column AppId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appId; }
        }

        public Column AppName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return appName; }
        }

        public Column ClickUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return clickUrl; }
        }

        /// <summary>
        /// Each field is readonly, so it can be assigned only during construction, and its property
        /// has no setter.
        /// </summary>
        private readonly Column convertId;
        private readonly Column convertName;
        private readonly Column type;
        private readonly Column activation;
        private readonly Column convertTarget;
        private readonly Column convertCount;
        private readonly Column deepConversionType;
        private readonly Column deepConversionCount;
        private readonly Column createTime;
        private readonly Column updateTime;
        private readonly Column appId;
        private readonly Column appName;
        private readonly Column clickUrl;

    }

}
