/*
 * Tests drive MainFrm's private load, check and closing steps through reflection without ever
 * showing the window, after signing in through BackEnd. OpenSampleAsync gives each test a form
 * whose order grid and material grid are already filled from the sample workbook. Call and Field
 * find private members by name, and CheckAsync runs a check step over one grid's rows. The upload
 * test goes past the form to RowManager and then reads the results back through the API client.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Galvito.Api.Common.HttpClients;
using Galvito.Api.Common.Modules.Design;
using Galvito.Api.Common.Modules.Process;
using Xunit;

namespace Galvito.Import.Tests
{
    /// <summary>
    /// 经主窗口打开示例工作簿、验证各行，再导入到后端替身（窗口不显示，私有步骤用反射调用）
    /// </summary>
    public class ImportTests
    {
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample", "order-import-sample.xlsx");

        /// <summary>
        /// Signs in before the form is built, then runs the load handler before LoadExcelData, the
        /// same order as opening the window and then a file.
        /// </summary>
        private static async Task<MainFrm> OpenSampleAsync()
        {
            await BackEnd.SignInAsync();
            var form = new MainFrm();
            Call(form, "MainFrm_Load", null, EventArgs.Empty);
            Call(form, "LoadExcelData", Sample);
            return form;
        }

        /// <summary>
        /// Picks the private instance method by name and by parameter count alone, so Single throws
        /// if there is no match, or if two overloads share that count.
        /// </summary>
        private static object Call(MainFrm form, string name, params object[] arguments)
        {
            var method = typeof(MainFrm).GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(m => m.Name == name && m.GetParameters().Length == arguments.Length);
            return method.Invoke(form, arguments);
        }

        /// <summary>
        /// The cast throws if the private field holds a value of another type.
        /// </summary>
        private static T Field<T>(MainFrm form, string name)
        {
            return (T)typeof(MainFrm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// The step must be an async method taking a row collection; btnSave's Tag is set to true
        /// first, as the cancellation test also does before calling Validate itself.
        /// </summary>
        private static async Task CheckAsync(MainFrm form, string step, string grid)
        {
            Field<Button>(form, "btnSave").Tag = true;
            await (Task)Call(form, step, Field<DataGridView>(form, grid).Rows);
        }

        [Fact]
        public async Task OpeningTheSample_FillsBothGrids()
        {
            var form = await OpenSampleAsync();
            // The order grid holds a label in column 0 and its value in column 1, so each row
            // becomes "label=value".
            var order = Field<DataGridView>(form, "dataGridView2").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToList();
            var table = Field<DataGridView>(form, "table");
            var materials = table.Rows.Cast<DataGridViewRow>().ToList();

            Assert.Equal(new[] { "销售订单号=SO-2026-001", "单据类型=标准生产订单", "组织=1000", "物料编码=FG-100", "物料名称=成品支架", "生产数量=50", "基本完成日期=2026-12-31" }, order);
            Assert.Equal(3, materials.Count);
            Assert.Equal(5, table.Columns.Count);
            // Only the first five cells of the first material row are compared.
            Assert.Equal(new object[] { "M-1001", "钢板", "2.5", "KG", "10" }, materials[0].Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));
        }

        [Fact]
        public async Task CheckingMaterialRows_MarksBlankUnknownKnownAndUntrimmed()
        {
            var form = await OpenSampleAsync();
            // Two fresh codes: only the first is created in the back end, so the second stays
            // unknown to it.
            var known = BackEnd.Unique("M");
            var unknown = BackEnd.Unique("M");
            await ApiManager.instance.TrcApi.CreateMaterial(new Galvito.Api.Common.Modules.Basic.MaterialPo() { code = known, name = "已有", major = 1 });
            var rows = Field<DataGridView>(form, "table").Rows;
            // Row 0 gets a blank code, row 1 the unknown code, and row 2 the known code plus a
            // name with a leading space.
            rows[0].Cells[0].Value = "";
            rows[1].Cells[0].Value = unknown;
            rows[2].Cells[0].Value = known;
            rows[2].Cells[1].Value = " 垫圈";

            await CheckAsync(form, "Validate", "table");
            var checkedRows = Field<List<GalvetraMaterialRow>>(form, "materials");

            // The checks are keyed by column: the blank code gives an error in column 0, the
            // unknown code is marked NewOne without an error, the known code gets no mark, and the
            // padded name is recorded as Trimed in column 1.
            Assert.True(checkedRows[0].Errors.ContainsKey(0));
            Assert.Equal(Comer.NewOne, checkedRows[1].Comers[0]);
            Assert.False(checkedRows[1].HasError);
            Assert.False(checkedRows[2].Comers.ContainsKey(0));
            Assert.Equal(Replacer.Trimed, checkedRows[2].Replaces[1]);
        }

        [Fact]
        public async Task OpeningAWorkbookThatFailsOrHasNoMaterialSheet_LeavesNoRowsToImport()
        {
            // The copy has every occurrence of Const.computeQuantity in workbook.xml, where the
            // sheet names are kept, replaced with other text, so the workbook has no sheet by that
            // name.
            var orderOnly = Path.GetTempFileName();
            File.Copy(Sample, orderOnly, true);
            using (var zip = ZipFile.Open(orderOnly, ZipArchiveMode.Update))
            {
                var entry = zip.GetEntry("xl/workbook.xml");
                string xml;
                using (var reader = new StreamReader(entry.Open()))
                {
                    xml = reader.ReadToEnd();
                }
                // The old entry is deleted and a new one written, so the archive holds a single
                // workbook.xml with the edited text.
                entry.Delete();
                using (var writer = new StreamWriter(zip.CreateEntry("xl/workbook.xml").Open()))
                {
                    writer.Write(xml.Replace(Const.computeQuantity, "其他"));
                }
            }
            var broken = Path.GetTempFileName();
            File.WriteAllText(broken, "not a workbook");
            // 读取失败时的错误框由计时器关掉
            var closer = new Timer() { Interval = 200 };
            // A Windows Forms timer ticks only while a message loop runs, such as the one of a
            // modal box, and it then closes every open form except MainFrm.
            closer.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => !(f is MainFrm)).ToList().ForEach(f => f.Close());

            var form = await OpenSampleAsync();
            Call(form, "LoadExcelData", orderOnly);
            var rowsWithoutMaterialSheet = Field<DataRowCollection>(form, "rows");
            // Loading the good sample again fills the rows once more, so the later null after the
            // broken file shows that a failed read clears rows that were loaded before.
            Call(form, "LoadExcelData", Sample);
            closer.Start();
            Call(form, "LoadExcelData", broken);
            closer.Stop();

            Assert.Null(rowsWithoutMaterialSheet);
            Assert.Null(Field<DataRowCollection>(form, "rows"));
        }

        [Fact]
        public async Task CheckingTheOrderSheet_ReadsItsFieldsAndMarksAnUnknownOrderAsNew()
        {
            var form = await OpenSampleAsync();
            var number = BackEnd.Unique("SO");
            // Row 0 of the order grid holds the sales order number, here replaced with a fresh one
            // that the back end does not know.
            Field<DataGridView>(form, "dataGridView2").Rows[0].Cells[1].Value = number;

            await CheckAsync(form, "Validate2", "dataGridView2");
            var sheet = Field<GalvetraProductionOrderSheet>(form, "orderMaterialSheet");

            Assert.Equal(number, sheet.Order);
            Assert.Equal("FG-100", sheet.ProductCode);
            Assert.Equal("成品支架", sheet.ProductName);
            Assert.Equal("50", sheet.Quantity);
            Assert.Equal("2026-12-31", sheet.BasicFinishDate);
            // The unknown order number is marked NewOne under key 1.
            Assert.Equal(Comer.NewOne, sheet.Comers[1]);
        }

        [Fact]
        public async Task ClosingTheWindowDuringACheck_CancelsItBeforeTheNextRow()
        {
            var form = await OpenSampleAsync();
            Field<Button>(form, "btnSave").Tag = true;

            // Closing is raised before the check starts, so Validate sees the close as soon as it
            // reaches its first row.
            Call(form, "MainFrm_FormClosing", null, new FormClosingEventArgs(CloseReason.UserClosing, false));
            var check = (Task)Call(form, "Validate", Field<DataGridView>(form, "table").Rows);
            await check;

            // Result is read by reflection because Call returns the task as an object; the value
            // must print as "Cancelled".
            Assert.Equal("Cancelled", check.GetType().GetProperty("Result").GetValue(check).ToString());
            // An empty list shows that not even the first row was checked.
            Assert.Empty(Field<List<GalvetraMaterialRow>>(form, "materials"));
        }

        [Fact]
        public async Task UploadAndImportProductionOrder_AreFoundInTheBackEnd()
        {
            var form = await OpenSampleAsync();
            var code = BackEnd.Unique("M");
            var row = Field<DataGridView>(form, "table").Rows[0];
            row.Cells[0].Value = code;
            // Row 0 with a fresh code is uploaded through RowManager, using the configured
            // category.
            var material = await RowManager.getInstance().Upload(new GalvetraMaterialRow(0, Config.GetInstance().Category, row));

            var number = BackEnd.Unique("SO");
            var productCode = BackEnd.Unique("FG");
            var order = new ProductionOrderEx() { orderNumber = number, productCode = productCode, productName = "成品支架" };
            order.boms.Add(new BomDetailMaterial() { materialCode = code, materialName = "钢板", quantity = 2.5 });
            // The order has a fresh number and product code and a single BOM line for the uploaded
            // material.
            var imported = await RowManager.getInstance().ImportProductionOrder(order);

            var api = ApiManager.instance.TrcApi;
            Assert.Equal(code, material.code);
            // Each item is then read back through the API client: the material by code, the order
            // by number, and the product BOM by searching for the product code.
            Assert.Equal(code, (await api.GetMaterialCodeAsync(code)).data.code);
            Assert.Equal(imported.id, (await api.GetProductionOrderByOrderNumberAsync(number)).data.id);
            Assert.Equal(code, imported.boms.Single().materialCode);
            Assert.Equal("成品支架", (await api.GetProductBomPageAsync(search: productCode)).data.list.Single().name);
        }
    }
}
