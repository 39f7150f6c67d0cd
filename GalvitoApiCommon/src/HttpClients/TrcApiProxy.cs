using System;
using System.Net.Http;

using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Parameterables;

using Galvito.Api.Common.Modules.Design;
using Galvito.Api.Common.Modules.Basic;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galvito.Api.Common.Modules.Process;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// Proxy for ITrcApi: each method packs its arguments and hands them to the interceptor, which
    /// builds and sends the request.
    /// </summary>
    public class TrcApiProxy : HttpApi, ITrcApi
    {
        /// <summary>
        /// Shared by every method and also passed to the HttpApi base, so the proxy and base use
        /// the same interceptor.
        /// </summary>
        private readonly IApiInterceptor interceptor;
        /// <summary>
        /// Indexed by position; each proxy method uses a fixed slot, so this array must list the
        /// interface methods in exactly that order.
        /// </summary>
        private readonly System.Reflection.MethodInfo[] methods;

        /// <summary>
        /// value1 must hold at least 39 entries (slots 0 to 38), or later calls throw
        /// IndexOutOfRangeException.
        /// </summary>
        public TrcApiProxy(IApiInterceptor value0, System.Reflection.MethodInfo[] value1)
            : base(value0)
        {
            this.interceptor = value0;
            this.methods = value1;
        }

        /// <summary>
        /// Slot 0. The returned object is whatever the interceptor built; the cast fails if it is
        /// not this ITask type.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>> CreatProductBomAsync(Galvito.Api.Common.Modules.Design.Bom value0)
        {
            var intercept = this.interceptor;
            var target = this;
            // If the order of methods changes, this call would run another endpoint's attributes
            // with these arguments.
            var method = this.methods[0];
            // Arguments are boxed in declaration order; the interceptor matches them to parameters
            // by position.
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 1; the Int32 id is boxed into the argument array.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>> GetProductBomByIdAsync(Int32 value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[1];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 2; the id comes before the body, matching the interface parameter order.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>> UpdateProductBomAsync(Int32 value0, Galvito.Api.Common.Modules.Design.Bom value1)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[2];
            var arguments = new object[] { value0, value1 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 3.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>> CreatBomDetail(Galvito.Api.Common.Modules.Design.BomDetail value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[3];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 4; id first, then the detail body.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>> UpdateBomDetail(Int32 value0, Galvito.Api.Common.Modules.Design.BomDetail value1)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[4];
            var arguments = new object[] { value0, value1 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 5; sends an id and a status string and returns a Boolean wrapped in Rsp.
        /// </summary>
        public WebApiClient.ITask<Rsp<Boolean>> PutBomDetailStatus(Int32 value0, String value1)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[5];
            var arguments = new object[] { value0, value1 };
            return ((WebApiClient.ITask<Rsp<Boolean>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 6. The array is passed as one argument, so the array itself is the single element
        /// of arguments, not spread out.
        /// </summary>
        public WebApiClient.ITask<Rsp<Int32[]>> DeleteBomDetails(Int32[] value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[6];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Int32[]>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 7; one Int32 array, which is wrapped as a single argument.
        /// </summary>
        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductAsync(Int32[] value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[7];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Int32[]>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 8; one Int32 array.
        /// </summary>
        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductBomAsync(Int32[] value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[8];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Int32[]>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 9; one Int32 array.
        /// </summary>
        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductionOrderAsync(Int32[] value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[9];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Int32[]>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 10; one Int32 array.
        /// </summary>
        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductProcessAsync(Int32[] value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[10];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Int32[]>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 11; the request type is MaterialPo but the result type is MaterialEx.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialEx>> CreateMaterial(Galvito.Api.Common.Modules.Basic.MaterialPo value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[11];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialEx>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 12.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialPo>> GetMaterialByCodeAsync(String value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[12];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 13.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderEx>> CreateBySheetAsync(Galvito.Api.Common.Modules.Process.ProductionOrderEx value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[13];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderEx>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 14.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> CreateProductionOrderAsync(Galvito.Api.Common.Modules.Process.ProductionOrderPo value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[14];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 15.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> GetProductionOrderByIdAsync(Int32 value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[15];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 16.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> GetProductionOrderByOrderNumberAsync(String value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[16];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 17; id first, then the order body.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> UpdateProductionOrderAsync(Int32 value0, Galvito.Api.Common.Modules.Process.ProductionOrderPo value1)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[17];
            var arguments = new object[] { value0, value1 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 18; all four strings are passed as given, including null.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo[]>> ListProductInExactAsync(String value0, String value1, String value2, String value3)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[18];
            var arguments = new object[] { value0, value1, value2, value3 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo[]>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 19.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> CreateProductAsync(Galvito.Api.Common.Modules.Design.ProductPo value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[19];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 20.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> CreateProductByMaterialsAsync(Galvito.Api.Common.Modules.Design.ProductPo value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[20];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 21; despite its name, the result type is ProductPo.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetMaterialCodeAsync(String value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[21];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 22.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetProductByCodeAsync(String value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[22];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 23.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetProductByExCodeAsync(String value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[23];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 24.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetProductByIdAsync(Int32 value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[24];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 25; id first, then the product body.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> UpdateProductAsync(Int32 value0, Galvito.Api.Common.Modules.Design.ProductPo value1)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[25];
            var arguments = new object[] { value0, value1 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 26; the only argument is a string, not a ProductProcessPo.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>> CreatProductProcessAsync(String value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[26];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 27.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>> GetProductProcessByIdAsync(Int32 value0)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[27];
            var arguments = new object[] { value0 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 28.
        /// </summary>
        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>> UpdateProductProcessAsync(Int32 value0, Galvito.Api.Common.Modules.Design.ProductProcessPo value1)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[28];
            var arguments = new object[] { value0, value1 };
            return ((WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 29; no parameters, so the argument array is empty, not null.
        /// </summary>
        public WebApiClient.ITask<System.String> GetOverviewAsync()
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[29];
            var arguments = new object[] { };
            return ((WebApiClient.ITask<System.String>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 30; this ITrcApi overload has no CancellationToken, unlike the IBasApi one.
        /// </summary>
        public WebApiClient.ITask<System.String> GetUserInfoAsync()
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[30];
            var arguments = new object[] { };
            return ((WebApiClient.ITask<System.String>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 31.
        /// </summary>
        public WebApiClient.ITask<UserPo> GetUserMeAsync()
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[31];
            var arguments = new object[] { };
            return ((WebApiClient.ITask<UserPo>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 32. This one returns Task rather than ITask, so the interceptor's result must also
        /// be a Task of this type or the cast throws.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<System.Collections.Generic.List<Galvito.Api.Common.Modules.Process.Routing>>> ListRoutingAsync()
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[32];
            var arguments = new object[] { };
            return ((System.Threading.Tasks.Task<Rsp<System.Collections.Generic.List<Galvito.Api.Common.Modules.Process.Routing>>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 33; the product id, then six strings in positional order, returning a Task.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>> GetProductBomDetailPageAsync(Int32 value0, String value1, String value2, String value3, String value4, String value5, String value6)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[33];
            var arguments = new object[] { value0, value1, value2, value3, value4, value5, value6 };
            return ((System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 34.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>> GetProductBomPageAsync(String value0, String value1, String value2, String value3, String value4, String value5)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[34];
            var arguments = new object[] { value0, value1, value2, value3, value4, value5 };
            return ((System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 35.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>> GetProductionOrderPageAsync(String value0, String value1, String value2, String value3, String value4, String value5)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[35];
            var arguments = new object[] { value0, value1, value2, value3, value4, value5 };
            return ((System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 36; eight arguments, the fifth one a Boolean that is boxed.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductPo>>> GetProductPageAsync(String value0, String value1, String value2, String value3, Boolean value4, String value5, String value6, String value7)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[36];
            var arguments = new object[] { value0, value1, value2, value3, value4, value5, value6, value7 };
            return ((System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductPo>>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 37.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductProcessPo>>> GetProductProcessPageAsync(String value0, String value1, String value2, String value3, String value4, String value5)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[37];
            var arguments = new object[] { value0, value1, value2, value3, value4, value5 };
            return ((System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductProcessPo>>>)(intercept.Intercept(target, method, arguments)));
        }

        /// <summary>
        /// Slot 38, the highest index, so it sets the minimum length of methods.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.Routing>>> GetRoutingPageAsync(String value0, String value1, String value2, String value3, String value4)
        {
            var intercept = this.interceptor;
            var target = this;
            var method = this.methods[38];
            var arguments = new object[] { value0, value1, value2, value3, value4 };
            return ((System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.Routing>>>)(intercept.Intercept(target, method, arguments)));
        }
    }
}
