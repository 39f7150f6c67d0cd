// 替身：代替 WebApiClient 库的客户端配置，只含本项目调用的成员。
using System;
using System.Collections.Generic;
using WebApiClient.Defaults;

namespace WebApiClient
{
    /// <summary>
    /// 一个接口客户端的配置
    /// </summary>
    public class HttpApiConfig
    {
        /// <summary>
        /// 请求的服务器地址，接口上的相对路径拼在它后面
        /// </summary>
        public Uri HttpHost { get; set; }

        /// <summary>
        /// 请求体的 json 格式选项
        /// </summary>
        public FormatOptions FormatOptions { get; } = new FormatOptions();

        /// <summary>
        /// 读写 json 的格式化器
        /// </summary>
        public JsonFormatter JsonFormatter { get; set; } = JsonFormatter.Instance;

        /// <summary>
        /// 每个请求都经过的过滤器，按加入的先后执行
        /// </summary>
        public List<IApiActionFilter> GlobalFilters { get; } = new List<IApiActionFilter>();
    }

    /// <summary>
    /// json 格式选项
    /// </summary>
    public class FormatOptions
    {
        /// <summary>
        /// 属性名是否写成小驼峰
        /// </summary>
        public bool UseCamelCase { get; set; }

        /// <summary>
        /// 是否不写值为 null 的属性
        /// </summary>
        public bool IgnoreNullProperty { get; set; }

        /// <summary>
        /// 时间的格式
        /// </summary>
        public string DateTimeFormat { get; set; }
    }

    /// <summary>
    /// 常用的时间格式
    /// </summary>
    public static class DateTimeFormat
    {
        /// <summary>
        /// ISO 8601 的往返格式
        /// </summary>
        public const string ISO8601 = "o";
    }
}
