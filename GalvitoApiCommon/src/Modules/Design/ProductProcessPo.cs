/*
 * Plain record of a product process with name, int enable flag, responsible user held as both id
 * and name, memo and creation time.
 */
using System;
using System.ComponentModel.DataAnnotations;

using WebApiClient;
using WebApiClient.Attributes;
using Newtonsoft.Json;



namespace Galvito.Api.Common.Modules.Design
{
    public class ProductProcessPo
    {

        public int id { get; set; }

        public int sid { get; set; }

        /// <summary>
        /// 是否启用
        /// </summary>
        public int enable { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public String name { get; set; }

        /// <summary>
        /// 负责人
        /// </summary>
        public String respUserName { get; set; }

        /// <summary>
        /// 负责人
        /// </summary>
        public int respUserId { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public String memo { get; set; }
        
        /// <summary>
        /// Creation time is a long here, unlike Bom's strings and Routing's DateTime, so any
        /// conversion is up to the caller.
        /// </summary>
        public long createdTime { get; set; }
    }
}
