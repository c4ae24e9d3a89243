/*
 * Thin static wrappers that pass a card number straight on to LedApi. For text, they first unpack
 * the values from a key/value dictionary. addProgramText and sendRealTimeText read every argument
 * by a fixed key, so callers must supply all of them: a missing key throws KeyNotFoundException
 * before anything reaches the sign. Callers open a card before writing and close it afterwards, as
 * MessageQueue.sendLedList does around each real-time write.
 */
using System;
using System.Collections.Generic;
using LedController;

namespace LEDService
{
    /// <summary>
    /// Writes to the LED signs through the sign controller, which addresses each sign by its card
    /// number (a window's ledcode). It keeps no sign state of its own.
    /// </summary>
    public static class LEDManager
    {
        //打开Led
        public static bool open(int cardNum)
        {
            // The result comes from LedApi unchanged; sendLedList skips a window's sign when this
            // is false.
            return LedApi.Open(cardNum);
        }

        //关闭Led
        public static void close(int cardNum)
        {
            LedApi.Close(cardNum);
        }

        //清除Led显示内容
        public static void clearText(int cardNum)
        {
            LedApi.ClearText(cardNum);
        }

        //删除Led节目
        public static void delProgram(int cardNum)
        {
            LedApi.DeleteProgram(cardNum);
        }

        //添加节目，返回节目编号，失败时小于0
        public static int addProgram(int cardNum)
        {
            return LedApi.AddProgram(cardNum);
        }

        //向节目添加文本区域
        public static void addProgramText(Dictionary<string, object> programtext)
        {
            // Position and size here use the keys iX, iY, iWidth and iHeight, unlike the
            // lower-case keys of sendRealTimeText, and iActionType and iActionSpeed are required
            // as well.
            LedApi.AddText(intValue(programtext, "cardNum"), intValue(programtext, "programIndex"), programtext["text"].ToString(),
                intValue(programtext, "iX"), intValue(programtext, "iY"), intValue(programtext, "iWidth"), intValue(programtext, "iHeight"),
                intValue(programtext, "iFontSize"), color(programtext["colorFont"].ToString()),
                intValue(programtext, "iAlignStyle"), intValue(programtext, "iVAlignerStyle"), intValue(programtext, "iRowSpace"),
                intValue(programtext, "iActionType"), intValue(programtext, "iActionSpeed"));
        }

        //发送节目到Led
        public static void sendProgramText(int cardNum)
        {
            LedApi.SendProgram(cardNum);
        }

        //发送实时文本
        public static void sendRealTimeText(Dictionary<string, object> realtext)
        {
            // text and colorFont are read with ToString, so a null value under either key throws
            // rather than sending an empty line.
            LedApi.SendRealTimeText(intValue(realtext, "cardNum"), realtext["text"].ToString(),
                intValue(realtext, "x"), intValue(realtext, "y"), intValue(realtext, "width"), intValue(realtext, "height"),
                intValue(realtext, "iFontSize"), color(realtext["colorFont"].ToString()),
                intValue(realtext, "iAlignStyle"), intValue(realtext, "iVAlignerStyle"), intValue(realtext, "iRowSpace"));
        }

        private static int intValue(Dictionary<string, object> dic, string key)
        {
            // Accepts a boxed number or a numeric string; a null value gives 0, and a missing key
            // throws KeyNotFoundException.
            return Convert.ToInt32(dic[key]);
        }

        // "#RRGGBB" to the controller's 0xRRGGBB
        private static int color(string colorFont)
        {
            // For example "#FF0000" trims to "FF0000" and parses as 16711680; a value written
            // without the leading '#' parses the same way.
            return Convert.ToInt32(colorFont.TrimStart('#'), 16);
        }
    }
}
