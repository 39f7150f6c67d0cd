/*
 * Builds the shared back-end connection that every test in this assembly uses. Configure creates a
 * GlobalConfig once for a localhost host, and SignInAsync calls Configure and then logs in through
 * ApiManager. The user is cached in a static field and on Config.GetInstance(). The assembly
 * attribute below turns off parallel test runs, so tests reach these static fields one at a time.
 */
using System;
using System.Threading.Tasks;
using Galvito.Api.Common;
using Galvito.Api.Common.HttpClients;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Galvito.Import.Tests
{
    /// <summary>
    /// 测试连接 stubs/BackEnd/start.sh 启动的本机后端替身
    /// </summary>
    static class BackEnd
    {
        public const string User = "admin";
        public const string Password = "admin123";
        private static bool configured;
        /// <summary>
        /// Stays null until Login returns a user, so a later SignInAsync tries again if the earlier
        /// result was null.
        /// </summary>
        private static UserPo user;

        /// <summary>
        /// 与程序启动时一样：先构造 GlobalConfig，再用 ApiManager 登录一次
        /// </summary>
        public static async Task<UserPo> SignInAsync()
        {
            Configure();
            if (user == null)
            {
                user = await ApiManager.instance.Login(User, Password);
                Config.GetInstance().User = user;
            }
            return user;
        }

        /// <summary>
        /// 程序启动时构造的 GlobalConfig，指向本机的后端替身
        /// </summary>
        public static void Configure()
        {
            if (!configured)
            {
                // With BACKEND_PORT unset the host is "localhost:5443"; with it set to 6000 it is
                // "localhost:6000". The new object is not stored.
                new GlobalConfig("localhost:" + (Environment.GetEnvironmentVariable("BACKEND_PORT") ?? "5443"));
                configured = true;
            }
        }

        /// <summary>
        /// 每次运行都不同的编号，测试之间互不影响
        /// </summary>
        public static string Unique(string prefix)
        {
            // Format "N" gives 32 hex digits with no hyphens, and only the first 8 are kept, so
            // Unique("SO") gives something like "SO-1a2b3c4d".
            return prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
        }
    }
}
