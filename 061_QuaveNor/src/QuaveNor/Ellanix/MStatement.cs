/*
 * Model classes for a permission statement: an action holding three effects (read, write and add),
 * paired with a scope that can name a platform, account and plan alongside a text description.
 * MStatementItem builds both parts in its constructors. When given an action, it copies the three
 * effects into a new object, so later edits to the caller's action do not reach the item.
 * MStatementAddPlan carries a platform, account and plan triple without nullable values. None of
 * these classes validate or match anything; they only hold values.
 */
using Prilarix.Common;

namespace QuaveNor.Ellanix
{


    public class MStatementAction
    {
        private PermissionService.DataPermission_Effect mRead;
        private PermissionService.DataPermission_Effect mWrite;
        private PermissionService.DataPermission_Effect mAdd;
        /// <summary>
        /// Copy constructor: the Allow defaults are overwritten straight away by the source's
        /// values, so the new object matches aAction effect for effect; a null aAction throws
        /// NullReferenceException at the first property read.
        /// </summary>
        public MStatementAction(MStatementAction aAction)
        {
            mRead = PermissionService.DataPermission_Effect.Allow;
            mWrite = PermissionService.DataPermission_Effect.Allow;
            mAdd = PermissionService.DataPermission_Effect.Allow;
            Read = aAction.Read;
            Write = aAction.Write;
            Add = aAction.Add;
        }
        /// <summary>
        /// Applies one effect to all three actions, so passing Allow gives Allow for Read, Write
        /// and Add alike.
        /// </summary>
        public MStatementAction(PermissionService.DataPermission_Effect aEffect)
        {
            mRead = PermissionService.DataPermission_Effect.Allow;
            mWrite = PermissionService.DataPermission_Effect.Allow;
            mAdd = PermissionService.DataPermission_Effect.Allow;
            Read = aEffect;
            Write = aEffect;
            Add = aEffect;
        }
        public PermissionService.DataPermission_Effect Read
        {
            get
            {
                return mRead;
            }
            set
            {
                mRead = value;
            }
        }
        public PermissionService.DataPermission_Effect Write
        {
            get
            {
                return mWrite;
            }
            set
            {
                mWrite = value;
            }
        }
        public PermissionService.DataPermission_Effect Add
        {
            get
            {
                return mAdd;
            }
            set
            {
                mAdd = value;
            }
        }
    }
    /// <summary>
    /// Unlike MStatementScope, these fields are not nullable, so an unset AccId or PlanId reads as
    /// 0 and an unset Platform reads as the enum's default value.
    /// </summary>
    public class MStatementAddPlan
    {
        private EPlatform mPlatform;
        private long mAccId;
        private long mPlanId;
        public EPlatform Platform
        {
            get
            {
                return mPlatform;
            }
            set
            {
                mPlatform = value;
            }
        }
        public long AccId
        {
            get
            {
                return mAccId;
            }
            set
            {
                mAccId = value;
            }
        }
        public long PlanId
        {
            get
            {
                return mPlanId;
            }
            set
            {
                mPlanId = value;
            }
        }
    }
    /// <summary>
    /// Pairs one action with one scope; each constructor creates its own MStatementAction and
    /// MStatementScope rather than keeping the caller's instances.
    /// </summary>
    public class MStatementItem
    {
        private MStatementAction mAction;
        private MStatementScope mScope;
        /// <summary>
        /// The scope gets the parameterless defaults: Desc "*" with platform, account and plan all
        /// left null.
        /// </summary>
        public MStatementItem(MStatementAction aAction)
        {
            Action = new MStatementAction(aAction);
            Scope = new MStatementScope();
        }
        public MStatementItem(PermissionService.DataPermission_Effect aEffect)
        {
            Action = new MStatementAction(aEffect);
            Scope = new MStatementScope();
        }
        /// <summary>
        /// aScope becomes the scope's Desc; any id left at its null default stays unset in the
        /// scope.
        /// </summary>
        public MStatementItem(MStatementAction aAction, string aScope, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            Action = new MStatementAction(aAction);
            Scope = new MStatementScope(aScope, aPlatform, aAccId, aPlanId);
        }
        public MStatementAction Action
        {
            get
            {
                return mAction;
            }
            set
            {
                mAction = value;
            }
        }
        public MStatementScope Scope
        {
            get
            {
                return mScope;
            }
            set
            {
                mScope = value;
            }
        }
    }
    /// <summary>
    /// A null Platform, AccId or PlanId means that part carries no value.
    /// </summary>
    public class MStatementScope
    {
        private EPlatform? mPlatform;
        private long? mAccId;
        private long? mPlanId;
        private string mDesc;
        /// <summary>
        /// The only place Desc defaults to "*"; the three nullable fields stay null.
        /// </summary>
        public MStatementScope()
        {
            Desc = "*";
        }
        /// <summary>
        /// Desc takes aScope exactly as given, including null or an empty string, since no "*"
        /// fallback is applied here.
        /// </summary>
        public MStatementScope(string aScope, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
        {
            Desc = aScope;
            Platform = aPlatform;
            AccId = aAccId;
            PlanId = aPlanId;
        }
        public EPlatform? Platform
        {
            get
            {
                return mPlatform;
            }
            set
            {
                mPlatform = value;
            }
        }
        public long? AccId
        {
            get
            {
                return mAccId;
            }
            set
            {
                mAccId = value;
            }
        }
        public long? PlanId
        {
            get
            {
                return mPlanId;
            }
            set
            {
                mPlanId = value;
            }
        }
        public string Desc
        {
            get
            {
                return mDesc;
            }
            set
            {
                mDesc = value;
            }
        }
    }
}
