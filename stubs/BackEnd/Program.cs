// 替身：代替本机无法获得的后端服务器（登录、IBasApi 与 ITrcApi 的全部路由）。
// 只在 localhost 上以 https 提供服务，数据保存在内存中，由请求计算得出。
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(args);
builder.Logging.SetMinimumLevel(LogLevel.Warning);
var port = int.Parse(builder.Configuration["port"] ?? "5443");
var certificate = X509Certificate2.CreateFromPemFile(".cert/localhost.pem", ".cert/localhost.key");
builder.WebHost.ConfigureKestrel(options => options.ListenLocalhost(port, listen => listen.UseHttps(certificate)));
var app = builder.Build();

var users = JsonNode.Parse(File.ReadAllText("users.json"))!.AsArray().Select(u => u!.AsObject()).ToList();
var tables = new Dictionary<string, List<JsonObject>>();
var lastIds = new Dictionary<string, int>();
var tokens = new Dictionary<string, (JsonObject? User, DateTime Expires)>();
var refreshTokens = new Dictionary<string, JsonObject?>();
var files = new List<(int Id, string Name, byte[] Data)>();
foreach (var name in new[] { "plannedorder", "routing", "product", "material", "bom", "bomdetail", "process" })
{
    tables[name] = new List<JsonObject>();
    lastIds[name] = 0;
}
foreach (var routing in JsonNode.Parse(File.ReadAllText("routings.json"))!.AsArray())
{
    Add("routing", routing!.AsObject());
}

// 除 token 路由外，都要有效的 token；用户信息还要求 token 属于某个用户
app.Use(async (context, next) =>
{
    var path = context.Request.Path.Value ?? "";
    var signedIn = Session(context.Request, out var user);
    var needsUser = path.EndsWith("/user/me") || path.EndsWith("/user/info");
    if (path != "/so/oauth/token" && (!signedIn || needsUser && user == null))
    {
        context.Response.StatusCode = 401;
        return;
    }
    await next();
});

app.MapMethods("/so/oauth/token", new[] { "GET", "POST" }, async (HttpRequest request) =>
{
    var fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    foreach (var pair in request.Query)
    {
        fields[pair.Key] = pair.Value.ToString();
    }
    if (request.HasFormContentType)
    {
        foreach (var pair in await request.ReadFormAsync())
        {
            fields[pair.Key] = pair.Value.ToString();
        }
    }
    var grant = fields.GetValueOrDefault("grant_type") ?? "password";
    JsonObject? user = null;
    lock (tokens)
    {
        if (grant == "password")
        {
            user = users.FirstOrDefault(u => (string?)u["name"] == fields.GetValueOrDefault("username") && (string?)u["password"] == fields.GetValueOrDefault("password"));
            if (user == null)
            {
                return Results.BadRequest(new { error = "invalid_grant" });
            }
        }
        else if (grant == "refresh_token")
        {
            var refresh = fields.GetValueOrDefault("refresh_token") ?? "";
            if (!refreshTokens.Remove(refresh, out user))
            {
                return Results.BadRequest(new { error = "invalid_grant" });
            }
        }
        else if (grant != "client_credentials" || string.IsNullOrEmpty(fields.GetValueOrDefault("client_id")))
        {
            return Results.BadRequest(new { error = "unsupported_grant_type" });
        }
        var accessToken = Guid.NewGuid().ToString("N");
        var refreshToken = Guid.NewGuid().ToString("N");
        tokens[accessToken] = (user, DateTime.Now.AddSeconds(3600));
        refreshTokens[refreshToken] = user;
        return Results.Json(new { access_token = accessToken, token_type = "bearer", expires_in = 3600, refresh_token = refreshToken });
    }
});

// 用户名和密码在表单请求体里
app.MapPost("/so/login", async (HttpRequest request) =>
{
    var form = request.HasFormContentType ? await request.ReadFormAsync() : FormCollection.Empty;
    var match = users.Any(u => (string?)u["name"] == form["username"] && (string?)u["password"] == form["password"]);
    return Results.Json(new { tag = match ? 0 : 1, message = match ? "登录成功" : "用户名或密码错误" });
});

foreach (var prefix in new[] { "/so", "/whm" })
{
    app.MapGet(prefix + "/user/me", (HttpRequest request) =>
    {
        Session(request, out var user);
        return Json(new JsonObject { ["sid"] = user!["sid"]?.DeepClone(), ["name"] = user["name"]?.DeepClone(), ["principal"] = user["principal"]?.DeepClone() });
    });
    app.MapGet(prefix + "/user/info", (HttpRequest request) =>
    {
        Session(request, out var user);
        var principal = user!["principal"]!;
        return Json(new JsonObject { ["siteId"] = principal["siteId"]?.DeepClone(), ["enterpriseName"] = principal["enterpriseName"]?.DeepClone() });
    });
}

