/*
 * Returns fixed display, layout and log texts by number. Each method returns a literal and holds
 * no state, so the methods can be called in any order. Many return control names or form captions.
 * The ones that contain {0} or {1} are composite format strings that need matching arguments.
 * Changing a control-name string only has an effect where code looks that control up by the exact
 * same text.
 */
namespace App.Text
{
    /// <summary>
    /// 界面和日志使用的文字
    /// </summary>
    public static class StringTable
    {
        /// <summary>
        /// 空字符串，作为单元格的默认值
        /// </summary>
        public static string GetText0() => "";

        /// <summary>
        /// 界面字体
        /// </summary>
        public static string GetText10() => "微软雅黑";

        public static string GetText14() => "btnOpenFile";

        public static string GetText15() => "选 择";

        public static string GetText16() => "txtFilePath";

        public static string GetText17() => "btnSave";

        /// <summary>
        /// btnSave 空闲时的文字
        /// </summary>
        public static string GetText18() => "导入标准物料";

        public static string GetText19() => "table";

        public static string GetText20() => "statusStrip1";

        public static string GetText21() => "toolTotalRows";

        /// <summary>
        /// Initial status text, which shows zero time and zero rows before any file has been read.
        /// </summary>
        public static string GetText22() => "读取完成:耗时(0ms);行数:0";

        public static string GetText23() => "toolStripProgress";

        /// <summary>
        /// Initial progress text, showing zero processed of zero total rows.
        /// </summary>
        public static string GetText24() => "已处理:0/总行数:0";

        public static string GetText25() => "toolRightAmount";

        public static string GetText26() => "通过行数：";

        public static string GetText27() => "toolWarningAmount";

        /// <summary>
        /// 状态栏的初始计数
        /// </summary>
        public static string GetText28() => "0";

        public static string GetText29() => "toolWarningLabel";

        public static string GetText30() => "警告行数：";

        public static string GetText31() => "toolSuccessRows";

        public static string GetText32() => "toolPath";

        public static string GetText33() => "🔍选择当前文件的路径:";

        public static string GetText34() => "label1";

        public static string GetText35() => "工艺路线文件：";

        public static string GetText36() => "btnVerify";

        public static string GetText38() => "tableLayoutPanel2";

        public static string GetText39() => "lbUserInfo";

        public static string GetText40() => "tableLayoutPanel1";

        public static string GetText41() => "panel1";

        public static string GetText42() => "progressBar1";

        public static string GetText43() => "panel6";

        public static string GetText44() => "label2";

        /// <summary>
        /// 窗口标题
        /// </summary>
        public static string GetText45() => "导入工具";

        /// <summary>
        /// 图片的资源名
        /// </summary>
        public static string GetText46() => "pictureBox1.Image";

        public static string GetText47() => "pictureBox1";

        public static string GetText48() => "panel4";

        public static string GetText49() => "dataGridView2";

        public static string GetText50() => "MainFrm";

        /// <summary>
        /// 状态栏链接打开的位置：当前目录
        /// </summary>
        public static string GetText87() => ".";

        /// <summary>
        /// 打开文件对话框的过滤器
        /// </summary>
        public static string GetText136() => "Excel文件|*.xlsx;*.xls";

        /// <summary>
        /// 验证进行中 btnSave 的文字
        /// </summary>
        public static string GetText139() => "导入中...";

        /// <summary>
        /// 保存进行中 btnVerify 的文字
        /// </summary>
        public static string GetText140() => "保存中...";

        /// <summary>
        /// Format string whose {0} takes the row number. For example, 5 gives 第5行验证异常.
        /// </summary>
        public static string GetText141() => "第{0}行验证异常";

        /// <summary>
        /// Takes two arguments: {0} is the server-side check result and {1} is the number of items
        /// added.
        /// </summary>
        public static string GetText142() => "网络端验证结果:{0}, 新增项数:{1}";

        /// <summary>
        /// {0} takes the column number and {1} takes the conversion error text.
        /// </summary>
        public static string GetText143() => "第{0}列数据转换失败:{1}";

        public static string GetText144() => "必填项不能为空";

        /// <summary>
        /// 首尾有空白
        /// </summary>
        public static string GetText145() => @"^\s+|\s+$";

        /// <summary>
        /// 中间有空白
        /// </summary>
        public static string GetText146() => @"\S\s+\S";

        /// <summary>
        /// This label and the following ones up to GetText152 end in a colon and have no
        /// placeholder, except GetText150.
        /// </summary>
        public static string GetText147() => "验证生产订单号:";

        public static string GetText148() => "验证物料编码:";

        public static string GetText149() => "物料名称:";

        /// <summary>
        /// Format string whose {0} takes the required quantity.
        /// </summary>
        public static string GetText150() => "需求数量:{0}";

        public static string GetText151() => "基本单位:";

        public static string GetText152() => "BOM序号:";
    }
}
