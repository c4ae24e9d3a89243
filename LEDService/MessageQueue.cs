/*
 * Turns the queue server's window list into status text for the third line of each sign.
 * getLedData fetches the windows and compares each one's windowstate, queuestate and queueno with
 * the triple recorded at the last poll. It returns only windows that are new or whose triple
 * changed, so the first poll returns every window. sendLedList then opens each window's card,
 * picks the text for that state and writes it with the window's line-three layout. Both calls must
 * use the same instance, because windowstates lives in it and is updated as soon as a change is
 * seen.
 */
using System;
using System.Collections.Generic;
using QueuingManager.common;
using Newtonsoft.Json;

namespace LEDService
{
    /// <summary>
    /// Polls the queue server for the windows of the centre and areas, and writes the status line of
    /// each changed window to its LED sign.
    /// </summary>
    public class MessageQueue
    {
        private String apiurl;
        private String servicecenterid;
        private String areaids;
        /// <summary>
        /// Call text with the #{queueNo} and #{windowCode} placeholders, used while a window is
        /// calling.
        /// </summary>
        private String speechtemplate;
        private String ledsuspendtext;//挂起
        private String ledstoptext;//暂停

        /// <summary>
        /// Window id to the windowstate, queuestate and queueno seen at the previous poll.
        /// </summary>
        private Dictionary<string, string> windowstates = new Dictionary<string, string>();

        /// <summary>
        /// Every key must be present in configdic or the constructor throws; the values are read
        /// once, so new settings need a new instance.
        /// </summary>
        public MessageQueue(Dictionary<string, object> configdic)
        {
            apiurl = configdic["apiurl"].ToString();
            servicecenterid = configdic["servicecenterid"].ToString();
            areaids = configdic["areaids"].ToString();
            speechtemplate = configdic["speechtemplate"].ToString();
            ledsuspendtext = configdic["ledsuspendtext"].ToString();
            ledstoptext = configdic["ledstoptext"].ToString();
        }

        //获取状态改变的窗口
        public List<Dictionary<string, object>> getLedData()
        {
            List<Dictionary<string, object>> changed = new List<Dictionary<string, object>>();
            try
            {
                // areaids goes into the query as written, for example a comma list such as
                // -100,-99.
                string url = apiurl + "Windows/findList?servicecenterid=" + servicecenterid + "&areaIds=" + areaids + "&status=1";
                Dictionary<string, object> resultdic = new HttpRequestUtils().GetFunction(url);
                // Any code other than 1 returns an empty batch and leaves windowstates untouched.
                if (Convert.ToInt16(resultdic["code"]) == 1)
                {
                    string data = resultdic["data"].ToString();
                    // An empty list skips the loop, so windows that vanish from the server keep
                    // their last entry in windowstates.
                    if (data != "" && data != "[]")
                    {
                        foreach (Dictionary<string, object> windowitem in JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(data))
                        {
                            string id = windowitem["id"].ToString();
                            // Example: windowstate 2, queuestate 3 and queueno B003 give
                            // "2|3|B003"; a missing field leaves an empty segment, so "2||"
                            // differs from "2|3|".
                            string state = textValue(windowitem, "windowstate") + "|" + textValue(windowitem, "queuestate") + "|" + textValue(windowitem, "queueno");
                            if (!windowstates.ContainsKey(id) || windowstates[id] != state)
                            {
                                // Recorded before the sign is written, so a window whose write
                                // does not happen is not returned again until its state changes.
                                windowstates[id] = state;
                                changed.Add(windowitem);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The tick that calls this has no catch: an unreachable server gives an empty batch.
            }
            // If an exception comes partway through the loop, the windows already added are still
            // returned, and their new states are already recorded.
            return changed;
        }

        //发送窗口状态到Led第三行
        public void sendLedList(List<Dictionary<string, object>> leddatas)
        {
            foreach (Dictionary<string, object> windowitem in leddatas)
            {
                // A missing ledcode, or one of 0 or less, skips the window, as does a card that
                // fails to open; nothing is closed for these.
                int ledcode = intValue(windowitem, "ledcode", 0);
                if (ledcode <= 0 || !LEDManager.open(ledcode))
                {
                    continue;
                }
                int windowstate = intValue(windowitem, "windowstate", 0);
                int queuestate = intValue(windowitem, "queuestate", 0);
                string queueno = textValue(windowitem, "queueno");
                // defaulttext3 is kept for every case not matched below, such as windowstate 1, or
                // windowstate 2 with a queuestate outside 1 to 3.
                string windowstateStr = textValue(windowitem, "defaulttext3");
                if (windowstate == 2 && (queuestate == 1 || queuestate == 2))
                {
                    // Example: the template "#{queueNo}号" with queueno A012 gives "A012号";
                    // #{windowCode} takes the window's windowcode.
                    windowstateStr = speechtemplate.Replace("#{queueNo}", queueno).Replace("#{windowCode}", textValue(windowitem, "windowcode"));
                }
                else if (windowstate == 2 && queuestate == 3)
                {
                    // For queueno B003 this gives 正在办理B003.
                    windowstateStr = String.Format("正在办理{0}", queueno);
                }
                else if (windowstate == 3)
                {
                    windowstateStr = ledsuspendtext;
                }
                else if (windowstate == 4)
                {
                    windowstateStr = ledstoptext;
                }
                else if (windowstate == 5)
                {
                    windowstateStr = "退出";
                }

                // Line-three defaults are x and y 0, 400 by 32, font 16 and red. Only a missing or
                // blank field takes its default, so an explicit width of 0 is sent as 0.
                Dictionary<string, object> realtext = new Dictionary<string, object>();
                realtext.Add("cardNum", ledcode);
                realtext.Add("text", windowstateStr);
                realtext.Add("x", intValue(windowitem, "ix3", 0));
                realtext.Add("y", intValue(windowitem, "iy3", 0));
                realtext.Add("width", intValue(windowitem, "iwidth3", 400));
                realtext.Add("height", intValue(windowitem, "iheight3", 32));
                realtext.Add("iFontSize", intValue(windowitem, "ifontsize3", 16));
                realtext.Add("colorFont", textValue(windowitem, "colorfont3") != "" ? textValue(windowitem, "colorfont3") : "#FF0000");
                realtext.Add("iAlignStyle", intValue(windowitem, "ialignstyle3", 0));
                realtext.Add("iVAlignerStyle", intValue(windowitem, "ivalignerstyle3", 0));
                realtext.Add("iRowSpace", intValue(windowitem, "irowspace3", 0));
                LEDManager.sendRealTimeText(realtext);
                // Reached only after a successful open, so each opened card is closed once per
                // window.
                LEDManager.close(ledcode);
            }
        }

        // A missing or null value gives ""
        private static string textValue(Dictionary<string, object> windowitem, string key)
        {
            return windowitem.ContainsKey(key) ? Convert.ToString(windowitem[key]) : "";
        }

        // A missing, null or blank value gives the default, as getWindowsList does for the sizes
        private static int intValue(Dictionary<string, object> windowitem, string key, int defaultValue)
        {
            // The blank check comes first, so Convert.ToInt32 only ever sees a non-empty value; a
            // non-numeric string such as "abc" still throws FormatException.
            return textValue(windowitem, key) != "" ? Convert.ToInt32(windowitem[key]) : defaultValue;
        }
    }
}
