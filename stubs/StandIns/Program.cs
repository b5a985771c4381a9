// Stand-in servers for the outside services the site calls (a plain stand-in, not the real services).
// One process, one loopback HttpListener per service given on the command line:
//   mono StandIns.exe --securetoken 127.0.0.1:9101 [--securetoken-user U --securetoken-password P]
//                     --keystone 127.0.0.1:9102 [--keystone-users path/to/keystone-users.json]
//                     --esa 127.0.0.1:9103 --esa-user U --esa-password P [--esa-data path/to/esa-data.json]
// Each service answers only the routes the project's clients send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandIns
{
    /// <summary>
    /// Runs one loopback HttpListener per service named on the command line, each on its own
    /// thread, and passes every request to a thread-pool worker. The worker reads the body as
    /// UTF-8, strips the leading slash from the path and asks that service's IStandIn to answer. A
    /// false answer becomes a 404, and an exception becomes a 500 carrying its message. Options are
    /// read as flag and value pairs; when no service is named, Main prints usage and returns 2.
    /// </summary>
    public interface IStandIn
    {
        /// <summary>Answers one request; returns false when the route is not one of this service's.</summary>
        bool Handle(HttpListenerContext context, string path, string body);
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            var options = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i + 1 < args.Length; i += 2)
                options[args[i].TrimStart('-')] = args[i + 1];

            var listeners = new List<Thread>();
            if (options.TryGetValue("securetoken", out var tokenAddress))
            {
                options.TryGetValue("securetoken-user", out var user);
                options.TryGetValue("securetoken-password", out var password);
                listeners.Add(Listen(tokenAddress, new SecureTokenStandIn(user, password)));
            }

            if (options.TryGetValue("keystone", out var keystoneAddress))
            {
                if (!options.TryGetValue("keystone-users", out var usersFile))
                    usersFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keystone-users.json");
                listeners.Add(Listen(keystoneAddress, new KeystoneStandIn(usersFile)));
            }

            if (options.TryGetValue("esa", out var esaAddress))
            {
                if (!options.TryGetValue("esa-data", out var dataFile))
                    dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "esa-data.json");
                options.TryGetValue("esa-user", out var user);
                options.TryGetValue("esa-password", out var password);
                listeners.Add(Listen(esaAddress, new EsaStandIn(dataFile, user, password)));
            }

            if (listeners.Count == 0)
            {
                Console.Error.WriteLine("usage: StandIns.exe [--securetoken host:port [--securetoken-user U --securetoken-password P]]"
                    + " [--keystone host:port [--keystone-users path]] [--esa host:port --esa-user U --esa-password P [--esa-data path]]");
                return 2;
            }

            Console.WriteLine("stand-ins ready");
            foreach (var thread in listeners)
                thread.Join();
            return 0;
        }

        private static Thread Listen(string address, IStandIn standIn)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + "/");
            listener.Start();
            var thread = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    var context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(_ => Serve(context, standIn));
                }
            });
            thread.Start();
            return thread;
        }

        private static void Serve(HttpListenerContext context, IStandIn standIn)
        {
            try
            {
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                var path = context.Request.Url.AbsolutePath.TrimStart('/');
                if (!standIn.Handle(context, path, body))
                    WriteJson(context, 404, new JObject { ["Message"] = "No route " + path });
            }
            catch (Exception ex)
            {
                WriteJson(context, 500, new JObject { ["Message"] = ex.Message });
            }
        }

        public static void WriteJson(HttpListenerContext context, int status, object value)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }

        /// <summary>The user and password of a Basic Authorization header, or nulls.</summary>
        public static (string User, string Password) BasicCredentials(HttpListenerRequest request)
        {
            var header = request.Headers["Authorization"];
            if (header == null || !header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
                return (null, null);
            var pair = Encoding.ASCII.GetString(Convert.FromBase64String(header.Substring(6).Trim()));
            var colon = pair.IndexOf(':');
            return colon < 0 ? (pair, null) : (pair.Substring(0, colon), pair.Substring(colon + 1));
        }
    }
}
