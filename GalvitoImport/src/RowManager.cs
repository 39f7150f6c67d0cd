/*
 * Sends checked spreadsheet data to the server through ApiManager.instance.TrcApi, one material or
 * one production order per call, from a single lazily created instance. Each call catches any
 * exception, logs it with the row index or order number, and returns null. Callers therefore test
 * the result for null instead of catching.
 */
using System;
using System.Threading.Tasks;
using Galvito.Api.Common.HttpClients;
using Galvito.Api.Common.Modules.Basic;
using Galvito.Api.Common.Modules.Process;
using log4net;

namespace Galvito.Import
{
    /// <summary>
    /// 把验证后的数据导入到系统
    /// </summary>
    public class RowManager
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RowManager));
        private static RowManager instance;

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static RowManager getInstance()
        {
            if (instance == null)
            {
                instance = new RowManager();
            }
            return instance;
        }

        /// <summary>
        /// 新增该行的物料（BOM专属物料）
        /// </summary>
        /// <returns>新增的物料，失败时为null</returns>
        public async Task<MaterialEx> Upload(GalvetraMaterialRow row)
        {
            try
            {
                var material = new MaterialPo() { code = row.MaterialCode, name = row.MaterialName, major = 1 };
                var rsp = await ApiManager.instance.TrcApi.CreateMaterial(material);
                // A null response also gives null, so a null result does not show whether the
                // server sent nothing or the call threw.
                return rsp?.data;
            }
            catch (Exception ex)
            {
                log.Error(string.Format("第{0}行物料导入失败", row.Index), ex);
                return null;
            }
        }

        /// <summary>
        /// 新增生产订单及其BOM
        /// </summary>
        /// <returns>新增的生产订单，失败时为null</returns>
        public async Task<ProductionOrderEx> ImportProductionOrder(ProductionOrderEx order)
        {
            try
            {
                // The whole order, including its BOM, goes to the server in one request; nothing
                // is split by row here.
                var rsp = await ApiManager.instance.TrcApi.CreateBySheetAsync(order);
                return rsp?.data;
            }
            catch (Exception ex)
            {
                log.Error("生产订单导入失败：" + order.orderNumber, ex);
                return null;
            }
        }
    }
}
