/*
 * Extends Bom with a list of its BomDetail records, adding no other fields or logic.
 */
using System.Collections.Generic;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Design
{
    /// <summary>
    /// BOM
    /// </summary>
    public class BomEx : Bom
    {
        public List<BomDetail> items { get; set; }
    }
}
