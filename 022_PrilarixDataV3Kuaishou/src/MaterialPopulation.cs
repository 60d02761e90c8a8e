/*
 * Maps audience population records to Column handles covering orientation id and name, two type
 * columns, three size or count columns, status, create time, and a third-party platform code and
 * name. Each column is a readonly field behind a getter-only property, and NoInlining on every
 * getter stops the JIT from inlining it.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialPopulation : Table
    {
        public Column OrientationId { [MethodImpl(MethodImplOptions.NoInlining)] get => _orientationId; }
        readonly Column _orientationId;
        public Column OrientationName { [MethodImpl(MethodImplOptions.NoInlining)] get => _orientationName; }
        readonly Column _orientationName;
        /// <summary>
        /// Type and PopulationType are two distinct Column handles, and neither property aliases
        /// the other.
        /// </summary>
        public Column Type { [MethodImpl(MethodImplOptions.NoInlining)] get => _type; }
        readonly Column _type;
        public Column PopulationType { [MethodImpl(MethodImplOptions.NoInlining)] get => _populationType; }
        readonly Column _populationType;
        /// <summary>
        /// RecordSize, MatchSize and CoverNum are separate columns. This class only exposes them
        /// and computes nothing from them.
        /// </summary>
        public Column RecordSize { [MethodImpl(MethodImplOptions.NoInlining)] get => _recordSize; }
        readonly Column _recordSize;
        public Column MatchSize { [MethodImpl(MethodImplOptions.NoInlining)] get => _matchSize; }
        readonly Column _matchSize;
        public Column CoverNum { [MethodImpl(MethodImplOptions.NoInlining)] get => _coverNum; }
        readonly Column _coverNum;
        public Column Status { [MethodImpl(MethodImplOptions.NoInlining)] get => _status; }
        readonly Column _status;
        public Column CreateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _createTime; }
        readonly Column _createTime;
        public Column ThirdPlatformCode { [MethodImpl(MethodImplOptions.NoInlining)] get => _thirdPlatformCode; }
        readonly Column _thirdPlatformCode;
        public Column ThirdPlatformName { [MethodImpl(MethodImplOptions.NoInlining)] get => _thirdPlatformName; }
        readonly Column _thirdPlatformName;
    }
}
