/*
 * Tests sign-in through ApiManager against the back end that BackEnd sets up, a failed login on a
 * separate manager, and the JSON and log4net defaults that exist once sign-in has run. Most tests
 * call BackEnd.SignInAsync first; only the wrong-password test uses BackEnd.Configure and its own
 * ApiManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Galvito.Api.Common;
using Galvito.Api.Common.HttpClients;
using Galvito.Api.Common.Modules.Basic;
using Galvito.Api.Common.Modules.Process;
using log4net;
using log4net.Appender;
using Newtonsoft.Json;
using Xunit;

namespace Galvito.Import.Tests
{
    public class SignInTests
    {
        [Fact]
        public async Task Login_ReturnsTheUserWithPrincipal()
        {
            var user = await BackEnd.SignInAsync();

            // The signed-in user carries the login name and a principal with a real name and an
            // enterprise name, and the shared manager is marked logged in with its TrcApi client
            // set.
            Assert.Equal(BackEnd.User, user.name);
            Assert.False(string.IsNullOrEmpty(user.principal.realname));
            Assert.False(string.IsNullOrEmpty(user.principal.enterpriseName));
            Assert.NotNull(ApiManager.instance.TrcApi);
            Assert.True(ApiManager.instance.isLogin);
            // 用户名和密码在请求体里，后端替身不读地址里的查询参数
            Assert.Contains("\"tag\":0", await ApiManager.instance.BasApi.PostLogin(BackEnd.User, BackEnd.Password));
        }

        [Fact]
        public async Task Login_WithWrongPassword_GivesNoUser()
        {
            // 程序启动时只登录一次，所以用一个新的 ApiManager
            BackEnd.Configure();
            // The true flag lets Activator use the non-public constructor, so this manager is
            // separate from ApiManager.instance and its login state.
            var manager = (ApiManager)Activator.CreateInstance(typeof(ApiManager), true);
            UserPo user = null;
            try
            {
                user = await manager.Login(BackEnd.User, "wrong-password");
            }
            catch (Exception)
            {
                // 程序把异常和 null 一样当作登录失败
            }
            Assert.Null(user);
            Assert.False(manager.isLogin);
        }

        [Fact]
        public async Task JsonDefaults_KeepOneConverter_ThatReadsAndWritesMaterialListsAndRoundsDecimals()
        {
            await BackEnd.SignInAsync();

            var json = JsonConvert.SerializeObject(new List<MaterialPo>() { new MaterialPo() { code = "M-1" } });
            var routing = JsonConvert.DeserializeObject<RoutingRow>("{\"materials\":[{\"code\":\"M-2\"}]}");

            Assert.Contains("M-1", json);
            Assert.Equal("M-2", routing.materials.Single().code);
            // DefaultSettings is a factory: each call builds settings, and these must hold exactly
            // one converter.
            Assert.Single(JsonConvert.DefaultSettings().Converters);
            // The double converter rounds to three decimals, so 1.23456 is written as 1.235.
            Assert.Equal("[1.235]", JsonConvert.SerializeObject(new List<double>() { 1.23456 }, new JsonCustomDoubleConvert<List<double>>()));
        }

        [Fact]
        public async Task GlobalConfig_WritesInfoButNotDebugToItsRollingFile()
        {
            await BackEnd.SignInAsync();
            // The last rolling file appender in the repository is the one whose file is read.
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
            // FileShare.ReadWrite lets the file be read while the appender still holds it open for
            // writing.
            using (var reader = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
