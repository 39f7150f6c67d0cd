using System;
using System.Collections.Generic;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Process
{
    /// <summary>
    /// 工艺路线
    /// </summary>
    public class Routing
    {
        /// <summary>
        /// No Required attribute here, unlike id on ProductPo and ConfigPo, so an omitted id reads
        /// as 0.
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public String code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public String name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public String memo { get; set; }

        /// <summary>
        /// 松弛工步流
        /// </summary>
        public bool relaxedFlow { get; set; }

        /// <summary>
        /// 生产节拍
        /// </summary>
        public int cycleTime { get; set; }

        /// <summary>
        /// 责任人
        /// </summary>
        public Nullable<int> ownerUserId { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public Nullable<DateTime> createdTime { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public Nullable<DateTime> updatedTime { get; set; }

        /// <summary>
        /// 逻辑删除标记
        /// </summary>
        public int removed { get; set; }

        /// <summary>
        /// 责任人
        /// </summary>
        public String ownerUserName { get; set; }
    }

    /// <summary>
    /// 工序列表项
    /// </summary>
    public class RoutingRow : Routing
    {
        /// <summary>
        /// 物料
        /// </summary>
        public List<Basic.MaterialPo> materials { get; set; }
    }

    /// <summary>
    /// 工序详情
    /// </summary>
    public class RoutingEx : RoutingRow
    {
        /// <summary>
        /// 工步
        /// </summary>
        public List<RoutingRow> children { get; set; }
    }
}
