// Stand-in for the content API and newsletter endpoint: topics, paged service feeds and subscribers, all computed from Data/*.json.
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

const int PageSize = 4;
var data = Path.Combine(AppContext.BaseDirectory, "Data");
string[] services = { "learning", "communities", "functions", "news", "people", "samples" };
var subscribers = new ConcurrentQueue<JsonNode>();
var builder = WebApplication.CreateBuilder(args);
builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
var app = builder.Build();

JsonArray Load(string name) => JsonNode.Parse(File.ReadAllText(Path.Combine(data, name + ".json"))).AsArray();

IResult Json(JsonNode node, int status = 200) => Results.Text(node.ToJsonString(), "application/json", null, status);

JsonObject Envelope(string service, string path, int page, int? next, IEnumerable<JsonNode> items) => new()
{
    ["title"] = char.ToUpperInvariant(service[0]) + service[1..],
    ["path"] = path,
    ["page"] = page,
    ["nextPage"] = next,
    ["value"] = new JsonArray(items.Select(i => i.DeepClone()).ToArray())
};

app.MapPost("/wp-json/wp/v2/wpo_mailster", async (HttpRequest req) =>
{
    if (string.IsNullOrEmpty(req.Headers["X-Api-Key"]) && string.IsNullOrEmpty(req.Query["api_key"]))
        return Results.StatusCode(401);
    var body = await JsonNode.ParseAsync(req.Body) as JsonObject;
    var email = (string)body?["email"];
    if (string.IsNullOrEmpty(email))
        return Results.BadRequest();
    var lists = body["lists"]?.DeepClone() as JsonArray ?? new JsonArray();
    var sub = new JsonObject { ["email"] = email, ["lists"] = lists };
    subscribers.Enqueue(sub);
    Console.WriteLine($"subscriber {email} lists {string.Join(",", lists)}");
    return Json(sub, 201);
});

app.MapGet("/wp-json/wp/v2/wpo_mailster", () => Json(new JsonArray(subscribers.Select(s => s.DeepClone()).ToArray())));

app.MapGet("/{**rest}", (HttpRequest req) =>
{
    if (string.IsNullOrEmpty(req.Headers["X-RapidAPI-Host"]) || string.IsNullOrEmpty(req.Headers["X-RapidAPI-Key"]))
        return Results.StatusCode(401);
    var seg = req.Path.Value.Trim('/').Split('/');
    if (seg.Length == 1 && seg[0] == "topics")
        return Json(Load("topics"));
    var service = seg[0];
    if (!services.Contains(service))
        return Results.NotFound();
    var items = Load(service).ToList();
    var page = 0;
    if (seg.Length is < 3 or > 4 || seg[^2] != "page" || !int.TryParse(seg[^1], out page) || page < 1)
        return Json(Envelope(service, string.Join('/', seg), 1, null, items));
    var topic = seg.Length == 4 ? seg[1] : "";
    if (topic != "")
    {
        var name = (string)Load("topics").FirstOrDefault(t => (string)t["id"] == topic)?["name"];
        items = items.Where(i => name != null && i["topics"] is JsonArray ts
            && ts.Any(x => string.Equals((string)x, name, StringComparison.OrdinalIgnoreCase))).ToList();
    }
    int? next = page * PageSize < items.Count ? page + 1 : null;
    return Json(Envelope(service, service + "/" + topic, page, next, items.Skip((page - 1) * PageSize).Take(PageSize)));
});

app.Run();
