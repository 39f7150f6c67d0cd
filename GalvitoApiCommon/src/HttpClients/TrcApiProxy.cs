/*
 * Implements ITrcApi by forwarding every call to an IApiInterceptor instead of doing the HTTP work
 * itself. Each method picks the MethodInfo at its own fixed slot in methods (0 to 38), boxes its
 * arguments into an object array in parameter order, and passes both, with this proxy, to
 * Intercept. The object that comes back is cast to the method's declared return type: ITask<...>
 * for slots 0 to 31 and Task<...> for slots 32 to 38. Apart from the two fields set in the
 * constructor, the proxy keeps no state.
 */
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
    /// Derives from WebApiClient's HttpApi, whose constructor is also given the interceptor.
    /// </summary>
    public class TrcApiProxy : HttpApi, ITrcApi
    {
        /// <summary>
        /// Used by every one of the 39 methods below and never replaced after construction.
        /// </summary>
        private readonly IApiInterceptor interceptor;
        /// <summary>
        /// The caller's array is stored as it is, not copied. Slot i must hold the interface method
        /// that the proxy method using index i stands for, and a caller that rewrites the array
        /// later changes what each method dispatches to.
        /// </summary>
        private readonly System.Reflection.MethodInfo[] methods;

        /// <summary>
        /// methods must hold at least 39 entries (slots 0 to 38), or later calls throw
        /// IndexOutOfRangeException.
        /// </summary>
        public TrcApiProxy(IApiInterceptor interceptor, System.Reflection.MethodInfo[] methods)
            : base(interceptor)
        {
            // The base constructor also receives the interceptor; this field is the one the
            // methods below call.
            this.interceptor = interceptor;
            // There is no null check: a null array fails with NullReferenceException on the first
            // call, not here, and a short array fails only when a missing slot is used.
            this.methods = methods;
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>> CreatProductBomAsync(Galvito.Api.Common.Modules.Design.Bom bom)
        {
            // If the order of methods changes, this call would run another endpoint's attributes
            // with these arguments.
            // Arguments are boxed in declaration order; the interceptor matches them to parameters
            // by position.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>>)this.interceptor.Intercept(this, this.methods[0], new object[] { bom });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>> GetProductBomByIdAsync(Int32 id)
        {
            // The Int32 id is boxed into the argument array, so the interceptor receives an
            // object, not an int.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>>)this.interceptor.Intercept(this, this.methods[1], new object[] { id });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>> UpdateProductBomAsync(Int32 id, Galvito.Api.Common.Modules.Design.Bom Prd)
        {
            // id goes at position 0 and the Bom at position 1; swapping them in the array would
            // hand each value to the wrong parameter.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.Bom>>)this.interceptor.Intercept(this, this.methods[2], new object[] { id, Prd });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>> CreatBomDetail(Galvito.Api.Common.Modules.Design.BomDetail po)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>>)this.interceptor.Intercept(this, this.methods[3], new object[] { po });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>> UpdateBomDetail(Int32 id, Galvito.Api.Common.Modules.Design.BomDetail po)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.BomDetail>>)this.interceptor.Intercept(this, this.methods[4], new object[] { id, po });
        }

        public WebApiClient.ITask<Rsp<Boolean>> PutBomDetailStatus(Int32 id, String status)
        {
            // The id is boxed and the status string is passed as it is; a null status goes through
            // as a null element.
            return (WebApiClient.ITask<Rsp<Boolean>>)this.interceptor.Intercept(this, this.methods[5], new object[] { id, status });
        }

        public WebApiClient.ITask<Rsp<Int32[]>> DeleteBomDetails(Int32[] data)
        {
            // The whole Int32[] is a single element: new object[] { data } gives an array of
            // length 1, not one element per id. A null data is passed as a null element.
            return (WebApiClient.ITask<Rsp<Int32[]>>)this.interceptor.Intercept(this, this.methods[6], new object[] { data });
        }

        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductAsync(Int32[] data)
        {
            // Slots 7 to 10 share this same shape, so only the slot index tells the interceptor
            // which delete endpoint to run.
            return (WebApiClient.ITask<Rsp<Int32[]>>)this.interceptor.Intercept(this, this.methods[7], new object[] { data });
        }

        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductBomAsync(Int32[] data)
        {
            return (WebApiClient.ITask<Rsp<Int32[]>>)this.interceptor.Intercept(this, this.methods[8], new object[] { data });
        }

        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductionOrderAsync(Int32[] data)
        {
            return (WebApiClient.ITask<Rsp<Int32[]>>)this.interceptor.Intercept(this, this.methods[9], new object[] { data });
        }

        public WebApiClient.ITask<Rsp<Int32[]>> DeleteProductProcessAsync(Int32[] data)
        {
            return (WebApiClient.ITask<Rsp<Int32[]>>)this.interceptor.Intercept(this, this.methods[10], new object[] { data });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialEx>> CreateMaterial(Galvito.Api.Common.Modules.Basic.MaterialPo material)
        {
            // The argument is a MaterialPo but the result is cast to ITask<Rsp<MaterialEx>>; if
            // Intercept returns anything else, the cast throws InvalidCastException.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialEx>>)this.interceptor.Intercept(this, this.methods[11], new object[] { material });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialPo>> GetMaterialByCodeAsync(String code)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Basic.MaterialPo>>)this.interceptor.Intercept(this, this.methods[12], new object[] { code });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderEx>> CreateBySheetAsync(Galvito.Api.Common.Modules.Process.ProductionOrderEx order)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderEx>>)this.interceptor.Intercept(this, this.methods[13], new object[] { order });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> CreateProductionOrderAsync(Galvito.Api.Common.Modules.Process.ProductionOrderPo order)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)this.interceptor.Intercept(this, this.methods[14], new object[] { order });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> GetProductionOrderByIdAsync(Int32 id)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)this.interceptor.Intercept(this, this.methods[15], new object[] { id });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> GetProductionOrderByOrderNumberAsync(String orderNumber)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)this.interceptor.Intercept(this, this.methods[16], new object[] { orderNumber });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>> UpdateProductionOrderAsync(Int32 id, Galvito.Api.Common.Modules.Process.ProductionOrderPo Prd)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>)this.interceptor.Intercept(this, this.methods[17], new object[] { id, Prd });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo[]>> ListProductInExactAsync(String code, String name, String excode, String spec)
        {
            // Four strings at positions 0 to 3, in the order code, name, excode, spec; any of them
            // may be null and is passed as a null element.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo[]>>)this.interceptor.Intercept(this, this.methods[18], new object[] { code, name, excode, spec });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> CreateProductAsync(Galvito.Api.Common.Modules.Design.ProductPo product)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[19], new object[] { product });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> CreateProductByMaterialsAsync(Galvito.Api.Common.Modules.Design.ProductPo product)
        {
            // Same signature as CreateProductAsync; only slots 19 and 20 keep the two apart, so
            // swapping those indexes would silently swap the endpoints.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[20], new object[] { product });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetMaterialCodeAsync(String code)
        {
            // Slots 21 to 23 each take one string code and return the same type, so the slot alone
            // decides which lookup runs.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[21], new object[] { code });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetProductByCodeAsync(String code)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[22], new object[] { code });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetProductByExCodeAsync(String code)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[23], new object[] { code });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> GetProductByIdAsync(Int32 id)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[24], new object[] { id });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>> UpdateProductAsync(Int32 id, Galvito.Api.Common.Modules.Design.ProductPo Prd)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductPo>>)this.interceptor.Intercept(this, this.methods[25], new object[] { id, Prd });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>> CreatProductProcessAsync(String Json)
        {
            // The Json string is passed as one plain argument; this method neither serializes nor
            // checks it.
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>>)this.interceptor.Intercept(this, this.methods[26], new object[] { Json });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>> GetProductProcessByIdAsync(Int32 id)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>>)this.interceptor.Intercept(this, this.methods[27], new object[] { id });
        }

        public WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>> UpdateProductProcessAsync(Int32 id, Galvito.Api.Common.Modules.Design.ProductProcessPo Prd)
        {
            return (WebApiClient.ITask<Rsp<Galvito.Api.Common.Modules.Design.ProductProcessPo>>)this.interceptor.Intercept(this, this.methods[28], new object[] { id, Prd });
        }

        public WebApiClient.ITask<System.String> GetOverviewAsync()
        {
            // No parameters, so a new empty array is passed rather than null; the interceptor gets
            // an array from every method.
            return (WebApiClient.ITask<System.String>)this.interceptor.Intercept(this, this.methods[29], new object[] { });
        }

        public WebApiClient.ITask<System.String> GetUserInfoAsync()
        {
            // Neither this nor GetUserMeAsync takes a CancellationToken, so the argument array
            // stays empty.
            return (WebApiClient.ITask<System.String>)this.interceptor.Intercept(this, this.methods[30], new object[] { });
        }

        public WebApiClient.ITask<UserPo> GetUserMeAsync()
        {
            return (WebApiClient.ITask<UserPo>)this.interceptor.Intercept(this, this.methods[31], new object[] { });
        }

        public System.Threading.Tasks.Task<Rsp<System.Collections.Generic.List<Galvito.Api.Common.Modules.Process.Routing>>> ListRoutingAsync()
        {
            // From slot 32 on, the result is cast to Task<...> instead of ITask<...>. The cast
            // succeeds only if Intercept returns an object of that Task type; otherwise it throws
            // InvalidCastException right at the call, before anything is awaited.
            return (System.Threading.Tasks.Task<Rsp<System.Collections.Generic.List<Galvito.Api.Common.Modules.Process.Routing>>>)this.interceptor.Intercept(this, this.methods[32], new object[] { });
        }

        /// <summary>
        /// Slot 33; the product id, then six strings in positional order, returning a Task.
        /// </summary>
        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>> GetProductBomDetailPageAsync(Int32 id, String pn, String ps, String search, String sf, String st, String type)
        {
            return (System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>>)this.interceptor.Intercept(this, this.methods[33], new object[] { id, pn, ps, search, sf, st, type });
        }

        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>> GetProductBomPageAsync(String pn, String ps, String search, String sf, String st, String type)
        {
            // Six strings with search third. GetProductionOrderPageAsync and
            // GetProductProcessPageAsync put sf and st before search, so arguments must follow
            // each signature, not one shared order.
            return (System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.Bom>>>)this.interceptor.Intercept(this, this.methods[34], new object[] { pn, ps, search, sf, st, type });
        }

        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>> GetProductionOrderPageAsync(String pn, String ps, String sf, String st, String search, String type)
        {
            return (System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.ProductionOrderPo>>>)this.interceptor.Intercept(this, this.methods[35], new object[] { pn, ps, sf, st, search, type });
        }

        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductPo>>> GetProductPageAsync(String pn, String ps, String search, String flt, Boolean useless, String sf, String st, String type)
        {
            // Eight elements; the Boolean useless is boxed at position 4, between flt and sf.
            return (System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductPo>>>)this.interceptor.Intercept(this, this.methods[36], new object[] { pn, ps, search, flt, useless, sf, st, type });
        }

        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductProcessPo>>> GetProductProcessPageAsync(String pn, String ps, String sf, String st, String search, String type)
        {
            // Same order as slot 35: pn, ps, sf, st, search, type.
            return (System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Design.ProductProcessPo>>>)this.interceptor.Intercept(this, this.methods[37], new object[] { pn, ps, sf, st, search, type });
        }

        public System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.Routing>>> GetRoutingPageAsync(String pn, String ps, String sf, String st, String search)
        {
            // Slot 38 is the highest index any method uses; the routing page takes five strings
            // and no type argument.
            return (System.Threading.Tasks.Task<Rsp<PageInfo<Galvito.Api.Common.Modules.Process.Routing>>>)this.interceptor.Intercept(this, this.methods[38], new object[] { pn, ps, sf, st, search });
        }
    }
}
