/*
 * Fetches OAuth client-credentials tokens for the AuthTokenFilter base, which places them on
 * outgoing requests. The constructor stores the endpoint host and the client pair. Each token or
 * refresh request builds the full URL from that host plus GlobalConfig.TOKEN_URL and sends it
 * through a new TokenClient.
 */
using System;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.AuthTokens;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// 基于客户端授权的Token过滤器
    /// 用于自动从认证服务器获取token，并设置到apihttpclient的headers中
    /// </summary>
    public class TokenClientCredentialsFilter : AuthTokenFilter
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
        /// 基于客户端授权的Token过滤器构造
        /// </summary>
        /// <param name="tokenEndPoint">token的刷新地址中的Host</param>
        /// <param name="client_id">授权分配的客户端id</param>
        /// <param name="client_secret">授权分配的客户端密钥</param>
        public TokenClientCredentialsFilter(string tokenEndPoint, string client_id, string client_secret)
        {
            // Only null is rejected; an empty string is accepted as is.
            this.TokenEndpoint = tokenEndPoint ?? throw new ArgumentNullException("tokenEndPoint");
            this.ClientId = client_id ?? throw new ArgumentNullException("client_id");
            this.ClientSecret = client_secret ?? throw new ArgumentNullException("client_secret");
        }

        /// <summary>
        /// 请求新的token
        /// </summary>
        /// <returns></returns>
        protected override async Task<TokenResult> RequestTokenResultAsync()
        {
            // Plain concatenation: TOKEN_URL is appended directly to the endpoint with no
            // separator added, so the endpoint must be given without that path.
            var tokenUrl = this.TokenEndpoint + GlobalConfig.TOKEN_URL;
            var tokenClient = new TokenClient(tokenUrl);

            // Client-credentials grant: only the client id and secret are sent, with no user
            // identity.
            return await tokenClient.RequestClientCredentialsAsync(
                   client_id: this.ClientId,
                   client_secret: this.ClientSecret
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

            // The refresh exchange reuses the same client id and secret, together with the
            // refresh_token passed in by the base filter.
            return await tokenClient.RequestRefreshTokenAsync(
               client_id: this.ClientId,
               client_secret: this.ClientSecret,
               refresh_token: refresh_token
           );
        }
    }
}
