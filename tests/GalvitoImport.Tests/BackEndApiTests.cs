/*
 * Integration tests that drive the ApiManager clients against the running back end. Each test
 * signs in through BackEnd, takes TrcApi or BasApi from ApiManager.instance and runs one area's
 * calls in order, checking each reply's data against what it sent. Most tests create a record,
 * read it back by id, code or search, update it and delete it. Later steps use ids returned by
 * earlier ones. Codes and names come from BackEnd.Unique, so records left by earlier runs don't
 * change counts such as a search total of 1.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Galvito.Api.Common;
using Galvito.Api.Common.HttpClients;
using Galvito.Api.Common.Modules.Basic;
using Galvito.Api.Common.Modules.Design;
using Galvito.Api.Common.Modules.Process;
using Newtonsoft.Json;
using WebApiClient.Parameterables;
using Xunit;

namespace Galvito.Import.Tests
{
    /// <summary>
    /// 每个区域的接口经 ApiManager 的 TrcApi、BasApi 到达后端替身
    /// </summary>
    public class BackEndApiTests
    {
        /// <summary>
        /// Signs in before reading ApiManager.instance.TrcApi, so each caller starts after the
        /// shared login; BackEnd performs the login only on its first call.
        /// </summary>
        private static async Task<ITrcApi> TrcApi()
        {
            await BackEnd.SignInAsync();
            return ApiManager.instance.TrcApi;
        }

        [Fact]
        public async Task ProductionOrders_CreateFindUpdateDelete()
        {
            var api = await TrcApi();
            var number = BackEnd.Unique("SO");

            // The reply's data carries the id the back end assigned, and every later find, update
            // and delete in this test uses it.
            var created = (await api.CreateProductionOrderAsync(new ProductionOrderPo() { orderNumber = number, qtyToBuild = 5 })).data;
            Assert.Equal(number, (await api.GetProductionOrderByIdAsync(created.id)).data.orderNumber);
            Assert.Equal(created.id, (await api.GetProductionOrderByOrderNumberAsync(number)).data.id);
            // The search text is this run's unique order number, so a total of 1 means only this
            // order matched.
            Assert.Equal(1, (await api.GetProductionOrderPageAsync(search: number)).data.total);

            var updated = (await api.UpdateProductionOrderAsync(created.id, new ProductionOrderPo() { orderNumber = number, qtyToBuild = 8 })).data;
            Assert.Equal(8, updated.qtyToBuild);

            // Delete takes an array of ids and its data lists the ids removed, here just the
            // created one.
            Assert.Equal(new[] { created.id }, (await api.DeleteProductionOrderAsync(new[] { created.id })).data);
            // A lookup of the deleted id still completes, but with a non-zero code and null data.
            var gone = await api.GetProductionOrderByIdAsync(created.id);
            Assert.NotEqual(0, gone.code);
            Assert.Null(gone.data);
        }

        [Fact]
        public async Task Routings_ListAndPage()
        {
            var api = await TrcApi();

            // Relies on routings already present on the back end; the first one's code is
            // searched, and the page must hold exactly one routing with the same name.
            var list = (await api.ListRoutingAsync()).data;
            var page = (await api.GetRoutingPageAsync(search: list[0].code)).data;

            Assert.NotEmpty(list);
            Assert.Equal(list[0].name, page.list.Single().name);
        }

        [Fact]
        public async Task ProductsAndMaterials_AreFoundByTheirCodes()
        {
            var api = await TrcApi();
            var code = BackEnd.Unique("P");
            var customerCode = BackEnd.Unique("C");

            // The unique code is found by GetProductByCodeAsync and the unique sn by
            // GetProductByExCodeAsync, both giving the same id.
            var product = (await api.CreateProductAsync(new ProductPo() { code = code, sn = customerCode, name = "支架", spec = "A型" })).data;
            Assert.Equal(product.id, (await api.GetProductByIdAsync(product.id)).data.id);
            Assert.Equal(product.id, (await api.GetProductByCodeAsync(code)).data.id);
            Assert.Equal(product.id, (await api.GetProductByExCodeAsync(customerCode)).data.id);
            // With code, name "支架" and spec "A型" exactly one product is found; the same code with
            // another name finds none.
            Assert.Single((await api.ListProductInExactAsync(code, "支架", null, "A型")).data);
            Assert.Empty((await api.ListProductInExactAsync(code, "别的", null, null)).data);
            Assert.Equal(1, (await api.GetProductPageAsync(search: code)).data.total);
            // Update returns the changed product, whose spec goes from A型 to B型.
            Assert.Equal("B型", (await api.UpdateProductAsync(product.id, new ProductPo() { code = code, spec = "B型" })).data.spec);
            // A second product lets one delete call remove two ids, and the reply must list them
            // in the order sent.
            var byMaterials = (await api.CreateProductByMaterialsAsync(new ProductPo() { code = BackEnd.Unique("P") })).data;
            Assert.Equal(new[] { product.id, byMaterials.id }, (await api.DeleteProductAsync(new[] { product.id, byMaterials.id })).data);
            Assert.Null((await api.GetProductByCodeAsync(code)).data);

            // 原材料（major 为 0）只在 minor 下找得到
            var materialCode = BackEnd.Unique("M");
            // The create result is not checked; the two lookups below serve as the check.
            await api.CreateMaterial(new MaterialPo() { code = materialCode, name = "钢板" });
            Assert.Equal("钢板", (await api.GetMaterialByCodeAsync(materialCode)).data.name);
            Assert.Null((await api.GetMaterialCodeAsync(materialCode)).data);
        }

        [Fact]
        public async Task Boms_AndTheirDetails()
        {
            var api = await TrcApi();
            var bomCode = BackEnd.Unique("BOM");

            // The BOM gets a unique code so the search below counts only this one.
            var bom = (await api.CreatProductBomAsync(new Bom() { code = bomCode, name = "支架BOM" })).data;
            Assert.Equal(bomCode, (await api.GetProductBomByIdAsync(bom.id)).data.code);
            Assert.Equal("v2", (await api.UpdateProductBomAsync(bom.id, new Bom() { code = bomCode, version = "v2" })).data.version);
            Assert.Equal(1, (await api.GetProductBomPageAsync(search: bomCode)).data.total);

            // The product's bomCode names the new BOM, and a detail-page lookup by the product's
            // id must then list exactly that BOM.
            var product = (await api.CreateProductAsync(new ProductPo() { code = BackEnd.Unique("P"), bomCode = bomCode })).data;
            Assert.Equal(bom.id, (await api.GetProductBomDetailPageAsync(product.id)).data.list.Single().id);

            // The detail belongs to the BOM through bomId and carries one material line, M-1 with
            // quantity 2.
            var detail = (await api.CreatBomDetail(new BomDetail() { bomId = bom.id, version = "v2", items = new List<BomDetailMaterial>() { new BomDetailMaterial() { materialCode = "M-1", quantity = 2 } } })).data;
            Assert.Equal("M-1", detail.items.Single().materialCode);
            Assert.Equal("备注", (await api.UpdateBomDetail(detail.id, new BomDetail() { memo = "备注" })).data.memo);
            // Setting the status of an existing detail gives true data.
            Assert.True((await api.PutBomDetailStatus(detail.id, "true")).data);
            Assert.Equal(new[] { detail.id }, (await api.DeleteBomDetails(new[] { detail.id })).data);
            // After the detail is deleted, the same status call gives false data instead of
            // failing.
            Assert.False((await api.PutBomDetailStatus(detail.id, "true")).data);
            // The BOM itself is deleted last, after its detail.
            Assert.Equal(new[] { bom.id }, (await api.DeleteProductBomAsync(new[] { bom.id })).data);
        }

        [Fact]
        public async Task ProductProcesses_CreateFromJsonFindUpdateDelete()
        {
            var api = await TrcApi();
            var name = BackEnd.Unique("工序");

            // This create call is given a JSON string built with JsonConvert.SerializeObject
            // rather than the object, and it returns the created process with its id.
            var process = (await api.CreatProductProcessAsync(JsonConvert.SerializeObject(new ProductProcessPo() { name = name, enable = 1 }))).data;
            Assert.Equal(name, (await api.GetProductProcessByIdAsync(process.id)).data.name);
            Assert.Equal("说明", (await api.UpdateProductProcessAsync(process.id, new ProductProcessPo() { name = name, memo = "说明" })).data.memo);
            Assert.Equal(1, (await api.GetProductProcessPageAsync(search: name)).data.total);
            Assert.Equal(new[] { process.id }, (await api.DeleteProductProcessAsync(new[] { process.id })).data);
        }

        [Fact]
        public async Task Files_UploadThenDownload()
        {
            await BackEnd.SignInAsync();
            // The content is unique for each run, so the download can only match if it came from
            // this upload.
            var bytes = Encoding.UTF8.GetBytes(BackEnd.Unique("文件内容"));

            // The reply's data is a list that must hold exactly one document, and that document's
            // Id becomes the download key.
            var doc = (await ApiManager.instance.BasApi.UploadUserFileAsync(1, 1, new MulitpartFile(new MemoryStream(bytes), "doc.txt"))).data.Single();
            var file = await ApiManager.instance.BasApi.DownloadFileAsync(doc.Id.ToString());

            // Compares the uploaded and downloaded bytes one by one.
            Assert.Equal(bytes, await file.ReadAsByteArrayAsync());
        }

        [Fact]
        public async Task UserDetails_AndOverview()
        {
            var api = await TrcApi();

            // GetUserMeAsync gives the user directly, not inside data, and its name must equal the
            // login name.
            Assert.Equal(BackEnd.User, (await api.GetUserMeAsync()).name);
            // Both user-info calls return text, which is only checked for "enterpriseName", once
            // through TrcApi and once through BasApi with a cancellation token.
            Assert.Contains("enterpriseName", await api.GetUserInfoAsync());
            Assert.Contains("enterpriseName", await ApiManager.instance.BasApi.GetUserInfoAsync(CancellationToken.None));
            Assert.Contains("routing", await api.GetOverviewAsync());
        }
    }
}
