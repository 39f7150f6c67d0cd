/*
 * Loads an Excel workbook with ExcelDataReader, shows its order-header sheet in dataGridView2 and
 * its material sheet in table, checks both row by row with colour marks, then uploads material
 * rows and a production order through the API managers. Control runs from the file picker through
 * LoadFile, LoadExcelData and Loading, then, after a confirm, through Verify, which runs Validate2
 * and then Validate and may call Save. The fields rows, dataSet, materials and orderMaterialSheet,
 * and the static count, carry state between these steps. btnSave.Tag and btnVerify.Tag hold bool
 * run flags, and the validation loops read them before each row. Most helpers without the 2 suffix
 * paint dataGridView2, and those with it paint table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Text;
using Galvito.Api.Common;
using Galvito.Api.Common.HttpClients;
using Galvito.Api.Common.Modules.Process;
using ExcelDataReader;
using log4net;

namespace Galvito.Import
{
    public partial class MainFrm : Form

    {

        /// <summary>
        /// One logger for the class, named after the declaring type.
        /// </summary>
        private readonly static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static and shared by Validate2 and Validate. Each of them resets it to zero, so it holds
        /// only the comer rows counted by the method that ran last. Verify reads it after both have
        /// run.
        /// </summary>
        private static int count = 0;

        /// <summary>
        /// Cached from Config in MainFrm_Load. It supplies StartIndex for ValidateRow and the
        /// MaterialCode cell key used by SelectRow and mark2RightRow.
        /// </summary>
        HxRowConfig category;
        /// <summary>
        /// The whole workbook as read by LoadExcelData. Loading reads the two sheets from it by
        /// name.
        /// </summary>
        DataSet dataSet;
        /// <summary>
        /// Rows of the material sheet, or null when no material sheet was loaded or the load
        /// failed. A null value blocks verification and saving.
        /// </summary>
        DataRowCollection rows;

        /// <summary>
        /// The header fields of the order, rebuilt by each Validate2 run and read by Save for the
        /// order number, product, quantity and finish date.
        /// </summary>
        GalvetraProductionOrderSheet orderMaterialSheet = new GalvetraProductionOrderSheet();
        /// <summary>
        /// One entry per row of table in row order, filled by Validate, including ignored and empty
        /// rows. Save walks this list.
        /// </summary>
        List<GalvetraMaterialRow> materials = new List<GalvetraMaterialRow>();
        /// <summary>
        /// Background colours for row states. A cell's own Style colour takes precedence over the
        /// row's DefaultCellStyle, so cell marks stay visible under a row colour.
        /// </summary>
        Color noFaultColor = Color.LightGray;
        Color hasFaultColor = Color.WhiteSmoke;
        Color faultColor = Color.FromArgb(255, 85, 85);
        Color errorColor = Color.FromArgb(255, 102, 102);
        Color trimedColor = Color.FromArgb(255, 119, 119);
        Color whiteSpaceColor = Color.FromArgb(255, 136, 136);
        Color newOneColor = Color.FromArgb(51, 51, 221);
        Color confusedColor = Color.FromArgb(85, 85, 255);
        Color rightColor = Color.FromArgb(238, 255, 238);
        Color rightRowColor = Color.FromArgb(204, 255, 204);
        /// <summary>
        /// Bold font applied to comer cells. materialCodeFont marks the material code cell of a
        /// faulty row.
        /// </summary>
        Font cellStyleFont = new Font("X4YH宋体", 9, FontStyle.Bold);
        Font materialCodeFont = new Font("X4YH宋体", 9, FontStyle.Bold);

        public MainFrm()
        {
            // Both action buttons start hidden. In the shown flow, verification starts from
            // LoadFile after a file is chosen.
            InitializeComponent();
            btnVerify.Visible = false;
            btnSave.Visible = false;
        }

        private void MainFrm_Load(object sender, EventArgs e)
        {
            // Sets the header band colour and shows the user and organisation from the Config
            // singleton. Config.GetInstance().User must be set before the form loads.
            this.panel6.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            this.lbUserInfo.Text = "当前用户：" + Config.GetInstance().User.name + ", 所属组织：" + Config.GetInstance().User.principal.realname;

            // Cached here because SelectRow, mark2RightRow and ValidateRow read this field and not
            // Config.
            this.category = Config.GetInstance().Category;

            this.label2.Text = Application.ProductName;
            this.label2.Font = new Font("X4YH宋体", 18.5f, FontStyle.Bold);
            // Grid setup runs before the text overload, and that overload replaces the
            // product-name title just set on label2.
            SetUpGrids();
            var culture = CultureInfo.InstalledUICulture.Name;
            log.Info("MainFrm_Load culture:" + culture);
            MainFrm_Load();

        }

        /// <summary>
        /// Replaces the Designer's StringTable texts with fixed Chinese captions and sets the
        /// status counters to zero.
        /// </summary>
        private void MainFrm_Load()
        {
            this.Text = "导入工具 " + Application.ProductVersion;
            this.label2.Text = "材料展开表-标准物料编码导入";
            this.label1.Text = "工艺路线文件：";
            this.btnOpenFile.Text = "选 择";

            this.toolTotalRows.Text = string.Format("读取完成:耗时({0}ms);行数:{1}", 0, 0);
            this.toolStripProgress.Text = string.Format("已处理:{0}/总行数:{1}", 0, 0);
            this.toolRightAmount.Text = "通过行数：";
            this.toolWarningLabel.Text = "警告行数：";
            this.toolPath.Text = "🔍选择当前文件的路径:";
        }

        /// <summary>
        /// Clearing both run flags makes any validation loop still running stop at its next row
        /// check, since the loops break when btnSave.Tag is false.
        /// </summary>
        private void MainFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.btnSave.Tag = false;
            this.btnVerify.Tag = false;
        }

        /// <summary>
        /// Puts the buttons in their idle state and gives both Tags a bool value. The loops unbox
        /// btnSave.Tag with a (bool) cast, so the Tag must hold a bool before any validation runs.
        /// </summary>
        private void SetUpGrids()
        {
            btnOpenFile.Enabled = true;
            btnSave.Enabled = false;
            btnSave.Tag = false;
            btnVerify.Enabled = false;
            btnVerify.Tag = false;
            this.dataGridView2.AllowDrop = false;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToOrderColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AllowUserToResizeColumns = true;
            this.dataGridView2.RowHeadersVisible = false;
            // Placing the grid at (-1,-1) and making it 2 pixels larger than its panel pushes the
            // grid's outer border just outside the panel. The resize handlers keep the same
            // offset.
            this.dataGridView2.Location = new Point(-1, -1);
            this.dataGridView2.Width = this.panel4.Width + 2;
            this.dataGridView2.Height = this.panel4.Height + 2;
            this.dataGridView2.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dataGridView2.ColumnHeadersDefaultCellStyle.BackColor = Color.Black;
            this.dataGridView2.ColumnHeadersDefaultCellStyle.Font = new Font("X4YH宋体", 9.5f, FontStyle.Bold);
            this.dataGridView2.BackgroundColor = Color.White;
            this.table.AllowDrop = false;
            this.table.AllowUserToAddRows = false;
            this.table.AllowUserToDeleteRows = false;
            this.table.AllowUserToOrderColumns = false;
            this.table.AllowUserToResizeRows = false;
            this.table.AllowUserToResizeColumns = true;
            this.table.RowHeadersVisible = false;
            this.table.Location = new Point(-1, -1);
            this.table.Width = this.panel1.Width + 2;
            this.table.Height = this.panel1.Height + 2;
            this.table.ColumnHeadersDefaultCellStyle.Font = new Font("X4YH宋体", 9.5f, FontStyle.Bold);
            this.table.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.table.BackgroundColor = Color.White;
        }

        /// <summary>
        /// Reads the workbook into dataSet and fills both grids through Loading. Any exception,
        /// including a malformed header value, is shown in a message box and clears rows, so no
        /// earlier file's rows are offered for import.
        /// </summary>
        private void LoadExcelData(string path)
        {
            try
            {
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                // FileShare.ReadWrite lets the file open while another process still has it open
                // for writing.
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        // UseHeaderRow makes each sheet's first row its column names, so that row
                        // is missing from Rows and Loading reads it back from ColumnName.
                        // UseColumnDataType false leaves the column types untyped.
                        this.dataSet = reader.AsDataSet(new ExcelDataSetConfiguration()
                        {
                            UseColumnDataType = false,
                            ConfigureDataTable = (_) => new ExcelDataTableConfiguration() { UseHeaderRow = true }
                        });
                    }
                }
                // The reported row count is summed over every sheet in the workbook, and not only
                // over the two sheets this form uses.
                var ms = string.Format("读取完成:耗时({0}ms);行数:{1}", stopWatch.ElapsedMilliseconds, dataSet.Tables.Cast<DataTable>().Sum(t => t.Rows.Count));
                log.Info(ms);
                this.toolTotalRows.Text = ms;
                Loading(dataSet.Tables);
            }
            catch (Exception ex)
            {
                this.rows = null;
                MessageBox.Show(ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns true whenever a material sheet loaded, even when the user declines the import.
        /// It returns false only when rows is null.
        /// </summary>
        private async Task<bool> LoadFile(string path)
        {
            LoadExcelData(path);
            if (null != rows)
            {
                var res = MessageBox.Show("您确定要导入企业用量和标准用量吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (res == DialogResult.Yes)
                {
                    // The run flag must be true before Verify, or the first row check in Validate2
                    // would return Cancelled at once.
                    btnSave.Tag = true;
                    btnSave.Text = "导入中...";
                    await Verify(rows);
                    return true;
                } 
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Validate2 must run before Validate. Both reset the shared static count, so after
        /// Validate only the material rows with new entries are left in count. All the decisions
        /// below depend on that value, and on the header result when the header is not clean.
        /// </summary>
        private async Task<bool> Verify(DataRowCollection rows)
        {
            // Both methods are awaited one after the other on the UI thread.
            var orderResult = await Validate2(this.dataGridView2.Rows);
            var result = await Validate(this.table.Rows);
            // A header result other than None replaces the material result. For example, a
            // Cancelled header run with a clean material run gives Cancelled.
            if (orderResult != ImportResult.None)
            {
                result = orderResult;
            }
            log.Info($"Total Material Amount:{this.materials.Count}");
            this.btnSave.Tag = false;
            this.btnSave.Text = "导入标准物料";
            // Becomes true only through a Save call that returns true.
            bool carryon = false;
            if (result == ImportResult.None)
            {
                // With no warnings, the user is offered a save only when count is above zero,
                // meaning at least one material row is a comer row. With a count of zero, the
                // "cannot save" message is shown.
                if (count > 0)
                {
                    var res = MessageBox.Show("输入的信息有误，是否继续保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                    if (res == DialogResult.Yes)
                    {
                        // The buttons are disabled while Save runs, so no second save or file load
                        // can start meanwhile. They are reset once it returns.
                        btnOpenFile.Enabled = false;
                        this.btnSave.Enabled = false;
                        this.btnSave.Tag = false;
                        this.btnVerify.Enabled = false;
                        this.btnVerify.Tag = false;
                        carryon = await Save();
                        btnOpenFile.Enabled = true;
                        this.btnSave.Enabled = false;
                        this.btnSave.Tag = false;
                        this.btnVerify.Enabled = false;
                        this.btnVerify.Text = "验证完成";
                        this.btnVerify.Tag = false;
                    }
                    else
                    {
                        btnOpenFile.Enabled = true;
                        this.btnSave.Enabled = true;
                        this.btnSave.Tag = false;
                        this.btnVerify.Enabled = true;
                        this.btnVerify.Tag = false;
                    }
                }
                else
                {

                    MessageBox.Show("输入的信息有误，无法保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnOpenFile.Enabled = true;
                    this.btnSave.Enabled = false;
                    this.btnSave.Tag = false;
                    this.btnVerify.Enabled = false;
                    this.btnVerify.Tag = false;
                }
            }
            else if (result == ImportResult.WithIssues)
            {
                if (count > 0)
                {
                    // The figure shown is whatever toolWarningAmount holds at this point. Validate
                    // runs last, so that is its warning count.
                    MessageBox.Show($"【{this.toolWarningAmount.Text}】行存在错误数据，无法导入到系统，请联系系统管理员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnOpenFile.Enabled = true;
                    this.btnSave.Enabled = false;
                    this.btnSave.Tag = false;
                    this.btnVerify.Enabled = false;
                    this.btnVerify.Tag = false;
                }
                else
                {
                    MessageBox.Show("输入的信息有误，无法保存。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    btnOpenFile.Enabled = true;
                    this.btnSave.Enabled = false;
                    this.btnSave.Tag = false;
                    this.btnVerify.Enabled = false;
                    this.btnVerify.Tag = false;
                }
            }
            else if (result == ImportResult.Cancelled)
            {
                MessageBox.Show("这里测试是否是检查返回结果", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                btnOpenFile.Enabled = true;
                this.btnSave.Enabled = true;
                this.btnSave.Tag = false;
                this.btnVerify.Enabled = false;
                this.btnVerify.Tag = false;
            }
            // The bar is reset after every outcome, including cancellation.
            this.progressBar1.Value = 0;
            return carryon;
        }

        /// <summary>
        /// Collects the names of the sheets that match either of the two expected sheet names, in
        /// workbook order. A workbook with neither gives an empty list.
        /// </summary>
        private IList<string> GetValidSheet(DataTableCollection dataSet)
        {
            var sheets = new List<string>();
            foreach (var item in dataSet)
            {
                if (Const.computeQuantity == item.ToString() || Const.productionOrderMaterial == item.ToString())
                {
                    sheets.Add(item.ToString());
                }
            }

            return sheets;
        }

        /// <summary>
        /// Tables are handled in workbook order. rows is cleared first and assigned only when the
        /// material sheet is present, and LoadFile and the button handlers use that as the signal
        /// that a file is loaded.
        /// </summary>
        private void Loading(DataTableCollection tables)
        {
            this.rows = null;
            foreach (var item in tables)
            {
                if (Const.productionOrderMaterial == item.ToString())
                {
                    // The header grid is rebuilt from scratch on every load, so rows from an
                    // earlier file do not remain.
                    this.dataGridView2.Columns.Clear();
                    this.dataGridView2.Rows.Clear();
                    //Excel数据绑定到表格
                    this.dataGridView2.AutoGenerateColumns = true;
                    dataGridView2.Columns.Add("表头", "表头");
                    dataGridView2.Columns.Add("内容", "内容");
                    dataGridView2.Columns[0].Width = 150;
                    dataGridView2.Columns[1].Width = 450;
                    object[] objs = new object[2];
                    // Because the first sheet row became the column names, the first label and
                    // value pair is rebuilt from the names of columns 1 and 2.
                    objs[0] = dataSet.Tables[Const.productionOrderMaterial].Columns[1].ColumnName.ToString().Trim();
                    objs[1] = dataSet.Tables[Const.productionOrderMaterial].Columns[2].ColumnName.ToString().Trim();
                    this.dataGridView2.Rows.Add(objs);
                    foreach (DataRow dr in dataSet.Tables[Const.productionOrderMaterial].Rows)
                    {
                        object[] objss = new object[2];
                        // Only source columns 1 and 2 reach the grid, as label and value. The loop
                        // logs every cell.
                        for (int i = 0; i < dr.ItemArray.Length; i++)
                        {
                            log.Debug(string.Format("dr.ItemArray:{0}", dr.ItemArray[i]));
                            if (i > 0 && i < 3)
                            {
                                objss[i - 1] = dr.ItemArray[i].ToString().Trim();
                            }
                        }

                        // The order-material row is split at its first underscore into two grid
                        // rows. For example "A100_Widget" gives a code row "A100", and the name
                        // row keeps the text after the underscore, "Widget". If there is no
                        // underscore, IndexOf returns -1, Substring throws, and the load is
                        // aborted through the catch in LoadExcelData.
                        if (objss[0].ToString() == Const.orderMaterial)
                        {
                            object[] objss2 = new object[2];
                            objss2[0] = "物料编码";
                            objss2[1] = objss[1].ToString().Substring(0, objss[1].ToString().IndexOf("_"));
                            this.dataGridView2.Rows.Add(objss2);
                            objss[0] = "物料名称";
                            objss[1] = objss[1].ToString().Substring(objss[1].ToString().IndexOf("_") + 1).Trim();
                        }
                        else if (objss[0].ToString() == Const.productionQuantity)
                        {
                            // Keeps the text before the first underscore, so "100_PCS" becomes
                            // "100". It then removes en dashes and turns each em dash into an en
                            // dash. The same rule about a missing underscore holds here as for the
                            // order-material row.
                            objss[1] = objss[1].ToString().Substring(0, objss[1].ToString().IndexOf("_")).Trim();
                            objss[1] = objss[1].ToString().Replace("–", "");
                            objss[1] = objss[1].ToString().Replace("—", "–");
                        }
                        else if (objss[0].ToString() == Const.basicFinishDate)
                        {
                            try
                            {
                                // Parsed with zh-CN rules and rewritten as yyyy-MM-dd. If the
                                // parse fails, the raw text is kept and only a warning is logged.
                                var date = DateTime.Parse(objss[1].ToString(), new CultureInfo("zh-CN", false));
                                objss[1] = date.ToString("yyyy-MM-dd");
                            }
                            catch (System.FormatException)
                            {
                                log.Warn("日期格式错误:" + objss[1].ToString());
                            }
                        }
                        this.dataGridView2.Rows.Add(objss);
                    }
                }

                if (Const.computeQuantity == item.ToString())
                {
                    // rows is assigned before the grid is built, so an exception later in this
                    // block still leaves it set. LoadExcelData's catch then clears it again.
                    this.rows = dataSet.Tables[Const.computeQuantity].Rows;
                    this.table.Columns.Clear();
                    this.table.Rows.Clear();
                    //Excel数据绑定到表格
                    this.table.AutoGenerateColumns = true;
                    this.table.Columns.Add(dataSet.Tables[Const.computeQuantity].Columns[1].ColumnName, dataSet.Tables[Const.computeQuantity].Columns[1].Caption);
                    this.table.Columns.Add(dataSet.Tables[Const.computeQuantity].Columns[2].ColumnName, dataSet.Tables[Const.computeQuantity].Columns[2].Caption);
                    this.table.Columns.Add(dataSet.Tables[Const.computeQuantity].Columns[3].ColumnName, dataSet.Tables[Const.computeQuantity].Columns[3].Caption);
                    this.table.Columns.Add(dataSet.Tables[Const.computeQuantity].Columns[4].ColumnName, dataSet.Tables[Const.computeQuantity].Columns[4].Caption);
                    // The fifth grid column takes its name from source column 5 but its caption
                    // from column 29, and its values come from column 29.
                    this.table.Columns.Add(dataSet.Tables[Const.computeQuantity].Columns[5].ColumnName, dataSet.Tables[Const.computeQuantity].Columns[29].Caption);
                    this.table.Columns[0].Width = 150;
                    this.table.Columns[1].Width = 450;
                    this.table.Columns[2].Width = 170;
                    this.table.Columns[3].Width = 150;
                    this.table.Columns[4].Width = 250;
                    for (int i = 0; i < this.table.Columns.Count; i++)
                    {
                        // Sorting is turned off because validation, Save and the mark helpers
                        // address rows by their index, which must keep matching the source order.
                        this.table.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    foreach (DataRow dr in dataSet.Tables[Const.computeQuantity].Rows)
                    {
                        // Source items 1 to 4 fill slots 0 to 3, and item 29 fills slot 4. A row
                        // with fewer than 30 items leaves slot 4 null.
                        object[] objs = new object[7];
                        for (int i = 0; i < dr.ItemArray.Length; i++)
                        {
                            if (i >= 1 && i <= 4)
                            {
                                log.Debug(string.Format("dr.ItemArray:{0}", dr.ItemArray[i]));
                                objs[i - 1] = dr.ItemArray[i].ToString().Trim();
                            }
                            else if (i == 29)
                            {
                                log.Debug(string.Format("dr.ItemArray:{0}", dr.ItemArray[i]));
                                objs[4] = dr.ItemArray[i].ToString().Trim();
                            }

                        }
                        this.table.Rows.Add(objs);
                    }
                }
            }
        }

        /// <summary>
        /// Resets the row and each of its cells to Color.Empty and a null font, so inherited styles
        /// apply again and marks from an earlier run do not carry over. Indexes past the end are
        /// ignored.
        /// </summary>
        private void ClearRow(int index)
        {
            log.Debug(string.Format("让第{0}行无故障", index));
            if (index < this.dataGridView2.Rows.Count)
            {
                this.dataGridView2.Rows[index].DefaultCellStyle.BackColor = Color.Empty;
                for (int i = 0; i < this.dataGridView2.Rows[index].Cells.Count; i++)
                {
                    this.dataGridView2.Rows[index].Cells[i].Style.BackColor = Color.Empty;
                    this.dataGridView2.Rows[index].Cells[i].Style.ForeColor = Color.Empty;
                    this.dataGridView2.Rows[index].Cells[i].Style.Font = null;
                }
            }
        }

        /// <summary>
        /// Row-level background. Any cell that has its own BackColor still shows that colour.
        /// </summary>
        private void SelectNoFaultRow(int index)
        {
            this.dataGridView2.Rows[index].DefaultCellStyle.BackColor = this.noFaultColor;
        }

        private void SelectHasFaultRow(int index)
        {
            this.dataGridView2.Rows[index].DefaultCellStyle.BackColor = this.hasFaultColor;
        }

        /// <summary>
        /// Uses the sheet's Index for both grids. The material code cell in table gets the bold
        /// fault font, and each fault key in dataGridView2 gets the fault background.
        /// </summary>
        private void MarkFault(GalvetraSheet sheet)
        {
            this.table.Rows[sheet.Index].Cells[Config.GetInstance().Category.MaterialCode].Style.Font = this.materialCodeFont;
            this.table.Rows[sheet.Index].Cells[Config.GetInstance().Category.MaterialCode].Style.ForeColor = this.faultColor;
            foreach (var item in sheet.Faults)
            {
                this.dataGridView2.Rows[sheet.Index].Cells[item.Key].Style.BackColor = this.faultColor;
            }
        }

        private void MarkError(GalvetraSheet sheet)
        {
            foreach (var item in sheet.Errors)
            {
                this.dataGridView2.Rows[sheet.Index].Cells[item.Key].Style.BackColor = this.errorColor;
            }
        }

        /// <summary>
        /// Trimmed cells get trimedColor, whitespace cells get whiteSpaceColor, and any other
        /// replace value gets white.
        /// </summary>
        private void MarkReplace(GalvetraSheet sheet)
        {
            foreach (var item in sheet.Replaces)
            {
                var color = Color.White;
                if (Replacer.Trimed == item.Value)
                {
                    color = this.trimedColor;
                }
                if (Replacer.WhiteSpace == item.Value)
                {
                    color = this.whiteSpaceColor;
                }
                this.dataGridView2.Rows[sheet.Index].Cells[item.Key].Style.BackColor = color;
            }
        }

        /// <summary>
        /// Comer cells keep their background. Only the font and text colour change, to newOneColor
        /// or confusedColor, or white for other values.
        /// </summary>
        private void MarkComer(GalvetraSheet sheet)
        {
            foreach (var item in sheet.Comers)
            {
                var color = Color.White;
                if (Comer.NewOne == item.Value)
                {
                    color = this.newOneColor;
                }
                if (Comer.Confused == item.Value)
                {
                    color = this.confusedColor;
                }
                this.dataGridView2.Rows[sheet.Index].Cells[item.Key].Style.Font = this.cellStyleFont;
                this.dataGridView2.Rows[sheet.Index].Cells[item.Key].Style.ForeColor = color;
            }
        }

        /// <summary>
        /// Colours only the value cell, index 1, of the header row. The log line reports table's
        /// row count, not this grid's.
        /// </summary>
        private void SelectRightRow(int index)
        {
            log.Debug(string.Format("MarkRight,index:{0},length:{1}", index, table.Rows.Count));
            if (index < this.dataGridView2.Rows.Count)
            {
                this.dataGridView2.Rows[index].Cells[1].Style.BackColor = this.rightColor;
            }
        }

        /// <summary>
        /// Sets a green row background and removes the material-code font and colour marks from the
        /// cell keyed by category.MaterialCode.
        /// </summary>
        private void SelectRow(int index)
        {
            this.dataGridView2.Rows[index].DefaultCellStyle.BackColor = this.rightRowColor;
            this.dataGridView2.Rows[index].Cells[category.MaterialCode].Style.ForeColor = Color.Empty;
            this.dataGridView2.Rows[index].Cells[category.MaterialCode].Style.Font = null;
        }

        //-------------------------------

        private void ClearRow2(int index)
        {
            log.Debug(string.Format("让第{0}行无故障", index));
            if (index < this.table.Rows.Count)
            {
                this.table.Rows[index].DefaultCellStyle.BackColor = Color.Empty;
                for (int i = 0; i < this.table.Rows[index].Cells.Count; i++)
                {
                    this.table.Rows[index].Cells[i].Style.BackColor = Color.Empty;
                    this.table.Rows[index].Cells[i].Style.ForeColor = Color.Empty;
                    this.table.Rows[index].Cells[i].Style.Font = null;
                }
            }
        }

        private void MarkNoFault2(int index)
        {
            this.table.Rows[index].DefaultCellStyle.BackColor = this.noFaultColor;
        }

        private void MarkHasFault2(int index)
        {
            this.table.Rows[index].DefaultCellStyle.BackColor = this.hasFaultColor;
        }

        /// <summary>
        /// Same marking as MarkFault, but the fault cells are painted in table.
        /// </summary>
        private void MarkFault2(GalvetraSheet sheet)
        {
            this.table.Rows[sheet.Index].Cells[Config.GetInstance().Category.MaterialCode].Style.Font = this.materialCodeFont;
            this.table.Rows[sheet.Index].Cells[Config.GetInstance().Category.MaterialCode].Style.ForeColor = this.faultColor;
            foreach (var item in sheet.Faults)
            {
                this.table.Rows[sheet.Index].Cells[item.Key].Style.BackColor = this.faultColor;
            }
        }

        private void MarkError2(GalvetraSheet sheet)
        {
            foreach (var item in sheet.Errors)
            {
                this.table.Rows[sheet.Index].Cells[item.Key].Style.BackColor = this.errorColor;
            }
        }

        private void MarkReplace2(GalvetraSheet sheet)
        {
            foreach (var item in sheet.Replaces)
            {
                var color = Color.White;
                if (Replacer.Trimed == item.Value)
                {
                    color = this.trimedColor;
                }
                if (Replacer.WhiteSpace == item.Value)
                {
                    color = this.whiteSpaceColor;
                }
                this.table.Rows[sheet.Index].Cells[item.Key].Style.BackColor = color;
            }
        }

        private void MarkComer2(GalvetraSheet sheet)
        {
            foreach (var item in sheet.Comers)
            {
                var color = Color.White;
                if (Comer.NewOne == item.Value)
                {
                    color = this.newOneColor;
                }
                if (Comer.Confused == item.Value)
                {
                    color = this.confusedColor;
                }
                this.table.Rows[sheet.Index].Cells[item.Key].Style.Font = this.cellStyleFont;
                this.table.Rows[sheet.Index].Cells[item.Key].Style.ForeColor = color;
            }
        }

        /// <summary>
        /// Sets the whole row background. Cells already painted by a fault, error or replace helper
        /// keep their own colour, because cell styles take precedence.
        /// </summary>
        private void MarkRight2(int index)
        {
            log.Info(string.Format("MarkRight,index:{0},length:{1}", index, table.Rows.Count));
            if (index < this.table.Rows.Count)
            {
                this.table.Rows[index].DefaultCellStyle.BackColor = this.rightColor;
            }
        }

        /// <summary>
        /// Called by Save after a successful upload. It turns the row green and clears the fault
        /// styling that MarkFault2 put on the material code cell.
        /// </summary>
        private void mark2RightRow(int index)
        {
            this.table.Rows[index].DefaultCellStyle.BackColor = this.rightRowColor;
            this.table.Rows[index].Cells[category.MaterialCode].Style.ForeColor = Color.Empty;
            this.table.Rows[index].Cells[category.MaterialCode].Style.Font = null;
        }

        //-------------------------------

        private async Task<GalvetraMaterialRow> ValidateRow(int index, DataGridViewRow row)
        {
            log.Debug("");
            log.Info(string.Format("validateRow,index:{0}", index));
            GalvetraMaterialRow sheet;
            // Rows above category.StartIndex are built without their grid data, so only rows from
            // StartIndex on carry cell values into validation.
            if (index < this.category.StartIndex)
            {
                sheet = new GalvetraMaterialRow(index, this.category);
            }
            else
            {
                sheet = new GalvetraMaterialRow(index, this.category, row);
            }

            await sheet.Validate();
            return sheet;
        }

        private async Task<ImportResult> Validate(DataGridViewRowCollection rows)
        {
            // Clears the marks from any earlier run before the counters restart.
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                ClearRow2(rowIndex);
            }
            var result = ImportResult.None;
            this.materials.Clear();
            int index = -1;
            // Reset here, so the comer count from Validate2 is discarded.
            count = 0;
            var warningCount = 0;
            this.toolWarningAmount.Text = warningCount.ToString();
            this.progressBar1.Maximum = rows.Count;
            this.progressBar1.Value = 0;
            this.progressBar1.Enabled = true;
            foreach (DataGridViewRow row in rows)
            {
                // Checked before each row. Clearing btnSave.Tag from the button or on form close
                // stops the loop at the next row and returns Cancelled, even if warnings were
                // already found.
                if (!(bool)this.btnSave.Tag)
                {
                    result = ImportResult.Cancelled;
                    break;
                }
                var m = await ValidateRow(++index, row);
                log.Debug($"IsIgnore:{m.IsIgnore}, IsEmpty:{m.IsEmpty}, faults:{m.Faults.Count}, errors:{m.Errors.Count}, replaces:{m.Replaces.Count}, comers{m.Comers.Count}");
                if (m.IsIgnore)
                {
                    MarkNoFault2(index);
                }
                else if (m.IsEmpty)
                {
                    MarkHasFault2(index);
                }
                else
                {
                    // Only the first matching state is marked, in the order fault, error, replace,
                    // comer. A row with both a fault and a comer counts as a warning, and it does
                    // not add to count.
                    if (m.HasFault)
                    {
                        warningCount++;
                        this.MarkFault2(m);
                    }
                    else if (m.HasError)
                    {
                        warningCount++;
                        this.MarkError2(m);
                    }
                    else if (m.HasReplace)
                    {
                        warningCount++;
                        this.MarkReplace2(m);
                    }
                    else if (m.HasComer)
                    {
                        this.MarkComer2(m);
                        count++;
                    }
                    // Every row that is neither ignored nor empty gets the row colour, and cell
                    // marks painted just before still show through it.
                    MarkRight2(index);
                }
                // warningCount never goes down, so once one row has a warning the result stays
                // WithIssues unless a later cancel replaces it. For example, rows that are fault,
                // comer and comer give a warningCount of 1, a count of 2 and WithIssues.
                if (warningCount > 0)
                {
                    result = ImportResult.WithIssues;
                }
                this.progressBar1.Value = index;
                // Shows the 1-based position. After the third row it reads 3 out of the total.
                this.toolStripProgress.Text = string.Format("已处理:{0}/总行数:{1}", index + 1, rows.Count);
                this.toolWarningAmount.ForeColor = System.Drawing.Color.Red;
                this.toolWarningAmount.Text = warningCount.ToString();
                // Each row is kept, even skipped ones, so materials stays aligned with table rows
                // through each Index.
                this.materials.Add(m);
                // Blocks the UI thread for 5 ms per row, so 1,000 rows add at least five seconds.
                Thread.Sleep(5);
            }
            this.progressBar1.Value = rows.Count;
            return result;
        }

        private async Task<ImportResult> Validate2(DataGridViewRowCollection rows)
        {
            for (int rowIndex = 0; rowIndex < rows.Count; rowIndex++)
            {
                ClearRow(rowIndex);
            }
            var result = ImportResult.None;
            // A fresh sheet on each run, so no header values from an earlier file remain.
            this.orderMaterialSheet = new GalvetraProductionOrderSheet();
            int index = -1;
            int warningCount = 0;
            this.toolWarningAmount.Text = warningCount.ToString();
            count = 0;
            this.progressBar1.Maximum = rows.Count;
            this.progressBar1.Value = 0;
            this.progressBar1.Enabled = true;
            foreach (DataGridViewRow row in rows)
            {
                if (!(bool)this.btnSave.Tag)
                {
                    result = ImportResult.Cancelled;
                    break;
                }

                ++index;
                // Header fields are taken by fixed row position and label together. A row whose
                // label does not match its expected position is left unset. The Quantity field is
                // read from the row labelled Const.productionQuantity.
                if (DBNull.Value != row.Cells[0].Value && DBNull.Value != row.Cells[1].Value)
                {
                    if (index == 0 && row.Cells[0].Value.ToString().Trim() == "销售订单号")
                    {
                        this.orderMaterialSheet.Order = row.Cells[1].Value.ToString().Trim();
                    }
                    else if (index == 1 && row.Cells[0].Value.ToString().Trim() == "单据类型")
                    {
                        this.orderMaterialSheet.OrderType = row.Cells[1].Value.ToString().Trim();
                    }
                    else if (index == 2 && row.Cells[0].Value.ToString().Trim() == "组织")
                    {
                        this.orderMaterialSheet.Plant = row.Cells[1].Value.ToString().Trim();
                    }
                    else if (index == 3 && row.Cells[0].Value.ToString().Trim() == "物料编码")
                    {
                        this.orderMaterialSheet.ProductCode = row.Cells[1].Value.ToString().Trim();
                    }
                    else if (index == 4 && row.Cells[0].Value.ToString().Trim() == "物料名称")
                    {
                        this.orderMaterialSheet.ProductName = row.Cells[1].Value.ToString().Trim();
                    }
                    else if (index == 5 && row.Cells[0].Value.ToString().Trim() == Const.productionQuantity)
                    {
                        this.orderMaterialSheet.Quantity = row.Cells[1].Value.ToString().Trim();
                    }
                    else if (index == 6 && row.Cells[0].Value.ToString().Trim() == Const.basicFinishDate)
                    {
                        this.orderMaterialSheet.BasicFinishDate = row.Cells[1].Value.ToString().Trim();
                    }
                }


                log.Debug("validateRow:::" + this.orderMaterialSheet.ToJson());
                // The state checks read the order sheet as filled so far, after each row, and
                // colour the current row of dataGridView2 from it.
                if (this.orderMaterialSheet.IsIgnore)
                {
                    SelectNoFaultRow(index);
                }
                else if (this.orderMaterialSheet.IsEmpty)
                {
                    this.SelectHasFaultRow(index);
                }
                else
                {
                    if (this.orderMaterialSheet.HasFault)
                    {
                        warningCount++;
                        this.MarkFault(this.orderMaterialSheet);
                    }
                    else if (this.orderMaterialSheet.HasError)
                    {
                        warningCount++;
                        this.MarkError(this.orderMaterialSheet);
                    }
                    else if (this.orderMaterialSheet.HasReplace)
                    {
                        warningCount++;
                        this.MarkReplace(this.orderMaterialSheet);
                    }
                    else if (this.orderMaterialSheet.HasComer)
                    {
                        this.MarkComer(this.orderMaterialSheet);
                        count++;
                    }
                    this.SelectRightRow(index);
                }
                if (warningCount > 0)
                {
                    result = ImportResult.WithIssues;
                }
                this.progressBar1.Value = index;
                this.toolStripProgress.Text = string.Format("已处理:{0}/总行数:{1}", index + 1, rows.Count);
                this.toolWarningAmount.ForeColor = System.Drawing.Color.Red;
                this.toolWarningAmount.Text = warningCount.ToString();
                Thread.Sleep(5);
            }
            this.progressBar1.Value = rows.Count;
            // The order sheet's own Validate is awaited only after the row loop has finished.
            await this.orderMaterialSheet.Validate();
            return result;
        }

        private async Task<bool> Save()
        {
            log.Info("工单号：" + this.orderMaterialSheet.Order + "_");
            log.Info("物料编码：" + this.orderMaterialSheet.ProductCode + "_");
            log.Info("物料名称：" + this.orderMaterialSheet.ProductName + "_");
            // An existing order with the same number stops the save before any row is uploaded,
            // and Save returns false.
            var rsp = await ApiManager.instance.TrcApi.GetProductionOrderByOrderNumberAsync(this.orderMaterialSheet.Order);
            if (null != rsp && null != rsp.data)
            {
                MessageBox.Show("当前输入,生产订单单号重复,请检查订单编号!", "标题", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            this.progressBar1.Maximum = this.materials.Count;
            this.progressBar1.Value = 0;
            this.progressBar1.Enabled = true;
            int success = 0;
            int error = 0;
            this.toolSuccessRows.Text = success.ToString();
            var productionOrderEx = new ProductionOrderEx();
            // The order is built once. Each material row then adds a BOM line, and the whole order
            // is imported after the loop.
            productionOrderEx.parentId = 0;
            productionOrderEx.major = 1;
            productionOrderEx.module = "OrderMaterials";
            productionOrderEx.relatedId = 0;
            productionOrderEx.routingId = 0;
            productionOrderEx.orderNumber = this.orderMaterialSheet.Order;
            productionOrderEx.productCode = this.orderMaterialSheet.ProductCode;
            productionOrderEx.productName = this.orderMaterialSheet.ProductName;
            var quantityTemp = 0.0;
            // When the quantity or the finish date fails to parse, that field keeps its default.
            // The date is usually yyyy-MM-dd here, because Loading rewrote it.
            if (double.TryParse(this.orderMaterialSheet.Quantity, out quantityTemp))
            {
                productionOrderEx.qtyToBuild = (decimal)quantityTemp;
            }
            var basicFinishDate = DateTime.MinValue;
            if (DateTime.TryParse(this.orderMaterialSheet.BasicFinishDate, out basicFinishDate))
            {
                productionOrderEx.plannedEnd = basicFinishDate;
            }
            productionOrderEx.plannedStart = DateTime.Now;

            // Only rows that are not ignored, not empty, free of faults, errors and replaces, and
            // marked as comer are uploaded. A null upload result counts as a failure.
            foreach (var m in this.materials)
            {
                if (m.IsIgnore)
                {
                    log.Info(string.Format("行数据IsIgnore为\"是\",跳过该行不导入，行数：{0}", m.Index));
                }
                else if (m.IsEmpty)
                {
                    log.Info(string.Format("行数据IsEmpty为\"是\",跳过该行不导入，行数：{0}", m.Index));
                }
                else if (m.HasFault || m.HasError || m.HasReplace)
                {
                    log.Info(string.Format("行数据HasFault为\"是\"、HasError为“是”、HasReplace为“是”,跳过该行不导入，行数：{0}", m.Index));
                }
                else if (!m.HasComer)
                {
                    log.Info(string.Format("行数据HasComer为\"否\",跳过该行不导入，行数：{0}", m.Index));
                }
                else
                {
                    log.Info(string.Format("开始保存数据库：{0}", m));
                    var result = await RowManager.getInstance().Upload(m);
                    if (null != result)
                    {
                        success = success + 1;
                        this.mark2RightRow(m.Index);
                        this.toolSuccessRows.Text = success.ToString();
                        this.toolSuccessRows.ForeColor = Color.DarkGreen;
                    }
                    else
                    {
                        error = error + 1;
                    }
                }
                // The BOM line is added for every material, including the skipped ones, because it
                // sits outside the if chain.
                var bom = new Galvito.Api.Common.Modules.Design.BomDetailMaterial();
                bom.materialCode = m.MaterialCode;
                bom.materialName = m.MaterialName;
                bom.quantity = m.RequirementQuantity;
                productionOrderEx.boms.Add(bom);

                this.progressBar1.Value = m.Index;
            }
            log.Info(string.Format("材料保存数据库：{0}", productionOrderEx));
            // The order import result is only logged and does not affect the returned value.
            var rspResult = await RowManager.getInstance().ImportProductionOrder(productionOrderEx);
            log.Info(string.Format("订单保存数据库：{0}", rspResult));
            this.progressBar1.Value = this.materials.Count;
            var saved = false;
            // Returns true only when some rows uploaded and none failed. For example, 8 successes
            // and 2 failures show the partial message and return false.
            if (success > 0)
            {
                if (error == 0)
                {
                    MessageBox.Show(string.Format("导入成功的总数:{0}条(生产订单和标准物料清单)!", success), "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    saved = true;
                }
                else
                {
                    MessageBox.Show(string.Format("导入成功的总数:{0}条(生产订单和标准物料清单),有{1}条数据导入失败!", success, error), "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    saved = false;
                }
            }
            else
            {
                MessageBox.Show("导入失败,请检查导入的数据!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                saved = false;
            }
            return saved;
        }

        /// <summary>
        /// An async void event handler. After a file is chosen, its path is shown and the
        /// load-and-verify flow runs.
        /// </summary>
        private async void btnBrowse_Click(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog() { FileName = "", Filter = StringTable.GetText136() };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.txtFilePath.Text = dialog.FileName;
                await LoadFile(this.txtFilePath.Text);
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // The button toggles. When its text matches the start caption, it sets the run flag
            // and verifies. Otherwise it clears btnSave.Tag, which makes a running validation loop
            // stop at its next row.
            if (this.btnSave.Text == StringTable.GetText18())
            {
                this.btnSave.Tag = true;
                this.btnSave.Text = StringTable.GetText139();
                if (null != rows)
                {
                    await Verify(rows);
                }
            }
            else
            {
                this.btnSave.Tag = false;
                this.btnSave.Text = StringTable.GetText18();
            }
        }

        private async void btnVerify_Click(object sender, EventArgs e)
        {
            // The caption decides the action. The fixed text starts a save with file opening and
            // the save button disabled, and the button states are restored when the save returns.
            // Any other caption only resets the text and flag.
            if (this.btnVerify.Text == "验证完成")
            {
                btnOpenFile.Enabled = false;
                this.btnSave.Enabled = false;
                this.btnSave.Tag = false;
                this.btnVerify.Enabled = true;
                this.btnVerify.Text = StringTable.GetText140();
                this.btnVerify.Tag = true;
                if (null != rows)
                {
                    await Save();
                }
                btnOpenFile.Enabled = true;
                this.btnSave.Enabled = true;
                this.btnSave.Tag = false;
                this.btnVerify.Enabled = false;
                this.btnVerify.Text = "验证完成";
                this.btnVerify.Tag = false;
            }
            else
            {
                this.btnVerify.Text = "验证完成";
                this.btnVerify.Tag = false;
            }
        }

        /// <summary>
        /// Keeps the grid 2 pixels larger than the panel, matching the offset set in SetUpGrids.
        /// </summary>
        private void panel1_Resize(object sender, EventArgs e)
        {
            this.table.Width = this.panel1.Width + 2;
            this.table.Height = this.panel1.Height + 2;
        }

        private void panel4_Resize(object sender, EventArgs e)
        {
            this.dataGridView2.Width = this.panel4.Width + 2;
            this.dataGridView2.Height = this.panel4.Height + 2;
        }

        /// <summary>
        /// Starts the process or document named by the string-table entry.
        /// </summary>
        private void toolPath_Click(object sender, EventArgs e)
        {
            Process.Start(StringTable.GetText87());
        }

        /// <summary>
        /// None means no warnings and no cancellation. WithIssues means at least one warning row.
        /// Cancelled means the run flag was cleared during a loop.
        /// </summary>
        private enum ImportResult
        {
            None = 0,
            Cancelled = 1,
            WithIssues = 2,
            Pending = 9,
        }
    }
}
