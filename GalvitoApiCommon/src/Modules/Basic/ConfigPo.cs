using System;
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Basic
{
    /// <summary>
    /// 配置项对象
    /// </summary>
    public class ConfigPo
    {
        /// <summary>
        /// 编码
        /// </summary>
        public String code { get; set; }

        /// <summary>
        /// 取值
        /// </summary>
        public String value { get; set; }

        /// <summary>
        /// 系统级
        /// </summary>
        public bool sys { get; set; }

        /// <summary>
        /// 值类型
        /// </summary>
        public Nullable<int> type { get; set; }

        /// <summary>
        /// 逻辑删除标记
        /// </summary>
        public Nullable<int> removed { get; set; }

        /// <summary>
        /// 显示顺序
        /// </summary>
        public Nullable<int> serialno { get; set; }

        /// <summary>
        /// ID
        /// </summary>
        [Required]
        public int id { get; set; }

        /// <summary>
        /// 父级ID
        /// </summary>
        public Nullable<int> pid { get; set; }

        /// <summary>
        /// 键
        /// </summary>
        public String key { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public String name { get; set; }

        /// <summary>
        /// Nullable here, while product records use a plain int sid.
        /// </summary>
        public Nullable<int> sid { get; set; }

        /// <summary>
        /// Single free string field with no validation.
        /// </summary>
        public String udf1 { get; set; }
    }

}
