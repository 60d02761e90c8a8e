/*
 * Routes site, account, report and plan data from the caller to attached handler events, choosing
 * the event by the argument's model type and returning 0 or false when no handler is attached. The
 * array methods stop a null array with 0 and otherwise return the handler's int unchanged. The
 * AutoEvent overloads, and the AccountTenInfo overload of AccountInfo_Update, read auth.DataType
 * to choose Add, Update, or Update followed by Add, and report success only when the last handler
 * called returned more than 0. Nothing here stores data, so every result depends on which handlers
 * are attached.
 */
namespace QuaveNor
{

    using QuaveNor.Model;

	public partial class DataEvents
	{


		#region 机构器材
		#region BribevikSiteInfo
		
		/// <summary>
		/// Both site delegates take the same BribevikSiteInfo array; keeping them as separate types lets
		/// each event be hooked on its own.
		/// </summary>
		public delegate int BribevikSiteInfo_Add_Event(Auth auth, Model.BribevikSiteInfo[] datas);

		public delegate int BribevikSiteBfInfo_Add_Event(Auth auth, Model.BribevikSiteInfo[] datas);

		
		/// <summary>
        /// 接口对接机构:添加单条数据<br />
        /// 数据结构体=接口对接机构:机构基本信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="datas">载数据信息的结构体</param>
        /// <name>BribevikSiteInfo, Add</name>
		public int BribevikSiteInfo_Add(Auth auth, QuaveNor.Model.BribevikSiteInfo[] datas)
		{ 
            // A null array stops here with 0, the same value a caller gets when no handler is
            // attached, so 0 cannot tell the two cases apart; an empty array is not caught and
            // still reaches the handler.
            if (datas == null) { return 0; }
            // The ?. skips the call when no handler is attached and ?? 0 turns that null into 0;
            // if several handlers are attached, Invoke runs them all in order but only the last
            // one's return value comes back.
            return BribevikSiteInfo_AddEvent?.Invoke(auth, datas) ?? 0;
		}

		/// <summary>
        /// 接口对接机构保存:添加单条数据<br />
        /// 数据结构体=接口对接机构:机构基本信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="datas">载数据信息的结构体</param>
        /// <name>BribevikSiteBfInfo, Add</name>
		public int BribevikSiteBfInfo_Add(Auth auth, QuaveNor.Model.BribevikSiteInfo[] datas)
		{ 
            if (datas == null) { return 0; }
            // Same rule as BribevikSiteInfo_Add, but sent to its own handler, so the two site lists can
            // be stored separately even though they share one data type.
            return BribevikSiteBfInfo_AddEvent?.Invoke(auth, datas) ?? 0; 
		}
		#endregion 
		
		
		#region AccountInfo
		#region AccountInfo_AutoEvent
		/// <summary>
		/// Each Add and Update delegate returns an int that the dispatch methods treat as a count:
		/// only a value above 0 is success, and in Auto mode a value below 1 from Update triggers
		/// the Add call.
		/// </summary>
		public delegate int AccountInfo_Add_Event(Auth auth, Model.AccountInfo data);

		public delegate int AccountTenInfo_Add_Event(Auth auth, Model.AccountTenInfo data);

		public delegate int AccountTtInfo_Add_Event(Auth auth, Model.AccountTtInfo data);

		public delegate int AccountHcInfo_Add_Event(Auth auth, Model.AccountHcInfo data);

		public delegate int AccountBfInfo_Add_Event(Auth auth, Model.AccountBfInfo data);

		public delegate int AccountKsInfo_Add_Event(Auth auth, Model.AccountKsInfo data);


		/// <summary>
		/// Each Update delegate takes the same model type as its Add counterpart above, so Auto
		/// mode can hand one data object to both handlers in turn.
		/// </summary>
		public delegate int AccountInfo_Update_Event(Auth auth, Model.AccountInfo data);

		public delegate int AccountTenInfo_Update_Event(Auth auth, Model.AccountTenInfo data);

		public delegate int AccountTtInfo_Update_Event(Auth auth, Model.AccountTtInfo data);

		public delegate int AccountHcInfo_Update_Event(Auth auth, Model.AccountHcInfo data);

		public delegate int AccountBfInfo_Update_Event(Auth auth, Model.AccountBfInfo data);

		public delegate int AccountKsInfo_Update_Event(Auth auth, Model.AccountKsInfo data);


