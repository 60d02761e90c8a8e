/*
 * Maps targeting tags to three Column handles (id, type and name), each a readonly field read
 * through a NoInlining getter.
 */
using QuaveNor.Kuaishou.Model;
using Prilarix.Common;
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Kuaishou
{
    public class MaterialTargetingTags : Table
    {
        public Column Id { [MethodImpl(MethodImplOptions.NoInlining)] get => _id; }
        readonly Column _id;
        public Column Type { [MethodImpl(MethodImplOptions.NoInlining)] get => _type; }
        readonly Column _type;
        public Column Name { [MethodImpl(MethodImplOptions.NoInlining)] get => _name; }
        readonly Column _name;
    }
}
