// 替身：代替 WebApiClient 库的 HttpApi 注册与解析，只含本项目调用的成员。
using System;
using System.Collections.Generic;
using System.Linq;

namespace WebApiClient
{
    /// <summary>
    /// 所有 http 接口的标记接口
    /// </summary>
    public interface IHttpApi
    {
    }

    /// <summary>
    /// 接口客户端的注册、解析，以及编译期代理类的基类
    /// </summary>
    public class HttpApi : IHttpApi
    {
        private static readonly Dictionary<Type, HttpApiRegistration> registrations = new Dictionary<Type, HttpApiRegistration>();

        /// <summary>
        /// 代理类的构造
        /// </summary>
        /// <param name="interceptor">执行请求的拦截器</param>
        protected HttpApi(IApiInterceptor interceptor)
        {
            this.ApiInterceptor = interceptor;
        }

        /// <summary>
        /// 执行请求的拦截器
        /// </summary>
        protected IApiInterceptor ApiInterceptor { get; private set; }

        /// <summary>
        /// 注册接口，再次注册会替换之前的注册
        /// </summary>
        public static HttpApiRegistration Register<TInterface>() where TInterface : class, IHttpApi
        {
            var registration = new HttpApiRegistration(typeof(TInterface));
            lock (registrations)
            {
                registrations[typeof(TInterface)] = registration;
            }
            return registration;
        }

        /// <summary>
        /// 按注册时的配置创建接口的客户端
        /// </summary>
        public static TInterface Resolve<TInterface>() where TInterface : class, IHttpApi
        {
            HttpApiRegistration registration;
            lock (registrations)
            {
                if (!registrations.TryGetValue(typeof(TInterface), out registration))
                {
                    throw new InvalidOperationException(typeof(TInterface).FullName + " 尚未注册");
                }
            }
            return (TInterface)registration.CreateClient();
        }
    }

    /// <summary>
    /// 一个接口的注册信息
    /// </summary>
    public class HttpApiRegistration
    {
        private readonly Type interfaceType;
        private bool keepCookieContainer;
        private Action<HttpApiConfig> configAction;

        internal HttpApiRegistration(Type interfaceType)
        {
            this.interfaceType = interfaceType;
        }

        /// <summary>
        /// 是否在请求之间保留 cookie
        /// </summary>
        public HttpApiRegistration SetKeepCookieContainer(bool keep)
        {
            this.keepCookieContainer = keep;
            return this;
        }

        /// <summary>
        /// 创建客户端时用来设置配置的方法
        /// </summary>
        public HttpApiRegistration ConfigureHttpApiConfig(Action<HttpApiConfig> action)
        {
            this.configAction = action;
            return this;
        }

        /// <summary>
        /// 接口所在程序集里有派生自 HttpApi 并实现该接口的代理类时用它，否则在运行时生成代理
        /// </summary>
        internal object CreateClient()
        {
            var config = new HttpApiConfig();
            configAction?.Invoke(config);
            var interceptor = new ApiInterceptor(config, keepCookieContainer);
            var proxyType = interfaceType.Assembly.GetTypes()
                .FirstOrDefault(t => !t.IsAbstract && typeof(HttpApi).IsAssignableFrom(t) && interfaceType.IsAssignableFrom(t));
            if (proxyType != null)
            {
                return Activator.CreateInstance(proxyType, interceptor, ApiInterceptor.ProxyMethodOrder(interfaceType));
            }
            return new InterfaceProxy(interfaceType, interceptor).GetTransparentProxy();
        }
    }
}
