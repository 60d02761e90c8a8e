/*
 * Writes the per-plan row of the IdeaPubEdit table, which holds a plan's creative editor settings:
 * editor tag, show mode, click monitor URL, label, industry, logo and common source. Methods that
 * take an account id find the shard with DBKeyHelper.GetDBIndex, and the others use the DBIndex
 * the caller passes in. Both Insert overloads and Update catch and log every exception, while
 * Delete and SelectLogoId let exceptions reach the caller. UpdatePublic only queues commands into
 * the caller's list. SelectLogoId falls back from the plan's stored logo to a procedural idea's
 * logo, then to the account's default logo tag, and writes some of these choices back to the
 * store.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Valid;
using FeedIdea = QuaveNor.Feed.Lanmenia.Idea;

namespace Prilarix.HuiChuan.Bll
{
	/// <summary>
	/// 过渡用发布图文创意公共端表
	/// </summary>
	public class BIdeaPubEdit
	{
		/// <summary>
		/// 插入一条创意
		/// </summary>
		public static int Insert(Column column, string aValue,long acc, MIdeaPubEditor mIdea)
		{
			// Any failure, including one thrown by the column check, is logged and turned into a
			// return of 0, so a 0 result covers both a failure and an insert that changed nothing.
			try
			{
				IdeaValid.ValidColumn(column, aValue);
				// The shard is chosen from the account id, not from the plan in mIdea.
				DBIndex tIndex = DBKeyHelper.GetDBIndex(acc);

				// New rows are always tagged as proceduralized, and Label and Industry are stored
				// as JSON text.
				Command tCommand =IdeaPubEdit.Insert
					(
						IdeaPubEdit.PlanId == mIdea.PlanId,
						IdeaPubEdit.EditorTag == (short) MIdeaPubEditor.IdeaEditType.Proceduralized,
						IdeaPubEdit.ShowMode == (int) mIdea.ShowMode,
						IdeaPubEdit.ClickMonitorUrl == mIdea.ClickMonitorUrl,
                        IdeaPubEdit.Label == MyJson.SerializeObject(mIdea.Label),
						IdeaPubEdit.Industry == MyJson.SerializeObject(mIdea.Industry),
						IdeaPubEdit.LogoId == mIdea.LogoId,
						IdeaPubEdit.CommonSource == mIdea.CommonSource
					);
				tCommand.GetSqlText(tIndex);

				return tCommand.ExecuteNonQuery(tIndex);
			}
			catch (Exception err)
			{
				Diagnostics.AppLogger.Logger.Error(LogIdeaCreation.InsertFail_UpdateSEMIdeaEditor,err);

				return 0;
			}
		}

		/// <summary>
		/// 插入一条创意
		/// </summary>
		public static void Insert(DBIndex aIndex, MIdeaPubEditor mIdea)
		{
			// Works as an upsert keyed on PlanId against the shard passed in; errors are logged
			// and swallowed, and the caller gets no result.
			try
			{
				List<long> tListPlanId = new List<long>();
				// Reads every PlanId on this shard with no filter, then checks membership in
				// memory, so the work grows with the size of the table.
				foreach (DataReaderItem tItem in IdeaPubEdit.Select(IdeaPubEdit.PlanId).ExecuteDataReader(aIndex).Read())
				{
					tListPlanId.Add(MyConvert.ToLong(tItem.Data[0].Value));
				}

				// When the plan is missing, a full row is inserted, including CommonSource.
				if (!tListPlanId.Contains(mIdea.PlanId))
				{
					Command mCommand = IdeaPubEdit.Insert
					(
						IdeaPubEdit.PlanId == mIdea.PlanId,
						IdeaPubEdit.EditorTag == (short) MIdeaPubEditor.IdeaEditType.Proceduralized,
						IdeaPubEdit.ShowMode == (int) mIdea.ShowMode,
						IdeaPubEdit.ClickMonitorUrl == mIdea.ClickMonitorUrl,
						IdeaPubEdit.Label == MyJson.SerializeObject(mIdea.Label,""),
						IdeaPubEdit.Industry == MyJson.SerializeObject(mIdea.Industry,"" ),
						IdeaPubEdit.LogoId == mIdea.LogoId,
						IdeaPubEdit.CommonSource == mIdea.CommonSource
					);

					mCommand.WhereBuilder = (IdeaPubEdit.PlanId == mIdea.PlanId);
					mCommand.GetSqlText(aIndex);
					mCommand.ExecuteNonQuery(aIndex);
				}
				else
				{
					// When the plan exists, its editor fields are overwritten by PlanId;
					// CommonSource is not in this update list, so it keeps its stored value.
					Command mCommand = IdeaPubEdit.Update
						(
						IdeaPubEdit.PlanId == mIdea.PlanId,
						IdeaPubEdit.EditorTag == (short) MIdeaPubEditor.IdeaEditType.Proceduralized,
					    IdeaPubEdit.ShowMode == (int) mIdea.ShowMode,
					    IdeaPubEdit.ClickMonitorUrl == mIdea.ClickMonitorUrl,
					    IdeaPubEdit.Label == mIdea.Label,
					    IdeaPubEdit.Industry == mIdea.Industry,
						IdeaPubEdit.LogoId == mIdea.LogoId
						);
					mCommand.WhereBuilder = (IdeaPubEdit.PlanId == mIdea.PlanId);
					mCommand.ExecuteNonQuery(aIndex);
				}
			}
			catch (Exception err)
			{
				Diagnostics.AppLogger.Logger.Error(LogIdeaCreation.InsertFail_UpdateSEMIdeaEditor, err);

			}
		}

		/// <summary>
		/// 更新
		/// </summary>
		public static int Update(Column column, string aValue, long acc, MIdeaPubEditor mIdea)
		{
			try
			{
				IdeaValid.ValidColumn(column, aValue);
				DBIndex tIndex = DBKeyHelper.GetDBIndex(acc);
				// Only the row for mIdea.PlanId is touched, and PlanId is not in the set list, so
				// it cannot change here.
				Command tCommand = IdeaPubEdit.UpdateIgnoreNull
					(
						IdeaPubEdit.EditorTag == (short) MIdeaPubEditor.IdeaEditType.Proceduralized,
						IdeaPubEdit.ShowMode == (int) mIdea.ShowMode,
						IdeaPubEdit.ClickMonitorUrl == mIdea.ClickMonitorUrl,
						IdeaPubEdit.Label == MyJson.SerializeObject(mIdea.Label,""),
						IdeaPubEdit.Industry == MyJson.SerializeObject(mIdea.Industry, ""),
						IdeaPubEdit.LogoId == mIdea.LogoId,
						IdeaPubEdit.CommonSource == mIdea.CommonSource
					);
				tCommand.WhereBuilder = (IdeaPubEdit.PlanId == mIdea.PlanId);
				tCommand.GetSqlText(tIndex);

				return tCommand.ExecuteNonQuery(tIndex);
			}
			catch (Exception err)
			{
				Diagnostics.AppLogger.Logger.Error(LogIdeaCreation.UpdateFail_SetSEMIdeaEditor,err);

				return 0;
			}
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="aJoin">连接条件真为AND，假为OR</param>
		/// <param name="aBuilder">条件构建器</param>
		public static int Delete(DBIndex aIndex,List<long> aId,bool aJoin=true,WhereBuilder aBuilder=null)
		{
			// Delete has no try block, so database errors reach the caller.
			Command tCommand =IdeaPubEdit.Delete();

			// The base filter is PlanId in aId. For aId = [5, 7] with aJoin false and a builder B,
			// this gives PlanId in (5, 7) OR B, which can remove rows outside the listed plans;
			// with aJoin true it gives PlanId in (5, 7) AND B.
			tCommand.WhereBuilder = (IdeaPubEdit.PlanId == aId.ToArray());
			if (aBuilder != null)
			{
				if (aJoin)
				{
					tCommand.WhereBuilder.And(aBuilder);
				}
				else
				{
					tCommand.WhereBuilder.Or(aBuilder);
				}
			}

			tCommand.GetSqlText(aIndex);
			return tCommand.ExecuteNonQuery(aIndex);
		}

        /// <summary>
        /// Adds an insert or an update to aCommands without running it, so the caller decides when
        /// it runs; BIdea.ExistPlan decides which of the two is added.
        /// </summary>
        public static void UpdatePublic(DBIndex _Index, long aPlanId, string aCommon,long? aLogId, ref List<Command> aCommands)
        {
            if (!BIdea.ExistPlan(_Index, aPlanId))
            {
                // A new row starts with editor tag 0, normal show mode and the given logo.
                aCommands.Add(IdeaPubEdit.Insert
                (
                    IdeaPubEdit.PlanId == aPlanId,
                    IdeaPubEdit.EditorTag == 0,
                    IdeaPubEdit.ShowMode == (int)MIdeaPubEditor.IdeaShowModeType.Normal,
                    IdeaPubEdit.LogoId == aLogId,
                    IdeaPubEdit.CommonSource == aCommon
                ));
            }
            else
            {
                // For an existing plan only CommonSource is replaced; aLogId is ignored on this
                // branch.
                Command mCommand = IdeaPubEdit.Update
                         (
                           IdeaPubEdit.CommonSource == aCommon
                         );
                mCommand.WhereBuilder = (IdeaPubEdit.PlanId == aPlanId);
                aCommands.Add(mCommand);
            }
        }


        /// <summary>
        /// 获取创意LogoId,如果创意标志为0,取项目中各个创意的LogoId,取到值则更新创意组的LogoId,
        /// </summary>
        /// <param name="aIdeaId">本方法是否用于创意组添加创意(创意组添加创意不更新创意组LogoId)</param>
        public static long? SelectLogoId(long aAccId, long aPlanID, long? aIdeaId = null)
        {
            // Resolution order is the plan's stored logo, then the first procedural idea's logo,
            // then the account's default logo tag.
            DBIndex index = DBKeyHelper.GetDBIndex(aAccId);
            Command tSelect = IdeaPubEdit.Select(IdeaPubEdit.LogoId);
            tSelect.WhereBuilder = (IdeaPubEdit.PlanId == aPlanID);
            // A stored value that converts to 0 is treated as no logo.
            long logId= MyConvert.ToLong(tSelect.ExecuteScalar(index));
            if (logId != 0)
            {
                if (!aIdeaId.HasValue)//不能保证执行该方法后一定能成功创建创意,所以不再修改创意组级上下文中的logid,只修改持久层,待重启session后生效,但符合客户预期逻辑
                {
                    // Copies the stored logo into ProceduralIdeaEditor for the plan.
                    Command tProcUpdate = ProceduralIdeaEditor.Update(ProceduralIdeaEditor.LogoId == logId);
                    tProcUpdate.WhereBuilder = (ProceduralIdeaEditor.PlanId == aPlanID);
                    tProcUpdate.ExecuteNonQuery(index);
                }
                return logId;
            }

            if (!aIdeaId.HasValue&&aPlanID>0)//创意组添加创意时,若创意标志和logo均为默认(访问接口创建创意组)则获取官方样式标志对应的一个创意的logo
            {
                // Only the first returned item is used, and nothing is written back on this path.
                var rsl = FeedIdea.ListProcedural(aAccId, new long[] { aPlanID });
                if (rsl.Datas != null) return rsl.Datas[0].LogoId;
            }
            // The last fallback is the account's default logo tag, and the value returned may be
            // null.
            var defLogoId = BTag.GetIdeaLogoDefaultFirst(aAccId);
            if (defLogoId.HasValue)
            {
                if (aIdeaId.HasValue)
                {
                    // With an idea id, the default is written to IdeaPubEdit instead of
                    // ProceduralIdeaEditor.
                    Command tPubUpdate = IdeaPubEdit.Update(IdeaPubEdit.LogoId == defLogoId.Value);
                    tPubUpdate.WhereBuilder = (ProceduralIdeaEditor.PlanId == aPlanID);
                    tPubUpdate.ExecuteNonQuery(index);
                }
                else
                {
                    //不能保证执行该方法后一定能成功创建创意,所以不再修改创意组级上下文中的logid,只修改持久层,待重启session后生效,但符合客户预期逻辑
                    Command tProcUpdate = ProceduralIdeaEditor.Update(ProceduralIdeaEditor.LogoId == defLogoId.Value);
                    tProcUpdate.WhereBuilder = (ProceduralIdeaEditor.PlanId == aPlanID);
                    tProcUpdate.ExecuteNonQuery(index);
                }
            }
            return defLogoId;
        }


    }
}
