using System.ComponentModel.DataAnnotations;
using WebApiClient.DataAnnotations;

namespace Galvito.Api.Common
{
    /// <summary>
    /// Envelope for every server reply: a status code, a message and an optional payload.
    /// </summary>
    public class Rsp<T>
    {
        /// code(int): 返回码, _, 返回码: 　0:成功, 310:未授权访问, 311:会话失效请重新登录, 312:无访问授权, 313:参数有误, 314:忽略操作, 315:访问限制, 316:超出限制, 317:禁止操作, 318:忽略操作, 319:未发现内容, 320:服务器异常, 321:服务器开小差了, 322:超时, 519:设备未激活, 909:超出限制（业务操作后续逐步消除）
        [Required]
        public int code {
            get => _code;
            set => _code = value;
        }
        private int _code;

        /// msg (string, optional): 返回信息 ,
        [Required]
        public string msg {
            get => _msg;
            set => _msg = value;
        }
        private string _msg;

        /// <summary>
        /// When data is null, WebApiClient leaves the field out instead of sending a null value.
        /// </summary>
        [IgnoreWhenNull]
        public T data {
            get => _data;
            set => _data = value;
        }
        private T _data;
    }
}
