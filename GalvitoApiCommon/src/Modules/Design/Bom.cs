using System;
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Design
{
    /// <summary>
    /// BOM
    /// </summary>
    public class Bom : BasePo
    {
        /// <summary>
        /// BOM id
        /// </summary>
        [Required]
        public int bomId { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public String code { get; set; }

        /// <summary>
        /// 版本 ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// 审核时间
        /// </summary>
        public String approvedTime { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public String updatedTime { get; set; }

        /// <summary>
        /// 首次创建时间
        /// </summary>
        public String createdTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public String state { get; set; }

        /// <summary>
        /// 用户 id
        /// </summary>
        public String userId { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public String version { get; set; }

        /// <summary>
        /// BOM版本名称
        /// </summary>
        public String vname { get; set; }

        /// <summary>
        /// 产品版本 ID
        /// </summary>
        public String vid { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public String name { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public String memo { get; set; }
        
        /// <summary>
        /// The only bool on Bom; JSON absent for it reads as false, so the sender cannot leave it
        /// unset.
        /// </summary>
        public bool isStateApply { get; set; }
    }
}
