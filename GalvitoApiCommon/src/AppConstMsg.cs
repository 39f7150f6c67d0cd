/*
 * Message and label strings for the UI are kept here as constants, grouped by use: delete and save
 * prompts, process and work-order checks, window titles, import-tool labels, login prompts and
 * import results. Entries holding {0} or {1} are composite format templates to fill with
 * string.Format, and the status labels are meant to be joined end to end.
 */
namespace Galvito.Api.Common
{
    /// <summary>
    /// These are const fields, so their values are copied into each assembly that reads them when
    /// it is compiled. A changed text shows up only after those callers are rebuilt.
    /// </summary>
    public class AppConstMsg
    {
        public const string ACTION_DELETE_THIS = "是否确认删除？";
        public const string ACTION_DELETE_DOCUMENT = "是否确认删除该文档？";

        public const string ACTION_DELETE_ROW = "确认删除选中记录吗？";
        /// <summary>
        /// Takes one argument, the count: string.Format(ACTION_DELETE_MORE, 3) puts 3 in place of
        /// {0}.
        /// </summary>
        public const string ACTION_DELETE_MORE = "成功删除 {0} 条数据！";

        public const string ACTION_SEARCH_NULL = "无数据！";
        /// <summary>
        /// Each of these four templates takes one argument, placed before the rest of the text.
        /// </summary>
        public const string ACTION_SAVE_OK = "{0}信息保存成功！";
        public const string ACTION_CODE_EXISTENCE = "{0}编号已存在！";
        public const string ACTION_CODE_NULL = "{0}编号没有填写！";
        public const string ACTION_SAVE_FAIL = "{0}信息保存失败！";

        public const string ACTION_PRODUCT_NON = "请输入有效的工序！";
        public const string ACTION_PRODUCT_PROCESS_NON = "工序重复，请重新输入！";
        public const string ACTION_PRODUCT_PROCESS_SEQUENCE = "工序顺序，请重新输入！";
        public const string ACTION_PROCESS_DAY = "时间累计超出天数，请重新输入！";

        public const string ACTION_WORKORDER_PERFORM = "此工单已领取！";
        public const string ACTION_WORKORDER = "此工单有子工单，请到详细领取子工单！";
        public const string ACTION_BATCH = "不能重复批量新建！";
        public const string ACTION_ONE = "生产数量只有1，不能再新建子工单！";
        public const string ACTION_PRINT = "是否打印工单标签！";
        public const string ACTION_PRINT_USER = "员工编号不存在！";

        public const string TITLE_NEW = "新建{0}信息";
        public const string TITLE_EDIT = "修改{0}信息";

        public const string TIPS_ERR_TITLE = @"Error Information";
        public const string TIPS_ACTION_TITLE = @"Operation Tips";

        public const string TITLE_APP =  @"Data Import Tool";
        public const string TITLE_APP_2ND = @"SAP PRODUCITON ORDER IMPORTING TOOL";
        public const string LABEL_FILE_PATH = @"File: ";
        public const string BTN_SELECT_FILE = @"SELECT ";
        public const string LABEL_ACCOUNT = @"Account: ";
        public const string LABEL_NAME = @"Name: ";

        /// <summary>
        /// Takes two millisecond values and ends with a comma and a space, so more status text can
        /// follow.
        /// </summary>
        public const string MSG_PERF = "Loading Data: {0} ms, Read Data: {1} ms, ";
        /// <summary>
        /// Joined as string.Format(LABEL_STATUS_TOTAL, 10, 8) + LABEL_STATUS_INVALID + 2 +
        /// LABEL_STATUS_IMPORTED + 8, these read "Total:  10 , Validated:  8 , Invalid: 2,
        /// Imported: 8". LABEL_STATUS_IMPORTED carries its own leading comma.
        /// </summary>
        public const string LABEL_STATUS_TOTAL = @"Total:  {0} , Validated:  {1} , ";
        public const string LABEL_STATUS_INVALID = @"Invalid: ";
        public const string LABEL_STATUS_IMPORTED = @", Imported: ";
        public const string LABEL_STATUS_SUPPORT = @"Support: Bluebird Technologies Inc.";

        public const string MSG_LOGIN_USERNAME = "Please type in your username.";
        public const string MSG_LOGIN_PASSWORD = "Please type in your password.";
        public const string MSG_LOGIN_FAILED = "Sign in failed, please re-type your username or password.";

        public const string MSG_VALIDATE_DATA = "Do you ask to validate data?";
        public const string MSG_IMPORT_DATA = "Do you want to import data?";

        public const string BTN_CANCEL_VALIDATION = "Cancel Validation";
        public const string BTN_VALIDATION = "Validation";

        public const string MSG_PLANNED_ORDER_IMPORT_FAILED = "There is a same order number, import planned order failed.";
        public const string MSG_PLANNED_ORDER_IMPORT_OK = "Planned order is imported without any materials";
        public const string MSG_MATERIAL_IMPORT_OK = "Planned order is imported, and {0} materials are imported too!";
        /// <summary>
        /// {0} is the count of imported materials and {1} the count of failed ones.
        /// </summary>
        public const string MSG_MATERIAL_IMPORT_SOME_FAILED = "Planned order is imported, and {0} materials are imported too. But, {1} materials are failed, please check again!";

    }
}
