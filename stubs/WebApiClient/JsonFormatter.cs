// 替身：代替 WebApiClient 库的 json 格式化器，只含本项目调用的成员。
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using WebApiClient.DataAnnotations;

namespace WebApiClient.Defaults
{
    /// <summary>
    /// 读写请求和回复的 json
    /// </summary>
    public class JsonFormatter
    {
        private static readonly OptionsContractResolver defaultResolver = new OptionsContractResolver(false);
        private static readonly OptionsContractResolver camelCaseResolver = new OptionsContractResolver(true);

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static JsonFormatter Instance { get; } = new JsonFormatter();

        private JsonSerializerSettings settings = new JsonSerializerSettings();

        /// <summary>
        /// 接收调用方的设置，之后的读写都使用这一份设置
        /// </summary>
        public Action<JsonSerializerSettings> Settings { get; set; }

        private JsonFormatter()
        {
            Settings = value => settings = value;
        }

        /// <summary>
        /// 按设置和格式选项写出 json
        /// </summary>
        public string Serialize(object value, FormatOptions options)
        {
            var serializer = JsonSerializer.Create(settings);
            serializer.ContractResolver = options.UseCamelCase ? camelCaseResolver : defaultResolver;
            if (options.IgnoreNullProperty)
            {
                serializer.NullValueHandling = NullValueHandling.Ignore;
            }
            if (options.DateTimeFormat != null)
            {
                serializer.DateFormatString = options.DateTimeFormat;
            }
            using (var writer = new StringWriter(CultureInfo.InvariantCulture))
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// 按设置读取 json
        /// </summary>
        public object Deserialize(string json, Type type)
        {
            var serializer = JsonSerializer.Create(settings);
            serializer.ContractResolver = defaultResolver;
            using (var reader = new JsonTextReader(new StringReader(json)))
            {
                return serializer.Deserialize(reader, type);
            }
        }

        /// <summary>
        /// 按格式选项命名属性，并让 IgnoreWhenNull 的属性在值为 null 时不写出
        /// </summary>
        private class OptionsContractResolver : DefaultContractResolver
        {
            public OptionsContractResolver(bool camelCase)
            {
                if (camelCase)
                {
                    NamingStrategy = new CamelCaseNamingStrategy();
                }
            }

            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                var property = base.CreateProperty(member, memberSerialization);
                if (member.IsDefined(typeof(IgnoreWhenNullAttribute), true))
                {
                    property.NullValueHandling = NullValueHandling.Ignore;
                }
                return property;
            }
        }
    }
}
