// Stand-in for AxWebServer's HttpContext, HttpRequest and HttpResponse (outside library, not served),
// built over HttpListenerContext: only the members the callers use.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace AxWebServer {
    public class HttpContext {
        public HttpRequest Request { get; }
        public HttpResponse Response { get; }

        internal HttpContext(HttpListenerContext lc) {
            Request = new HttpRequest(lc.Request);
            Response = new HttpResponse(lc.Response);
        }
    }

    public class HttpRequest {
        public HttpMethod Method { get; }
        /// <summary>Header names are case-insensitive.</summary>
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>URL-decoded query values.</summary>
        public Dictionary<string, string> QuerystringEntries { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Non-empty, URL-decoded path segments, without the query.</summary>
        public List<string> RawUrlEntries { get; } = new List<string>();
        public Stream Data { get; }

        internal HttpRequest(HttpListenerRequest r) {
            Enum.TryParse(r.HttpMethod, true, out HttpMethod m);
            Method = m;
            foreach (string k in r.Headers.AllKeys) Headers[k] = r.Headers[k];
            foreach (string k in r.QueryString.AllKeys) if (k != null) QuerystringEntries[k] = r.QueryString[k];
            foreach (string s in r.Url.AbsolutePath.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
                RawUrlEntries.Add(Uri.UnescapeDataString(s));
            Data = r.InputStream;
        }
    }

    public class HttpResponse {
        private readonly HttpListenerResponse _r;
        private bool _sent;

        public int StatusCode { get; set; } = 200;
        public string ContentType { get; set; }

        internal HttpResponse(HttpListenerResponse r) { _r = r; }

        /// <summary>Sends the status and headers with an empty body.</summary>
        public Task Send() => Send(0, null);

        public Task Send(string data) => Send(Encoding.UTF8.GetBytes(data ?? ""));

        public Task Send(byte[] data) => Send(data.LongLength, new MemoryStream(data));

        /// <summary>Sends contentLength bytes copied from body. Only the first Send counts.</summary>
        public async Task Send(long contentLength, Stream body) {
            if (_sent) return;
            _sent = true;
            try {
                _r.StatusCode = StatusCode;
                if (ContentType != null) _r.ContentType = ContentType;
                _r.ContentLength64 = contentLength;
                if (body != null && contentLength > 0) await body.CopyToAsync(_r.OutputStream);
            }
            catch { }
            finally {
                Close();
            }
        }

        internal void Close() {
            try { _r.Close(); } catch { }
        }
    }
}
