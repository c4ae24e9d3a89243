/*
 * Runs a tray window that reads saved settings, pulls the list of active service windows from an
 * HTTP API, groups them by LED sign code and writes text areas for each window onto its sign
 * through LEDManager. frmMain_Load validates the settings, creates the MessageQueue and starts
 * timer_loaddata, whose single tick does the first sign write and then switches on tmrMain_led.
 * Each tmrMain_led tick refreshes the status clock and, while isStart is true, passes the queue's
 * pending LED records to sendLedList and logs one state text per window in lb_die_list.
 * getWindowsList and checkLedInfo share die_led: the check rebuilds it from signs that fail to
 * open, and the write skips any sign listed in it. The other handlers open docked child forms,
 * toggle the service flag, and handle tray show, hide and exit.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using WinFormsUI.Docking;
using QueuingManager.common;
using Microsoft.Win32;
using Newtonsoft.Json;
using LEDService;


namespace LEDService
{
    /// <summary>
    /// Main tray form. It is an MDI container with a dock panel, starts minimized and stays out of
    /// the taskbar, and owns the timers that load and poll the sign data.
    /// </summary>
    public class frmMain :Form
    {
        /// <summary>
        /// Base address of the queue API, read from the saved settings; request routes are appended
        /// to it as plain text.
        /// </summary>
        public String apiurl;
        /// <summary>
        /// Service centre identifier, sent as the servicecenterid query value by both window-list
        /// requests.
        /// </summary>
        public String servicecenterid;
        /// <summary>
        /// Sent unencoded as the areaIds query value, so the API receives exactly this text.
        /// </summary>
        public String areaids;//，连接的区域（样区鲜生 -100，水果 -99,水产 -98， 水产 -97）
        /// <summary>
        /// Read from the leddefaulttext setting; the load check lets it be empty.
        /// </summary>
        private String leddefaulttext;//默认
        /// <summary>
        /// Logged for windowstate 3; it may be empty, which logs an empty entry.
        /// </summary>
        private String ledsuspendtext;//挂起
        /// <summary>
        /// Logged for windowstate 4; it follows the same empty rule as ledsuspendtext.
        /// </summary>
        private String ledstoptext;//暂停
        /// <summary>
        /// Template with #{queueNo} and #{windowCode} placeholders for the called states; the load
        /// check requires it to be non-empty before polling can start.
        /// </summary>
        private String speechtemplate;

        /// <summary>
        /// Set by frmMain_Load and flipped by services(); tmrMain_led_Tick does no queue work while
        /// it is false, but the timer keeps ticking and updating the clock.
        /// </summary>
        public bool isStart = false;
        /// <summary>
        /// Built from the loaded settings dictionary, and only when all four required settings are
        /// present.
        /// </summary>
        private MessageQueue messageQueue = null;
        /// <summary>
        /// Sign codes that failed to open. getWindowsList skips them and adds new failures;
        /// checkLedInfo clears and refills the list.
        /// </summary>
        private List<int> die_led = new List<int>();
        /// <summary>
        /// Display lines rebuilt by checkLedInfo and shown by the Led check button.
        /// </summary>
        private List<string> die_led_Names = new List<string>();

        /// <summary>
        /// InitializeComponent must run first, because the next lines use tssrMain_Timer and
        /// dPanelMain, which it creates.
        /// </summary>
        public frmMain(){
            InitializeComponent();
            // Filled now so the status clock isn't blank until the first timer tick.
            tssrMain_Timer.Text = DateTime.Now.ToString();
            // Sizes the dock panel for the initial client area; later sizes come from the Resize
            // handler.
            dPanelMain_AutoSize();
        }
        //程序启动事件
        public void frmMain_Load(object sender, EventArgs e){
            // Registers the executable under the machine-wide Run key so it starts with Windows.
            // This needs write access to HKLM. Any failure is swallowed so start-up continues,
            // including the null that OpenSubKey returns when the key is absent.
            try{
                //开机自动启动
                RegistryKey localMachine = Registry.LocalMachine;
                RegistryKey runKey = localMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
                // Writes the value LEDService with the current executable path on every start, so
                // the entry follows the program if it is moved.
                runKey.SetValue("LEDService", Application.ExecutablePath);
                localMachine.Close();
            }
            catch (Exception){
            }

            // With no saved settings, only the parameter form is shown. messageQueue stays null,
            // so polling never sends anything.
            Dictionary<string, object> configdic = Config.loadFromFile();
            // A null result means no configuration at all; a dictionary with keys missing goes
            // through the empty-string defaults below instead.
            if (configdic == null){
                // Shown with only an OK button; the parameter form opens once the user
                // acknowledges it.
                DialogResult parameDialogResult = MessageBox.Show("取号队列服务参数未配置，请配置！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                if (parameDialogResult == DialogResult.OK){
                    parames_Form parames = new parames_Form();
                    // Opened as a docked tab. Nothing on this path starts a timer, so no sign is
                    // written and no queue polling runs.
                    ShowWindows_Click(parames);
                }
            }
            else{
                // Each setting falls back to an empty string when its key is absent; a key that is
                // present with a null value throws from ToString.
                apiurl = configdic.ContainsKey("apiurl") ? configdic["apiurl"].ToString() : "";
                servicecenterid = configdic.ContainsKey("servicecenterid") ? configdic["servicecenterid"].ToString() : "";
                areaids = configdic.ContainsKey("areaids") ? configdic["areaids"].ToString() : "";
                leddefaulttext = configdic.ContainsKey("leddefaulttext") ? configdic["leddefaulttext"].ToString() : "";
                ledsuspendtext = configdic.ContainsKey("ledsuspendtext") ? configdic["ledsuspendtext"].ToString() : "";
                ledstoptext = configdic.ContainsKey("ledstoptext") ? configdic["ledstoptext"].ToString() : "";
                speechtemplate = configdic.ContainsKey("speechtemplate") ? configdic["speechtemplate"].ToString() : "";
                // Only these four are required. The default, suspend and stop texts may be empty.
                if (apiurl == "" || servicecenterid == "" || areaids == "" || speechtemplate =="")
                {
                    // Reached when any one of the four required values is empty; the message does
                    // not say which one.
                    DialogResult parameDialogResult = MessageBox.Show("参数设置错误！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    if (parameDialogResult == DialogResult.OK)
                    {
                        parames_Form parames = new parames_Form();
                        ShowWindows_Click(parames);
                    }
                } else { 
                    // Hall name for the status strip; an absent key replaces the designer default
                    // with an empty label.
                    this.toolStripStatus_hallname.Text = configdic.ContainsKey("servicecentername") ? configdic["servicecentername"].ToString() : "";

                    // The home tab opens before the service flags are set and the queue is
                    // created.
                    home_Form home = new home_Form();
                    ShowWindows_Click(home);

                    // Must match the start branch of services() so the menu text and label agree.
                    isStart = true;
                    this.ToolStripMenuItem_service.Text = "停止服务";
                    this.lbl_servicestate.Text = "服务运行中";
                    this.lbl_servicestate.ForeColor = System.Drawing.Color.Yellow;

                    // messageQueue is created only here. Every later check of isStart relies on it
                    // being non-null to do any work.
                    messageQueue = new MessageQueue(configdic);
                    // Starts the 3000 ms delay. The first sign write happens in its tick, after
                    // Load has returned.
                    timer_loaddata.Start();
                }
            }
        }

        //启动后加载一次Led数据
        private void timer_loaddata_Tick(object sender, EventArgs e)
        {
            // One-shot start-up load. The timer is stopped and disposed so it never ticks again.
            // tmrMain_led is started even if getWindowsList throws; 重置LED writes the signs later.
            timer_loaddata.Stop();
            timer_loaddata.Enabled = false;
            // Nothing in this class starts this timer again, so the start-up load runs once per
            // Load.
            timer_loaddata.Dispose();

            try
            {
                // The fields are passed as arguments. HTTP, JSON and conversion failures are
                // swallowed here so that the polling timer below still starts.
                getWindowsList(apiurl, servicecenterid, areaids);
            }
            catch (Exception)
            {
            }

            // Enabled and Start both switch on the 1500 ms polling timer.
            tmrMain_led.Enabled = true;
            tmrMain_led.Start();
        }

        //获取窗口列表并写入Led节目
        private void getWindowsList(string apiurl, string servicecenterid, string areaids)
        {
            // The start time is logged on every call, including calls that find no windows; the
            // end time below is logged only when at least one window came back.
            lb_die_list.Items.Add("启动时间：" + DateTime.Now.ToString());

            // Replaced by the deserialized list, and stays empty when the API returns no data.
            List<Dictionary<string, object>> windowlist = new List<Dictionary<string, object>>();
            try
            {
                // The route is appended directly to apiurl, so apiurl must already end with the
                // path separator. The values are appended without encoding.
                string url = apiurl + "Windows/findList?servicecenterid=" + servicecenterid + "&areaIds=" + areaids + "&status=1";
                // A new helper is made for each call; its result dictionary is read by the keys
                // code and data.
                HttpRequestUtils httpRequest = new HttpRequestUtils();
                Dictionary<string, object> resultdic = httpRequest.GetFunction(url);
                // Any code other than 1 leaves every sign as it was. A missing "code" key throws
                // and is rethrown.
                if (Convert.ToInt16(resultdic["code"]) == 1)
                {
                    // A missing data key throws KeyNotFoundException, which the catch below
                    // rethrows.
                    string data = resultdic["data"].ToString();
                    // An empty string or "[]" means no active windows, and no sign is touched.
                    if (data != "" && data != "[]")
                    {
                        // Each window becomes a string-keyed dictionary. Json.NET keeps JSON whole
                        // numbers as long and strings as string, which the id comparison below
                        // depends on.
                        windowlist = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(data);//格式化json
                        if (windowlist.Count > 0)
                        {
                            //按Led编号分组
                            Dictionary<string, object> leddics = new Dictionary<string, object>();
                            // Grouping scans the existing keys once per window. Windows {id 1,
                            // ledcode 5}, {id 2, ledcode 5}, {id 1, ledcode 5} and {id 3, ledcode
                            // 8} give key "5" holding ids 1 and 2, and key "8" holding id 3.
                            foreach (Dictionary<string, object> windowitem in windowlist)
                            {
                                // A null or non-positive ledcode means the window has no sign and
                                // is skipped. A window without a "ledcode" key throws from the
                                // indexer, and a non-numeric text throws from Convert.ToInt32.
                                if (windowitem["ledcode"] == null || Convert.ToInt32(windowitem["ledcode"]) <= 0)
                                {
                                    continue;
                                }
                                bool isFind = false;
                                foreach (string ledkey in leddics.Keys)
                                {
                                    // Keys are compared as text, so a ledcode of 5 and one of "05"
                                    // form separate groups even though both convert to sign 5.
                                    if (ledkey == windowitem["ledcode"].ToString())
                                    {
                                        isFind = true;
                                        List<Dictionary<string, object>> ledwindows = (List<Dictionary<string, object>>)leddics[windowitem["ledcode"].ToString()];
                                        bool isExist = false;
                                        foreach (Dictionary<string, object> ledwindow in ledwindows)
                                        {
                                            // Ids are compared with object.Equals on the
                                            // deserialized values, so 7 read as a number and "7"
                                            // read as text count as different windows.
                                            if (object.Equals(windowitem["id"], ledwindow["id"]))
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }
                                        if (!isExist)
                                        {
                                            // Only a window with a new id is added, so a window
                                            // listed twice for the same sign is written once.
                                            ledwindows.Add(windowitem);
                                        }
                                        // Keys are unique, so the scan stops at the first match.
                                        break;
                                    }
                                }
                                if (!isFind)
                                {
                                    List<Dictionary<string, object>> ledwindows = new List<Dictionary<string, object>>();
                                    ledwindows.Add(windowitem);
                                    // Dictionary.Add throws on a repeated key, but isFind is false
                                    // only when no existing key matched this text.
                                    leddics.Add(windowitem["ledcode"].ToString(), ledwindows);
                                }
                            }

                            // Logged before any sign is opened, so the two times bracket only the
                            // fetch and the grouping.
                            lb_die_list.Items.Add("结束时间：" + DateTime.Now.ToString());

                            List<Dictionary<string, object>> programlist = new List<Dictionary<string, object>>();
                            //循环处理每块Led
                            foreach (string ledkey in leddics.Keys)
                            {
                                // Converted back from the key text, because LEDManager and die_led
                                // use the numeric code.
                                int ledcode = Convert.ToInt32(ledkey);
                                // Signs that failed to open earlier are skipped without a retry.
                                // Only checkLedInfo empties and rebuilds die_led.
                                if (die_led.Contains(ledcode))
                                {
                                    continue;
                                }
                                List<Dictionary<string, object>> ledwindows = (List<Dictionary<string, object>>)leddics[ledkey];
                                // The sign must open before any other LEDManager call for it. A
                                // false return records the sign in die_led instead of writing to
                                // it.
                                bool isOpen = LEDManager.open(ledcode);
                                if (isOpen)
                                {
                                    // The old text and program are removed before a new one is
                                    // added. If addProgram returns a negative index, the sign is
                                    // left cleared with no program, nothing is sent, and the sign
                                    // is still closed below.
                                    LEDManager.clearText(ledcode);
                                    // Called after clearText and before addProgram, so the new
                                    // program starts from an empty sign.
                                    LEDManager.delProgram(ledcode);
                                    // Every addProgramText call for this sign uses the index
                                    // returned here; a value below 0 means no program was added.
                                    int programIndex = LEDManager.addProgram(ledcode);
                                    if (programIndex > -1)
                                    {
                                        foreach (Dictionary<string, object> ledwindow in ledwindows)
                                        {
                                            //第一行
                                            string text1 = ledwindow.ContainsKey("defaulttext1") && ledwindow["defaulttext1"] != null ? ledwindow["defaulttext1"].ToString() : "";
                                            // Blank or null values fall back to height 32, width
                                            // 400, font size 16, colour #FF0000, action type 1 and
                                            // speed 10. Position, alignment and row spacing only
                                            // check that the key exists: a null value converts to
                                            // 0, but an empty string throws FormatException, which
                                            // leaves this method and ends the whole reload.
                                            int iheight1 = ledwindow.ContainsKey("iheight1") && ledwindow["iheight1"] != null && ledwindow["iheight1"].ToString() != "" ? Convert.ToInt32(ledwindow["iheight1"]) : 32;
                                            // A width or height of 0 from the API is kept; only
                                            // null or blank values fall back. With iheight1 null
                                            // and iwidth1 "200", the area is 32 high and 200 wide.
                                            int iwidth1 = ledwindow.ContainsKey("iwidth1") && ledwindow["iwidth1"] != null && ledwindow["iwidth1"].ToString() != "" ? Convert.ToInt32(ledwindow["iwidth1"]) : 400;
                                            int ix1 = ledwindow.ContainsKey("ix1") ? Convert.ToInt32(ledwindow["ix1"]) : 0;
                                            int iy1 = ledwindow.ContainsKey("iy1") ? Convert.ToInt32(ledwindow["iy1"]) : 0;
                                            int ifontsize1 = ledwindow.ContainsKey("ifontsize1") && ledwindow["ifontsize1"] != null && ledwindow["ifontsize1"].ToString() != "" ? Convert.ToInt32(ledwindow["ifontsize1"]) : 16;
                                            // The colour stays as text, so it is passed on in
                                            // whatever format the API sends; only a null or blank
                                            // value becomes #FF0000.
                                            string colorfont1 = ledwindow.ContainsKey("colorfont1") && ledwindow["colorfont1"] != null && ledwindow["colorfont1"].ToString() != "" ? ledwindow["colorfont1"].ToString() : "#FF0000";
                                            int ialignstyle1 = ledwindow.ContainsKey("ialignstyle1") ? Convert.ToInt32(ledwindow["ialignstyle1"]) : 0;
                                            int ivalignerstyle1 = ledwindow.ContainsKey("ivalignerstyle1") ? Convert.ToInt32(ledwindow["ivalignerstyle1"]) : 0;
                                            int irowspace1 = ledwindow.ContainsKey("irowspace1") ? Convert.ToInt32(ledwindow["irowspace1"]) : 0;
                                            // Action type and speed are read for the first two
                                            // lines only; the third line's dictionary has no such
                                            // keys.
                                            int iactiontype1 = ledwindow.ContainsKey("iactiontype1") && ledwindow["iactiontype1"] != null && ledwindow["iactiontype1"].ToString() != "" ? Convert.ToInt32(ledwindow["iactiontype1"]) : 1;
                                            int iactionspeed1 = ledwindow.ContainsKey("iactionspeed1") && ledwindow["iactionspeed1"] != null && ledwindow["iactionspeed1"].ToString() != "" ? Convert.ToInt32(ledwindow["iactionspeed1"]) : 10;
                                            // These key names are what addProgramText receives, so
                                            // renaming one changes what that method gets.
                                            Dictionary<string, object> programtext1 = new Dictionary<string, object>();
                                            programtext1.Add("cardNum", ledcode);
                                            programtext1.Add("programIndex", programIndex);
                                            programtext1.Add("text", text1);
                                            programtext1.Add("iX", ix1);
                                            programtext1.Add("iY", iy1);
                                            programtext1.Add("iWidth", iwidth1);
                                            programtext1.Add("iHeight", iheight1);
                                            programtext1.Add("iFontSize", ifontsize1);
                                            programtext1.Add("colorFont", colorfont1);
                                            programtext1.Add("iAlignStyle", ialignstyle1);
                                            programtext1.Add("iVAlignerStyle", ivalignerstyle1);
                                            programtext1.Add("iRowSpace", irowspace1);
                                            programtext1.Add("iActionType", iactiontype1);
                                            programtext1.Add("iActionSpeed", iactionspeed1);
                                            // All windows of one sign add their text areas to the
                                            // same programIndex, so the sign carries a single
                                            // program that is sent once after the loop.
                                            LEDManager.addProgramText(programtext1);

                                            //第二行
                                            string text2 = ledwindow.ContainsKey("defaulttext2") && ledwindow["defaulttext2"] != null ? ledwindow["defaulttext2"].ToString() : "";
                                            // The second line reads the same fields with suffix 2
                                            // and uses the same fallbacks as the first.
                                            int iheight2 = ledwindow.ContainsKey("iheight2") && ledwindow["iheight2"] != null && ledwindow["iheight2"].ToString() != "" ? Convert.ToInt32(ledwindow["iheight2"]) : 32;
                                            int iwidth2 = ledwindow.ContainsKey("iwidth2") && ledwindow["iwidth2"] != null && ledwindow["iwidth2"].ToString() != "" ? Convert.ToInt32(ledwindow["iwidth2"]) : 400;
                                            int ix2 = ledwindow.ContainsKey("ix2") ? Convert.ToInt32(ledwindow["ix2"]) : 0;
                                            int iy2 = ledwindow.ContainsKey("iy2") ? Convert.ToInt32(ledwindow["iy2"]) : 0;
                                            int ifontsize2 = ledwindow.ContainsKey("ifontsize2") && ledwindow["ifontsize2"] != null && ledwindow["ifontsize2"].ToString() != "" ? Convert.ToInt32(ledwindow["ifontsize2"]) : 16;
                                            string colorfont2 = ledwindow.ContainsKey("colorfont2") && ledwindow["colorfont2"] != null && ledwindow["colorfont2"].ToString() != "" ? ledwindow["colorfont2"].ToString() : "#FF0000";
                                            int ialignstyle2 = ledwindow.ContainsKey("ialignstyle2") ? Convert.ToInt32(ledwindow["ialignstyle2"]) : 0;
                                            int ivalignerstyle2 = ledwindow.ContainsKey("ivalignerstyle2") ? Convert.ToInt32(ledwindow["ivalignerstyle2"]) : 0;
                                            int irowspace2 = ledwindow.ContainsKey("irowspace2") ? Convert.ToInt32(ledwindow["irowspace2"]) : 0;
                                            int iactiontype2 = ledwindow.ContainsKey("iactiontype2") && ledwindow["iactiontype2"] != null && ledwindow["iactiontype2"].ToString() != "" ? Convert.ToInt32(ledwindow["iactiontype2"]) : 1;
                                            int iactionspeed2 = ledwindow.ContainsKey("iactionspeed2") && ledwindow["iactionspeed2"] != null && ledwindow["iactionspeed2"].ToString() != "" ? Convert.ToInt32(ledwindow["iactionspeed2"]) : 10;
                                            Dictionary<string, object> programtext2 = new Dictionary<string, object>();
                                            programtext2.Add("cardNum", ledcode);
                                            programtext2.Add("programIndex", programIndex);
                                            programtext2.Add("text", text2);
                                            programtext2.Add("iX", ix2);
                                            programtext2.Add("iY", iy2);
                                            programtext2.Add("iWidth", iwidth2);
                                            programtext2.Add("iHeight", iheight2);
                                            programtext2.Add("iFontSize", ifontsize2);
                                            programtext2.Add("colorFont", colorfont2);
                                            programtext2.Add("iAlignStyle", ialignstyle2);
                                            programtext2.Add("iVAlignerStyle", ivalignerstyle2);
                                            programtext2.Add("iRowSpace", irowspace2);
                                            programtext2.Add("iActionType", iactiontype2);
                                            programtext2.Add("iActionSpeed", iactionspeed2);
                                            // Added to the same program as the first line, so each
                                            // window gives its sign two text areas through
                                            // addProgramText.
                                            LEDManager.addProgramText(programtext2);

                                            //第三行
                                            string text3 = ledwindow.ContainsKey("defaulttext3") && ledwindow["defaulttext3"] != null ? ledwindow["defaulttext3"].ToString() : "";
                                            // The third line has the same size, font and colour
                                            // defaults as the first two.
                                            int iheight3 = ledwindow.ContainsKey("iheight3") && ledwindow["iheight3"] != null && ledwindow["iheight3"].ToString() != "" ? Convert.ToInt32(ledwindow["iheight3"]) : 32;
                                            int iwidth3 = ledwindow.ContainsKey("iwidth3") && ledwindow["iwidth3"] != null && ledwindow["iwidth3"].ToString() != "" ? Convert.ToInt32(ledwindow["iwidth3"]) : 400;
                                            int ix3 = ledwindow.ContainsKey("ix3") ? Convert.ToInt32(ledwindow["ix3"]) : 0;
                                            int iy3 = ledwindow.ContainsKey("iy3") ? Convert.ToInt32(ledwindow["iy3"]) : 0;
                                            int ifontsize3 = ledwindow.ContainsKey("ifontsize3") && ledwindow["ifontsize3"] != null && ledwindow["ifontsize3"].ToString() != "" ? Convert.ToInt32(ledwindow["ifontsize3"]) : 16;
                                            string colorfont3 = ledwindow.ContainsKey("colorfont3") && ledwindow["colorfont3"] != null && ledwindow["colorfont3"].ToString() != "" ? ledwindow["colorfont3"].ToString() : "#FF0000";
                                            int ialignstyle3 = ledwindow.ContainsKey("ialignstyle3") ? Convert.ToInt32(ledwindow["ialignstyle3"]) : 0;
                                            int ivalignerstyle3 = ledwindow.ContainsKey("ivalignerstyle3") ? Convert.ToInt32(ledwindow["ivalignerstyle3"]) : 0;
                                            int irowspace3 = ledwindow.ContainsKey("irowspace3") ? Convert.ToInt32(ledwindow["irowspace3"]) : 0;
                                            // Uses the keys x, y, width and height instead of iX,
                                            // iY, iWidth and iHeight, and has no programIndex. It
                                            // goes into programlist, not to addProgramText.
                                            Dictionary<string, object> programtext3 = new Dictionary<string, object>();
                                            programtext3.Add("cardNum", ledcode);
                                            programtext3.Add("text", text3);
                                            programtext3.Add("x", ix3);
                                            programtext3.Add("y", iy3);
                                            programtext3.Add("width", iwidth3);
                                            programtext3.Add("height", iheight3);
                                            programtext3.Add("iFontSize", ifontsize3);
                                            programtext3.Add("colorFont", colorfont3);
                                            programtext3.Add("iAlignStyle", ialignstyle3);
                                            programtext3.Add("iVAlignerStyle", ivalignerstyle3);
                                            programtext3.Add("iRowSpace", irowspace3);
                                            programlist.Add(programtext3);
                                        }
                                        // Sent once per sign, only after every window's areas have
                                        // been added.
                                        LEDManager.sendProgramText(ledcode);
                                    }
                                    // Runs whether or not a program could be added, so every sign
                                    // opened above is closed again.
                                    LEDManager.close(ledcode);
                                }
                                else
                                {
                                    // The sign is listed by joining its windows' defaulttext1 with
                                    // no separator. Sign 5 with texts "A" and "B" gives
                                    // "LED编号：5窗口号：AB".
                                    die_led.Add(ledcode);
                                    // Names are joined in the order the windows were added to this
                                    // sign's group.
                                    string windownames = "";
                                    foreach (Dictionary<string, object> ledwindow in ledwindows)
                                    {
                                        string text1 = ledwindow.ContainsKey("defaulttext1") && ledwindow["defaulttext1"] != null ? ledwindow["defaulttext1"].ToString() : "";
                                        windownames += text1;
                                    }
                                    // The line is added to the panel at once, while checkLedInfo
                                    // collects its lines in die_led_Names for the caller to show.
                                    lb_die_list.Items.Add("LED编号：" + ledcode + "窗口号：" + windownames);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so exceptions reach the timer tick or the button click that
                // called this method.
                throw;
            }
        }

        // 获取Led数据
        private void tmrMain_led_Tick(object sender, EventArgs e){
            // Updated on every tick, even while the service is stopped.
            tssrMain_Timer.Text = DateTime.Now.ToString();

            // messageQueue is still null when the settings were missing at load, so turning
            // isStart on from the menu does not start polling in that case.
            if (isStart && messageQueue != null)
            {
                // The same list is used for sending and for logging.
                List<Dictionary<string, object>> leddatas = messageQueue.getLedData();
                // An empty batch leaves the list box unchanged.
                if (leddatas.Count > 0)
                {
                    // The batch is handed to sendLedList before any text is worked out. The texts
                    // built below only go into lb_die_list.
                    messageQueue.sendLedList(leddatas);

                    //循环处理每个窗口
                    foreach (Dictionary<string, object> windowitem in leddatas)
                    {
                        //获取窗口状态
                        int windowstate = windowitem.ContainsKey("windowstate") ? Convert.ToInt32(windowitem["windowstate"]) : 0;

                        //获取数据
                        var queuestate = windowitem.ContainsKey("queuestate") ? Convert.ToInt32(windowitem["queuestate"]) : 0;

                        // defaulttext3 is the fallback for every state not matched below, such as
                        // windowstate 1, or 2 with queuestate 0.
                        string windowstateStr = windowitem.ContainsKey("defaulttext3") && windowitem["defaulttext3"] != null ? windowitem["defaulttext3"].ToString() : "";

                        // The template's #{queueNo} and #{windowCode} are replaced by ordinal,
                        // case-sensitive Replace. Template "#{queueNo}号请到#{windowCode}号窗口" with
                        // queueno "012" and windowcode "3" gives "012号请到3号窗口". States 3 and 4 use
                        // configured texts that the load check lets stay empty.
                        if (windowstate == 2 && ( queuestate == 1 || queuestate == 2) )//临时
                        { 
                            // Values are converted with ToString, so a key that is present with a
                            // null value throws and ends this tick.
                            var queueno = windowitem.ContainsKey("queueno") ? windowitem["queueno"].ToString() : "";
                            // An absent windowcode replaces #{windowCode} with an empty string.
                            var windowcode = windowitem.ContainsKey("windowcode") ? windowitem["windowcode"].ToString() : "";

                            //2.年度党费缴纳-012号请到3号窗口办理
                            windowstateStr = speechtemplate.Replace("#{queueNo}", queueno).Replace("#{windowCode}", windowcode);

                        } else if ( windowstate == 2 && queuestate == 3) {

                            // Gives, for example, "正在办理012" for queueno "012".
                            var queueno = windowitem.ContainsKey("queueno") ? windowitem["queueno"].ToString() : "";

                            // A queuestate of 3 ignores the template; a missing queueno gives 正在办理
                            // alone.
                            windowstateStr = String.Format("正在办理{0}", queueno);
                        }
                        else if (windowstate == 3)
                        {
                            //挂起 已签到
                            windowstateStr = ledsuspendtext;
                        }
                        else if (windowstate == 4)
                        {
                            //暂停 上班离开
                            windowstateStr = ledstoptext;
                        }
                        else if (windowstate == 5)
                        {
                            //退出 下班
                            windowstateStr = "退出";
                        }

                        // Each window in every batch adds one entry. The list grows until the
                        // clear button or a Led check empties it.
                        lb_die_list.Items.Add(windowstateStr);
                    }
                }
            }
        }

        /// <summary>
        /// 窗口改变大小,自动调整布局
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMain_Resize(object sender, EventArgs e)
        {
            // Fits the dock panel to the client area again after every size change, including
            // minimize and restore.
            dPanelMain_AutoSize();
        }
        /// <summary>
        /// 自动调整布局
        /// </summary>
        private void dPanelMain_AutoSize()
        {
            // Uses the full client width.
            this.dPanelMain.Width = this.ClientSize.Width;
            // Leaves 45 px of the client height out of the dock panel, so a client height of 462
            // gives a height of 417.
            this.dPanelMain.Height = this.ClientSize.Height - 45;
        }
        //显示从form
        private IDockContent FindTab(string text)
        {
            // How a title is matched depends on the document style: system MDI children are
            // matched by Form.Text, and other styles by the tab text of docked documents.
            if (dPanelMain.DocumentStyle == DocumentStyle.SystemMdi)
            {
                foreach (Form form in this.MdiChildren)
                {
                    if (form.Text == text)
                    {
                        // as gives null for a child that does not implement IDockContent, and
                        // ShowWindows_Click treats that as not found.
                        return form as IDockContent;
                    }
                }
            }
            else
            {
                foreach (IDockContent content in dPanelMain.Documents)
                {
                    // Docked documents are matched by TabText, so a form whose tab text differs
                    // from its Text is not found by its Text.
                    if (content.DockHandler.TabText == text)
                    {
                        return content;
                    }
                }
            }
            // Null means no open tab has this title.
            return null;
        }
        //关闭窗体
        public void CloseTab()
        {
            // MdiChildren returns an array, so closing forms during the loop doesn't change what
            // is iterated.
            foreach (Form form in this.MdiChildren)
            {
                // A child named frmDefault stays open; every other MDI child is closed.
                if (form.Name != "frmDefault")
                {
                    form.Close();
                }
            }
        }
        /// <summary>
        /// Tabs are kept unique by title. If one with the same Text is open, it is activated and
        /// the new instance passed in is never shown.
        /// </summary>
        private void ShowWindows_Click(DockContent form)
        {
            // The lookup key is the title of the new instance, which has not been shown yet.
            string text = form.Text;
            if (FindTab(text) == null)
            {
                // Shown as a new document in dPanelMain.
                form.Show(dPanelMain);
            }
            else
            {
                // Looks the existing tab up again and brings it forward.
                FindTab(text).DockHandler.Show();
            }
        }
        //-----菜单------
        //退出菜单---1-----
        private void menuMain_System_Exit_Click(object sender, EventArgs e){
            // Exits without the confirmation that Exit() asks for.
            Application.ExitThread();
        }
        //退出菜单---2-----
        private void toolStripButton_exit_Click(object sender, EventArgs e){

            // Asks for confirmation before ending the message loop.
            Exit();
        }

        //退出菜单---2--FormClosing--
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e){

            // The close is cancelled, so Cancel keeps the form open and OK exits through ExitThread.
            e.Cancel = true;
            // Every close reason is handled the same way: the close is cancelled and the user is
            // asked.
            Exit();
        }

        //最小化触发
        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // Toggles between hidden in the tray and shown. Because the form is not in the
            // taskbar, hiding leaves only the tray icon.
            if (this.Visible && this.WindowState != FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Minimized;
                this.HideMainForm();
            }
            else
            {
                // Reached when the form is hidden or minimized.
                ShowMainForm();
            }
        }
        //显示
        private void menuItem_Show_Click(object sender, EventArgs e)
        {
            // Same path as a double-click on a hidden or minimized form.
            ShowMainForm();
        }
        //隐藏
        private void menuItem_Hide_Click(object sender, EventArgs e)
        {
            // Hides without changing WindowState, unlike the double-click path, which minimizes
            // first.
            this.HideMainForm();
        }
        //退出
        private void menuItem_Exit_Click(object sender, EventArgs e)
        {
            // Goes through the confirmation in Exit.
            this.Exit();
        }

        //隐藏主窗口
        private void HideMainForm()
        {
            // Hiding keeps the form and its timers alive, so polling continues while the window is
            // hidden.
            this.Hide();
        }
        //显示主窗口
        private void ShowMainForm()
        {
            this.Show();

            // Always comes back maximized rather than at its earlier size.
            this.WindowState = FormWindowState.Maximized;

            // Brings the restored window to the front after Show.
            Activate();
        }
        //退出
        private void Exit()
        {
            // OK ends the UI thread's message loop; Cancel returns and leaves the form and its
            // timers running.
            DialogResult exitDialogResult = MessageBox.Show("控制面板关闭会影响大厅排队叫号系统正常运行，您确定继续关闭控制面板吗？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            if (exitDialogResult == DialogResult.OK){
                Application.ExitThread();
            }
        }

        //参数配置
        private void toolStripButton_parames_Click(object sender, EventArgs e)
        {
            // A new instance is made each time; if a tab with the same title is already open, this
            // one is dropped without being shown.
            parames_Form parames = new parames_Form();
            ShowWindows_Click(parames);
        }
        //参数配置
        private void ToolStripMenuItem_parames_Click(object sender, EventArgs e)
        {
            // Same action as the toolbar parameter button.
            parames_Form parames = new parames_Form();
            ShowWindows_Click(parames);
        }

        //Led检查
        private void toolStripButton_ledcheck_Click(object sender, EventArgs e)
        {

            // Clears the panel first, so earlier status messages and start-up times are lost. The
            // check then runs on the UI thread.
            lb_die_list.Items.Clear();

            // Each sign in the current window list is opened once, and any sign that opens is
            // closed again at once.
            checkLedInfo();

            // Only failures are listed, so a check in which every sign opens leaves the panel
            // empty.
            foreach (string dieName in die_led_Names)
            {
                lb_die_list.Items.Add(dieName);
            }
        }

        //服务控制
        private void ToolStripMenuItem_service_Click(object sender, EventArgs e)
        {

            // Only flips isStart and the labels; the timers and the queue stay as they are.
            services();
        }

        //服务控制
        private void services(){
            // Stopping sets isStart to false, so tmrMain_led_Tick skips queue work but still
            // updates the clock.
            if (isStart){//服务中
                isStart = false;
                this.ToolStripMenuItem_service.Text = "启动服务";
                this.lbl_servicestate.Text = "服务已停止";
                this.lbl_servicestate.ForeColor = System.Drawing.Color.Red;

            }else{//未启动
                // Starting again resumes polling only if messageQueue was created at load.
                isStart = true;
                this.ToolStripMenuItem_service.Text = "停止服务";
                this.lbl_servicestate.Text = "服务运行中";
                this.lbl_servicestate.ForeColor = System.Drawing.Color.Yellow;

            }
        }
        //demo窗口界面
        private void toolStripButton_demo_Click(object sender, EventArgs e)
        {
            // Goes through the same title check, so repeated clicks reuse one demo tab.
            demo_Form demo = new demo_Form();
            ShowWindows_Click(demo);
        }
        //demo窗口界面
        private void ToolStripMenuItem_demo_Click(object sender, EventArgs e){
            // Same action as the toolbar demo button.
            demo_Form demo = new demo_Form();
            ShowWindows_Click(demo);
        }

        //首页
        private void toolStripButton_home_Click(object sender, EventArgs e)
        {
            // Reopens or brings forward the home tab opened at load.
            home_Form home = new home_Form();
            ShowWindows_Click(home);
        }

        //重置LED
        private void toolStripButton_resetled_Click(object sender, EventArgs e)
        {
            // Rewrites the signs again. Signs still in die_led are skipped until a Led check
            // rebuilds that list.
            getWindowsList(apiurl, servicecenterid, areaids);
        }

        //定时检查Led
        private void timer_led_check_Tick(object sender, EventArgs e)
        {
            // Runs the same check as the Led check button but does not touch lb_die_list; only
            // die_led and die_led_Names change. Exceptions from checkLedInfo are not caught here.
            checkLedInfo();
        }

        //检查无法连接的Led
        private void checkLedInfo()
        {
            // Both lists are emptied before the request, so a failed request or an empty window
            // list leaves no sign marked as failed.
            die_led_Names.Clear();
            die_led.Clear();

            List<Dictionary<string, object>> windowlist = new List<Dictionary<string, object>>();
            try
            {
                // Builds the same URL as getWindowsList.
                string url = apiurl + "Windows/findList?servicecenterid=" + servicecenterid + "&areaIds=" + areaids + "&status=1";
                HttpRequestUtils httpRequest = new HttpRequestUtils();
                Dictionary<string, object> resultdic = httpRequest.GetFunction(url);
                // Any code other than 1 leaves both lists empty, so the next getWindowsList run
                // tries every sign.
                if (Convert.ToInt16(resultdic["code"]) == 1)
                {
                    string data = resultdic["data"].ToString();
                    if (data != "" && data != "[]")
                    {
                        windowlist = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(data);//格式化json
                        if (windowlist.Count > 0)
                        {
                            //按Led编号分组
                            Dictionary<string, object> leddics = new Dictionary<string, object>();
                            // Grouping follows the same rules as getWindowsList: null or
                            // non-positive ledcode values are skipped and duplicate ids are
                            // dropped.
                            foreach (Dictionary<string, object> windowitem in windowlist)
                            {
                                if (windowitem["ledcode"] == null || Convert.ToInt32(windowitem["ledcode"]) <= 0)
                                {
                                    continue;
                                }
                                bool isFind = false;
                                foreach (string ledkey in leddics.Keys)
                                {
                                    if (ledkey == windowitem["ledcode"].ToString())
                                    {
                                        isFind = true;
                                        List<Dictionary<string, object>> ledwindows = (List<Dictionary<string, object>>)leddics[windowitem["ledcode"].ToString()];
                                        bool isExist = false;
                                        foreach (Dictionary<string, object> ledwindow in ledwindows)
                                        {
                                            if (object.Equals(windowitem["id"], ledwindow["id"]))
                                            {
                                                isExist = true;
                                                break;
                                            }
                                        }
                                        if (!isExist)
                                        {
                                            ledwindows.Add(windowitem);
                                        }
                                        break;
                                    }
                                }
                                if (!isFind)
                                {
                                    List<Dictionary<string, object>> ledwindows = new List<Dictionary<string, object>>();
                                    ledwindows.Add(windowitem);
                                    leddics.Add(windowitem["ledcode"].ToString(), ledwindows);
                                }
                            }

                            //循环检查每块Led
                            foreach (string ledkey in leddics.Keys)
                            {
                                int ledcode = Convert.ToInt32(ledkey);
                                List<Dictionary<string, object>> ledwindows = (List<Dictionary<string, object>>)leddics[ledkey];
                                // open is used only to test whether the sign can be reached;
                                // nothing is written to it.
                                bool isOpen = LEDManager.open(ledcode);
                                // Only failures are recorded. A sign that opens again drops out of
                                // die_led and is written on the next reset.
                                if (!isOpen)
                                {
                                    // Recorded so that getWindowsList skips this sign until the
                                    // next check.
                                    die_led.Add(ledcode);
                                    string windownames = "";
                                    foreach (Dictionary<string, object> ledwindow in ledwindows)
                                    {
                                        string text1 = ledwindow.ContainsKey("defaulttext1") && ledwindow["defaulttext1"] != null ? ledwindow["defaulttext1"].ToString() : "";
                                        windownames += text1;
                                    }
                                    // Same line format as the failure entries in getWindowsList,
                                    // built from each window's defaulttext1.
                                    die_led_Names.Add("LED编号：" + ledcode + "窗口号：" + windownames);
                                }
                                else
                                {
                                    // Closed straight after a successful open.
                                    LEDManager.close(ledcode);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Rethrown; neither the Led check button nor the timer tick catches it.
                throw;
            }
        }

        //清空面板
        private void toolStripButton_clear_Click(object sender, EventArgs e)
        {
            // Clears only the displayed list; die_led and die_led_Names are kept.
            lb_die_list.Items.Clear();
        }

        /// <summary>
        /// The timers, tray icon and context menu were created with components, so disposing it
        /// also removes the tray icon.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// timer_loaddata is created disabled at 3000 ms until frmMain_Load starts it, and tmrMain_led
        /// starts disabled at 1500 ms until the first load finishes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            WinFormsUI.Docking.DockPanelSkin dockPanelSkin1 = new WinFormsUI.Docking.DockPanelSkin();
            WinFormsUI.Docking.AutoHideStripSkin autoHideStripSkin1 = new WinFormsUI.Docking.AutoHideStripSkin();
            WinFormsUI.Docking.DockPanelGradient dockPanelGradient1 = new WinFormsUI.Docking.DockPanelGradient();
            WinFormsUI.Docking.TabGradient tabGradient1 = new WinFormsUI.Docking.TabGradient();
            WinFormsUI.Docking.DockPaneStripSkin dockPaneStripSkin1 = new WinFormsUI.Docking.DockPaneStripSkin();
            WinFormsUI.Docking.DockPaneStripGradient dockPaneStripGradient1 = new WinFormsUI.Docking.DockPaneStripGradient();
            WinFormsUI.Docking.TabGradient tabGradient2 = new WinFormsUI.Docking.TabGradient();
            WinFormsUI.Docking.DockPanelGradient dockPanelGradient2 = new WinFormsUI.Docking.DockPanelGradient();
            WinFormsUI.Docking.TabGradient tabGradient3 = new WinFormsUI.Docking.TabGradient();
            WinFormsUI.Docking.DockPaneStripToolWindowGradient dockPaneStripToolWindowGradient1 = new WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            WinFormsUI.Docking.TabGradient tabGradient4 = new WinFormsUI.Docking.TabGradient();
            WinFormsUI.Docking.TabGradient tabGradient5 = new WinFormsUI.Docking.TabGradient();
            WinFormsUI.Docking.DockPanelGradient dockPanelGradient3 = new WinFormsUI.Docking.DockPanelGradient();
            WinFormsUI.Docking.TabGradient tabGradient6 = new WinFormsUI.Docking.TabGradient();
            WinFormsUI.Docking.TabGradient tabGradient7 = new WinFormsUI.Docking.TabGradient();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.dPanelMain = new WinFormsUI.Docking.DockPanel();
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.menuMain_Day = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_service = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_parames = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_demo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain_System = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuMain_System_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.ssrMain = new System.Windows.Forms.StatusStrip();
            this.toolStripStatus_hallname = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssrMain_Timer = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrMain_led = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton_home = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_parames = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_ledcheck = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_demo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_resetled = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_clear = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton_exit = new System.Windows.Forms.ToolStripButton();
            this.lbl_servicestate = new System.Windows.Forms.Label();
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.menuItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItem_Show = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Hide = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer_loaddata = new System.Windows.Forms.Timer(this.components);
            this.lb_die_list = new System.Windows.Forms.ListBox();
            this.timer_led_check = new System.Windows.Forms.Timer(this.components);
            this.menuMain.SuspendLayout();
            this.ssrMain.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.menuItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // dPanelMain
            // 
            this.dPanelMain.ActiveAutoHideContent = null;
            this.dPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dPanelMain.DockBackColor = System.Drawing.SystemColors.Control;
            this.dPanelMain.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
            this.dPanelMain.Location = new System.Drawing.Point(0, 101);
            this.dPanelMain.Name = "dPanelMain";
            this.dPanelMain.Size = new System.Drawing.Size(919, 361);
            dockPanelGradient1.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient1.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin1.DockStripGradient = dockPanelGradient1;
            tabGradient1.EndColor = System.Drawing.SystemColors.Control;
            tabGradient1.StartColor = System.Drawing.SystemColors.Control;
            tabGradient1.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin1.TabGradient = tabGradient1;
            autoHideStripSkin1.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            dockPanelSkin1.AutoHideStripSkin = autoHideStripSkin1;
            tabGradient2.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient2.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.ActiveTabGradient = tabGradient2;
            dockPanelGradient2.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient2.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient1.DockStripGradient = dockPanelGradient2;
            tabGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient3.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient1.InactiveTabGradient = tabGradient3;
            dockPaneStripSkin1.DocumentGradient = dockPaneStripGradient1;
            dockPaneStripSkin1.TextFont = new System.Drawing.Font("微软雅黑", 9F);
            tabGradient4.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient4.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient4.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient4.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient1.ActiveCaptionGradient = tabGradient4;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient1.ActiveTabGradient = tabGradient5;
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient1.DockStripGradient = dockPanelGradient3;
            tabGradient6.EndColor = System.Drawing.SystemColors.InactiveCaption;
            tabGradient6.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient6.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient6.TextColor = System.Drawing.SystemColors.InactiveCaptionText;
            dockPaneStripToolWindowGradient1.InactiveCaptionGradient = tabGradient6;
            tabGradient7.EndColor = System.Drawing.Color.Transparent;
            tabGradient7.StartColor = System.Drawing.Color.Transparent;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient1.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin1.ToolWindowGradient = dockPaneStripToolWindowGradient1;
            dockPanelSkin1.DockPaneStripSkin = dockPaneStripSkin1;
            this.dPanelMain.Skin = dockPanelSkin1;
            this.dPanelMain.TabIndex = 0;
            // 
            // menuMain
            // 
            this.menuMain.BackColor = System.Drawing.Color.Transparent;
            this.menuMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("menuMain.BackgroundImage")));
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuMain_Day,
            this.menuMain_System});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(919, 25);
            this.menuMain.TabIndex = 3;
            this.menuMain.Text = "menuStrip1";
            // 
            // menuMain_Day
            // 
            this.menuMain_Day.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_service,
            this.ToolStripMenuItem_parames,
            this.ToolStripMenuItem_demo});
            this.menuMain_Day.Name = "menuMain_Day";
            this.menuMain_Day.Size = new System.Drawing.Size(85, 21);
            this.menuMain_Day.Text = "日常操作(&D)";
            // 
            // ToolStripMenuItem_service
            // 
            this.ToolStripMenuItem_service.Name = "ToolStripMenuItem_service";
            this.ToolStripMenuItem_service.Size = new System.Drawing.Size(134, 22);
            this.ToolStripMenuItem_service.Text = "启用服务";
            this.ToolStripMenuItem_service.Click += new System.EventHandler(this.ToolStripMenuItem_service_Click);
            // 
            // ToolStripMenuItem_parames
            // 
            this.ToolStripMenuItem_parames.Name = "ToolStripMenuItem_parames";
            this.ToolStripMenuItem_parames.Size = new System.Drawing.Size(134, 22);
            this.ToolStripMenuItem_parames.Text = "参数配置";
            this.ToolStripMenuItem_parames.Click += new System.EventHandler(this.ToolStripMenuItem_parames_Click);
            // 
            // ToolStripMenuItem_demo
            // 
            this.ToolStripMenuItem_demo.Name = "ToolStripMenuItem_demo";
            this.ToolStripMenuItem_demo.Size = new System.Drawing.Size(134, 22);
            this.ToolStripMenuItem_demo.Text = "demo窗口";
            this.ToolStripMenuItem_demo.Click += new System.EventHandler(this.ToolStripMenuItem_demo_Click);
            // 
            // menuMain_System
            // 
            this.menuMain_System.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.menuMain_System_Exit});
            this.menuMain_System.Name = "menuMain_System";
            this.menuMain_System.Size = new System.Drawing.Size(83, 21);
            this.menuMain_System.Text = "系统维护(&S)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(112, 6);
            // 
            // menuMain_System_Exit
            // 
            this.menuMain_System_Exit.Name = "menuMain_System_Exit";
            this.menuMain_System_Exit.Size = new System.Drawing.Size(115, 22);
            this.menuMain_System_Exit.Text = "退出(&E)";
            this.menuMain_System_Exit.Click += new System.EventHandler(this.menuMain_System_Exit_Click);
            // 
            // ssrMain
            // 
            this.ssrMain.BackColor = System.Drawing.Color.Transparent;
            this.ssrMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ssrMain.BackgroundImage")));
            this.ssrMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ssrMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatus_hallname,
            this.tssrMain_Timer});
            this.ssrMain.Location = new System.Drawing.Point(0, 440);
            this.ssrMain.Name = "ssrMain";
            this.ssrMain.Size = new System.Drawing.Size(919, 22);
            this.ssrMain.SizingGrip = false;
            this.ssrMain.TabIndex = 4;
            // 
            // toolStripStatus_hallname
            // 
            this.toolStripStatus_hallname.ForeColor = System.Drawing.Color.White;
            this.toolStripStatus_hallname.Name = "toolStripStatus_hallname";
            this.toolStripStatus_hallname.Size = new System.Drawing.Size(800, 17);
            this.toolStripStatus_hallname.Spring = true;
            this.toolStripStatus_hallname.Text = "政务大厅综合管理系统";
            this.toolStripStatus_hallname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tssrMain_Timer
            // 
            this.tssrMain_Timer.ForeColor = System.Drawing.Color.White;
            this.tssrMain_Timer.Name = "tssrMain_Timer";
            this.tssrMain_Timer.Size = new System.Drawing.Size(104, 17);
            this.tssrMain_Timer.Text = "[tssrMain_Timer]";
            // 
            // tmrMain_led
            // 
            this.tmrMain_led.Interval = 1500;
            this.tmrMain_led.Tick += new System.EventHandler(this.tmrMain_led_Tick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(167)))), ((int)(((byte)(244)))));
            this.toolStrip1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("toolStrip1.BackgroundImage")));
            this.toolStrip1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton_home,
            this.toolStripButton_parames,
            this.toolStripButton_ledcheck,
            this.toolStripButton_demo,
            this.toolStripButton_resetled,
            this.toolStripButton_clear,
            this.toolStripButton_exit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(919, 76);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton_home
            // 
            this.toolStripButton_home.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_home.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_home.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_home.Image")));
            this.toolStripButton_home.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_home.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_home.Margin = new System.Windows.Forms.Padding(0, 1, 15, 2);
            this.toolStripButton_home.Name = "toolStripButton_home";
            this.toolStripButton_home.Size = new System.Drawing.Size(69, 73);
            this.toolStripButton_home.Text = "系统首页";
            this.toolStripButton_home.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_home.Click += new System.EventHandler(this.toolStripButton_home_Click);
            // 
            // toolStripButton_parames
            // 
            this.toolStripButton_parames.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_parames.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_parames.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_parames.Image")));
            this.toolStripButton_parames.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_parames.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_parames.Margin = new System.Windows.Forms.Padding(0, 1, 15, 2);
            this.toolStripButton_parames.Name = "toolStripButton_parames";
            this.toolStripButton_parames.Size = new System.Drawing.Size(69, 73);
            this.toolStripButton_parames.Text = "参数配置";
            this.toolStripButton_parames.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_parames.Click += new System.EventHandler(this.toolStripButton_parames_Click);
            // 
            // toolStripButton_ledcheck
            // 
            this.toolStripButton_ledcheck.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_ledcheck.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_ledcheck.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_ledcheck.Image")));
            this.toolStripButton_ledcheck.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_ledcheck.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_ledcheck.Margin = new System.Windows.Forms.Padding(0, 1, 15, 2);
            this.toolStripButton_ledcheck.Name = "toolStripButton_ledcheck";
            this.toolStripButton_ledcheck.Size = new System.Drawing.Size(66, 73);
            this.toolStripButton_ledcheck.Text = "Led检查";
            this.toolStripButton_ledcheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_ledcheck.Click += new System.EventHandler(this.toolStripButton_ledcheck_Click);
            // 
            // toolStripButton_demo
            // 
            this.toolStripButton_demo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_demo.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_demo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_demo.Image")));
            this.toolStripButton_demo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_demo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_demo.Margin = new System.Windows.Forms.Padding(0, 1, 15, 2);
            this.toolStripButton_demo.Name = "toolStripButton_demo";
            this.toolStripButton_demo.Size = new System.Drawing.Size(81, 73);
            this.toolStripButton_demo.Text = "demo窗口";
            this.toolStripButton_demo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_demo.ToolTipText = "demo窗口";
            this.toolStripButton_demo.Click += new System.EventHandler(this.toolStripButton_demo_Click);
            // 
            // toolStripButton_resetled
            // 
            this.toolStripButton_resetled.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_resetled.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_resetled.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_resetled.Image")));
            this.toolStripButton_resetled.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_resetled.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_resetled.Margin = new System.Windows.Forms.Padding(0, 1, 15, 2);
            this.toolStripButton_resetled.Name = "toolStripButton_resetled";
            this.toolStripButton_resetled.Size = new System.Drawing.Size(68, 73);
            this.toolStripButton_resetled.Text = "重置LED";
            this.toolStripButton_resetled.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_resetled.Click += new System.EventHandler(this.toolStripButton_resetled_Click);
            // 
            // toolStripButton_clear
            // 
            this.toolStripButton_clear.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_clear.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_clear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_clear.Image")));
            this.toolStripButton_clear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_clear.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_clear.Margin = new System.Windows.Forms.Padding(0, 1, 15, 2);
            this.toolStripButton_clear.Name = "toolStripButton_clear";
            this.toolStripButton_clear.Size = new System.Drawing.Size(69, 73);
            this.toolStripButton_clear.Text = "清空面板";
            this.toolStripButton_clear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_clear.ToolTipText = "清空面板";
            this.toolStripButton_clear.Click += new System.EventHandler(this.toolStripButton_clear_Click);
            // 
            // toolStripButton_exit
            // 
            this.toolStripButton_exit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Bold);
            this.toolStripButton_exit.ForeColor = System.Drawing.Color.White;
            this.toolStripButton_exit.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton_exit.Image")));
            this.toolStripButton_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton_exit.Name = "toolStripButton_exit";
            this.toolStripButton_exit.Size = new System.Drawing.Size(54, 73);
            this.toolStripButton_exit.Text = "退出";
            this.toolStripButton_exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton_exit.Click += new System.EventHandler(this.toolStripButton_exit_Click);
            // 
            // lbl_servicestate
            // 
            this.lbl_servicestate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_servicestate.AutoSize = true;
            this.lbl_servicestate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(167)))), ((int)(((byte)(244)))));
            this.lbl_servicestate.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_servicestate.ForeColor = System.Drawing.Color.Red;
            this.lbl_servicestate.Location = new System.Drawing.Point(823, 4);
            this.lbl_servicestate.Name = "lbl_servicestate";
            this.lbl_servicestate.Size = new System.Drawing.Size(74, 21);
            this.lbl_servicestate.TabIndex = 9;
            this.lbl_servicestate.Text = "服务状态";
            this.lbl_servicestate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.menuItem;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "控制面板";
            this.notifyIcon.Visible = true;
            this.notifyIcon.DoubleClick += new System.EventHandler(this.notifyIcon_DoubleClick);
            // 
            // menuItem
            // 
            this.menuItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Show,
            this.menuItem_Hide,
            this.menuItem_Exit});
            this.menuItem.Name = "contextMenuStrip1";
            this.menuItem.Size = new System.Drawing.Size(101, 70);
            // 
            // menuItem_Show
            // 
            this.menuItem_Show.Name = "menuItem_Show";
            this.menuItem_Show.Size = new System.Drawing.Size(100, 22);
            this.menuItem_Show.Text = "显示";
            this.menuItem_Show.Click += new System.EventHandler(this.menuItem_Show_Click);
            // 
            // menuItem_Hide
            // 
            this.menuItem_Hide.Name = "menuItem_Hide";
            this.menuItem_Hide.Size = new System.Drawing.Size(100, 22);
            this.menuItem_Hide.Text = "隐藏";
            this.menuItem_Hide.Click += new System.EventHandler(this.menuItem_Hide_Click);
            // 
            // menuItem_Exit
            // 
            this.menuItem_Exit.Name = "menuItem_Exit";
            this.menuItem_Exit.Size = new System.Drawing.Size(100, 22);
            this.menuItem_Exit.Text = "退出";
            this.menuItem_Exit.Click += new System.EventHandler(this.menuItem_Exit_Click);
            // 
            // timer_loaddata
            // 
            this.timer_loaddata.Interval = 3000;
            this.timer_loaddata.Tick += new System.EventHandler(this.timer_loaddata_Tick);
            // 
            // lb_die_list
            // 
            this.lb_die_list.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lb_die_list.FormattingEnabled = true;
            this.lb_die_list.ItemHeight = 12;
            this.lb_die_list.Location = new System.Drawing.Point(657, 31);
            this.lb_die_list.Name = "lb_die_list";
            this.lb_die_list.Size = new System.Drawing.Size(250, 64);
            this.lb_die_list.TabIndex = 12;
            // 
            // timer_led_check
            // 
            this.timer_led_check.Tick += new System.EventHandler(this.timer_led_check_Tick);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 462);
            this.Controls.Add(this.lb_die_list);
            this.Controls.Add(this.lbl_servicestate);
            this.Controls.Add(this.ssrMain);
            this.Controls.Add(this.dPanelMain);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.MinimumSize = new System.Drawing.Size(783, 475);
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "政务大厅综合管理系统";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ssrMain.ResumeLayout(false);
            this.ssrMain.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.menuItem.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Container given to the timers, the tray icon and the context menu, and released in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hosts every child form shown through ShowWindows_Click.
        /// </summary>
        private WinFormsUI.Docking.DockPanel dPanelMain;
        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.StatusStrip ssrMain;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatus_hallname;
        /// <summary>
        /// Status clock, refreshed by the constructor and by each tmrMain_led tick.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel tssrMain_Timer;
        private System.Windows.Forms.ToolStripMenuItem menuMain_Day;
        private System.Windows.Forms.ToolStripMenuItem menuMain_System;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuMain_System_Exit;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton_exit;
        private System.Windows.Forms.ToolStripButton toolStripButton_demo;
        /// <summary>
        /// Service state label, kept in step with isStart by frmMain_Load and services().
        /// </summary>
        private System.Windows.Forms.Label lbl_servicestate;
        private System.Windows.Forms.ToolStripButton toolStripButton_ledcheck;
        private System.Windows.Forms.ToolStripButton toolStripButton_parames;
        /// <summary>
        /// Its text switches between start and stop in services() and frmMain_Load.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_service;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_parames;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_demo;
        /// <summary>
        /// Tray icon: a double-click toggles the form, and its menu offers show, hide and exit.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.ContextMenuStrip menuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Show;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Hide;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Exit;
        private System.Windows.Forms.ToolStripButton toolStripButton_home;
        /// <summary>
        /// Public, so other classes can reach the polling timer.
        /// </summary>
        public System.Windows.Forms.Timer tmrMain_led;
        private System.Windows.Forms.ToolStripButton toolStripButton_resetled;
        /// <summary>
        /// Start-up delay timer, disposed inside its own first tick.
        /// </summary>
        private System.Windows.Forms.Timer timer_loaddata;
        /// <summary>
        /// Shared log: start and end times, failed signs and per-window state texts all go here.
        /// </summary>
        private System.Windows.Forms.ListBox lb_die_list;
        /// <summary>
        /// Its tick runs checkLedInfo.
        /// </summary>
        private System.Windows.Forms.Timer timer_led_check;
        private System.Windows.Forms.ToolStripButton toolStripButton_clear;
    }
}
