/*
 * Sets up log4net file logging and holds settings shared by the whole process. The constructor
 * expands environment variables in TempPath and appends LoggerPath to get the log folder. If that
 * throws, it falls back to the application base directory. It then builds a date-rolled file
 * appender that keeps Info to Error events, registers it, logs LoggerInitialized and stores the
 * server host. Every other member is static, so the last constructed instance decides ServerHost.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Filter;
using log4net.Layout;
using log4net.Repository;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;

namespace Galvito.Api.Common
{
    public partial class GlobalConfig
    {
        /// <summary>
        /// 日志记录对象
        /// </summary>
        static ILog logger = null;

        /// <summary>
        /// 仓库
        /// </summary>
        static ILoggerRepository repo = LogManager.CreateRepository("BravavikLogger");

        /// <summary>
        /// 全局配置构造方法
        /// </summary>
        /// <param name="serverHost">服务器地址</param>
        public GlobalConfig(string serverHost)
        {
            // Stays null when any step below throws, and a null here selects the base-directory
            // fallback.
            string appFolder = null;
            try
            {
                // This is plain concatenation, not Path.Combine, so any separator between the two
                // parts must come from the values themselves.
                string folder = System.Environment.ExpandEnvironmentVariables(TempPath) + LoggerPath;
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                appFolder = folder;
            }
            catch (System.Exception)
            {
                // ignore, just use default.
            }

            appFolder = appFolder == null ? System.AppDomain.CurrentDomain.BaseDirectory : appFolder;

            LevelRangeFilter levelRangeFilter = new LevelRangeFilter();
            // Info, Warn and Error pass this filter. Debug and Fatal lie outside the range and are
            // dropped.
            levelRangeFilter.LevelMax = Level.Error;
            levelRangeFilter.LevelMin = Level.Info;
            // log4net applies the min and max only after ActivateOptions is called, and the
            // appender below needs the same call.
            levelRangeFilter.ActivateOptions();

            PatternLayout patternLayout = new PatternLayout(LogDatePattern);
            RollingFileAppender roller = new RollingFileAppender();
            roller.File = Path.Combine(appFolder, LoggerFile);
            roller.AppendToFile = true;
            roller.RollingStyle = RollingFileAppender.RollingMode.Date;
            roller.DatePattern = LogFileDatePattern;
            // With date rolling and a non-static name, the date pattern becomes part of the file
            // name, so a new file starts whenever the formatted date changes.
            roller.StaticLogFileName = false;
            roller.Layout = patternLayout;
            roller.AddFilter(levelRangeFilter);
            roller.ActivateOptions();

            // Configures the default repository, not the "BravavikLogger" repo created above. Every
            // construction adds one more appender, so creating GlobalConfig twice writes each line
            // twice.
            BasicConfigurator.Configure(new List<log4net.Appender.IAppender>() { roller }.ToArray());

            // The logger is static, so each construction replaces it.
            logger = LogManager.GetLogger(typeof(GlobalConfig));
            logger.Info(LoggerInitialized);

            ServerHost = serverHost;
        }

        
        public static readonly string TOKEN_URL = AuthTokenUrl;
        public static string ServerHost {
            get {
                // The result always starts with ServerAddress. A null host falls back to
                // ProdServer, so new GlobalConfig(null) yields ServerAddress + ProdServer.
                return ServerAddress + (_serverHost == null ? ProdServer : _serverHost);
            }
            private set {
                _serverHost = value;
            }
        }
        private static string _serverHost;

        public static int userId { get; set; } = 0;
        public static string Message { get; set; } = null;

        public static UserPo SsnUser { get; set; } = null;
    }
}
