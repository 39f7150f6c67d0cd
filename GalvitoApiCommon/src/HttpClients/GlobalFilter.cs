using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Contexts;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// 全局特性
    /// </summary>
    public class GlobalFilter : IApiActionFilter
    {
        /// <summary>
        /// 请求前
        /// </summary>
        /// <param name="context">请求上下文</param>
        /// <returns></returns>
        public Task OnBeginRequestAsync(ApiActionContext context)
        {
            // Does nothing before a request; it is a hook point, and returning a completed task
            // keeps the pipeline moving without delay.
            return Task.CompletedTask;
        }

        /// <summary>
        /// 请求后
        /// </summary>
        /// <param name="context">请求上下文</param>
        /// <returns></returns>
        public Task OnEndRequestAsync(ApiActionContext context)
        {
            // Does nothing after a request either.
            return Task.CompletedTask;
        }
    }
}
