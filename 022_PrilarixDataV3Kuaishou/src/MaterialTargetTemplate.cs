/*
 * Maps saved targeting templates to Column handles for template id and name, an MD5 column for the
 * target, create and update times, the target itself, a unit count, and auto, intention and
 * behavior-interest targeting columns. Each column is a readonly field exposed through a
 * getter-only property marked NoInlining.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialTargetTemplate : Table
    {
        public Column TemplateId { [MethodImpl(MethodImplOptions.NoInlining)] get => _templateId; }
        readonly Column _templateId;
        /// <summary>
        /// TargetMd5 is only a column handle, and this class neither computes nor compares any
        /// hash.
        /// </summary>
        public Column TargetMd5 { [MethodImpl(MethodImplOptions.NoInlining)] get => _targetMd5; }
        readonly Column _targetMd5;
        public Column TemplateName { [MethodImpl(MethodImplOptions.NoInlining)] get => _templateName; }
        readonly Column _templateName;
        public Column CreateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _createTime; }
        readonly Column _createTime;
        public Column UpdateTime { [MethodImpl(MethodImplOptions.NoInlining)] get => _updateTime; }
        readonly Column _updateTime;
        public Column Target { [MethodImpl(MethodImplOptions.NoInlining)] get => _target; }
        readonly Column _target;
        /// <summary>
        /// UnitCount is its own column and is not derived here from other columns.
        /// </summary>
        public Column UnitCount { [MethodImpl(MethodImplOptions.NoInlining)] get => _unitCount; }
        readonly Column _unitCount;
        public Column AutoTarget { [MethodImpl(MethodImplOptions.NoInlining)] get => _autoTarget; }
        readonly Column _autoTarget;
        public Column IntentionTarget { [MethodImpl(MethodImplOptions.NoInlining)] get => _intentionTarget; }
        readonly Column _intentionTarget;
        public Column BehaviorInterest { [MethodImpl(MethodImplOptions.NoInlining)] get => _behaviorInterest; }
        readonly Column _behaviorInterest;
    }
}
