namespace Galvito.Api.Common.HttpClients
{
    using System.ComponentModel.DataAnnotations;
    using System.Threading.Tasks;
    using Galvito.Api.Common.Modules.Basic;
    using Galvito.Api.Common.Modules.Design;
    using Galvito.Api.Common.Modules.Process;
    using WebApiClient;
    using WebApiClient.Attributes;

    /// <summary>
    /// http客户端接口
    /// </summary>
    [LogerFilter]
    public interface ITrcApi : IHttpApi
    {

        //组织模块
        /// <summary>
        /// 获取登录的用户信息
        /// </summary>
        /// <returns></returns>
        [HttpGet("/whm/user/me"), Timeout(10000)]
        ITask<UserPo> GetUserMeAsync();

        /// <summary>
        /// 获取登录的企业详情
        /// </summary>
        /// <returns></returns>
        [HttpGet("/whm/user/info"), Timeout(10000)]
        ITask<string> GetUserInfoAsync();

        /// <summary>
        /// 显示物料总览
        /// </summary>
        [HttpGet("/whm/api/dashboard/overview"), Timeout(10000)]
        ITask<string> GetOverviewAsync();

        #region 生产计划

        /// <summary>
        /// 获取生产单
        /// </summary>
        /// <param name="pn">页数</param>
        /// <param name="ps">每页数据条数</param>
        /// <param name="sf">排序字段</param>
        /// <param name="st">单行显示字段</param>
        /// <param name="search">搜索条件:状态-[0/1-正常/禁用]</param>
        /// <param name="type">分页类型: 列表-list,树形-tree</param>
        /// <returns></returns>
        [HttpGet("/whm/api/plannedorder"), Timeout(10000)]
        Task<Rsp<PageInfo<ProductionOrderPo>>> GetProductionOrderPageAsync(
            string pn = null,
            string ps = null,
            string sf = null,
            string st = null,
            string search = null,
            string type = "list");

        /// <summary>
        /// 明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [HttpGet("/whm/api/plannedorder/{id}"), Timeout(10000)]
        ITask<Rsp<ProductionOrderPo>> GetProductionOrderByIdAsync([Required] int id);

        /// <summary>
        /// 获取生产单
        /// </summary>
        /// <param name="orderNumber">生产编号</param>
        /// <returns></returns>
        [HttpGet("/whm/api/plannedorder/ordernumber/ex"), Timeout(10000)]
        ITask<Rsp<ProductionOrderPo>> GetProductionOrderByOrderNumberAsync([Required]string orderNumber);

        /// <summary>
        /// 新增生产单
        /// </summary>
        /// <param name="order">生产单</param>
        /// <returns></returns>
        [HttpPost("/whm/api/plannedorder"), Timeout(10000)]
        ITask<Rsp<ProductionOrderPo>> CreateProductionOrderAsync([Required, JsonContent]ProductionOrderPo order);

        /// <summary>
        /// 新增生产单
        /// </summary>
        /// <param name="order">生产单</param>
        /// <returns></returns>
        [HttpPost("/whm/api/plannedorder/sheet"), Timeout(10000)]
        ITask<Rsp<ProductionOrderEx>> CreateBySheetAsync([JsonContent, Required]ProductionOrderEx order);

        /// <summary>
        /// 修改生产单
        /// </summary>
        /// <param name="id">Id</param>
        /// <param name="Prd">生产单</param>
        /// <returns></returns>
        [HttpPut("/whm/api/plannedorder/{id}"), Timeout(10000)]
        ITask<Rsp<ProductionOrderPo>> UpdateProductionOrderAsync([Required]int id, [Required, JsonContent]ProductionOrderPo Prd);

        /// <summary>
        /// 删除生产单
        /// </summary>
        /// <param name="data">Id</param>
        /// <returns></returns>
        [HttpDelete("/whm/api/plannedorder"), Timeout(10000)]
        ITask<Rsp<int[]>> DeleteProductionOrderAsync([Required, JsonContent]int[] data);

        #endregion

        #region 工艺路线

        /// <summary>
        /// 获取所有路线
        /// </summary>
        /// <param name="pn">页数</param>
        /// <param name="ps">每页数据条数</param>
        /// <param name="search">搜索条件:状态-[0/1-正常/禁用]</param>
        /// <param name="sf">排序字段</param>
        /// <param name="st">单行显示字段</param>
        /// <returns></returns>
        [HttpGet("/whm/api/routing/page"), Timeout(10000)]
        Task<Rsp<PageInfo<Routing>>> GetRoutingPageAsync(
            string pn = null,
            string ps = "1000",
            string sf = null,
            string st = null,
            string search = null);

        /// <summary>
        /// 列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/whm/api/routing/list"), Timeout(10000)]
        Task<Rsp<System.Collections.Generic.List<Routing>>> ListRoutingAsync();

        #endregion

        #region 产品设计

