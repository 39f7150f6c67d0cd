/*
 * Logs each WebApiClient call it is attached to through log4net. Before the request it writes the
 * method and URI at Info, then the headers and body at Debug; after the response it writes the
 * status code and body at Info. Bodies are read as text, and each CRLF pair becomes " | " so a
 * body stays on one log line.
 */
using log4net;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Contexts;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// 日志记录特性
    /// </summary>
    public class LogerFilter : ApiActionFilterAttribute
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(LogerFilter));

        /// <summary>
        /// 请求前
        /// </summary>
        /// <param name="context">请求上下文</param>
        /// <returns></returns>
        public override async Task OnBeginRequestAsync(ApiActionContext context)
        {
            var message = context.RequestMessage;
            logger.Info("➤调用开始==>");
            logger.Info(string.Format("➤请求地址==>{0} {1}", message.Method, message.RequestUri));
            // Drops the Authorization header, compared case-insensitively, so its value is not
            // written to the log; each remaining header becomes "Name: v1, v2".
            var headers = message.Headers
                .Where(h => !string.Equals(h.Key, "Authorization", StringComparison.OrdinalIgnoreCase))
                .Select(h => h.Key + ": " + string.Join(", ", h.Value));
            logger.Debug("➤请求头信息==>" + string.Join(" | ", headers));

            var requestBody = "";
            if (message.Content != null)
            {
                requestBody = await message.Content.ReadAsStringAsync().ConfigureAwait(false);
            }
            logger.Debug("➤请求规则==>" + requestBody.Replace("\r\n", " | "));
        }

        /// <summary>
        /// 请求后
        /// </summary>
        /// <param name="context">请求上下文</param>
        /// <returns></returns>
        public override async Task OnEndRequestAsync(ApiActionContext context)
        {
            var message = context.ResponseMessage;
            // When there is no ResponseMessage, nothing is logged after the request.
            if (message != null)
            {
                var responseBody = "";
                if (message.Content != null)
                {
                    responseBody = await message.Content.ReadAsStringAsync().ConfigureAwait(false);
                }

                logger.Info(string.Format("➤响应请求StatusCode==>{0} {1}，响应请求内容==>{2}", (int)message.StatusCode, message.StatusCode, responseBody.Replace("\r\n", " | ")));
            }
        }
    }
}
