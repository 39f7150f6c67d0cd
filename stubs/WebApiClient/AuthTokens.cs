// 替身：代替 WebApiClient 库的 AuthTokens（token 过滤器与 OAuth token 客户端），只含本项目调用的成员。
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WebApiClient.Contexts;

namespace WebApiClient.AuthTokens
{
    /// <summary>
    /// 请求前取得 token，并写入请求的 Authorization 头
    /// </summary>
    public abstract class AuthTokenFilter : IApiActionFilter
    {
        private TokenResult token;
        private DateTime expiresTime;

        public async Task OnBeginRequestAsync(ApiActionContext context)
        {
            if (token == null || DateTime.Now >= expiresTime)
            {
                // 过期且带有 refresh_token 时刷新，否则重新申请
                token = token == null || string.IsNullOrEmpty(token.refresh_token)
                    ? await RequestTokenResultAsync().ConfigureAwait(false)
                    : await RequestRefreshTokenAsync(token.refresh_token).ConfigureAwait(false);
                expiresTime = DateTime.Now.AddSeconds(token.expires_in);
            }
            context.RequestMessage.Headers.Authorization = new AuthenticationHeaderValue(token.token_type, token.access_token);
        }

        public Task OnEndRequestAsync(ApiActionContext context)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// 申请新的 token
        /// </summary>
        protected abstract Task<TokenResult> RequestTokenResultAsync();

        /// <summary>
        /// 刷新 token
        /// </summary>
        protected abstract Task<TokenResult> RequestRefreshTokenAsync(string refresh_token);
    }

    /// <summary>
    /// 向 token 地址提交 OAuth 表单
    /// </summary>
    public class TokenClient
    {
        private readonly string tokenEndpoint;

        public TokenClient(string tokenEndpoint)
        {
            this.tokenEndpoint = tokenEndpoint;
        }

        public Task<TokenResult> RequestPasswordCredentialsAsync(string client_id, string client_secret, string username, string password)
        {
            return RequestAsync(new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "client_id", client_id },
                { "client_secret", client_secret },
                { "username", username },
                { "password", password }
            });
        }

        public Task<TokenResult> RequestClientCredentialsAsync(string client_id, string client_secret)
        {
            return RequestAsync(new Dictionary<string, string>
            {
                { "grant_type", "client_credentials" },
                { "client_id", client_id },
                { "client_secret", client_secret }
            });
        }

        public Task<TokenResult> RequestRefreshTokenAsync(string client_id, string client_secret, string refresh_token)
        {
            return RequestAsync(new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" },
                { "client_id", client_id },
                { "client_secret", client_secret },
                { "refresh_token", refresh_token }
            });
        }

        /// <summary>
        /// 服务器拒绝时抛出异常
        /// </summary>
        private async Task<TokenResult> RequestAsync(Dictionary<string, string> form)
        {
            using (var client = new HttpClient())
            using (var response = await client.PostAsync(tokenEndpoint, new FormUrlEncodedContent(form)).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<TokenResult>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }
    }

    /// <summary>
    /// token 回复
    /// </summary>
    public class TokenResult
    {
        public string access_token { get; set; }

        public string token_type { get; set; }

        /// <summary>
        /// 有效的秒数
        /// </summary>
        public long expires_in { get; set; }

        public string refresh_token { get; set; }
    }
}
