// 替身：代替 WebApiClient 库的拦截器与运行时代理，按接口方法上的特性发出真实的 http 请求。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using WebApiClient.Attributes;
using WebApiClient.Contexts;
using WebApiClient.Parameterables;

namespace WebApiClient
{
    /// <summary>
    /// 代理把每次调用交给拦截器
    /// </summary>
    public interface IApiInterceptor
    {
        /// <summary>
        /// 执行调用，返回方法声明的 ITask 或 Task
        /// </summary>
        object Intercept(object target, MethodInfo method, object[] arguments);
    }

    /// <summary>
    /// 按方法的特性和参数构造请求、执行过滤器、发送并读取回复
    /// </summary>
    public class ApiInterceptor : IApiInterceptor
    {
        private static readonly MethodInfo invokeMethod = typeof(ApiInterceptor).GetMethod("InvokeAsync", BindingFlags.NonPublic | BindingFlags.Instance);
        private readonly HttpApiConfig config;
        private readonly HttpClient client;

        public ApiInterceptor(HttpApiConfig config, bool keepCookieContainer)
        {
            this.config = config;
            this.client = new HttpClient(new HttpClientHandler() { UseCookies = keepCookieContainer });
            this.client.Timeout = Timeout.InfiniteTimeSpan;
        }

        /// <summary>
        /// 编译期代理类的 methods 数组的顺序：先按写出的返回类型，再按方法名
        /// </summary>
        public static MethodInfo[] ProxyMethodOrder(Type interfaceType)
        {
            return interfaceType.GetMethods()
                .OrderBy(m => WrittenName(m.ReturnType).ToLowerInvariant(), StringComparer.Ordinal)
                .ThenBy(m => m.Name.ToLowerInvariant(), StringComparer.Ordinal)
                .ToArray();
        }

        private static string WrittenName(Type type)
        {
            if (!type.IsGenericType)
            {
                return type.Name;
            }
            return type.Name + "[" + string.Join(",", type.GetGenericArguments().Select(WrittenName)) + "]";
        }

        public object Intercept(object target, MethodInfo method, object[] arguments)
        {
            var resultType = method.ReturnType.GetGenericArguments()[0];
            var task = invokeMethod.MakeGenericMethod(resultType).Invoke(this, new object[] { method, arguments });
            if (method.ReturnType.GetGenericTypeDefinition() == typeof(Task<>))
            {
                return task;
            }
            return Activator.CreateInstance(typeof(ApiTask<>).MakeGenericType(resultType), task);
        }

        private async Task<TResult> InvokeAsync<TResult>(MethodInfo method, object[] arguments)
        {
            var cancellation = CancellationToken.None;
            var context = new ApiActionContext() { RequestMessage = CreateRequest(method, arguments, ref cancellation) };
            var filters = config.GlobalFilters
                .Concat(method.DeclaringType.GetCustomAttributes<ApiActionFilterAttribute>())
                .Concat(method.GetCustomAttributes<ApiActionFilterAttribute>())
                .ToList();
            foreach (var filter in filters)
            {
                await filter.OnBeginRequestAsync(context).ConfigureAwait(false);
            }
            using (var source = CancellationTokenSource.CreateLinkedTokenSource(cancellation))
            {
                var timeout = method.GetCustomAttribute<TimeoutAttribute>();
                if (timeout != null)
                {
                    source.CancelAfter(timeout.Milliseconds);
                }
                context.ResponseMessage = await client.SendAsync(context.RequestMessage, source.Token).ConfigureAwait(false);
            }
            foreach (var filter in filters)
            {
                await filter.OnEndRequestAsync(context).ConfigureAwait(false);
            }

            var response = context.ResponseMessage;
            if (!response.IsSuccessStatusCode)
            {
                throw new HttpRequestException(string.Format("{0} {1} 返回 {2} {3}", context.RequestMessage.Method, context.RequestMessage.RequestUri, (int)response.StatusCode, response.ReasonPhrase));
            }
            object result;
            if (typeof(TResult) == typeof(HttpResponseFile))
            {
                result = new HttpResponseFile(response);
            }
            else
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                result = typeof(TResult) == typeof(string) ? body : config.JsonFormatter.Deserialize(body, typeof(TResult));
            }
            return (TResult)result;
        }

        /// <summary>
        /// 路径参数填入路径，JsonContent 参数作为 json 请求体，RawJsonContent 参数原样作为 json 请求体，
        /// FormField 参数作为表单字段，文件作为 multipart 文件部分，CancellationToken 用于取消，
        /// 其余简单值和对象的公共属性作为查询参数（null 不写）
        /// </summary>
        private HttpRequestMessage CreateRequest(MethodInfo method, object[] arguments, ref CancellationToken cancellation)
        {
            var http = method.GetCustomAttribute<HttpMethodAttribute>();
            var path = http.Path;
            var query = new List<string>();
            var form = new List<KeyValuePair<string, string>>();
            HttpContent content = null;
            MultipartFormDataContent multipart = null;
            var parameters = method.GetParameters();
            for (var i = 0; i < parameters.Length; i++)
            {
                var name = parameters[i].Name;
                var value = arguments[i];
                if (value is CancellationToken)
                {
                    cancellation = (CancellationToken)value;
                }
                else if (path.Contains("{" + name + "}"))
                {
                    path = path.Replace("{" + name + "}", Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
                else if (parameters[i].IsDefined(typeof(JsonContentAttribute)))
                {
                    content = new StringContent(config.JsonFormatter.Serialize(value, config.FormatOptions), Encoding.UTF8, "application/json");
                }
                else if (parameters[i].IsDefined(typeof(RawJsonContentAttribute)))
                {
                    content = new StringContent((string)value, Encoding.UTF8, "application/json");
                }
                else if (parameters[i].IsDefined(typeof(FormFieldAttribute)))
                {
                    form.Add(new KeyValuePair<string, string>(name, Convert.ToString(value, CultureInfo.InvariantCulture)));
                }
                else if (value is MulitpartFile)
                {
                    var file = (MulitpartFile)value;
                    multipart = multipart ?? new MultipartFormDataContent();
                    multipart.Add(file.ToContent(), name, file.FileName);
                }
                else if (value != null && IsSimple(value.GetType()))
                {
                    AddQuery(query, name, value);
                }
                else if (value != null)
                {
                    foreach (var property in value.GetType().GetProperties())
                    {
                        AddQuery(query, property.Name, property.GetValue(value));
                    }
                }
            }
            var uri = new Uri(config.HttpHost, query.Count == 0 ? path : path + "?" + string.Join("&", query));
            if (form.Count > 0)
            {
                content = new FormUrlEncodedContent(form);
            }
            return new HttpRequestMessage(http.Method, uri) { Content = multipart ?? content };
        }

        private static bool IsSimple(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime);
        }

        private static void AddQuery(List<string> query, string name, object value)
        {
            if (value != null)
            {
                query.Add(Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture)));
            }
        }
    }

    /// <summary>
    /// 没有编译期代理类的接口在运行时生成的代理
    /// </summary>
    internal class InterfaceProxy : RealProxy
    {
        private readonly IApiInterceptor interceptor;

        public InterfaceProxy(Type interfaceType, IApiInterceptor interceptor) : base(interfaceType)
        {
            this.interceptor = interceptor;
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            try
            {
                var result = interceptor.Intercept(GetTransparentProxy(), (MethodInfo)call.MethodBase, call.Args);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }
        }
    }
}
