using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Galvito.Api.Common.HttpClients
{
        /// <summary>
        /// 自定义的Json转换器
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        public class JsonCustomDoubleConvert<T> : CustomCreationConverter<T>
        {
            /// <summary>
            /// The logger is named from GlobalConfig.hierarchy, so that repository must exist
            /// before this type is first used.
            /// </summary>
            private static readonly log4net.ILog log = log4net.LogManager.GetLogger(log4net.LogManager.GetRepository(GlobalConfig.hierarchy).Name, (GlobalConfig.hierarchy + ".log"));
            
            /// <summary>
            /// 小数位数
            /// </summary>
            public virtual int Digits { get; private set; } = 3;

            /// <summary>
            /// 构造函数 设置小数位数为3位(预防小数位数参数为空的情况)
            /// </summary>
            public JsonCustomDoubleConvert()
            {
                // Matches the property initializer, so a parameterless instance always has 3
                // digits.
                Digits = 3;
            }

            /// <summary>
            /// 构造函数 设置小数位数为参数值
            /// </summary>
            /// <param name="digits">小数位数</param>
            public JsonCustomDoubleConvert(int digits)
            {
                Digits = digits;
            }

            /// <summary>
            /// 是否可以序列化为 json
            /// </summary>
            public override bool CanWrite
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// 创建
            /// </summary>
            /// <param name="objectType">对象类型</param>
            /// <returns>创建后的对象</returns>
            public override T Create(Type objectType)
            {
                // A new, empty instance of the requested type, which the base then fills.
                log.Info("开始执行默认成交方法");
                return (T)Activator.CreateInstance(objectType);
            }

            /// <summary>
            /// 序列化Json
            /// </summary>
            /// <param name="writer"></param>
            /// <param name="value"></param>
            /// <param name="serializer"></param>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // The value is turned into json by a serializer without this converter, then every
                // decimal number in it is rounded to Digits places.
                var token = JToken.FromObject(value, new JsonSerializer() { ContractResolver = serializer.ContractResolver, NullValueHandling = serializer.NullValueHandling });
                foreach (var number in token.SelectTokens("$..*").Prepend(token).OfType<JValue>().Where(v => v.Type == JTokenType.Float))
                {
                    number.Value = Math.Round((double)number, Digits);
                }
                token.WriteTo(writer);
            }
		
		}
    }
