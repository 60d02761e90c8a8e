/*
 * ModuleSelectPromotion is a popup that lists promotion targets from one of four database sources,
 * chosen in a selector, and returns the first selected grid row as its result. The grid's
 * LoadDataSource delegate reads the selector key, queries the database index derived from
 * mAccountId, and maps each row into a PromotionContent. SetAccount stores the account and
 * refreshes the grid. A selector change calls SetAccount again with the stored account, so the
 * grid reloads for the new source. GetValue and ResultFilter hand back the selected row, marking
 * IsSiteId when the site source is active. PromotionContent is the grid row type: it is keyed by a
 * generated guid and serves its column values by name.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;
using Prilarix.ExControl;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// ModuleSelectPromotion.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectPromotion : UserControlPopup, IResultFilter<PromotionContent>
    {
        public ModuleSelectPromotion(string aAppType = null)
        {
            InitializeComponent();

            JwTextBlock_SelectExternalType.SelectionChanged += new SelectionChangedEventHandler(SelectExternalType_SelectionChanged);

            // The delegate is re-run by each ToRefreshData call, and every run builds a new list
            // from scratch.
            DataGrid_ModuleExternal.LoadDataSource = () =>
            {
                List<PromotionContent> listOut = new List<PromotionContent>();

                // The key starts at -1, which matches no branch. If the selector key stays outside
                // 0 to 3, the delegate returns an empty array.
                int etKey = -1;
                // The lambda writes into the captured etKey, so the branches below see the value
                // read inside the Invoke call.
                InvokeHelper.Invoke(() =>
                {
                    etKey = JwTextBlock_SelectExternalType.GetSelectedKey<int>();
                });

                if (etKey == 0)
                {
                    //查询推广应用
                    Command commandSite = MaterialSite.Select(MaterialSite.SiteId, MaterialSite.Name);
                    // The | operator builds an OR condition, so only rows with status 0 or 5 are
                    // kept.
                    commandSite.WhereBuilder = (MaterialSite.Status == 0 | MaterialSite.Status == 5);
                    foreach (DataReaderItem i in commandSite.ExecuteDataReader(DBKeyHelper.GetDBIndex(mAccountId)).Read())
                    {
                        string siteName = i[MaterialSite.Name].ToString();
                        // The id column is cast to string before it is converted to long, with 0L
                        // passed as the conversion's second argument.
                        long siteId = MyConvert.ToLong((string)i[MaterialSite.SiteId], 0L);

                        listOut.Add(new PromotionContent()
                        {
                            ExternalId = siteId,
                            ExternalName = siteName,
                        });
                    }
                }
                else if (etKey == 1)
                {
                    //查询落地页分组
                    foreach (DataReaderItem i in MaterialLandingGroup.Select(MaterialLandingGroup.GroupId, MaterialLandingGroup.GroupTitle).ExecuteDataReader(DBKeyHelper.GetDBIndex(mAccountId)).Read())
                    {
                        string siteName = i[MaterialLandingGroup.GroupTitle].ToString();
                        long siteId = MyConvert.ToLong((string)i[MaterialLandingGroup.GroupId], 0L);

                        listOut.Add(new PromotionContent()
                        {
                            ExternalId = siteId,
                            ExternalName = siteName,
                        });
                    }
                }
                else if (etKey == 2)
                {
                    //查询落地页
                    Command commandSite = MaterialEventAssets.Select(MaterialEventAssets.AssetId, MaterialEventAssets.AssetName);
                    // Only assets whose AssetType is "Url" are listed in this branch.
                    commandSite.WhereBuilder = (MaterialEventAssets.AssetType == "Url");
                    foreach (DataReaderItem i in commandSite.ExecuteDataReader(DBKeyHelper.GetDBIndex(mAccountId)).Read())
                    {
                        string assetName = i[MaterialEventAssets.AssetName].ToString();
                        long assetId = MyConvert.ToLong((string)i[MaterialEventAssets.AssetId], 0L);

                        listOut.Add(new PromotionContent()
                        {
                            ExternalId = assetId,
                            ExternalName = assetName,
                        });
                    }
                }
                else if (etKey == 3)
                {
                    //查询事件
                    Command commandSite = MaterialEventAssets.Select(MaterialEventAssets.AssetId, MaterialEventAssets.AssetName, MaterialEventAssets.AppType);
                    // Both conditions must hold, and the AppType compared is the aAppType passed
                    // to the constructor, which defaults to null.
                    commandSite.WhereBuilder = MaterialEventAssets.AssetType == "Event" & MaterialEventAssets.AppType == aAppType;
                    foreach (DataReaderItem i in commandSite.ExecuteDataReader(DBKeyHelper.GetDBIndex(mAccountId)).Read())
                    {
                        string assetName = (string)i[MaterialEventAssets.AssetName];
                        // Unlike the other branches, the id is cast straight to long with no
                        // string conversion. This is also the only branch that fills AppType.
                        long assetId = (long)i[MaterialEventAssets.AssetId];
                        string appType = (string)i[MaterialEventAssets.AppType];

                        listOut.Add(new PromotionContent()
                        {
                            ExternalId = assetId,
                            ExternalName = assetName,
                            AppType = appType,
                        });
                    }
                }

                //返回数据
                return listOut.ToArray();
            };
        }
        #region Private

        /// <summary>
        /// Until SetAccount runs, the loader queries with account id 0.
        /// </summary>
        private long mAccountId = 0;
        private Result<PromotionContent> mResult = new Result<PromotionContent>();

        /// <summary>
        /// 推广应用筛选项改变
        /// </summary>
        private void SelectExternalType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Re-applying the current account is what triggers the grid refresh for the newly
            // chosen source.
            SetAccount(mAccountId);
        }

        #endregion

        #region Public
        /// <summary>
        /// 选择的结果集
        /// </summary>
        public Result<PromotionContent> Result => mResult;

        /// <summary>
        /// 获得结果集
        /// </summary>
        public Result<PromotionContent> GetValue()
        {
            // When no row is selected and cur is null, it is still passed to Result.Success
            // without change.
            PromotionContent cur = DataGrid_ModuleExternal.GetSelectedDataFirst<PromotionContent>();

            if (cur != null)
            {
                // IsSiteId is true only while the selector key is 0, which is the branch that
                // loads MaterialSite rows.
                cur.IsSiteId = JwTextBlock_SelectExternalType.GetSelectedKey<int>() == 0 ? true : false;
            }

            return Result.Success(cur);
        }

        /// <summary>
        /// 设置原始数据
        /// </summary>
        public void SetValue(PromotionContent data)
        {
            //当前类不支持SetValue
        }

        /// <summary>
        /// 获得筛选结果
        /// </summary>
        public override IResult ResultFilter()
        {
            // The filter result is the same value GetValue returns.
            return GetValue();
        }

        /// <summary>
        /// 设置归属账户
        /// </summary>
        public void SetAccount(long accountId)
        {
            // The id is stored before the refresh because the loader delegate reads mAccountId
            // when it runs.
            mAccountId = accountId;
            DataGrid_ModuleExternal.ToRefreshData();
        }

        #endregion
    }

    /// <summary>
    /// 投放内容
    /// </summary>
    public class PromotionContent : ExGridMemItem
    {
        #region Public

        /// <summary>
        /// 表id
        /// </summary>
        public string _id { get; set; } = MyGuid.NewGuid();
        /// <summary>
        /// guid
        /// </summary>
        public string Guid => _id;
        /// <summary>
        /// 行主键
        /// </summary>
        public override string GetKey()
        {
            // The key is a guid generated for each instance, so two rows loaded with the same
            // ExternalId still have distinct keys.
            return Guid;
        }

        /// <summary>
        /// 推广应用名称
        /// </summary>
        public string ExternalName { get; set; }
        /// <summary>
        /// 推广应用Id
        /// </summary>
        public long? ExternalId { get; set; }
        /// <summary>
        /// 应用类型
        /// </summary>
        public string AppType { get; set; }
        /// <summary>
        /// 是否为站点Id
        /// </summary>
        public bool IsSiteId { get; set; } = false;

        /// <summary>
        /// 查出其他列的值
        /// </summary>
        /// <param name="aColumnName">列名</param>
        public override object GetColumnValue(string aColumnName)
        {
            // A blank or whitespace column name returns null, whereas an unrecognised name falls
            // through to string.Empty at the end.
            if (string.IsNullOrWhiteSpace(aColumnName))
            {
                return null;
            }

            //guid
            else if (aColumnName == "Guid")
            {
                return Guid;
            }
            //推广应用名称
            else if (aColumnName == "ExternalName")
            {
                return ExternalName;
            }
            //推广应用Id
            else if (aColumnName == "ExternalId")
            {
                // ExternalId is a nullable long, so a row without an id returns null here rather
                // than 0.
                return ExternalId;
            }
            //AppType
            else if (aColumnName == "AppType")
            {
                return AppType;
            }

            return string.Empty;
        }

        #endregion
    }
}
