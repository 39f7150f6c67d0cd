/*
 * Entry point of the import tool. It passes the ServerHost app setting to GlobalConfig, then takes
 * the user name and password from the first two command-line arguments and logs in. Only when the
 * login returns a user is that user stored in Config and MainFrm opened. Every failure shows an
 * error box and ends the program without opening a window.
 */
using System;
using System.Configuration;
using System.Windows.Forms;
using Galvito.Api.Common;
using Galvito.Api.Common.HttpClients;
using log4net;

namespace Galvito.Import
{
    static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// 用命令行的用户名和密码登录，成功后打开主窗口
        /// </summary>
        /// <param name="args">用户名 密码</param>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // 设置为空时保留 GlobalConfig 自己的默认服务器
            var serverHost = ConfigurationManager.AppSettings["ServerHost"];
            new GlobalConfig(string.IsNullOrEmpty(serverHost) ? null : serverHost);

            // A missing argument becomes null, which the blank checks below reject. For example,
            // running the tool with one argument fails at the password check.
            var username = args.Length > 0 ? args[0] : null;
            var password = args.Length > 1 ? args[1] : null;
            if (string.IsNullOrWhiteSpace(username))
            {
                MessageBox.Show(AppConstMsg.MSG_LOGIN_USERNAME, AppConstMsg.TIPS_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            if (string.IsNullOrWhiteSpace(password))
            {
                MessageBox.Show(AppConstMsg.MSG_LOGIN_PASSWORD, AppConstMsg.TIPS_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            UserPo user = null;
            try
            {
                // The UI thread blocks until the async login finishes. An exception is only
                // logged; because user then stays null, it is reported the same way as a rejected
                // login.
                user = ApiManager.instance.Login(username, password).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                log.Error("登录失败", ex);
            }
            if (user == null)
            {
                MessageBox.Show(AppConstMsg.MSG_LOGIN_FAILED, AppConstMsg.TIPS_ERR_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            Config.GetInstance().User = user;
            Application.Run(new MainFrm());
        }
    }
}
