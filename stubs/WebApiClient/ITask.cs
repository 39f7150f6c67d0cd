// 替身：代替 WebApiClient 库的 ITask 与异常处理，只含本项目调用的成员。
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace WebApiClient
{
    /// <summary>
    /// 可等待的请求任务
    /// </summary>
    public interface ITask<TResult>
    {
        TaskAwaiter<TResult> GetAwaiter();

        /// <summary>
        /// 处理请求中的异常
        /// </summary>
        HandleTask<TResult> Handle();
    }

    /// <summary>
    /// 包装一个 Task 的请求任务
    /// </summary>
    public class ApiTask<TResult> : ITask<TResult>
    {
        private readonly Task<TResult> task;

        public ApiTask(Task<TResult> task)
        {
            this.task = task;
        }

        public TaskAwaiter<TResult> GetAwaiter()
        {
            return task.GetAwaiter();
        }

        public HandleTask<TResult> Handle()
        {
            return new HandleTask<TResult>(task);
        }
    }

    /// <summary>
    /// 把请求中的异常换成指定的结果
    /// </summary>
    public class HandleTask<TResult>
    {
        private readonly Task<TResult> task;

        internal HandleTask(Task<TResult> task)
        {
            this.task = task;
        }

        /// <summary>
        /// 出现 TException 时以 func 的结果作为请求结果
        /// </summary>
        public ITask<TResult> WhenCatchAsync<TException>(Func<TException, Task<TResult>> func) where TException : Exception
        {
            return new ApiTask<TResult>(CatchAsync(func));
        }

        private async Task<TResult> CatchAsync<TException>(Func<TException, Task<TResult>> func) where TException : Exception
        {
            try
            {
                return await task.ConfigureAwait(false);
            }
            catch (TException ex)
            {
                return await func(ex).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// 以文件返回的回复
    /// </summary>
    public class HttpResponseFile
    {
        private readonly HttpResponseMessage response;

        internal HttpResponseFile(HttpResponseMessage response)
        {
            this.response = response;
        }

        /// <summary>
        /// 读取文件的全部内容
        /// </summary>
        public Task<byte[]> ReadAsByteArrayAsync()
        {
            return response.Content.ReadAsByteArrayAsync();
        }
    }
}

namespace WebApiClient.Parameterables
{
    /// <summary>
    /// 作为 multipart/form-data 文件部分上传的文件
    /// </summary>
    public class MulitpartFile
    {
        private readonly Stream stream;

        public MulitpartFile(Stream stream, string fileName)
        {
            this.stream = stream;
            this.FileName = fileName;
        }

        public string FileName { get; private set; }

        internal HttpContent ToContent()
        {
            var content = new StreamContent(stream);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
            return content;
        }
    }
}