        /// <summary>
        /// 获取所有产品
        /// </summary>
        /// <param name="pn">页数</param>
        /// <param name="ps">每页数据条数</param>
        /// <param name="search">搜索条件</param>
        /// <param name="flt">过滤条件[product-产品,material-物料,all-全部,exproduct-有编号产品,exmaterial-有编号物料,exall-有编号全部]</param>
        /// <param name="useless">是否显示无用产品</param>
        /// <param name="sf">排序字段</param>
        /// <param name="st">单行显示字段</param>
        /// <param name="type">分页类型: 列表-list,树形-tree</param>
        [HttpGet("/trc/api/product"), Timeout(10000)]
        Task<Rsp<PageInfo<ProductPo>>> GetProductPageAsync(
            string pn = null,
            string ps = null,
            string search = null,
            string flt = null,//[product-产品,material-物料,all-全部,exproduct-有编号产品,exmaterial-有编号物料,exall-有编号全部]
            bool useless = false,
            string sf = null,
            string st = null,
            string type = "list");

        /// <summary>
        /// 获取指定型号详情
        /// </summary>
        /// <param name="id">产品id</param>
        [HttpGet("/trc/api/product/{id}"), Timeout(10000)]
        ITask<Rsp<ProductPo>> GetProductByIdAsync([Required] int id);

        /// <summary>
        /// 获取指定物料详情
        /// </summary>
        /// <param name="code">物料编号</param>
        [HttpGet("/whm/api/material/major/code"), Timeout(10000)]
        ITask<Rsp<ProductPo>> GetMaterialCodeAsync([Required] string code);

        /// <summary>
        /// 获取指定物料详情(原材料)
        /// </summary>
        /// <param name="code">物料编号</param>
        [HttpGet("/whm/api/material/minor/code"), Timeout(10000)]
        ITask<Rsp<MaterialPo>> GetMaterialByCodeAsync([Required] string code);

        /// <summary>
        /// 新增物料
        /// </summary>
        /// <param name="material">物料</param>
        [HttpPost("/whm/api/material"), Timeout(10000)]
        ITask<Rsp<MaterialEx>> CreateMaterial([Required, JsonContent] MaterialPo material);

        /// <summary>
        /// 通过编号获取型号的bom
        /// </summary>
        /// <param name="code">编码</param>
        /// <returns></returns>
        [HttpGet("/trc/api/product/code"), Timeout(10000)]
        ITask<Rsp<ProductPo>> GetProductByCodeAsync([Required] string code);

        /// <summary>
        /// 通过产品编号获取产品bom，如果不存在则返回指定客户编号的对应型号bom
        /// </summary>
        /// <param name="code">编码</param>
        /// <returns></returns>
        [HttpGet("/whm/api/product/ex/code"), Timeout(10000)]
        ITask<Rsp<ProductPo>> GetProductByExCodeAsync([Required] string code);
        /// <summary>
        /// 产品列表
        /// </summary>
        /// <returns></returns>
        [HttpGet("/trc/api/product/list"), Timeout(10000)]
        ITask<Rsp<ProductPo[]>> ListProductInExactAsync(string code, string name, string excode, string spec);
        /// <summary>
        /// 增加型号
        /// </summary>
        /// <param name="product">型号</param>
        [HttpPost("/trc/api/product"), Timeout(10000)]
        ITask<Rsp<ProductPo>> CreateProductAsync([Required, JsonContent] ProductPo product);

        /// <summary>
        /// 根据物料批量添加物料
        /// </summary>
        /// <param name="product">型号</param>
        [HttpPost("/trc/api/product/createProductByMaterials"), Timeout(10000)]
        ITask<Rsp<ProductPo>> CreateProductByMaterialsAsync([Required, JsonContent] ProductPo product);

        /// <summary>
        /// 修改型号
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="Prd">型号</param>
        [HttpPut("/trc/api/product/{id}"), Timeout(10000)]
        ITask<Rsp<ProductPo>> UpdateProductAsync([Required]int id, [Required, JsonContent] ProductPo Prd);

        /// <summary>
        /// 删除型号
        /// </summary>
        /// <param name="data">型号id列表</param>
        [HttpDelete("/trc/api/product"), Timeout(10000)]
        ITask<Rsp<int[]>> DeleteProductAsync([Required, JsonContent] int[] data);

        #endregion

        #region 产品BOM管理
        /// <summary>
        /// 获取所有bom
        /// </summary>
        /// <param name="pn">页数</param>
        /// <param name="ps">每页数据条数</param>
        /// <param name="sf">排序字段</param>
        /// <param name="st">单行显示字段</param>
        /// <param name="search">搜索条件:状态-[0/1-正常/禁用]</param>
        /// <param name="type">分页类型: 列表-list,树形-tree</param>
        [HttpGet("/trc/api/bom"), Timeout(10000)]
        Task<Rsp<PageInfo<Bom>>> GetProductBomPageAsync(
            string pn = null,
            string ps = null,
            string search = null,
            string sf = null,
            string st = null,
            string type = "list");

