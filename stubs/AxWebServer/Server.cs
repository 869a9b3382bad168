// Stand-in for AxWebServer's Server (outside library, not served): listens on HttpListener and
// hands each request to a static route (method + exact path), a dynamic route (method + regex)
// or the default route. A handler's escaping exception gives 500.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace AxWebServer {
    public enum HttpMethod { GET, HEAD, PUT, POST, DELETE, PATCH, OPTIONS }

    public class StaticRouteManager {
        private readonly Dictionary<string, Func<HttpContext, Task>> _routes = new Dictionary<string, Func<HttpContext, Task>>(StringComparer.OrdinalIgnoreCase);

        public void Add(HttpMethod method, string path, Func<HttpContext, Task> handler) {
            lock (_routes) _routes[method + " " + path.TrimEnd('/')] = handler;
        }

        internal Func<HttpContext, Task> Match(HttpMethod method, string path) {
            lock (_routes) return _routes.TryGetValue(method + " " + path.TrimEnd('/'), out var h) ? h : null;
        }
    }

    public class DynamicRouteManager {
        private readonly List<Tuple<HttpMethod, Regex, Func<HttpContext, Task>>> _routes = new List<Tuple<HttpMethod, Regex, Func<HttpContext, Task>>>();

        public void Add(HttpMethod method, Regex path, Func<HttpContext, Task> handler) {
            lock (_routes) _routes.Add(Tuple.Create(method, path, handler));
        }

        internal Func<HttpContext, Task> Match(HttpMethod method, string path) {
            lock (_routes) {
                foreach (var r in _routes)
                    if (r.Item1 == method && r.Item2.IsMatch(path)) return r.Item3;
            }
            return null;
        }
    }

    public class Server : IDisposable {
        private readonly HttpListener _listener = new HttpListener();
        private readonly Func<HttpContext, Task> _defaultRoute;

        public StaticRouteManager StaticRoutes { get; } = new StaticRouteManager();
        public DynamicRouteManager DynamicRoutes { get; } = new DynamicRouteManager();

        public Server(string ip, int port, bool ssl, Func<HttpContext, Task> defaultRoute) {
            _defaultRoute = defaultRoute;
            _listener.Prefixes.Add(string.Format("{0}://{1}:{2}/", ssl ? "https" : "http", ip, port));
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        private async Task AcceptLoop() {
            while (_listener.IsListening) {
                HttpListenerContext lc;
                try {
                    lc = await _listener.GetContextAsync();
                }
                catch {
                    if (!_listener.IsListening) return;
                    continue;
                }
                var _ = Task.Run(() => Handle(lc));
            }
        }

        private async Task Handle(HttpListenerContext lc) {
            var ctx = new HttpContext(lc);
            try {
                string path = lc.Request.Url.AbsolutePath;
                var handler = StaticRoutes.Match(ctx.Request.Method, path)
                    ?? DynamicRoutes.Match(ctx.Request.Method, path)
                    ?? _defaultRoute;
                await handler(ctx);
            }
            catch {
                ctx.Response.StatusCode = 500;
                await ctx.Response.Send();
            }
            finally {
                ctx.Response.Close();
            }
        }

        public void Dispose() {
            try { _listener.Stop(); _listener.Close(); } catch { }
        }
    }
}
