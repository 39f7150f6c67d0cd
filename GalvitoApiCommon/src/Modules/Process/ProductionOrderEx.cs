/*
 * Extends a production order with a product code, a product name and BOM material lines, and
 * renders the whole object as JSON.
 */
using Galvito.Api.Common.Modules.Design;
using Galvito.Api.Common.Response;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Galvito.Api.Common.Modules.Process
{
    public class ProductionOrderEx : ProductionOrderPo
    {
        public string productCode { get; set; }
        public string productName { get; set; }
        /// <summary>
        /// Starts as an empty list, so a new order serializes boms as [] rather than null.
        /// </summary>
        private List<BomDetailMaterial> _boms = new List<BomDetailMaterial>();
        public List<BomDetailMaterial> boms
        {
            get { return _boms; }
            set { _boms = value; }
        }

        /// <summary>
        /// 转换为JSON格式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
