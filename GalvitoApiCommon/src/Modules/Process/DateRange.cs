/*
 * Holds a start and end time, used for a production order's actual period, and renders itself as
 * JSON.
 */
using Newtonsoft.Json;
using System;

namespace Galvito.Api.Common.Modules.Process
{
    public class DateRange
    {
        private DateTime _startDate;
        public DateTime startDate
        {
            get { return _startDate; }
            set { _startDate = value; }

        }
        private DateTime _endDate;
        public DateTime endDate
        {
            get { return _endDate; }
            set { _endDate = value; }

        }
        /// <summary>
        /// 转换为JSON格式
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Property names are serialized as written, so the JSON keys are startDate and
            // endDate.
            return JsonConvert.SerializeObject(this);
        }
    }
}
