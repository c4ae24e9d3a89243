// Stand-in for the queue system's web server, which is not here. It listens on 127.0.0.1 and
// answers the two routes that LEDService asks for from a JSON data file, read again at each
// request: {"devices":[...],"windows":[...]}.
//   Device/getById?id=                          {"code":1,"data":{device}}, or code 0 for an unknown id
//   Windows/findList?servicecenterid=&areaIds=&status=   {"code":1,"data":[windows]}
// Run: mono QueueServer.exe PORT DATAFILE
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace QueueServer
{
    public class QueueServer
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFile;

        public QueueServer(int port, string dataFile)
        {
            this.dataFile = dataFile;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            new QueueServer(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("Queue server stand-in on http://127.0.0.1:" + args[0] + "/ serving " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            new Thread(serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = Encoding.UTF8.GetBytes(answer(context.Request).ToString());
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        private JObject answer(HttpListenerRequest request)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile));
            string path = request.Url.AbsolutePath;
            if (path.EndsWith("/Device/getById"))
            {
                JToken device = data["devices"].FirstOrDefault(d => (string)d["id"] == request.QueryString["id"]);
                return device == null
                    ? new JObject { ["code"] = 0, ["msg"] = "unknown device" }
                    : new JObject { ["code"] = 1, ["data"] = device };
            }
            if (path.EndsWith("/Windows/findList"))
            {
                string[] areaIds = (request.QueryString["areaIds"] ?? "").Split(',');
                JArray windows = new JArray(data["windows"].Where(w =>
                    (string)w["servicecenterid"] == request.QueryString["servicecenterid"]
                    && areaIds.Contains((string)w["areaid"])
                    && (string)w["status"] == request.QueryString["status"]));
                return new JObject { ["code"] = 1, ["data"] = windows };
            }
            return new JObject { ["code"] = 404, ["msg"] = "no route " + path };
        }
    }
}
