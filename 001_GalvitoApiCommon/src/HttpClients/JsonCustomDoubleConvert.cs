using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System;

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
                // Always returns default(T), which is null for reference types such as List.
                log.Info("开始执行默认成交方法");
                return default(T);
            }

            /// <summary>
            /// 序列化Json
            /// </summary>
            /// <param name="writer"></param>
            /// <param name="value"></param>
            /// <param name="serializer"></param>
            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // Writing is left to the base class. Digits is not applied here.
                base.WriteJson(writer, value, serializer);
            }
		
		}
    }
