#if !(WIN40 || WIN45 || WINXP || WP70 || WP71 || WP75 || WP80 || WP81 || WP8)
using System.Runtime.CompilerServices;
#endif
using System;
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.SEM;
using QuaveNor.Model;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
    /// <summary>
    /// 方法集合类
    /// </summary>
    public partial class DataMethods
    {
        #region ListEvent
        /// <summary>
        /// 批量保存创意资料
        /// </summary>
        /// <param name="auth">认证对象</param>
        /// <param name="datas">创意对象数组</param>
        /// <returns>成功返回执行命令所影响的行数，否则返回 -1</returns>
#if !(WIN40 || WIN45 || WINXP || WP70 || WP71 || WP75 || WP80 || WP81 || WP8)
        [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        public int ListEvent(Auth auth, params IdeaInfo[] datas)
        {
            List<Parameters> listIdea = new List<Parameters>();
            List<Parameters> listIdeaList = new List<Parameters>();
            List<Parameters> listAndroid = new List<Parameters>();
            List<Parameters> listIos = new List<Parameters>();
            List<Parameters> listPhone = new List<Parameters>();
            List<Parameters> listIdeaDescList = new List<Parameters>();
            List<Parameters> listSublink = new List<Parameters>();
            List<Parameters> listHighlight = new List<Parameters>();
            List<Parameters> listSeniorCss = new List<Parameters>();
            List<Parameters> listSeniorHunter = new List<Parameters>();
            List<Parameters> listSeniorTagAbstract = new List<Parameters>();
            List<Parameters> listSeniorSubChain = new List<Parameters>();
            List<Parameters> listTabsList = new List<Parameters>();
            if ((EPlatform)auth.Plat == EPlatform.Bd_Result)
            {
                foreach (IdeaInfo ideaInfo in datas)
                {
                    ParameterArray paramIdeaList, paramAndroid, paramIos, paramPhone, paramSublink, paramHighlight, paramSeniorCss, paramSeniorHunter, paramSeniorTagAbstract, paramSeniorSubChain;
                    Parameters paramIdea = BuildTemplateParameters(ideaInfo, out paramIdeaList, out paramAndroid, out paramIos, out paramPhone, out paramSublink, out paramHighlight, out paramSeniorCss, out paramSeniorHunter, out paramSeniorTagAbstract, out paramSeniorSubChain);
                    if (paramIdea != null)
                    {
                        listIdea.Add(paramIdea);
                    }

                    if (paramAndroid != null)
                    {
                        listAndroid.Add((Parameters)paramAndroid);
                    }
                    if (paramIos != null)
                    {
                        listIos.Add((Parameters)paramIos);
                    }
                    if (paramPhone != null)
                    {
                        listPhone.Add((Parameters)paramPhone);
                    }
                    if (paramSublink != null)
                    {
                        listSublink.Add((Parameters)paramSublink);
                    }
                    if (paramHighlight != null)
                    {
                        listHighlight.Add((Parameters)paramHighlight);
                    }
                    if (paramSeniorCss != null)
                    {
                        listSeniorCss.Add((Parameters)paramSeniorCss);
                    }
                    if (paramSeniorHunter != null)
                    {
                        listSeniorHunter.Add((Parameters)paramSeniorHunter);
                    }
                    if (paramSeniorTagAbstract != null)
                    {
                        listSeniorTagAbstract.Add((Parameters)paramSeniorTagAbstract);
                    }
                    if (paramSeniorSubChain != null)
                    {
                        listSeniorSubChain.Add((Parameters)paramSeniorSubChain);
                    }
                    listIdeaList.Add((Parameters)paramIdeaList);
                    if (QuaveNor.Config.IsDeWeight)
                    {
                        Parameters paramIdeaDescList = BuildTitleDescParameters((Prilarix.Common.EPlatform)auth.Plat, ideaInfo);
                        if (paramIdeaDescList != null)
                        {
                            listIdeaDescList.Add(paramIdeaDescList);
                        }
                    }
                }
            }
            else
            {
                foreach (IdeaInfo ideaInfo in datas)
                {
                    ParameterArray paramTabsList;
                    ParameterArray paramIdeaList;
                    listIdea.Add(BuildIdeaBaseParameters(ideaInfo, out paramIdeaList, out paramTabsList, true));
                    if (paramTabsList != null)
                    {
                        listTabsList.Add((Parameters)paramTabsList);
                    }
                    listIdeaList.Add((Parameters)paramIdeaList);
                    if (QuaveNor.Config.IsDeWeight)
                    {
                        Parameters paramIdeaDescList = BuildTitleDescParameters((Prilarix.Common.EPlatform)auth.Plat, ideaInfo);
                        if (paramIdeaDescList != null)
                        {
                            listIdeaDescList.Add(paramIdeaDescList);
                        }
                    }
                }
            }
            if ((EPlatform)auth.Plat == EPlatform.Baidu || (EPlatform)auth.Plat == EPlatform.Bd_Info)
            {
                if (ReportTables.IdeaList.Insert(listIdeaList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    ReportTables.TabsList.Insert(listTabsList.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                    if (listIdea.Count > 0)
                    {
                        return ReportTables.Idea.Insert(listIdea.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                    }
                    return 0;
                }
            }
            else
            {
                if (ReportTables.IdeaList.Insert(listIdeaList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                {
                    if (listIdeaDescList.Count <= 0 || ReportTables.IdeaDescList.Insert(listIdeaDescList.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                    {
                        // 后续表
                        if (listAndroid.Count <= 0 || ReportTables.Android.Insert(listAndroid.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                        {
                            if (listIos.Count <= 0 || ReportTables.Ios.Insert(listIos.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                            {
                                if (listPhone.Count <= 0 || ReportTables.Phone.Insert(listPhone.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                {
                                    if (listSublink.Count <= 0 || ReportTables.Sublink.Insert(listSublink.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                    {
                                        if (listHighlight.Count <= 0 || ReportTables.Highlight.Insert(listHighlight.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                        {
                                            if (listSeniorCss.Count <= 0 || ReportTables.SeniorCss.Insert(listSeniorCss.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                            {
                                                if (listSeniorHunter.Count <= 0 || ReportTables.SeniorHunter.Insert(listSeniorHunter.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                                {
                                                    if (listSeniorTagAbstract.Count <= 0 || ReportTables.SeniorTagAbstract.Insert(listSeniorTagAbstract.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                                    {
                                                        if (listSeniorSubChain.Count <= 0 || ReportTables.SeniorSubChain.Insert(listSeniorSubChain.ToArray()).ExecuteNonQuery(GetDbIndex(auth)) > 0)
                                                        {
                                                            if (listIdea.Count > 0)
                                                            {
                                                                return ReportTables.Idea.Insert(listIdea.ToArray()).ExecuteNonQuery(GetDbIndex(auth));
                                                            }
                                                            return 0;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return -1;
        }
        #endregion

        #region EditEvent
        /// <summary>
        /// 批量更新创意资料
        /// </summary>
        /// <param name="auth">认证对象</param>
        /// <param name="datas">创意对象数组</param>
        /// <returns>成功返回执行命令所影响的行数，否则返回 -1</returns>
#if !(WIN40 || WIN45 || WINXP || WP70 || WP71 || WP75 || WP80 || WP81 || WP8)
        [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        public int EditEvent(Auth auth, params IdeaInfo[] datas)
        {
            List<Command> listCmd = new List<Command>();
            foreach (IdeaInfo ideaInfo in datas)
            {
                ParameterArray paramsIdeaList;
                ParameterArray paramsTabsList;
                listCmd.Add(ReportTables.Idea.UpdateIgnoreNull(BuildIdeaBaseParameters(ideaInfo, out paramsIdeaList, out paramsTabsList, false), ReportTables.Idea.IdeaId == ideaInfo.IdeaId));
                listCmd.Add(ReportTables.IdeaList.UpdateIgnoreNull((Parameters)paramsIdeaList, ReportTables.IdeaList.IdeaId == ideaInfo.IdeaId));
                if (QuaveNor.Config.IsDeWeight)
                {
                    listCmd.Add(ReportTables.IdeaDescList.UpdateIgnoreNull(BuildTitleDescParameters((Prilarix.Common.EPlatform)auth.Plat, ideaInfo), ReportTables.IdeaDescList.IdeaId == ideaInfo.IdeaId));
                }
            }
            return Operation.ExecuteNonQuery(GetDbIndex(auth), listCmd.ToArray());
        }
        #endregion

        #region DeleteIdeaEvent
        /// <summary>
        /// 批量删除创意资料
        /// </summary>
        /// <param name="auth">认证对象</param>
        /// <param name="datas">创意编号数组</param>
        /// <returns>成功返回执行命令所影响的行数，否则返回 -1</returns>
#if !(WIN40 || WIN45 || WINXP || WP70 || WP71 || WP75 || WP80 || WP81 || WP8)
        [MethodImpl(MethodImplOptions.NoInlining)]
#endif
        public int DeleteIdeaEvent(Auth auth, params long[] datas)
        {
            WhereBuilder where = null;
            if ((EPlatform)auth.Plat == EPlatform.Bd_Result)
            {
                int affectRows = 0;
                if (datas.Length == 0)
                {
                    affectRows += ReportTables.Idea.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.Android.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.Ios.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.Phone.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.Sublink.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.Highlight.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.SeniorCss.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.SeniorHunter.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.SeniorTagAbstract.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    affectRows += ReportTables.SeniorSubChain.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                    return affectRows;
                }
                where = ReportTables.Idea.IdeaId == datas;
                affectRows += ReportTables.Idea.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.Android.Id == datas;
                affectRows += ReportTables.Android.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.Ios.Id == datas;
                affectRows += ReportTables.Ios.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.Phone.Id == datas;
                affectRows += ReportTables.Phone.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.Sublink.Id == datas;
                affectRows += ReportTables.Sublink.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.Highlight.Id == datas;
                affectRows += ReportTables.Highlight.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.SeniorCss.Id == datas;
                affectRows += ReportTables.SeniorCss.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.SeniorHunter.Id == datas;
                affectRows += ReportTables.SeniorHunter.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.SeniorTagAbstract.Id == datas;
                affectRows += ReportTables.SeniorTagAbstract.Delete(where).ExecuteNonQuery(GetDbIndex(auth));

                where = ReportTables.SeniorSubChain.Id == datas;
                affectRows += ReportTables.SeniorSubChain.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
                return affectRows;
            }
            else
            {
                if (datas.Length != 0)
                {
                    where = ReportTables.Idea.IdeaId == datas;
                }
                return ReportTables.Idea.Delete(where).ExecuteNonQuery(GetDbIndex(auth));
            }
        }
        #endregion
    }
}