app.MapGet("/whm/api/dashboard/overview", () =>
{
    lock (tables)
    {
        var overview = new JsonObject();
        foreach (var table in tables)
        {
            overview[table.Key] = table.Value.Count;
        }
        return Json(overview);
    }
});

// 生产订单
Resource("/whm/api/plannedorder", "plannedorder");
app.MapGet("/whm/api/plannedorder/ordernumber/ex", (string? orderNumber) => Reply(FindBy("plannedorder", r => (string?)r["orderNumber"] == orderNumber)));
app.MapPost("/whm/api/plannedorder/sheet", async (HttpRequest request) =>
{
    var order = await Body(request);
    lock (tables)
    {
        // 订单连同它的物料清单：一个 BOM 和一个 BOM 明细
        var created = Add("plannedorder", order);
        var bom = Add("bom", new JsonObject { ["code"] = order["productCode"]?.DeepClone(), ["name"] = order["productName"]?.DeepClone(), ["memo"] = order["orderNumber"]?.DeepClone(), ["version"] = "1" });
        bom["bomId"] = bom["id"]!.DeepClone();
        Add("bomdetail", new JsonObject { ["bomId"] = bom["id"]!.DeepClone(), ["version"] = "1", ["items"] = order["boms"]?.DeepClone() ?? new JsonArray() });
        return Ok(created);
    }
});

// 工艺路线
app.MapGet("/whm/api/routing/page", (HttpRequest request) => Page("routing", request, 1000));
app.MapGet("/whm/api/routing/list", () =>
{
    lock (tables)
    {
        return Ok(new JsonArray(tables["routing"].Select(r => (JsonNode)r.DeepClone()).ToArray()));
    }
});

// 产品与物料
Resource("/trc/api/product", "product");
app.MapGet("/trc/api/product/code", (string? code) => Reply(FindBy("product", r => (string?)r["code"] == code)));
app.MapGet("/whm/api/product/ex/code", (string? code) => Reply(FindBy("product", r => (string?)r["code"] == code) ?? FindBy("product", r => (string?)r["sn"] == code)));
app.MapGet("/trc/api/product/list", (string? code, string? name, string? excode, string? spec) =>
{
    lock (tables)
    {
        var found = tables["product"].Where(r => (code == null || (string?)r["code"] == code) && (name == null || (string?)r["name"] == name)
            && (excode == null || (string?)r["sn"] == excode) && (spec == null || (string?)r["spec"] == spec));
        return Ok(new JsonArray(found.Select(r => (JsonNode)r.DeepClone()).ToArray()));
    }
});
app.MapPost("/trc/api/product/createProductByMaterials", async (HttpRequest request) => Ok(Add("product", await Body(request))));
app.MapPost("/whm/api/material", async (HttpRequest request) => Ok(Add("material", await Body(request))));
app.MapGet("/whm/api/material/major/code", (string? code) => Reply(FindBy("material", r => (string?)r["code"] == code && ((int?)r["major"] ?? 0) != 0)));
app.MapGet("/whm/api/material/minor/code", (string? code) => Reply(FindBy("material", r => (string?)r["code"] == code && ((int?)r["major"] ?? 0) == 0)));

// BOM 与 BOM 明细
Resource("/trc/api/bom", "bom");
app.MapGet("/trc/api/bom/detail/{id:int}", (int id, HttpRequest request) =>
{
    // 产品的 BOM：编号等于产品的 bomCode，没有 bomCode 时等于产品编号
    var product = FindBy("product", r => (int?)r["id"] == id);
    if (product == null)
    {
        return Reply(null);
    }
    var bomCode = (string?)product["bomCode"] ?? (string?)product["code"];
    return Page("bom", request, 10, r => (string?)r["code"] == bomCode);
});
app.MapPost("/trc/api/bom/detail", async (HttpRequest request) => Ok(Add("bomdetail", await Body(request))));
app.MapPut("/trc/api/bom/detail/{id:int}", async (int id, HttpRequest request) => Reply(Update("bomdetail", id, await Body(request))));
app.MapDelete("/trc/api/bom/detail", async (HttpRequest request) => Ok(Delete("bomdetail", await Ids(request))));
app.MapPut("/trc/api/bom/detail/{id:int}/state/{status}", (int id, string status) =>
{
    var detail = Update("bomdetail", id, new JsonObject { ["state"] = status == "true" ? 1 : 0 });
    return detail == null ? Reply(null) : Ok(true);
});

// 产品工序
Resource("/trc/api/productProcess", "process");

