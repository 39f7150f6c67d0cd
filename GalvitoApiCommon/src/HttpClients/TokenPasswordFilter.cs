/*
 * Fetches OAuth resource-owner password tokens for the AuthTokenFilter base, so requests carry a
 * token issued for one user as well as for the client. All five settings are fixed at
 * construction. Each token or refresh call builds the URL from the endpoint host plus
 * GlobalConfig.TOKEN_URL and uses a new TokenClient. Unlike the client-credentials filter, this
 * one sends the username and password on the initial request only, not on refresh.
 */
using WebApiClient;
using System;
using WebApiClient.AuthTokens;
using System.Threading.Tasks;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// 基于password(密码)授权的Token过滤器
    /// 用于自动从认证服务器获取token，并设置到apihttpclient的headers中
    /// </summary>
    public class TokenPasswordFilter : AuthTokenFilter
    {
        /// <summary>
        /// 请求access_token和刷新access_token服务的接口地址
        /// </summary>
        public string TokenEndpoint { get; private set; }

        /// <summary>
        /// 客户端Id
        /// </summary>
        public string ClientId { get; private set; }

        /// <summary>
        /// 客户端密码
        /// </summary>
        public string ClientSecret { get; private set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; private set; }

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// 基于password(密码)授权的Token过滤器构造
        /// </summary>
        /// <param name="tokenEndPoint">token的刷新地址中的Host</param>
        /// <param name="client_id">授权分配的客户端id</param>
        /// <param name="client_secret">授权分配的客户端密钥</param>
        /// <param name="username">用户名</param>
        /// <param name="password">密码</param>
        public TokenPasswordFilter(string tokenEndPoint, string client_id, string client_secret, string username, string password)
        {
            // Each argument is checked only for null, in declaration order, so the first null one
            // is named in the exception; empty strings are accepted.
            this.TokenEndpoint = tokenEndPoint ?? throw new ArgumentNullException("tokenEndPoint");
            this.ClientId = client_id ?? throw new ArgumentNullException("client_id");
            this.ClientSecret = client_secret ?? throw new ArgumentNullException("client_secret");
            this.Username = username ?? throw new ArgumentNullException("username");
            this.Password = password ?? throw new ArgumentNullException("password");
        }

        /// <summary>
        /// 请求新的token
        /// </summary>
        /// <returns></returns>
        protected override async Task<TokenResult> RequestTokenResultAsync()
        {
            // Same concatenation as the refresh path below: no slash is added, so the endpoint and
            // TOKEN_URL must join cleanly on their own.
            var tokenUrl = this.TokenEndpoint + GlobalConfig.TOKEN_URL;
            var tokenClient = new TokenClient(tokenUrl);

            // Password grant: the user's credentials are sent together with the client pair each
            // time a new token is needed.
            return await tokenClient.RequestPasswordCredentialsAsync(
                   client_id: this.ClientId,
                   client_secret: this.ClientSecret,
                   username: this.Username,
                   password: this.Password
               );
        }

        /// <summary>
        /// 刷新新的token
        /// </summary>
        /// <param name="refresh_token">refresh_token</param>
        /// <returns></returns>
        protected override async Task<TokenResult> RequestRefreshTokenAsync(string refresh_token)
        {
            var tokenUrl = this.TokenEndpoint + GlobalConfig.TOKEN_URL;
            var tokenClient = new TokenClient(tokenUrl);

            // Refresh needs only the client pair and the refresh_token; the stored username and
            // password are not sent again.
            return await tokenClient.RequestRefreshTokenAsync(
               client_id: this.ClientId,
               client_secret: this.ClientSecret,
               refresh_token: refresh_token
           );
        }
    }
}
