/*
 * Describes a production order as a plain data object. Each property wraps a private field with no
 * checks, and ToString serializes the instance with Json.NET. The lowercase property names appear
 * unchanged as JSON keys.
 */
using Galvito.Api.Common.Response;
using Newtonsoft.Json;
using System;

namespace Galvito.Api.Common.Modules.Process
{
    public class ProductionOrderPo : BasePo
    {
        /// <summary        
        /// 生产工单        
        /// </summary        
        private int _id;
        /// <summary
        /// id
        /// </summary
        public int id
        {
            get { return _id; }
            set { _id = value; }

        }
        /// <summary>
        /// A new instance holds 0 here until it is set.
        /// </summary>
        private int _parentId;
        /// <summary
        /// 父工单id
        /// </summary
        public int parentId
        {
            get { return _parentId; }
            set { _parentId = value; }

        }
        /// <summary>
        /// Free-form string: the setter does not restrict it to the three types listed in its
        /// comment.
        /// </summary>
        private string _module;
        /// <summary
        /// 工单类型：manufacturing/occurrence/maintenance
        /// </summary
        public string module
        {
            get { return _module; }
            set { _module = value; }

        }
        private int _relatedId;
        /// <summary
        /// 任务id（工艺id/维修计划id）
        /// </summary
        public int relatedId
        {
            get { return _relatedId; }
            set { _relatedId = value; }

        }
        private int _routingId;
        /// <summary
        /// 产品工艺路线ID
        /// </summary
        public int routingId
        {
            get { return _routingId; }
            set { _routingId = value; }

        }
        private int _major;
        /// <summary
        /// 产品版本
        /// </summary
        public int major
        {
            get { return _major; }
            set { _major = value; }

        }
        private int _ordinal;
        public int ordinal
        {
            get { return _ordinal; }
            set { _ordinal = value; }

        }
        private string _orderNumber;
        /// <summary
        /// 工单编号
        /// </summary
        public string orderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }

        }
        /// <summary>
        /// The three quantities are decimal and independent: nothing here keeps qtyDone or
        /// qtyReleased within qtyToBuild.
        /// </summary>
        private decimal _qtyDone;
        /// <summary
        /// 完成数量
        /// </summary
        public decimal qtyDone
        {
            get { return _qtyDone; }
            set { _qtyDone = value; }

        }
        private decimal _qtyReleased;
        /// <summary
        /// 已经执行数量
        /// </summary
        public decimal qtyReleased
        {
            get { return _qtyReleased; }
            set { _qtyReleased = value; }

        }
        private decimal _qtyToBuild;
        /// <summary
        /// 计划生产数量
        /// </summary
        public decimal qtyToBuild
        {
            get { return _qtyToBuild; }
            set { _qtyToBuild = value; }

        }
        /// <summary>
        /// When unset, plannedStart and plannedEnd hold DateTime.MinValue and are serialized as
        /// that value rather than omitted.
        /// </summary>
        private DateTime _plannedStart;
        /// <summary
        /// 预计开始时间
        /// </summary
        public DateTime plannedStart
        {
            get { return _plannedStart; }
            set { _plannedStart = value; }

        }
        private DateTime _plannedEnd;
        /// <summary
        /// 预计结束时间
        /// </summary
        public DateTime plannedEnd
        {
            get { return _plannedEnd; }
            set { _plannedEnd = value; }

        }
        /// <summary>
        /// Unlike the planned times, this is a nested DateRange object that stays null until
        /// assigned, so the JSON for a new order shows actual as null.
        /// </summary>
        private DateRange _actual;
        /// <summary
        /// 实际开始时间和结束时间
        /// </summary
        public DateRange actual
        {
            get { return _actual; }
            set { _actual = value; }

        }
        /// <summary>
        /// 转换为JSON格式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Any public properties inherited from BasePo are written too, because Json.NET
            // serializes every public property of the instance.
            return JsonConvert.SerializeObject(this);
        }
    }
}
