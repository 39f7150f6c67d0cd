/*
 * Extends ProductPo with one BomDetail in bomDetailEx, so a product carries its BOM detail with
 * its own fields.
 */
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Design
{
    public class ProductEx : ProductPo
    {
        /// <summary>
        /// BOM 详情
        /// </summary>
        public BomDetail bomDetailEx { get; set; }
    }

}
