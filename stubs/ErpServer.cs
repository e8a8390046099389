// Stand-in of the ERP's HR web service and its sign-in, which can't be had here; it is not the
// real service. A plain HttpListener on a loopback prefix that issues tokens for one user and
// keeps the records sent to each path in memory, for the example and the tests.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace JalviNo.Stubs
{
    public class ErpServer
    {
        private readonly HttpListener listener = new HttpListener();

        private readonly String root;

        private readonly String username;

        private readonly String password;

        private readonly HashSet<String> tokens = new HashSet<String>();

        private readonly Dictionary<String, JArray> records = new Dictionary<String, JArray>();

        /// <summary>
        /// Starts listening on prefix, such as http://127.0.0.1:5080/, for the given user.
        /// </summary>
        public ErpServer(String prefix, String username, String password)
        {
            this.root = new Uri(prefix).AbsolutePath;
            this.username = username;
            this.password = password;
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(Serve);
        }

        public void Stop()
        {
            listener.Close();
        }

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = await listener.GetContextAsync();
                }
                catch (Exception)
                {
                    // The listener was stopped.
                    return;
                }
                using (HttpListenerResponse response = context.Response)
                {
                    JToken reply = Handle(context.Request, out int status);
                    response.StatusCode = status;
                    if (reply != null)
                    {
                        byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                        response.ContentType = "application/json";
                        response.ContentLength64 = bytes.Length;
                        response.OutputStream.Write(bytes, 0, bytes.Length);
                    }
                }
            }
        }

        private JToken Handle(HttpListenerRequest request, out int status)
        {
            String path = request.Url.AbsolutePath.Substring(root.Length);
            JToken sent = null;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                try
                {
                    sent = JToken.Parse(reader.ReadToEnd());
                }
                catch (JsonReaderException)
                {
                }
            }
            status = 200;
            switch (request.HttpMethod)
            {
                case "POST" when path == "token":
                    if (sent is JObject signIn && (String)signIn["username"] == username && (String)signIn["password"] == password)
                    {
                        String token = Guid.NewGuid().ToString("N");
                        tokens.Add(token);
                        return new JObject { ["token"] = token };
                    }
                    status = 401;
                    return new JObject { ["error"] = "The user name or password is incorrect." };
                case "POST":
                    JArray added = AsRecords(sent);
                    if (added == null)
                    {
                        status = 400;
                        return null;
                    }
                    if (!records.TryGetValue(path, out JArray kept))
                    {
                        records[path] = kept = new JArray();
                    }
                    foreach (JToken record in added)
                    {
                        kept.Add(record);
                    }
                    return kept;
                case "GET":
                    if (records.TryGetValue(path, out JArray found))
                    {
                        return found;
                    }
                    status = 404;
                    return null;
                case "PUT":
                    String authorization = request.Headers["Authorization"] ?? "";
                    if (!authorization.StartsWith("Bearer ") || !tokens.Contains(authorization.Substring(7)))
                    {
                        status = 401;
                        return null;
                    }
                    JArray replaced = AsRecords(sent);
                    if (replaced == null)
                    {
                        status = 400;
                        return null;
                    }
                    return records[path] = replaced;
                default:
                    status = 405;
                    return null;
            }
        }

        private static JArray AsRecords(JToken sent)
        {
            if (sent is JArray array)
            {
                return array;
            }
            return sent is JObject record ? new JArray(record) : null;
        }
    }
}
