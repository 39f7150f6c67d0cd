/*
 * Product record built from auto-properties on top of BasePo. BasePo adds sid and a ToString that
 * writes the whole object, these fields included, as JSON. The record points to other records only
 * through code strings such as bomCode, processCode and supplierCode, and the supplier name is
 * carried next to its code.
 */
using System;
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;

namespace Galvito.Api.Common.Modules.Design
{
    public class ProductPo : BasePo
    {
        /// <summary>
        /// 产品类型
        /// </summary>
        public string categoryCode { get; set; }

        /// <summary>
        /// 产品编码
        /// </summary>
        public string code { get; set; }

        /// <summary>
        /// 渠道/客户产品编码
        /// </summary>
        public String sn { get; set; }
        
        /// <summary>
        /// udf1 to udf6 are free string slots with no rule attached in this class.
        /// </summary>
        public String udf1 { get; set; }

        public String udf2 { get; set; }

        public String udf3 { get; set; }

        public String udf4 { get; set; }

        public String udf5 { get; set; }

        public String udf6 { get; set; }

        public String customerCategoryCode { get; set; }
        
        /// <summary>
        /// 启用
        /// </summary>
        public int enable { get; set; }
        
        /// <summary>
        /// ID
        /// </summary>
        [Required]
        public int id { get; set; }
        
        /// <summary>
        /// 备注
        /// </summary>
        public String memo { get; set; }
        
        /// <summary>
        /// 产品名称
        /// </summary>
        [Display(Name = "产品名称")]
        public String name { get; set; }
        
        /// <summary>
        /// A long holds only whole values.
        /// </summary>
        public long price { get; set; }
        
        /// <summary>
        /// 关联BOM编码
        /// </summary>
        public String bomCode { get; set; }

        /// <summary>
        /// 关联工序编码
        /// </summary>
        public String processCode { get; set; }
        
        public String bomVersion { get; set; }

        /// <summary>
        /// 产品工序备注
        /// </summary>
        public String productProcessMemo { get; set; }
        
        /// <summary>
        /// 规格
        /// </summary>
        public String spec { get; set; }

        /// <summary>
        /// Nullable, so an absent weight stays null instead of 0.
        /// </summary>
        public Nullable<double> stdWeight { get; set; }
        
        /// <summary>
        /// 默认供应商编码
        /// </summary>
        public string supplierCode { get; set; }

        /// <summary>
        /// 默认供应商名称
        /// </summary>
        public string supplierName { get; set; }
    }
}
