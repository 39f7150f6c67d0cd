using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Threading;
using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Parameterables;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// Every call goes through LogerFilter; timeouts are in milliseconds, so most user calls give
    /// up after one second.
    /// </summary>
    [LogerFilter]
    public interface IBasApi : IHttpApi
    {
        #region 用户

        /// <summary>
        /// SO API
        /// </summary>
        [HttpGet("/so/user/me")]
        [Timeout(1000)]
        ITask<UserPo> GetUserMeAsync(CancellationToken token);

        /// <summary>
        /// Attribute order does not matter here; the HTTP method and timeout are read
        /// independently.
        /// </summary>
        [Timeout(1000)]
        [HttpGet("/so/user/info")]
        ITask<string> GetUserInfoAsync(CancellationToken token);

        [HttpPost("/so/oauth/token")]
        [Timeout(1000)]
        ITask<string> PostToken(TokenPasswordFilter token);

        [Timeout(1000)]
        [HttpGet("/so/oauth/token")]
        ITask<string> GetToken(TokenPasswordFilter token);

        /// <summary>
        /// Login allows ten seconds, and the Cache attribute reuses the response for ten seconds
        /// for the same arguments.
        /// </summary>
        [Timeout(10000)]
        [Cache(10000)]
        [HttpPost("/so/login")]
        ITask<string> PostLogin(string username, string password);

        /// <summary>
        /// 上传用户文档
        /// </summary>
        [Timeout(10000)]
        [HttpPost("/api/user/{id}/docs")]
        ITask<Rsp<List<UploadDoc>>> UploadUserFileAsync([Required]int id, [MulitpartText][Required] int userid, MulitpartFile file);

        /// <summary>
        /// The empty route means the full request address comes from the uri argument; response
        /// bodies are not traced because they are file contents.
        /// </summary>
        [Timeout(10000)]
        [HttpGet()]
        [TraceFilter(TraceResponse = false)]
        ITask<HttpResponseFile> DownloadFileAsync([Required][Uri] string uri);

        #endregion 用户
    }
}
