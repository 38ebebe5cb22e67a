// Stand-in for the HR system's web API, written from the calls of TalentiaApi
// (006_timetrack/src/framework/Helpers/TalentiaApi.cs). It listens on http://127.0.0.1:8096/ (or the
// prefix given as first argument) and serves the store file given as second argument (default
// store.json beside the program), read again on each request:
//   { "users": [ { "login": "...", "password": "..." } ], "PERSON": [ { ...person fields... } ] }
// POST /token with {"login", "password"} of a stored user answers {"token": ...}, a new token each
// time; POST /graphql with "Authorization: Bearer <token>" and {"query": "{ PERSON { a b c { d } } }"}
// answers {"data": {"PERSON": [...]}} with each stored object cut down to the fields the query asks
// for, nested selections included. A wrong login or token gets 401, anything else 404.
// Start: mono stubs/TalentiaApi/bin/Debug/net48/TalentiaApiStandIn.exe [prefix] [store file] &
using System.Collections.Concurrent;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace TalentiaApiStandIn
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:8096/";

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            string store = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "store.json");
            Serve(prefix, store);
            Console.WriteLine("HR web API stand-in listening on " + prefix + ", store " + store);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>Starts listening and answers requests on a background thread until the listener is stopped.</summary>
        public static HttpListener Serve(string prefix, string storePath)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            var server = new Server(storePath);
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (HttpListenerException) { return; }
                    catch (ObjectDisposedException) { return; }
                    server.Handle(context);
                }
            }) { IsBackground = true };
            thread.Start();
            return listener;
        }
    }

    public class Server
    {
        private readonly string _storePath;
        private readonly ConcurrentDictionary<string, string> _tokens = new ConcurrentDictionary<string, string>();

        public Server(string storePath)
        {
            _storePath = storePath;
        }

        public void Handle(HttpListenerContext context)
        {
            string body;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                body = reader.ReadToEnd();

            int status = 200;
            JObject answer;
            try
            {
                answer = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath.TrimEnd('/'), context.Request.Headers["Authorization"], body, ref status);
            }
            catch (Exception e)
            {
                status = 400;
                answer = new JObject { ["error"] = e.Message };
            }

            byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString());
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private JObject Answer(string method, string path, string authorization, string body, ref int status)
        {
            JObject store = JObject.Parse(File.ReadAllText(_storePath));

            if (method == "POST" && path.EndsWith("/token"))
            {
                JObject request = JObject.Parse(body);
                string login = (string)request["login"];
                bool known = (store["users"] as JArray ?? new JArray())
                    .Any(u => (string)u["login"] == login && (string)u["password"] == (string)request["password"]);
                if (!known)
                {
                    status = 401;
                    return new JObject { ["error"] = "wrong login or password" };
                }
                string token = Guid.NewGuid().ToString("N");
                _tokens[token] = login;
                return new JObject { ["token"] = token };
            }

            if (method == "POST" && path.EndsWith("/graphql"))
            {
                string token = authorization != null && authorization.StartsWith("Bearer ") ? authorization.Substring(7) : string.Empty;
                if (!_tokens.ContainsKey(token))
                {
                    status = 401;
                    return new JObject { ["error"] = "not signed in" };
                }
                var query = new Selection((string)JObject.Parse(body)["query"]);
                return new JObject { ["data"] = query.Project(store) };
            }

            status = 404;
            return new JObject { ["error"] = "no such call: " + method + " " + path };
        }
    }

    /// <summary>A query's selection set, e.g. "{ PERSON { NAME _REL { START } } }": the fields asked for, each with its own selection.</summary>
    public class Selection
    {
        private readonly List<KeyValuePair<string, Selection>> _fields = new List<KeyValuePair<string, Selection>>();

        public Selection(string query)
        {
            var tokens = query.Replace("{", " { ").Replace("}", " } ").Split(new[] { ' ', '\t', '\r', '\n', ',' }, StringSplitOptions.RemoveEmptyEntries);
            int position = 0;
            if (tokens.Length > 0 && tokens[0] == "query")
                position++;
            Read(tokens, ref position);
        }

        private Selection()
        {
        }

        // Reads "{ field field { ... } }" from position, which stands on the opening brace.
        private void Read(string[] tokens, ref int position)
        {
            if (tokens[position] != "{")
                throw new FormatException("'{' expected at '" + tokens[position] + "'");
            position++;
            while (tokens[position] != "}")
            {
                string name = tokens[position++];
                Selection inner = null;
                if (tokens[position] == "{")
                {
                    inner = new Selection();
                    inner.Read(tokens, ref position);
                }
                _fields.Add(new KeyValuePair<string, Selection>(name, inner));
            }
            position++;
        }

        /// <summary>The value cut down to the selected fields; lists are cut item by item.</summary>
        public JToken Project(JToken value)
        {
            if (value is JArray array)
                return new JArray(array.Select(Project));
            if (!(value is JObject item))
                return value;

            var result = new JObject();
            foreach (var field in _fields)
            {
                JToken fieldValue = item[field.Key];
                result[field.Key] = fieldValue == null || fieldValue.Type == JTokenType.Null ? JValue.CreateNull()
                    : field.Value == null ? fieldValue : field.Value.Project(fieldValue);
            }
            return result;
        }
    }
}
