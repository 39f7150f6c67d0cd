namespace Galvito.Import
{
    /// <summary>
    /// 工作簿的表名和生产订单表的行标签
    /// </summary>
    public class Const
    {
        /// <summary>
        /// 生产订单表
        /// </summary>
        public const string productionOrderMaterial = "生产订单";

        /// <summary>
        /// 物料用量表
        /// </summary>
        public const string computeQuantity = "用量计算";

        /// <summary>
        /// 值为"物料编码_物料名称"的行
        /// </summary>
        public const string orderMaterial = "订单物料";

        /// <summary>
        /// 值为"数量_单位"的行，读作生产数量
        /// </summary>
        public const string productionQuantity = "生产数量";

        /// <summary>
        /// 基本完成日期
        /// </summary>
        public const string basicFinishDate = "基本完成日期";
    }
}
