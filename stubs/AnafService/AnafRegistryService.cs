// Stand-in for the tax authority's (ANAF) public VAT-payer web service (PlatitorTvaRest v9): answers
// the v9 look-up on 127.0.0.1 from a registry file of found-items kept by whoever runs it.
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace AnafService;

/// <summary>
/// Serves POST /api/PlatitorTvaRest/v9/tva: each requested CUI comes back as its registry item with
/// "data" set to the requested date, or in notFound. The file is read on every request.
/// </summary>
public sealed class AnafRegistryService : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly string _registryPath;

    private AnafRegistryService(int port, string registryPath)
    {
        _registryPath = registryPath;
        _listener.Prefixes.Add($"http://127.0.0.1:{port}/");
    }

    /// <summary>Starts listening at once and serves requests in the background until disposed.</summary>
    public static AnafRegistryService Start(int port, string registryPath)
    {
        var service = new AnafRegistryService(port, registryPath);
        service._listener.Start();
        _ = Task.Run(service.ServeAsync);
        return service;
    }

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) when (!_listener.IsListening) { return; }

            using var response = context.Response;
            (int, JObject) answer;
            try
            {
                answer = context.Request is { HttpMethod: "POST", Url.AbsolutePath: "/api/PlatitorTvaRest/v9/tva" }
                    ? Answer(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd())
                    : (404, new JObject { ["cod"] = 404, ["message"] = "Not Found" });
            }
            catch (Exception e)
            {
                // A bad request or an unreadable registry file fails this request only.
                answer = (500, new JObject { ["cod"] = 500, ["message"] = e.Message });
            }
            var (status, body) = answer;
            var bytes = Encoding.UTF8.GetBytes(body.ToString());
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }

    private (int, JObject) Answer(string requestBody)
    {
        var request = JArray.Parse(requestBody);
        var registry = JArray.Parse(File.ReadAllText(_registryPath));
        var found = new JArray();
        var notFound = new JArray();
        foreach (var query in request)
        {
            var cui = (long)query["cui"]!;
            var item = registry.FirstOrDefault(i => (long?)i.SelectToken("date_generale.cui") == cui)?.DeepClone();
            if (item == null)
            {
                notFound.Add(cui);
                continue;
            }
            item["date_generale"]!["data"] = query["data"];
            found.Add(item);
        }
        return (200, new JObject { ["cod"] = 200, ["message"] = "SUCCESS", ["found"] = found, ["notFound"] = notFound });
    }

    public void Dispose() => _listener.Close();
}
