// Stand-in for the document server the add-in signs in to: users, sessions, document templates with
// their data sources, and text blocks, served from a working copy of seed/ that is made at each start.
// Sessions are ASP.NET Core's cookie tickets, so that a saved session outlives a restart of the server.
// Usage: DocumentServer <port> [working folder]
using System.Net;
using System.Security.Claims;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Authentication.Cookies;
using System.Text.Json;
using System.Text.Json.Nodes;

const string SessionCookie = "session";
const string DocxType = "application/vnd.openxmlformats-officedocument.wordprocessingml.document";

int port = int.Parse(args[0]);
string dataPath = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), $"document-server-{port}-{Guid.NewGuid():N}");
CopyDirectory(Path.Combine(AppContext.BaseDirectory, "seed"), dataPath);
string templates = Path.Combine(dataPath, "templates");
string textBlocks = Path.Combine(dataPath, "text-blocks");

var builder = WebApplication.CreateBuilder();
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
builder.Logging.ClearProviders();
builder.Services.AddAuthentication(CookieAuthenticationDefaults.AuthenticationScheme)
    .AddCookie(options => options.Cookie.Name = SessionCookie);
var app = builder.Build();

app.UseAuthentication();
app.Use(async (context, next) =>
{
    if (context.Request.Path.StartsWithSegments("/api/v1") && UserOf(context) == null)
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }
    await next();
});
app.UseRouting();

app.MapPost("/authenticate/login-api", async (HttpContext context) =>
{
    var login = await JsonSerializer.DeserializeAsync<JsonObject>(context.Request.Body);
    string username = (string)login?["username"], password = (string)login?["password"];
    bool known = ReadJson("users.json").AsArray()
        .Any(user => (string)user["username"] == username && (string)user["password"] == password);
    if (!known)
    {
        return Results.Unauthorized();
    }
    await context.SignInAsync(new ClaimsPrincipal(new ClaimsIdentity(new[] { new Claim(ClaimTypes.Name, username) }, "password")));
    return Results.Ok();
});

app.MapGet("/api/v1/self", (HttpContext context) => Results.Json(new { username = UserOf(context) }));

app.MapGet("/api/v1/documents/definitions", (bool? includeDataSources) =>
{
    var definitions = ReadJson("definitions.json").AsArray();
    if (includeDataSources != true)
    {
        foreach (var definition in definitions)
        {
            definition.AsObject().Remove("dataSources");
        }
    }
    return Results.Content(definitions.ToJsonString(), "application/json");
});

app.MapGet("/api/v1/documents/definitions/{id:long}/download-template",
    (long id) => Definition(id) == null ? Results.NotFound() : Results.File(File.ReadAllBytes(TemplatePath(id)), DocxType));

app.MapPost("/api/v1/documents/definitions/{id:long}/upload-template",
    async (long id, HttpRequest request) => Definition(id) == null ? Results.NotFound() : await Store(request, TemplatePath(id)));

app.MapGet("/api/v1/documents/definitions/text-blocks", () => Results.Json(
    Directory.GetFiles(textBlocks).Select(file => new { fileName = Path.GetFileName(file) })));

app.MapGet("/api/v1/documents/definitions/download-text-block/{fileName}", (string fileName) =>
    TextBlockPath(fileName) is string path && File.Exists(path) ? Results.File(File.ReadAllBytes(path), DocxType) : Results.NotFound());

app.MapPost("/api/v1/documents/definitions/upload-text-block/{fileName}", async (string fileName, HttpRequest request) =>
    TextBlockPath(fileName) is string path ? await Store(request, path) : Results.BadRequest());

app.MapGet("/api/v1/documents/definitions/default-data-sources",
    () => Results.Content(ReadJson("default-data-sources.json").ToJsonString(), "application/json"));

app.MapGet("/admin/document-definitions/{id:long}", (long id) =>
{
    if (Definition(id) is not JsonNode definition)
    {
        return Results.NotFound();
    }
    var items = definition["dataSources"].AsArray().Select(source =>
        $"<li>{WebUtility.HtmlEncode((string)source["name"])} ({WebUtility.HtmlEncode((string)source["type"])}, {WebUtility.HtmlEncode((string)source["module"])})</li>");
    string name = WebUtility.HtmlEncode((string)definition["name"]);
    return Results.Content($"<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{name}</title></head><body>" +
        $"<h1>{name}</h1><h2>Datenquellen</h2><ul>{string.Concat(items)}</ul></body></html>", "text/html; charset=utf-8");
});

app.Run();

string UserOf(HttpContext context) => context.User.Identity?.IsAuthenticated == true ? context.User.Identity.Name : null;

JsonNode ReadJson(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(dataPath, name)));

JsonNode Definition(long id) => ReadJson("definitions.json").AsArray().FirstOrDefault(definition => (long)definition["id"] == id);

string TemplatePath(long id) => Path.Combine(templates, $"{id}.docx");

// A text block is a plain file name inside the text-block folder; anything else is refused.
string TextBlockPath(string fileName) =>
    fileName == Path.GetFileName(fileName) && fileName is not ("." or "..") ? Path.Combine(textBlocks, fileName) : null;

async Task<IResult> Store(HttpRequest request, string path)
{
    var file = request.HasFormContentType ? (await request.ReadFormAsync()).Files["uploadFile"] : null;
    if (file == null)
    {
        return Results.BadRequest();
    }
    await using (var stream = File.Create(path))
    {
        await file.CopyToAsync(stream);
    }
    return Results.Ok();
}

static void CopyDirectory(string source, string target)
{
    Directory.CreateDirectory(target);
    foreach (var file in Directory.GetFiles(source))
    {
        File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
    }
    foreach (var directory in Directory.GetDirectories(source))
    {
        CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory)));
    }
}
