using Galvito.Api.Common.Modules.Basic;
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
            // GlobalConfig.ServerHost must be an absolute URI, or the Uri constructor throws here.
            config.HttpHost = new System.Uri(GlobalConfig.ServerHost);
            config.FormatOptions.UseCamelCase = false;
            config.FormatOptions.IgnoreNullProperty = true;
            config.FormatOptions.DateTimeFormat = DateTimeFormat.ISO8601;
            var settings = new JsonSerializerSettings();
            // The converter is added once here, not on every JsonConvert call.
            settings.Converters.Add(new JsonCustomDoubleConvert<System.Collections.Generic.List<MaterialPo>>());
            // This replaces the process-wide Newtonsoft default settings. It affects every
            // JsonConvert call in the program, not just these clients.
            JsonConvert.DefaultSettings = () =>
            {
                settings.DateFormatHandling = DateFormatHandling.MicrosoftDateFormat;
                settings.DateFormatString = "yyyy-MM-ddTHH:mm:ss";
                settings.NullValueHandling = NullValueHandling.Ignore;
                settings.StringEscapeHandling = StringEscapeHandling.EscapeNonAscii;
                return settings;
            };

            JsonFormatter jsonFormatter = JsonFormatter.Instance;
            // Passes the same settings object the default-settings delegate returns, so the
            // formatter and JsonConvert share one instance.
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
            // Both clients get the same configAction. Each one therefore gets its own base host,
            // formats, global filter and token filter for the given username and password.
            HttpApi.Register<IBasApi>().SetKeepCookieContainer(true).ConfigureHttpApiConfig(configAction);
            HttpApi.Register<ITrcApi>().SetKeepCookieContainer(true).ConfigureHttpApiConfig(configAction);
            this.BasApi = HttpApi.Resolve<IBasApi>();
            // Any exception from the login request is caught here, so this await never throws. On
            // failure, tag holds the fixed JSON text with tag 2 and the flow still goes on to
            // fetch the user.
            var tag = await this.BasApi.PostLogin(username, password).Handle().WhenCatchAsync<System.Exception>(e => System.Threading.Tasks.Task.FromResult("{\"tag\": 2, \"message\": \"网络异常\"}"));
            log.Info("PostLogin : " + tag);
            // Runs whatever the login result was. The token filter added in configAction supplies
            // the credentials for this call.
            // userPo is null when the server returns no user, which is the null result promised
            // to the caller.
            var userPo = await BasApi.GetUserMeAsync(System.Threading.CancellationToken.None);
            log.Info(string.Format("GetUserMeAsync() result: {0}", userPo));
            // TrcApi is resolved only after login, so it stays null until Login has completed
            // once.
            this.TrcApi = HttpApi.Resolve<ITrcApi>();
            // Logged in once a user came back; clients configured after this use the client
            // credentials token filter.
            isLogin = userPo != null;
            return userPo;
        }
    }
}
