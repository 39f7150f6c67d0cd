/*
 * Plain record linking a material, by its code string rather than a MaterialPo object, to a
 * process detail id with a whole-number quantity.
 */
using System;
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;



namespace Galvito.Api.Common.Modules.Design
{
    public class ProductMaterialPo
    {
        public int id { get; set; }

        public int sid { get; set; }

        public String materialCode { get; set; }

        public int processDetailId { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public int quantity { get; set; }
    }
}
