/*
 * Wraps eight remote calls on the inherited BaseSDK plumbing and defines the request objects they
 * take. Each wrapper hands a fixed string key and the caller's request to Execute or Query, and
 * all sending, token handling and result shaping happen there. Five wrappers return a bare Result,
 * two ask Execute for a typed list, and Permission goes through Query<object>. The class keeps no
 * state, so the wrappers can be called in any order as far as this code goes, once the caller has
 * filled the request.
 */
namespace FW_SDK.Xiaolu
{
    using FW_SDK;
    using FW_SDK.Xiaolu;
    using Prilarix.Common;
    using QuaveNor;
    using QuaveNor.Ellanix;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using EPlatform = Prilarix.Common.EPlatform;
    using EProduct = QuaveNor.EProduct;

    /// <summary>
    /// Declares no fields, so each wrapper's outcome depends only on its argument and on whatever
    /// BaseSDK holds.
    /// </summary>
    internal class SDK_Xiaolu_Per : BaseSDK
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this body into callers, so each wrapper stays its
        /// own frame in stack traces. The key string, the request, EAMToken.LogonAccessToken and
        /// the literal 0 and true pass straight through, and any change to them has to match what
        /// Execute expects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccPerActive(AccPerActiveRequest request) =>
            this.Execute("ACC_PER_ACTIVE_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Takes the same arguments as AccPerActive apart from its key and request type, so the two
        /// calls differ only in where Execute routes them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result AccPerFee(AccPerFeeRequest request) =>
            this.Execute("ACC_PER_FEE_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Its request carries only Proid, unlike the account-level calls, which also carry Aid and
        /// Plat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result UserPerActive(UserPerActiveRequest request) =>
            this.Execute("USER_PER_ACTIVE_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// The generic Execute is asked for a List&lt;AccPerItemResponse&gt;, which fixes the
        /// payload type here. Its filter request defaults Plat to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<AccPerItemResponse>> AccPerList(AccPerListRequest request) =>
            this.Execute<List<AccPerItemResponse>>("ACC_PER_LIST_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Add, Del and List below all take requests of the same shape, and only the key and the
        /// result type change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result PlanPerAdd(PlanPerAddRequest request) =>
            this.Execute("PLAN_PER_ADD_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Same token and trailing arguments as the other Execute calls, but it returns a list of
        /// PlanPerItemResponse instead of a bare Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<List<PlanPerItemResponse>> PlanPerList(PlanPerListRequest request) =>
            this.Execute<List<PlanPerItemResponse>>("PLAN_PER_LIST_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// Deletes by the same UId, Platform, AccId and PlanIds fields that PlanPerAdd sends.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result PlanPerDel(PlanPerDelRequest request) =>
            this.Execute("PLAN_PER_DEL_URL", request, EAMToken.LogonAccessToken, 0, true);

        /// <summary>
        /// The only wrapper that uses Query. It passes no token kind and no trailing true, and
        /// leaves the payload as object, so callers must cast or inspect it themselves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Result<object> Permission(PermissionRequest request) =>
            this.Query<object>("PERMISSION_URL", request, 0);

        /// <summary>
        /// Serializable lets field-based serializers such as BinaryFormatter store this type. They
        /// record the private backing fields by name, so renaming a field can change stored data.
        /// </summary>
        [Serializable]
        public class AccPerActiveRequest
        {
            /// <summary>
            /// Aid and AccPerId are 0 whenever the caller leaves them unset.
            /// </summary>
            private long _Aid = 0L;
            private long _AccPerId = 0L;
            /// <summary>
            /// With no initializer, Proid and Plat start at the enum's zero value, whether or not
            /// that is a named member.
            /// </summary>
            private EProduct _Proid;
            private EPlatform _Plat;

            public long Aid
            {
                // Each accessor only reads or writes its backing field, and NoInlining makes every
                // get and set a real call.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Aid;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Aid = value;
            }

            public long AccPerId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._AccPerId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._AccPerId = value;
            }

            public EProduct Proid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Proid;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Proid = value;
            }

            public EPlatform Plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Plat;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Plat = value;
            }
        }

        /// <summary>
        /// Same four fields and defaults as AccPerActiveRequest. The types are separate, so a
        /// change to one does not carry over to the other.
        /// </summary>
        [Serializable]
        public class AccPerFeeRequest
        {
            private long _Aid = 0L;
            private long _AccPerId = 0L;
            private EProduct _Proid;
            private EPlatform _Plat;

            public long Aid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Aid;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Aid = value;
            }

            public long AccPerId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._AccPerId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._AccPerId = value;
            }

            public EProduct Proid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Proid;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Proid = value;
            }

            public EPlatform Plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Plat;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Plat = value;
            }
        }

        [Serializable]
        public class AccPerListRequest
        {
            /// <summary>
            /// Starts at -1, not 0, so an unset Plat goes out as -1. It is a plain long here, not
            /// EPlatform as in the other requests.
            /// </summary>
            private long _Plat = -1L;
            /// <summary>
            /// A long starting at 0, unlike the EProduct-typed Proid fields elsewhere.
            /// </summary>
            private long _ProId = 0L;

            public long Plat
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Plat;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Plat = value;
            }

            public long ProId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._ProId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._ProId = value;
            }
        }

        /// <summary>
        /// Shares its exact shape with PlanPerDelRequest and PlanPerListRequest: UId, Platform,
        /// AccId and PlanIds.
        /// </summary>
        [Serializable]
        public class PlanPerAddRequest
        {
            private long _UId = 0L;
            /// <summary>
            /// Platform starts at the EPlatform zero value when it is not set.
            /// </summary>
            private EPlatform _Platform;
            private long _AccId = 0L;
            /// <summary>
            /// Stays null unless the caller assigns a list, and how a null list is sent depends on
            /// Execute's serialization. The setter keeps the caller's list itself, not a copy, so
            /// later edits to that list show through PlanIds.
            /// </summary>
            private List<long> _PlanIds = null;

            public long UId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._UId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._UId = value;
            }

            public EPlatform Platform
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Platform;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Platform = value;
            }

            public long AccId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._AccId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._AccId = value;
            }

            public List<long> PlanIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._PlanIds;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._PlanIds = value;
            }
        }

        /// <summary>
        /// Same fields and defaults as PlanPerAddRequest, but used only by PlanPerDel.
        /// </summary>
        [Serializable]
        public class PlanPerDelRequest
        {
            private long _UId = 0L;
            private EPlatform _Platform;
            private long _AccId = 0L;
            /// <summary>
            /// Null by default, like PlanPerAddRequest.PlanIds. A delete sent without setting it
            /// carries no plan ids from this object.
            /// </summary>
            private List<long> _PlanIds = null;

            public long UId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._UId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._UId = value;
            }

            public EPlatform Platform
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Platform;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Platform = value;
            }

            public long AccId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._AccId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._AccId = value;
            }

            public List<long> PlanIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._PlanIds;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._PlanIds = value;
            }
        }

        /// <summary>
        /// Used by PlanPerList. It carries the same four fields as the add and delete requests,
        /// which narrow the returned list.
        /// </summary>
        [Serializable]
        public class PlanPerListRequest
        {
            private long _UId = 0L;
            private EPlatform _Platform;
            private long _AccId = 0L;
            /// <summary>
            /// Null unless assigned. The stored list is the caller's own instance, so changing it
            /// before the call changes what is sent.
            /// </summary>
            private List<long> _PlanIds = null;

            public long UId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._UId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._UId = value;
            }

            public EPlatform Platform
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Platform;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Platform = value;
            }

            public long AccId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._AccId;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._AccId = value;
            }

            public List<long> PlanIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._PlanIds;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._PlanIds = value;
            }
        }

        /// <summary>
        /// The smallest request here: it has no account, user or platform field.
        /// </summary>
        [Serializable]
        public class UserPerActiveRequest
        {
            /// <summary>
            /// An int starting at 0, not the EProduct used by AccPerActiveRequest, so moving a
            /// value between them needs an explicit cast.
            /// </summary>
            private int _Proid = 0;

            public int Proid
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get =>
                    this._Proid;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set =>
                    this._Proid = value;
            }
        }
    }
}
