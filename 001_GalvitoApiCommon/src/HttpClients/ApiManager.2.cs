using Galvito.Api.Common.Modules.Basic;
using Galvito.Api.Common.Modules.Commom;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.Http;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Contexts;
using WebApiClient.Defaults;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// 接口请求管理器
    /// </summary>
    public class ApiManager
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ApiManager));
        /// <summary>
        /// 接口请求管理器的唯一实例
        /// </summary>
        public static ApiManager instance = new ApiManager();

        private bool _isLogin = false;
        /// <summary>
        /// 是否已经登录
        /// </summary>
        public bool isLogin 
        { 
            get { return _isLogin; }
            private set { _isLogin = value; }
        }
        /// <summary>
        /// 设置接口客户端的默认配置
        /// </summary>
        /// <param name="config"></param>
        private void setDefaultHttpClientConfig(HttpApiConfig config)        
        {
            // Throws UriFormatException if GlobalConfig.ServerHost is not an absolute URI.
            config.HttpHost = new System.Uri(GlobalConfig.ServerHost);
            config.FormatOptions.UseCamelCase = false;
            config.FormatOptions.IgnoreNullProperty = true;
            config.FormatOptions.DateTimeFormat = DateTimeFormat.ISO8601;
            var settings = new JsonSerializerSettings();
            // The delegate sets JsonConvert's global default for the whole process. Every call
            // reuses the same captured settings object and sets its fields again.
            JsonConvert.DefaultSettings = () =>
            {
                settings.DateFormatHandling = DateFormatHandling.MicrosoftDateFormat;
                settings.DateFormatString = "yyyy-MM-ddTHH:mm:ss";
                settings.NullValueHandling = NullValueHandling.Ignore;
                settings.StringEscapeHandling = StringEscapeHandling.EscapeNonAscii;
                // Each time the delegate runs, it adds another converter instance to the same
                // Converters list.
                settings.Converters.Add(new JsonCustomDoubleConvert<System.Collections.Generic.List<MaterialPo>>());                                
                return settings;
            };

            JsonFormatter jsonFormatter = JsonFormatter.Instance;
            // Settings may be null, so the null-conditional skips this step instead of throwing.
            // When it is set, the formatter receives the same settings instance the default
            // delegate returns.
            jsonFormatter.Settings?.Invoke(settings);
            config.JsonFormatter = jsonFormatter;
            
            //添加一个全局过滤器
            config.GlobalFilters.Add(new GlobalFilter());            
        }

        private IBasApi _BasApi;
        /// <summary>
        /// 帐号登录相关的api
        /// </summary>
        public IBasApi BasApi
        {
            get { return _BasApi; }
            private set { _BasApi = value; }
        }

        private ITrcApi _TrcApi;
        /// <summary>
        /// 交易相关的api
        /// </summary>
        public ITrcApi TrcApi
        {
            get { return _TrcApi; }
            private set { _TrcApi = value; }
        }

        /// <summary>
        /// Private, so the static instance is the only way to get an ApiManager.
        /// </summary>
        private ApiManager()
        {
            log.Info("开始构造 ApiManager");
        }

        /// <summary>
        /// 登录 该方法会注册接口客户端并登录api
        /// </summary>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        /// <returns>返回当前登录的用户信息，获取失败时为null</returns>
        public async Task<UserPo> Login(string username, string password)
        {
            System.Action<HttpApiConfig> configAction = config =>
            {
                setDefaultHttpClientConfig(config);
                log.Info("api server host is:" + GlobalConfig.ServerHost);
                //查看是否已经登录
                if (!isLogin)
                {
                    log.Info("尚未登录，添加getToken过滤器。");
                    //尚未登录时添加tokenPassword过滤器
                    config.GlobalFilters.Add(new TokenPasswordFilter(GlobalConfig.ServerHost, GlobalConfig.ClientId, GlobalConfig.ClientSecret, username, password));
                }
                else
                {
                    //已经登录时使用tokenClientCredentials过滤器
                    log.Info("已经登录，添加getToken过滤器。");
                    config.GlobalFilters.Add(new TokenClientCredentialsFilter(GlobalConfig.ServerHost, GlobalConfig.ClientId, GlobalConfig.ClientSecret));
                }
            };
            // Both registrations share configAction, so each client repeats the host, format,
            // global filter and token filter setup with the same username and password.
            HttpApi.Register<IBasApi>().SetKeepCookieContainer(true).ConfigureHttpApiConfig(configAction);
            HttpApi.Register<ITrcApi>().SetKeepCookieContainer(true).ConfigureHttpApiConfig(configAction);
            UserPo userPo = null;
            this.BasApi = HttpApi.Resolve<IBasApi>();
            // A failed or faulted login request never throws past this line. tag becomes the fixed
            // JSON text with tag 2, and GetUserMeAsync is still called.
            var tag = await this.BasApi.PostLogin(username, password).Handle().WhenCatchAsync<System.Exception>(e => System.Threading.Tasks.Task.FromResult("{\"tag\": 2, \"message\": \"网络异常\"}"));
            log.Info("PostLogin : " + tag);
            // Always called after the login attempt. The outcome depends on the token filter
            // chosen in configAction, not on tag.
            var temp = await BasApi.GetUserMeAsync(System.Threading.CancellationToken.None);
            log.Info(string.Format("GetUserMeAsync() result: {0}", temp));
            // A null reply leaves userPo null, which is the documented failure result.
            if (temp != null)
                userPo = temp;
            // TrcApi is resolved last. Until a Login call reaches this line, the property is null.
            this.TrcApi = HttpApi.Resolve<ITrcApi>();
            return userPo;
        }
    }

    /// <summary>
    /// 自定义的Json转换器
    /// </summary>
    /// <typeparam name="T">类型</typeparam>
    public class JsonCustomDoubleConvert<T> : CustomCreationConverter<T>
    {

        /// <summary>
        /// The logger depends on the GlobalConfig.hierarchy repository, which must already be
        /// configured when this type first loads.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(log4net.LogManager.GetRepository(GlobalConfig.hierarchy).Name, (GlobalConfig.hierarchy + ".log")) ;
        /// <summary>
        /// 小数位数
        /// </summary>
        public virtual int Digits { get; private set; } = 3;

        /// <summary>
        /// 构造函数 设置小数位数为3位(预防小数位数参数为空的情况)
        /// </summary>
        public JsonCustomDoubleConvert()
        {
            // The same value as the initializer, so this constructor always leaves Digits at 3.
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
        public override T Create(System.Type objectType)
        {
            // The result is default(T), which is null for the List type registered above.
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
            // Serialization goes fully to the base converter. Digits has no effect on the output.
            base.WriteJson(writer, value, serializer);
        }

    }
}
