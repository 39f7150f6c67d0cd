/*
 * Builds the window icon from the manifest resource Bootstrap.AppIcon.ico in this assembly, and
 * disposes the resource stream when the method returns.
 */
using System.Drawing;

namespace Bootstrap
{
    /// <summary>
    /// 程序内嵌的资源
    /// </summary>
    public static class LocalizedResources
    {
        /// <summary>
        /// 窗口图标（空白占位图）
        /// </summary>
        public static Icon GetAppIcon()
        {
            using (var stream = typeof(LocalizedResources).Assembly.GetManifestResourceStream("Bootstrap.AppIcon.ico"))
            {
                return new Icon(stream);
            }
        }
    }
}
