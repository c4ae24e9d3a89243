using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QueuingManager.common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LEDService.Tests
{
    /// <summary>
    /// A service hall for one test: config.xml in a temporary folder, the queue server stand-in on a
    /// free loopback port serving a data file that the test writes, the connected sign cards, and
    /// what the signs print.
    /// </summary>
    public class Hall : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ledservice-" + Guid.NewGuid().ToString("N"));
        public readonly string ApiUrl;
        public readonly List<string> Asked = new List<string>();
        private readonly QueueServer.QueueServer server;
        private readonly StringWriter printed = new StringWriter();
        private readonly TextWriter console = Console.Out;
        private System.Windows.Forms.Timer answering;

        public Hall(string cards = "1,2")
        {
            Directory.CreateDirectory(Folder);
            typeof(Config).GetField("filePath", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, ConfigFile);
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            ApiUrl = "http://127.0.0.1:" + port + "/api/";
            Windows(Window(101, 1, "1号窗口", 0), Window(102, 1, "2号窗口", 200), Window(103, 2, "3号窗口", 0));
            server = new QueueServer.QueueServer(port, DataFile);
            server.Start();
            Environment.SetEnvironmentVariable("LED_CARDS", cards);
            Console.SetOut(printed);
        }

        public string ConfigFile { get { return Path.Combine(Folder, "config.xml"); } }
        public string DataFile { get { return Path.Combine(Folder, "data.json"); } }

        /// <summary>A window of centre 10, area -100, with its three lines at x and y 0, 32, 64.</summary>
        public static string Window(int id, int ledcode, string text1, int x, int windowstate = 1, int queuestate = 0, string queueno = "")
        {
            return "{\"id\":" + id + ",\"ledcode\":" + ledcode + ",\"windowcode\":\"" + id % 100 + "\",\"defaulttext1\":\"" + text1
                + "\",\"defaulttext2\":\"综合受理\",\"defaulttext3\":\"欢迎光临\",\"ix1\":" + x + ",\"ix2\":" + x + ",\"iy2\":32,\"ix3\":" + x
                + ",\"iy3\":64,\"windowstate\":" + windowstate + ",\"queuestate\":" + queuestate + ",\"queueno\":\"" + queueno
                + "\",\"servicecenterid\":10,\"areaid\":-100,\"status\":1}";
        }

        /// <summary>The server's data: device 1 of 市民服务中心 (centre 10, areas -100,-99) and these windows.</summary>
        public void Windows(params string[] windows)
        {
            File.WriteAllText(DataFile, "{\"devices\":[{\"id\":\"1\",\"devicename\":\"LED控制机\",\"servicecenterid\":\"10\","
                + "\"servicecentername\":\"市民服务中心\",\"floorid\":\"2\",\"floorname\":\"一楼\",\"centerareaids\":\"-100,-99\","
                + "\"floorarea\":\"样区\"}],\"windows\":[" + string.Join(",", windows) + "]}");
        }

        /// <summary>The settings that only the file holds, as the parameter form saves them.</summary>
        public void SaveSettings(string deviceid = "1")
        {
            Config.saveToFile(new Dictionary<string, object> {
                { "apiurl", ApiUrl }, { "deviceid", deviceid }, { "speechtemplate", "#{queueNo}号请到#{windowCode}号窗口" },
                { "leddefaulttext", "欢迎" }, { "ledsuspendtext", "已签到" }, { "ledstoptext", "暂停服务" } });
        }

        /// <summary>What the signs printed since the last call.</summary>
        public string[] Printed()
        {
            string text = printed.ToString();
            printed.GetStringBuilder().Clear();
            return text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Answers every message box of this thread with the button, keeping its text in Asked.</summary>
        public void Answer(string button)
        {
            answering = new System.Windows.Forms.Timer { Interval = 50 };
            answering.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    Asked.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
            answering.Start();
        }

        public static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Runs the message loop until the condition holds, or fails after the time.</summary>
        public static void Pump(Func<bool> until, int milliseconds = 8000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs the message loop for the time.</summary>
        public static void Wait(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            Pump(() => DateTime.Now > end, milliseconds + 1000);
        }

        public void Dispose()
        {
            if (answering != null)
                answering.Dispose();
            server.Stop();
            Console.SetOut(console);
            Environment.SetEnvironmentVariable("LED_CARDS", null);
            Directory.Delete(Folder, true);
        }
    }
}
