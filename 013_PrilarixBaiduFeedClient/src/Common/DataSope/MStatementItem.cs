/*
 * Pairs an MStatementAction with an MStatementScope. Every constructor builds its own action
 * instead of storing the caller's, so one action can serve as a template for many items. The scope
 * is either the default one or built from the given description, platform, account and plan.
 */
using System;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Common.DataSope
{
	public class MStatementItem
	{
		private MStatementAction _action;

		private MStatementScope _scope;

		public MStatementAction Action
		{
			get
			{
				return _action;
			}
			set
			{
				_action = value;
			}
		}

		public MStatementScope Scope
		{
			get
			{
				return _scope;
			}
			set
			{
				_scope = value;
			}
		}

		/// <summary>
		/// Because of the copy, editing Action afterwards never changes aAction.
		/// </summary>
		public MStatementItem(MStatementAction aAction)
		{
			Action = new MStatementAction(aAction);
			Scope = new MStatementScope();
		}

		public MStatementItem(QuaveNor.Ellanix.PermissionService.DataPermission_Effect aEffect)
		{
			Action = new MStatementAction(aEffect);
			Scope = new MStatementScope();
		}

		public MStatementItem(MStatementAction aAction, string aScope, EPlatform? aPlatform = null, long? aAccId = null, long? aPlanId = null)
		{
			Action = new MStatementAction(aAction);
			Scope = new MStatementScope(aScope, aPlatform, aAccId, aPlanId);
		}
	}
}