		/// <summary>
        /// 接口对接机构:自动添加或者修改单条数据<br />
        /// 数据结构体=接口对接机构:机构账户信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="resData">结果集合</param>
        /// <name>AccountInfo_AutoEvent</name>
		public bool AccountInfo_AutoEvent(Auth auth, Return<QuaveNor.Model.AccountInfo> resData)
		{
			// A non-Success result returns false before Data is read or any handler runs; resData
			// itself is dereferenced, so a null one throws NullReferenceException.
			if (resData.Status != EStatus.Success) { return false; }

			int result = 0;
			// auth is dereferenced here, so a null auth throws; a DataType other than Insert,
			// Update or Auto matches no case, leaves result at 0 and returns false without calling
			// any handler.
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				// Update runs first and Add only if Update returns less than 1. Example: Update
				// returns 0 and Add returns 1, so result is 1 and the method returns true; Update
				// returns 2, so Add is skipped and the method returns true; with no Update handler
				// attached, ?? 0 gives 0 and Add runs.
				case EDataType.Auto:
					result = AccountInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
					// The test is < 1 rather than == 0, so a negative return from Update also
					// falls through to Add.
					if (result < 1)
					{
						result = AccountInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
					}
				break;
			}
			// Only the last handler's value is tested, so in Auto mode a failed Update followed by
			// a successful Add still returns true.
			return result > 0;
		}

