// Stand-in for the app's web API: the loopback server, the request envelope and the reply conventions.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace WalletApi
{
    /// <summary>
    /// The API on a loopback address. Routes are /{Controller}/{Action}, matched without regard to case.
    /// </summary>
    public sealed class WalletApiServer : IAsyncDisposable
    {
        static readonly Dictionary<string, Func<ApiRequest, object>> Actions = new Dictionary<string, Func<ApiRequest, object>>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<string, Func<ApiRequest, Task<object>>> AsyncActions = new Dictionary<string, Func<ApiRequest, Task<object>>>(StringComparer.OrdinalIgnoreCase);

        static WalletApiServer()
        {
            UserController.Map(Actions);
            SettingsController.Map(Actions);
            AppTransactionsController.Map(Actions, AsyncActions);
            IntegrationController.Map(Actions);
        }

        readonly WebApplication _app;

        /// <summary>Base address, ending with "/".</summary>
        public string Url { get; }
        public WalletState State { get; }

        WalletApiServer(WebApplication app, string url, WalletState state)
        {
            _app = app;
            Url = url;
            State = state;
        }

        /// <summary>Starts on the given loopback URL (port 0 picks a free port) with state fresh from seed.json.</summary>
        public static async Task<WalletApiServer> StartAsync(string url = "http://127.0.0.1:0")
        {
            var host = new Uri(url).Host.Trim('[', ']');
            if (!(host == "localhost" || (IPAddress.TryParse(host, out var ip) && IPAddress.IsLoopback(ip))))
            {
                throw new ArgumentException("WalletApi binds to loopback only: " + url);
            }
            var state = WalletState.Load();
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls(url);
            builder.WebHost.ConfigureKestrel(k => k.Limits.MaxRequestBodySize = 64 * 1024 * 1024);
            var app = builder.Build();
            app.MapGet("/Files/{name}", (string name) =>
            {
                lock (state.Sync)
                {
                    return state.Files.TryGetValue(name, out var bytes) ? Results.File(bytes, "image/jpeg") : Results.NotFound();
                }
            });
            app.MapGet("/QR/{id}", (string id) =>
            {
                lock (state.Sync)
                {
                    var u = state.UserById(id);
                    return u == null ? Results.NotFound() : Results.Text(u.PhoneNumber);
                }
            });
            app.MapGet("/Gateway/{id}", (string id) =>
            {
                lock (state.Sync)
                {
                    var r = state.Reloads.FirstOrDefault(x => x.TransactionID == id);
                    return r == null ? Results.NotFound() : Results.Content(
                        "<html><body><h1>SelraRia payment gateway</h1><p>" + r.Kind + " " + r.TransactionID + ": " + r.Status + "</p></body></html>", "text/html");
                }
            });
            app.MapMethods("/{controller}/{action}", new[] { "GET", "POST" }, (HttpContext ctx) => Dispatch(ctx, state));
            await app.StartAsync();
            var bound = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
            return new WalletApiServer(app, bound.TrimEnd('/') + "/", state);
        }

        public Task WaitForShutdownAsync() => _app.WaitForShutdownAsync();

        public async ValueTask DisposeAsync()
        {
            await _app.StopAsync();
            await _app.DisposeAsync();
        }

        static async Task Dispatch(HttpContext ctx, WalletState state)
        {
            var key = ctx.GetRouteValue("controller") + "/" + ctx.GetRouteValue("action");
            Actions.TryGetValue(key, out var action);
            AsyncActions.TryGetValue(key, out var asyncAction);
            if (action == null && asyncAction == null)
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            object result;
            try
            {
                var req = await ApiRequest.ReadAsync(ctx, state);
                if (asyncAction != null)
                {
                    result = await asyncAction(req);
                }
                else
                {
                    lock (state.Sync)
                    {
                        result = action(req);
                    }
                }
            }
            catch (ApiException e)
            {
                result = Reply.Fail(e.Message);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("[WalletApi] " + key + " failed: " + e);
                ctx.Response.StatusCode = 500;
                result = Reply.Fail(e.Message);
            }
            ctx.Response.ContentType = "application/json; charset=utf-8";
            await ctx.Response.WriteAsync(JsonSerializer.Serialize(result, WalletState.Json));
        }
    }

    /// <summary>
    /// One request: the envelope fields (form or JSON body) and RequestData, which is JSON text or a bare value.
    /// </summary>
    public sealed class ApiRequest
    {
        public WalletState S { get; private set; }
        public string BaseUrl { get; private set; }
        public Dictionary<string, string> Form { get; } = new Dictionary<string, string>();
        /// <summary>RequestData as sent (a JSON text or a bare value such as a phone number).</summary>
        public string RequestData { get; private set; } = "";
        /// <summary>RequestData when it holds a JSON object.</summary>
        public JsonObject Data { get; private set; }

        public static async Task<ApiRequest> ReadAsync(HttpContext ctx, WalletState state)
        {
            var r = new ApiRequest { S = state, BaseUrl = ctx.Request.Scheme + "://" + ctx.Request.Host + ctx.Request.PathBase + "/" };
            if (ctx.Request.HasFormContentType)
            {
                foreach (var f in await ctx.Request.ReadFormAsync())
                {
                    r.Form[f.Key] = f.Value.ToString();
                }
            }
            else if (ctx.Request.ContentType?.Contains("json", StringComparison.OrdinalIgnoreCase) == true)
            {
                JsonNode body;
                try
                {
                    body = await JsonNode.ParseAsync(ctx.Request.Body);
                }
                catch (JsonException)
                {
                    throw new ApiException("The request could not be read.");
                }
                if (body is JsonObject o)
                {
                    foreach (var p in o)
                    {
                        r.Form[p.Key] = Text(p.Value);
                    }
                }
            }
            r.Form.TryGetValue("RequestData", out var rd);
            r.RequestData = (rd ?? "").Trim();
            if (r.RequestData.StartsWith("{", StringComparison.Ordinal))
            {
                try
                {
                    r.Data = JsonNode.Parse(r.RequestData) as JsonObject;
                }
                catch (JsonException)
                {
                    throw new ApiException("The request could not be read.");
                }
            }
            return r;
        }

        /// <summary>A JSON value as the text the app sent (a string as it is, anything else as JSON).</summary>
        internal static string Text(JsonNode n) =>
            n == null ? null : n is JsonValue v && v.TryGetValue<string>(out var s) ? s : n.ToJsonString();

        /// <summary>A field from RequestData, else from the form (many calls send both).</summary>
        public string Get(string name)
        {
            if (Data != null && Data.TryGetPropertyValue(name, out var n) && n != null)
            {
                return Text(n);
            }
            return Form.TryGetValue(name, out var f) ? f : null;
        }

        /// <summary>The app sends amounts (and rates) as whole cents; this gives units.</summary>
        public decimal Cents(string name) => WalletState.Dec(Get(name)) / 100m;

        /// <summary>The signed-in account (UserToken, or SessionToken).</summary>
        public User User
        {
            get
            {
                Form.TryGetValue("UserToken", out var t);
                if (string.IsNullOrEmpty(t))
                {
                    Form.TryGetValue("SessionToken", out t);
                }
                return S.UserByToken(t) ?? throw new ApiException("Your session has expired. Please log in again.");
            }
        }
    }

    /// <summary>The reply shapes the app reads.</summary>
    public static class Reply
    {
        /// <summary>ResponseStatus "success"; data that is not a string is sent as a JSON string, as the app parses it again.</summary>
        public static Dictionary<string, object> Ok(object data = null, string desc = "") => Make("success", "", desc, data);

        public static Dictionary<string, object> Fail(string error, object data = null) => Make("failed", error, "Failed", data);

        /// <summary>ResponseStatus "100": an OTP was sent; ResponseData is the TransactionID to send it back with.</summary>
        public static Dictionary<string, object> Otp(string transactionId) => Make("100", "", "An OTP has been sent to your phone", transactionId);

        internal static Dictionary<string, object> Make(string status, string error, string desc, object data) => new Dictionary<string, object>
        {
            ["ResponseStatus"] = status,
            ["ResponseError"] = error,
            ["ResponseDesc"] = desc,
            ["ResponseData"] = data == null ? "" : data as string ?? JsonSerializer.Serialize(data, WalletState.Json)
        };

        public static void Require(bool condition, string error)
        {
            if (!condition)
            {
                throw new ApiException(error);
            }
        }

        public static bool Blank(string s) => string.IsNullOrWhiteSpace(s);
    }
}
