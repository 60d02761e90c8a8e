/*
 * Holds data for a paged goods query on one account. The request carries the account id, an
 * optional page and page size, and a filter. The response pairs page info with a list of goods
 * items, each a flat set of product fields.
 */
using QuaveNor.Toutiao;
using static QuaveNor.Toutiao.Api.ToolsService;
using ToolsAdvertiserGoodsListFilter = QuaveNor.Toutiao.Api.ToolsService.ToolsAdvertiserGoodsListFilter;
using System;
using System.Collections.Generic;

namespace QuaveNor.Model
{
    public class ToolsAdvertiserGoodsList
    {
        Int64 _accountId;
        /// <summary>
        /// If left null, the page and page size stay unset instead of defaulting to zero.
        /// </summary>
        int? _page;
        int? _pageSize;
        ToolsAdvertiserGoodsListFilter _filtering;

        public long AccountId { get => _accountId; set => _accountId = value; }
        public int? Page { get => _page; set => _page = value; }
        public int? PageSize { get => _pageSize; set => _pageSize = value; }
        public ToolsAdvertiserGoodsListFilter Filtering { get => _filtering; set => _filtering = value; }
    }

    public class ToolsAdvertiserGoodsListRsp
    {
        PageInfo _pageInfo;
        List<ToolsAdvertiserGoodsListItem> _list;

        public PageInfo PageInfo { get => _pageInfo; set => _pageInfo = value; }
        public List<ToolsAdvertiserGoodsListItem> List { get => _list; set => _list = value; }
    }
    public class ToolsAdvertiserGoodsListItem
    {
        #region Propertys
        private String _productId;

        private String _productName;

        private int _payType;
        private int _bizType;
        /// <summary>
        /// Not nullable, so an item whose time is never set keeps DateTime.MinValue.
        /// </summary>
        private DateTime _createTime;
        private Int32 _checkStatus;
        private int _status;
        /// <summary>
        /// Nullable, so an unknown stock or sales count stays distinct from a real zero.
        /// </summary>
        private long? _stock;
        private long? _sellNum;
        private String _url;
        #endregion

        #region GetPropertys
        public String ProductId { get => _productId; set => _productId = value; }
        public String ProductName { get => _productName; set => _productName = value; }
        public int PayType { get => _payType; set => _payType = value; }
        public int BizType { get => _bizType; set => _bizType = value; }
        public DateTime CreateTime { get => _createTime; set => _createTime = value; }
        public Int32 CheckStatus { get => _checkStatus; set => _checkStatus = value; }
        public int Status { get => _status; set => _status = value; }
        public long? Stock { get => _stock; set => _stock = value; }
        public long? SellNum { get => _sellNum; set => _sellNum = value; }
        public String Url { get => _url; set => _url = value; }
        #endregion
    }
}
