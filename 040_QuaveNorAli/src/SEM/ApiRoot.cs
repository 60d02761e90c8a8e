namespace QuaveNor.Ali
{
    /// <summary>
    /// The ad group routes of the SEM API that SEM.Adgroup posts to (through "using static"). The
    /// code names only the entries; each route is written in the form of the campaign routes beside
    /// it ("campaign.add/v3", "campaign.getAllCampaign/v3"), with the name of the endpoint class that
    /// posts to it.
    /// </summary>
    public static class サ_api_root
    {
        public static class API
        {
            public static class 推广组
            {
                public const string 添加推广组 = "adgroup.add/v3";
                public const string 更新推广组 = "adgroup.update/v3";
                public const string 删除推广组 = "adgroup.delete/v3";
                public const string 通过推广组ID获取推广组信息 = "adgroup.getAdgroupByAdgroupId/v3";
                public const string 通过推广计划ID获取推广组信息 = "adgroup.getAdgroupByCampaignId/v3";
                public const string 通过推广计划ID获取推广组ID = "adgroup.getAdgroupIdByCampaignId/v3";
                public const string 获取账户所有推广组Id = "adgroup.getAllAdgroupId/v3";
                public const string 获取推广组下所有搜索词的出价比例 = "adgroup.getSugRatioByAdgroupId/v3";
            }
        }
    }
}
