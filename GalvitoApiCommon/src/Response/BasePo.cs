/*
 * Base for records that carry an optional site id. ToString serializes the runtime object to JSON,
 * subclass fields included.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace Galvito.Api.Common.Response
{
    public class BasePo
    {
        /// siteId (integer, optional),
        public int? sid {
            get => _sid;
            set => _sid = value;
        }
        private int? _sid;


        public override string ToString() {
            return JsonConvert.SerializeObject(this);
        }
    }
}