// 文件
app.MapPost("/api/bas/users/upload_files", async (HttpRequest request) =>
{
    var form = await request.ReadFormAsync();
    var docs = new JsonArray();
    foreach (var file in form.Files)
    {
        using var data = new MemoryStream();
        await file.CopyToAsync(data);
        lock (files)
        {
            files.Add((files.Count + 1, file.FileName, data.ToArray()));
            docs.Add(new JsonObject { ["Id"] = files.Count });
        }
    }
    return Ok(docs);
});
app.MapGet("/api/bas/files/{name}", (string name) =>
{
    lock (files)
    {
        var file = files.FirstOrDefault(f => f.Id.ToString() == name || f.Name == name);
        return file.Data == null ? Results.NotFound() : Results.File(file.Data, "application/octet-stream", file.Name);
    }
});

app.Run();

// 分页、按 id 查询、新增、修改、按 id 数组删除
void Resource(string prefix, string table)
{
    app.MapGet(prefix, (HttpRequest request) => Page(table, request, 10));
    app.MapGet(prefix + "/{id:int}", (int id) => Reply(FindBy(table, r => (int?)r["id"] == id)));
    app.MapPost(prefix, async (HttpRequest request) => Ok(Add(table, await Body(request))));
    app.MapPut(prefix + "/{id:int}", async (int id, HttpRequest request) => Reply(Update(table, id, await Body(request))));
    app.MapDelete(prefix, async (HttpRequest request) => Ok(Delete(table, await Ids(request))));
}

JsonObject Add(string table, JsonObject record)
{
    lock (tables)
    {
        record["id"] = ++lastIds[table];
        tables[table].Add(record);
        return record;
    }
}

JsonObject? FindBy(string table, Func<JsonObject, bool> match)
{
    lock (tables)
    {
        return tables[table].FirstOrDefault(match);
    }
}

JsonObject? Update(string table, int id, JsonObject changes)
{
    lock (tables)
    {
        var record = tables[table].FirstOrDefault(r => (int?)r["id"] == id);
        if (record == null)
        {
            return null;
        }
        foreach (var change in changes.Where(c => c.Key != "id"))
        {
            record[change.Key] = change.Value?.DeepClone();
        }
        return record;
    }
}

JsonArray Delete(string table, int[] ids)
{
    lock (tables)
    {
        var removed = tables[table].Where(r => ids.Contains((int?)r["id"] ?? 0)).ToList();
        tables[table].RemoveAll(removed.Contains);
        return new JsonArray(removed.Select(r => (JsonNode)((int?)r["id"] ?? 0)).ToArray());
    }
}

// pn 从 1 开始，search 匹配任一文本字段
IResult Page(string table, HttpRequest request, int defaultSize, Func<JsonObject, bool>? filter = null)
{
    var search = request.Query["search"].ToString();
    var pageNum = int.TryParse(request.Query["pn"], out var pn) && pn > 0 ? pn : 1;
    var pageSize = int.TryParse(request.Query["ps"], out var ps) && ps > 0 ? ps : defaultSize;
    lock (tables)
    {
        var found = tables[table].Where(r => (filter == null || filter(r))
            && (search == "" || r.Any(p => p.Value is JsonValue v && v.GetValueKind() == JsonValueKind.String && v.ToString().Contains(search)))).ToList();
        var list = found.Skip((pageNum - 1) * pageSize).Take(pageSize).Select(r => (JsonNode)r.DeepClone()).ToArray();
        return Ok(new JsonObject { ["total"] = found.Count, ["pageNum"] = pageNum, ["list"] = new JsonArray(list) });
    }
}

async Task<JsonObject> Body(HttpRequest request)
{
    return (await JsonNode.ParseAsync(request.Body))!.AsObject();
}

async Task<int[]> Ids(HttpRequest request)
{
    return await JsonSerializer.DeserializeAsync<int[]>(request.Body) ?? Array.Empty<int>();
}

// 请求带有未过期的 token 时为 true，user 为 token 所属的用户（客户端授权的 token 没有用户）
bool Session(HttpRequest request, out JsonObject? user)
{
    var header = request.Headers.Authorization.ToString();
    var token = header.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7) : "";
    lock (tokens)
    {
        var valid = tokens.TryGetValue(token, out var entry) && entry.Expires > DateTime.Now;
        user = valid ? entry.User : null;
        return valid;
    }
}

// Rsp 信封：code 0 为成功；找不到时 code 319、data 为 null
IResult Ok(JsonNode? data)
{
    lock (tables)
    {
        return Json(new JsonObject { ["code"] = 0, ["msg"] = "成功", ["data"] = data?.DeepClone() });
    }
}

IResult Reply(JsonNode? data)
{
    return data == null ? Json(new JsonObject { ["code"] = 319, ["msg"] = "未发现内容", ["data"] = null }) : Ok(data);
}

IResult Json(JsonNode node)
{
    return Results.Text(node.ToJsonString(), "application/json");
}
