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
    public partial interface IBasApi : IHttpApi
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
        /// Login allows ten seconds. The user name and password go in the form body, not the
        /// address, and the response is not cached.
        /// </summary>
        [Timeout(10000)]
        [HttpPost("/so/login")]
        ITask<string> PostLogin([FormField] string username, [FormField] string password);

        #endregion 用户
    }
}
