using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Galvito.Api.Common;
using Galvito.Api.Common.HttpClients;
using log4net;
using log4net.Appender;
using Xunit;

namespace Galvito.Import.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task Login_ReturnsTheUserWithPrincipal()
        {
            var user = await BackEnd.SignInAsync();

            Assert.Equal(BackEnd.User, user.name);
            Assert.False(string.IsNullOrEmpty(user.principal.realname));
            Assert.False(string.IsNullOrEmpty(user.principal.enterpriseName));
            Assert.NotNull(ApiManager.instance.TrcApi);
        }

        [Fact]
        public async Task Login_WithWrongPassword_GivesNoUser()
        {
            UserPo user = null;
            try
            {
                user = await BackEnd.SignInAsync("wrong-password");
            }
            catch (Exception)
            {
                // 程序把异常和 null 一样当作登录失败
            }
            Assert.Null(user);
            await BackEnd.SignInAsync();
        }

        [Fact]
        public async Task GlobalConfig_WritesInfoButNotDebugToItsRollingFile()
        {
            await BackEnd.SignInAsync();
            var appender = LogManager.GetRepository().GetAppenders().OfType<RollingFileAppender>().Last();
            var log = LogManager.GetLogger(typeof(SignInTests));
            var info = BackEnd.Unique("info");
            var debug = BackEnd.Unique("debug");

            log.Info(info);
            log.Debug(debug);

            var text = ReadShared(appender.File);
            Assert.Contains(info, text);
            Assert.DoesNotContain(debug, text);
        }

        private static string ReadShared(string path)
        {
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
