/*
 * Holds a BOM detail record as plain properties, with its parent BOM id, version and material
 * lines; it extends BasePo and adds no behavior of its own.
 */
using System;
using System.Collections.Generic;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;

using Galvito.Api.Common.Response;


namespace Galvito.Api.Common.Modules.Design
{
    /// <summary>
    /// BOM详情
    /// </summary>
    public class BomDetail : BasePo
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id { get; set; }

        /// <summary>
        /// BOM id
        /// </summary>
        public Nullable<int> bomId { get; set; }

        /// <summary>
        /// BOM 版本
        /// </summary>
        public String version { get; set; }

        public Nullable<int> userId { get; set; }

        public Nullable<int> createdUserId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public String memo { get; set; }

        public Nullable<int> state { get; set; }

        /// <summary>
        /// Material lines of this detail; as an auto-property it stays null until something assigns
        /// it, so readers should check before iterating.
        /// </summary>
        public List<BomDetailMaterial> items { get; set; }
    }
}
