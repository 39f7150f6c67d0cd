using Galvito.Api.Common.HttpClients;

namespace Galvito.Api.Common
{
    /// <summary>
    /// 全局配置的取值部分：每个值在使用时才从 EncodedStrings 读取，
    /// 不依赖各分部文件中静态字段初始化的先后
    /// </summary>
    public partial class GlobalConfig
    {
        /// <summary>
        /// 日志所在的临时目录（可含环境变量）
        /// </summary>
        internal static string TempPath => EncodedStrings.Text0();

        /// <summary>
        /// 追加在临时目录后的日志子目录
        /// </summary>
        internal static string LoggerPath => EncodedStrings.Text1();

        /// <summary>
        /// 日志行的格式
        /// </summary>
        internal static string LogDatePattern => EncodedStrings.Text2();

        /// <summary>
        /// 日志文件名
        /// </summary>
        internal static string LoggerFile => EncodedStrings.Text3();

        /// <summary>
        /// 按日期滚动的日志文件名后缀
        /// </summary>
        internal static string LogFileDatePattern => EncodedStrings.Text4();

        /// <summary>
        /// 日志初始化完成时写入的信息
        /// </summary>
        internal static string LoggerInitialized => EncodedStrings.Text5();

        /// <summary>
        /// 服务器地址的前缀
        /// </summary>
        internal static string ServerAddress => EncodedStrings.Text6();

        /// <summary>
        /// 未指定服务器时使用的生产服务器
        /// </summary>
        internal static string ProdServer => EncodedStrings.Text7();

        /// <summary>
        /// 获取token的地址
        /// </summary>
        internal static string AuthTokenUrl => EncodedStrings.Text9();

        /// <summary>
        /// 授权分配的客户端id
        /// </summary>
        internal static string ClientId => EncodedStrings.Text27();

        /// <summary>
        /// 授权分配的客户端密钥
        /// </summary>
        internal static string ClientSecret => EncodedStrings.Text28();

        /// <summary>
        /// GlobalConfig 创建的日志仓库的名称，JsonCustomDoubleConvert 按它查找仓库
        /// </summary>
        internal static string hierarchy => repo.Name;
    }
}
