// 替身：代替 WebApiClient 库的请求特性与过滤器接口，只含本项目调用的成员。
using System;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient.Contexts;

namespace WebApiClient
{
    /// <summary>
    /// 请求前后执行的过滤器
    /// </summary>
    public interface IApiActionFilter
    {
        Task OnBeginRequestAsync(ApiActionContext context);

        Task OnEndRequestAsync(ApiActionContext context);
    }

    /// <summary>
    /// 请求的方法和相对路径，路径里的 {name} 由同名参数填入
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public abstract class HttpMethodAttribute : Attribute
    {
        protected HttpMethodAttribute(HttpMethod method, string path)
        {
            this.Method = method;
            this.Path = path;
        }

        public HttpMethod Method { get; private set; }

        public string Path { get; private set; }
    }

    public class HttpGetAttribute : HttpMethodAttribute
    {
        public HttpGetAttribute(string path) : base(HttpMethod.Get, path)
        {
        }
    }

    public class HttpPostAttribute : HttpMethodAttribute
    {
        public HttpPostAttribute(string path) : base(HttpMethod.Post, path)
        {
        }
    }

    public class HttpPutAttribute : HttpMethodAttribute
    {
        public HttpPutAttribute(string path) : base(HttpMethod.Put, path)
        {
        }
    }

    public class HttpDeleteAttribute : HttpMethodAttribute
    {
        public HttpDeleteAttribute(string path) : base(HttpMethod.Delete, path)
        {
        }
    }

    /// <summary>
    /// 请求的超时时间（毫秒）
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class TimeoutAttribute : Attribute
    {
        public TimeoutAttribute(int milliseconds)
        {
            this.Milliseconds = milliseconds;
        }

        public int Milliseconds { get; private set; }
    }
}

namespace WebApiClient.Attributes
{
    /// <summary>
    /// 参数作为 json 请求体
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class JsonContentAttribute : Attribute
    {
    }

    /// <summary>
    /// 已经序列化的 json 文本，原样作为请求体
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class RawJsonContentAttribute : Attribute
    {
    }

    /// <summary>
    /// 参数作为 x-www-form-urlencoded 请求体的一个字段
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public class FormFieldAttribute : Attribute
    {
    }

    /// <summary>
    /// 写在接口或方法上的过滤器
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Method)]
    public abstract class ApiActionFilterAttribute : Attribute, IApiActionFilter
    {
        public abstract Task OnBeginRequestAsync(ApiActionContext context);

        public abstract Task OnEndRequestAsync(ApiActionContext context);
    }
}

namespace WebApiClient.DataAnnotations
{
    /// <summary>
    /// 值为 null 时不写出该属性
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class IgnoreWhenNullAttribute : Attribute
    {
    }
}

namespace WebApiClient.Contexts
{
    /// <summary>
    /// 一次请求的上下文
    /// </summary>
    public class ApiActionContext
    {
        public HttpRequestMessage RequestMessage { get; set; }

        /// <summary>
        /// 请求失败、没有收到回复时为 null
        /// </summary>
        public HttpResponseMessage ResponseMessage { get; set; }
    }
}
