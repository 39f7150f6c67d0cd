/*
 * Holds the run-time settings shared across the import program in one lazily created instance.
 * Program stores the logged-in user here after login, and the material table layout starts as
 * HxRowConfig.Technical().
 */
using Galvito.Api.Common;

namespace Galvito.Import
{
    /// <summary>
    /// 程序运行时的配置
    /// </summary>
    public class Config
    {
        private static Config instance;

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static Config GetInstance()
        {
            if (instance == null)
            {
                instance = new Config();
            }
            return instance;
        }

        /// <summary>
        /// 当前登录的用户
        /// </summary>
        public UserPo User { get; set; }

        /// <summary>
        /// 物料表格的列布局
        /// </summary>
        public HxRowConfig Category { get; set; } = HxRowConfig.Technical();
    }
}
