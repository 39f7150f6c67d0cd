/*
 * User record holding a name and a nested Principal, plus sid from BasePo. GlobalConfig.SsnUser
 * holds one, and ToString writes it as JSON, principal included.
 */
using Galvito.Api.Common;
using Galvito.Api.Common.Response;
using Newtonsoft.Json;

namespace Galvito.Api.Common
{
    public class UserPo: BasePo
    {
        public string name {
            get => _name;
            set => _name = value;
        }
        private string _name;

        public Principal principal {
            get => _principal;
            set => _principal = value;
        }
        private Principal _principal;

        public override string ToString() {
            return JsonConvert.SerializeObject(this);
        }
    }
}