		public bool AccountInfo_AutoEvent(Auth auth, Return<QuaveNor.Model.AccountTenInfo> resData)
		{
			// Same dispatch as the AccountInfo overload, wired to the AccountTenInfo Add and
			// Update handlers; the overload is picked at compile time by the Return type argument.
			if (resData.Status != EStatus.Success) { return false; }

			int result = 0;
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountTenInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountTenInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Auto:
					result = AccountTenInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
					if (result < 1)
					{
						result = AccountTenInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
					}
				break;
			}
			return result > 0;
		}

		public bool AccountInfo_AutoEvent(Auth auth, Return<QuaveNor.Model.AccountTtInfo> resData)
		{
			// Same dispatch, wired to the AccountTtInfo handlers.
			if (resData.Status != EStatus.Success) { return false; }

			int result = 0;
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountTtInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountTtInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Auto:
					result = AccountTtInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
					if (result < 1)
					{
						result = AccountTtInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
					}
				break;
			}
			return result > 0;
		}

		public bool AccountInfo_AutoEvent(Auth auth, Return<QuaveNor.Model.AccountHcInfo> resData)
		{
			// Same dispatch, wired to the AccountHcInfo handlers.
			if (resData.Status != EStatus.Success) { return false; }

			int result = 0;
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountHcInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountHcInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Auto:
					result = AccountHcInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
					if (result < 1)
					{
						result = AccountHcInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
					}
				break;
			}
			return result > 0;
		}

		public bool AccountInfo_AutoEvent(Auth auth, Return<QuaveNor.Model.AccountBfInfo> resData)
		{
			// Same dispatch, wired to the AccountBfInfo handlers.
			if (resData.Status != EStatus.Success) { return false; }

			int result = 0;
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountBfInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountBfInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Auto:
					result = AccountBfInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
					if (result < 1)
					{
						result = AccountBfInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
					}
				break;
			}
			return result > 0;
		}

		public bool AccountInfo_AutoEvent(Auth auth, Return<QuaveNor.Model.AccountKsInfo> resData)
		{
			// Same dispatch, wired to the AccountKsInfo handlers.
			if (resData.Status != EStatus.Success) { return false; }

			int result = 0;
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountKsInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountKsInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
				break;
				case EDataType.Auto:
					result = AccountKsInfo_UpdateEvent?.Invoke(auth, resData.Data) ?? 0;
					if (result < 1)
					{
						result = AccountKsInfo_AddEvent?.Invoke(auth, resData.Data) ?? 0;
					}
				break;
			}
			return result > 0;
		}
		#endregion
		#endregion
		#region AccountReport
		#region AccountReport_AddArrayEvent
		/// <summary>
		/// Report delegates take the whole array in one call; the AddArray methods pass their int
		/// back unchanged, so what the number means is up to the handler.
		/// </summary>
		public delegate int AccountReport_AddArray_Event(Auth auth, Model.AccountReport[] infoArray);


		public delegate int AccountKsReport_AddArray_Event(Auth auth, Model.AccountKsReport[] infoArray);


		public delegate int AccountTenReport_AddArray_Event(Auth auth, Model.AccountTenReport[] infoArray);


		public delegate int AccountTtReport_AddArray_Event(Auth auth, Model.AccountTtReport[] infoArray);


		public delegate int AccountHcReport_AddArray_Event(Auth auth, Model.AccountHcReport[] infoArray);


		public delegate int AccountBfReport_AddArray_Event(Auth auth, Model.AccountBfReport[] infoArray);
		#endregion

		/// <summary>
        /// 保存接口对接机构:账户数据信息 - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=接口对接机构:添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountReport_AddArray</name>
		public int AccountReport_AddArray(Auth auth, Model.AccountReport[] infoArray)
		{
            // These methods return the handler's raw int rather than a bool, so a caller also sees
            // negative or zero values exactly as the handler produced them.
            if (infoArray == null) { return 0; }
			return AccountReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
		}

		/// <summary>
        /// 保存接口对接机构:账户数据信息(快手) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountKsReport_AddArray</name>
		public int AccountReport_AddArray(Auth auth, Model.AccountKsReport[] infoArray)
		{ 
            // All these overloads share one name and are chosen at compile time by the array's
            // static element type, so an AccountKsReport array always reaches the AccountKsReport
            // handler.
            if (infoArray == null) { return 0; }
			return AccountKsReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
		}

		/// <summary>
        /// 保存接口对接机构:账户数据信息(腾讯) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountTenReport_AddArray</name>
		public int AccountReport_AddArray(Auth auth, Model.AccountTenReport[] infoArray)
		{
            // Forwards to the AccountTenReport handler under the same null-array rule.
            if (infoArray == null) { return 0; }
			return AccountTenReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0; 
		}

		/// <summary>
        /// 保存接口对接机构:账户数据信息(头条) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountTtReport_AddArray</name>
		public int AccountReport_AddArray(Auth auth, Model.AccountTtReport[] infoArray)
		{
            // Forwards to the AccountTtReport handler under the same null-array rule.
            if (infoArray == null) { return 0; }
			return AccountTtReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
		}

		/// <summary>
        /// 保存接口对接机构:账户数据信息(海纳) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountHcReport_AddArray</name>
        public int AccountReport_AddArray(Auth auth, Model.AccountHcReport[] infoArray)
		{
            // Forwards to the AccountHcReport handler under the same null-array rule.
            if (infoArray == null) { return 0; }
			return AccountHcReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0; 
		}

		/// <summary>
        /// 保存接口对接机构:账户数据信息(百分) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountBfReport_AddArray</name>
        public int AccountReport_AddArray(Auth auth, Model.AccountBfReport[] infoArray)
		{
            // Forwards to the AccountBfReport handler under the same null-array rule.
            if (infoArray == null) { return 0; }
			return AccountBfReport_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
		}

		#region AccountInfo
		#region AccountInfo_AddArrayEvent
		/// <summary>
		/// The only array delegate in this region; it carries AccountTtAvatarInfo items and is
		/// reached through AccountInfo_AddArray.
		/// </summary>
		public delegate int AccountTtAvatarInfo_AddArray_Event(Auth auth, Model.AccountTtAvatarInfo[] infoArray);

        #endregion
		/// <summary>
        /// 保存接口对接机构:账户数据信息(抖音)返回信息 - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>AccountTtAvatarInfo_AddArray</name>
		public int AccountInfo_AddArray(Auth auth, Model.AccountTtAvatarInfo[] infoArray)
		{
            if (infoArray == null) { return 0; }
			// Returns 0 on a null array or with no handler attached, otherwise the handler's int.
			return AccountTtAvatarInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0; 
		}

		public bool AccountInfo_Update(Auth auth, Model.AccountInfo data)
		{
			// Calls only the Update handler: no DataType switch, no Status check and no null test
			// on data, and a missing handler or a return below 1 gives false.
			return (AccountInfo_UpdateEvent?.Invoke(auth, data) ?? 0) > 0; 
		}

		public bool AccountInfo_Update(Auth auth, Model.AccountTenInfo data)
		{
			int result = 0;
			// This overload follows auth.DataType the same way AccountInfo_AutoEvent does, so in
			// Auto mode Add runs after an Update that returned less than 1, and an unlisted
			// DataType returns false with no handler called.
			switch (auth.DataType)
			{
				case EDataType.Insert:
					result = AccountTenInfo_AddEvent?.Invoke(auth, data) ?? 0;
				break;
				case EDataType.Update:
					result = AccountTenInfo_UpdateEvent?.Invoke(auth, data) ?? 0;
				break;
				case EDataType.Auto:
					result = AccountTenInfo_UpdateEvent?.Invoke(auth, data) ?? 0;
					if (result < 1)
					{
						result = AccountTenInfo_AddEvent?.Invoke(auth, data) ?? 0;
					}
				break;
			}
			return result > 0;
		}

		public bool AccountInfo_Update(Auth auth, Model.AccountTtInfo data)
		{
			// Update handler only; a return of 0 or less, or no handler attached, gives false.
			return (AccountTtInfo_UpdateEvent?.Invoke(auth, data) ?? 0) > 0; 
		}

		public bool AccountInfo_Update(Auth auth, Model.AccountHcInfo data)
		{
			// Update handler only, with the same rule that only a value above 0 is success.
			return (AccountHcInfo_UpdateEvent?.Invoke(auth, data) ?? 0) > 0; 
		}

		public bool AccountInfo_Update(Auth auth, Model.AccountBfInfo data)
		{
			// Update handler only, with the same rule that only a value above 0 is success.
			return (AccountBfInfo_UpdateEvent?.Invoke(auth, data) ?? 0) > 0; 
		}

		public bool AccountInfo_Update(Auth auth, Model.AccountKsInfo data)
		{
			// Update handler only, with the same rule that only a value above 0 is success.
			return (AccountKsInfo_UpdateEvent?.Invoke(auth, data) ?? 0) > 0; 
		}
		#endregion
		#endregion
		#region PlanInfo
		#region PlanInfo_AddArrayEvent
		/// <summary>
		/// Plan delegates follow the report pattern: one array per call, and the int result is
		/// passed straight back to the caller.
		/// </summary>
		public delegate int PlanInfo_AddArray_Event(Auth auth, Model.PlanInfo[] infoArray);


		public delegate int PlanTenInfo_AddArray_Event(Auth auth, Model.PlanTenInfo[] infoArray);


		public delegate int PlanTtInfo_AddArray_Event(Auth auth, Model.PlanTtInfo[] infoArray);


		/// <summary>
		/// Takes the same PlanTtInfo array as the delegate above but is a separate type, so the V2
		/// handler can be attached or replaced on its own.
		/// </summary>
		public delegate int PlanTtInfo_V2_AddArray_Event(Auth auth, Model.PlanTtInfo[] infoArray);


		public delegate int PlanHcInfo_AddArray_Event(Auth auth, Model.PlanHcInfo[] infoArray);
		#endregion

		/// <summary>
        /// 保存接口对接机构:计划报告 - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>PlanInfo_AddArray</name>
        public int PlanInfo_AddArray(Auth auth, Model.PlanInfo[] infoArray)
		{
            if (infoArray == null) { return 0; }
			// Null array or no handler attached gives 0; otherwise the handler's value is returned
			// unchanged.
			return PlanInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0; 
		}

		/// <summary>
        /// 保存接口对接机构:计划报告(腾讯) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>PlanTenInfo_AddArray</name>
        public int PlanInfo_AddArray(Auth auth, Model.PlanTenInfo[] infoArray)
		{
            if (infoArray == null) { return 0; }
			// Forwards to the PlanTenInfo handler under the same null-array rule.
			return PlanTenInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0; 
		}

		/// <summary>
        /// 保存接口对接机构:计划报告(头条) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=计划数据模型 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>PlanTtInfo_AddArray</name>
        public int PlanInfo_AddArray(Auth auth, Model.PlanTtInfo[] infoArray)
		{
            if (infoArray == null) { return 0; }
			// Forwards to the PlanTtInfo handler; the V2 handler is reached only through
			// PlanInfo_V2_AddArray.
			return PlanTtInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0; 
		}

		/// <summary>
        /// 保存接口对接机构:计划报告(头条) V2 - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=计划数据模型 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>PlanTtInfo_V2_AddArray</name>
        public int PlanInfo_V2_AddArray(Auth auth, Model.PlanTtInfo[] infoArray)
		{
            // A PlanTtInfo array fits both this method and the PlanTtInfo overload of
            // PlanInfo_AddArray, so only the separate method name sends it to the V2 handler;
            // overload resolution by type alone could not tell the two apart.
            if (infoArray == null) { return 0; }
			return PlanTtInfo_V2_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
		}

		/// <summary>
        /// 保存接口对接机构:计划报告(海纳) - 添加返回2.0:添加单条数据信息集合<br />
        /// 数据结构体=添加账户数据信息 
        /// </summary>
        /// <param name="auth">权限对象</param>
        /// <param name="infoArray">数据信息集合</param>
        /// <name>PlanHcInfo_AddArray</name>
        public int PlanInfo_AddArray(Auth auth, Model.PlanHcInfo[] infoArray)
		{
            if (infoArray == null) { return 0; }
			// Forwards to the PlanHcInfo handler under the same null-array rule.
			return PlanHcInfo_AddArrayEvent?.Invoke(auth, infoArray) ?? 0;
		}
		#endregion
		#endregion
	}
}
