using WebApiClient;
using WebApiClient.Parameterables;
using System.Collections.Generic;
using Galvito.Api.Common.Modules.Basic;
using System.Threading;

namespace Galvito.Api.Common.HttpClients
{
    /// <summary>
    /// 基础模块使用的接口类
    /// </summary>
    public partial interface IBasApi : IHttpApi
    {
        /// <summary>
        /// 下载指定的文件 上传或下载相关的接口需要注意在配置中设置更高的请求超时时间
        /// 例如：[HttpTimeout(millisecondsTimeout = 600)]
        /// </summary>
        /// <param name="picName">文件名称</param>
        /// <returns>返回文件响应</returns>
        [HttpGet("/api/bas/files/{picName}")]
        [Timeout(600000)]
        ITask<HttpResponseFile> DownloadFileAsync(string picName);

        /// <summary>
        /// 上传一个或多个文件
        /// 有些框架，只要指定了Content-Type为multipart/form-data
        /// 就不需要指定boundary了，但像nancy这种框架是必须提交
        /// 需要为OpenAllActionFilterAttribute特性设置一个参数值为false的构造器
        /// 以禁止自动修正Content-Type
        /// </summary>
        /// <param name="resType">关联图片类型：1企业相关图片，2材质图片</param>
        /// <param name="resId">关联id，当resType=1时对应shop_id表示企业id,当resType=2时对应材质id</param>
        /// <param name="file">文件对象</param>
        [HttpPost("/api/bas/users/upload_files")]
        ITask<Rsp<List<UploadDoc>>> UploadUserFileAsync(int resType, int resId, MulitpartFile file);
    }
}
