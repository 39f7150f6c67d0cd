using System;
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Basic
{
    /// <summary>
    /// 工艺/物料
    /// </summary>
    public class MaterialPo : BasePo
    {

        /// <summary>
        /// 编码
        /// </summary>
        [Required]
        public String code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [Required]
        public String name { get; set; }

        /// <summary>
        /// BOM专属物料
        /// </summary>
        public int major { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public String spec { get; set; }

        /// <summary>
        /// 上下位物料
        /// </summary>
        public String tags { get; set; }

        /// <summary>
        /// 对应图纸编号
        /// </summary>
        public String drawNumber { get; set; }

        /// <summary>
        /// 编号 
        /// </summary>
        public String idCode { get; set; }
    }

    /// <summary>
    /// 工艺/物料列表项
    /// </summary>
    public class MaterialRow : MaterialPo
    {
 
    }

    /// <summary>
    /// 工艺/物料详情
    /// </summary>
    public class MaterialEx : MaterialRow
    {

    }
}
