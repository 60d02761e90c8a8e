/*
 * Builds a dropdown of landing pages for one account and reports the chosen one as a key/value
 * pair. The constructor stores the account id and loads the list once. The list starts with a "no
 * selection" entry, followed by each fetched page that either has no components or has a type-7
 * component. Each page entry is tagged with that component's appId. GetValue reads the selection
 * back, SetValue selects by key, and ResultFilter returns GetValue's result.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PreviewAndroidDownloadEdit.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewAndroidDownloadEdit : UserControlPopup, IResultFilter<KeyValueItem>
    {
        public Result<KeyValueItem> Result { get; private set; }

        //账户Id
        private long AccId;

        public PreviewAndroidDownloadEdit(long aAccId)
        {
            // Result must exist before GetValue runs, because its Fail and Success calls build the
            // returned results.
            Result = new Result<KeyValueItem>();

            AccId = aAccId;
            InitializeComponent();
            // Runs after InitializeComponent because loading fills JwComboBox_AndroidDownload,
            // which exists only once the XAML is built; the list is loaded within the constructor
            // call.
            InitByAccId();
        }

        //初始化
        private void InitByAccId()
        {
            SetDataSourceAsync();
        }

        //加载备选项列表
        private void SetDataSourceAsync()
        {
            List<KeyValueItem> aResult = new List<KeyValueItem>();

            //默认项
            aResult.Add(new KeyValueItem()
            {
                Key = LanEns.NoSelect,
                Value = LanCns.NoSelect,
            });

            //读取数据
            ReturnArray<PageInfo> aReturn = OperManager.GetByPage(ListPageAsync, 100);
            // On a non-success status the combo box gets no data source at all, not even the
            // default entry.
            if (aReturn.Status == EStatus.Success)
            {
                //获取AppId
                long? aAppIdByTag = null;
                foreach (PageInfo pageInfo in aReturn.Datas)
                {
                    if (pageInfo.Comps != null && pageInfo.Comps.Length > 0)
                    {
                        //获取AppId
                        aAppIdByTag = null;
                        foreach (CompsInfo item in pageInfo.Comps)
                        {
                            // Only the first type-7 component is used; if its Props is null the
                            // appId stays null and the page is skipped below.
                            if (item.Type == 7)
                            {
                                aAppIdByTag = item.Props?.appId;
                                break;
                            }
                        }

                        //当前应用没有安卓下载组件
                        if (aAppIdByTag == null)
                        {
                            continue;
                        }
                    }

                    //设置项
                    aResult.Add(new KeyValueItem()
                    {
                        Key = pageInfo.Id.ToString(),
                        Value = pageInfo.Name,
                        Tag = aAppIdByTag,
                    });
                }

                //设置下拉框数据源
                JwComboBox_AndroidDownload.SetDataSource(aResult);
            }
        }

        //分页读取落地页
        private ReturnArray<PageInfo> ListPageAsync(int aPage, int aPageSize)
        {
            // Paging arguments come from OperManager.GetByPage, while the account is fixed by
            // AccId from the constructor.
            return Lp.ListPage(AccId, aPage, aPageSize);
        }

        #region - 函数区域

        //得到当前值
        public Result<KeyValueItem> GetValue()
        {
            KeyValueItem aKeyValueItem = null;

            //当前的应用
            if (JwComboBox_AndroidDownload.SelectedIndex < 0)
            {
                // Having no selected row is the only failure case.
                return Result.Fail(LanCns.ErrorAndroidDownload);
            }

            string aKey = JwComboBox_AndroidDownload.GetSelectedKey();
            // Picking the default entry succeeds with a null item, so callers must read null as no
            // selection; the Tag holding the appId is not carried into the result.
            if (!LanEns.NoSelect.Equals(aKey))
            {
                aKeyValueItem = new KeyValueItem()
                {
                    Key = aKey,
                    Value = JwComboBox_AndroidDownload.GetSelectedValue(),
                };
            }

            return Result.Success(aKeyValueItem);
        }

        //输出数据
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        //设置当前值
        public void SetValue(KeyValueItem data)
        {
            if (data == null)
            {
                return;
            }

            JwComboBox_AndroidDownload.SetSelectedByKey(data.Key);
        }

        #endregion
    }
}