        /// <summary>
        /// 获取指定单个产品的bom列表
        /// </summary>
        /// <param name="id">产品id</param>
        /// <param name="pn">页数</param>
        /// <param name="ps">每页数据条数</param>
        /// <param name="sf">排序字段</param>
        /// <param name="st">单行显示字段</param>
        /// <param name="search">搜索条件:状态-[0/1-正常/禁用]</param>
        /// <param name="type">分页类型: 列表-list,树形-tree</param>
        [HttpGet("/trc/api/bom/detail/{id}"), Timeout(10000)]
        Task<Rsp<PageInfo<Bom>>> GetProductBomDetailPageAsync(
            [Required] int id,
            string pn = null,
            string ps = null,
            string search = null,
            string sf = null,
            string st = null,
            string type = "list");

        /// <summary>
        /// 获取指定bom详情
        /// </summary>
        /// <param name="id">bomId</param>
        [HttpGet("/trc/api/bom/{id}"), Timeout(10000)]
        ITask<Rsp<Bom>> GetProductBomByIdAsync([Required] int id);

        /// <summary>
        /// 增加bom
        /// </summary>
        /// <param name="bom">bom数据</param>
        [HttpPost("/trc/api/bom"), Timeout(10000)]
        ITask<Rsp<Bom>> CreatProductBomAsync([Required, JsonContent] Bom bom);

        /// <summary>
        /// 修改bom
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="Prd">bom</param>
        [HttpPut("/trc/api/bom/{id}"), Timeout(10000)]
        ITask<Rsp<Bom>> UpdateProductBomAsync([Required]int id, [Required, JsonContent] Bom Prd);

        /// <summary>
        /// 删除bom
        /// </summary>
        /// <param name="data">bomid列表</param>
        [HttpDelete("/trc/api/bom"), Timeout(10000)]
        ITask<Rsp<int[]>> DeleteProductBomAsync([Required, JsonContent] int[] data);

        /// <summary>
        /// 批量删除bomdetail
        /// </summary>
        /// <param name="data">id列表</param>
        [HttpDelete("/trc/api/bom/detail"), Timeout(10000)]
        ITask<Rsp<int[]>> DeleteBomDetails([Required, JsonContent] int[] data);

        /// <summary>
        /// 修改bomdetail
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="po">行项目</param>
        [HttpPut("/trc/api/bom/detail/{id}"), Timeout(10000)]
        ITask<Rsp<BomDetail>> UpdateBomDetail([Required]int id, [Required, JsonContent] BomDetail po);

        /// <summary>
        /// 增加bomdetail
        /// </summary>
        /// <param name="po">bomdetail表</param>
        [HttpPost("/trc/api/bom/detail"), Timeout(10000)]
        ITask<Rsp<BomDetail>> CreatBomDetail([Required, JsonContent] BomDetail po);

        /// <summary>
        /// PS: 01.设为无限使用的是指:bomdetail的相关父型号下有多个bom的时候 设置相关 bom为无限使用的bom，则此bom的相关（父）bomdetail都为无限使用bom
        /// 需要改BomDetail状态
        /// </summary>
        /// <param name="id">bomdetail的Id</param>
        /// <param name="status">状态(true: 设为无限使用的; false: 取消无限使用的）</param>
        /// <returns></returns>
        [HttpPut("/trc/api/bom/detail/{id}/state/{status}"), Timeout(10000)]
        ITask<Rsp<bool>> PutBomDetailStatus([Required] int id, [Required] string status);
        #endregion

        #region 产品工序
        /// <summary>
        /// 获取所有工序
        /// </summary>
        /// <param name="pn">页数</param>
        /// <param name="ps">每页数据条数</param>
        /// <param name="sf">排序字段</param>
        /// <param name="st">单行显示字段</param>
        /// <param name="search">搜索条件:状态-[0/1-正常/禁用]</param>
        /// <param name="type">分页类型: 列表-list,树形-tree</param>
        [HttpGet("/trc/api/productProcess"), Timeout(10000)]
        Task<Rsp<PageInfo<ProductProcessPo>>> GetProductProcessPageAsync(
            string pn = null,
            string ps = null,
            string sf = null,
            string st = null,
            string search = null,
            string type = "list");

        /// <summary>
        /// 获取指定工序详情
        /// </summary>
        /// <param name="id">工序id</param>
        [HttpGet("/trc/api/productProcess/{id}"), Timeout(10000)]
        ITask<Rsp<ProductProcessPo>> GetProductProcessByIdAsync([Required] int id);

        /// <summary>
        /// 增加工序
        /// </summary>
        /// <param name="Json">工序序列化后的 json，原样作为请求体</param>
        [HttpPost("/trc/api/productProcess"), Timeout(10000)]
        ITask<Rsp<ProductProcessPo>> CreatProductProcessAsync([RawJsonContent] string Json);

        /// <summary>
        /// 修改工序
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="Prd">工序</param>
        [HttpPut("/trc/api/productProcess/{id}"), Timeout(10000)]
        ITask<Rsp<ProductProcessPo>> UpdateProductProcessAsync([Required]int id, [Required, JsonContent] ProductProcessPo Prd);

        /// <summary>
        /// 删除工序
        /// </summary>
        /// <param name="data">工序id列表</param>
        [HttpDelete("/trc/api/productProcess"), Timeout(10000)]
        ITask<Rsp<int[]>> DeleteProductProcessAsync([Required, JsonContent] int[] data);

        #endregion

    }
}
