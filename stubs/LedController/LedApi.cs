// Stand-in for the LED sign controller and its signs, a device that is not here. Each sign is
// addressed by its card number; only the cards listed in the environment variable LED_CARDS
// (comma-separated, read at each open) answer. Instead of lighting a sign it prints what the sign
// shows: a line for each area, "LED <card> (<x>,<y> <width>x<height>) <text>".
using System;
using System.Collections.Generic;
using System.Linq;

namespace LedController
{
    public static class LedApi
    {
        private class Card
        {
            public List<List<string>> Programs = new List<List<string>>();
            public List<string> Shown = new List<string>();
            public Dictionary<string, string> RealTime = new Dictionary<string, string>();
        }

        private static readonly Dictionary<int, Card> cards = new Dictionary<int, Card>();

        private static Card card(int cardNum)
        {
            if (!cards.ContainsKey(cardNum))
                cards[cardNum] = new Card();
            return cards[cardNum];
        }

        private static string place(int x, int y, int width, int height)
        {
            return "(" + x + "," + y + " " + width + "x" + height + ")";
        }

        private static void print(int cardNum)
        {
            Card c = card(cardNum);
            foreach (string area in c.Shown.Concat(c.RealTime.Select(r => r.Key + " " + r.Value)))
                Console.WriteLine("LED " + cardNum + " " + area);
        }

        public static bool Open(int cardNum)
        {
            string listed = Environment.GetEnvironmentVariable("LED_CARDS") ?? "";
            return listed.Split(',').Any(s => s.Trim() == cardNum.ToString());
        }

        public static void Close(int cardNum)
        {
        }

        public static void ClearText(int cardNum)
        {
            card(cardNum).Shown.Clear();
            card(cardNum).RealTime.Clear();
        }

        public static void DeleteProgram(int cardNum)
        {
            card(cardNum).Programs.Clear();
        }

        public static int AddProgram(int cardNum)
        {
            card(cardNum).Programs.Add(new List<string>());
            return card(cardNum).Programs.Count - 1;
        }

        public static bool AddText(int cardNum, int programIndex, string text, int x, int y, int width, int height,
            int fontSize, int color, int alignStyle, int vAlignStyle, int rowSpace, int actionType, int actionSpeed)
        {
            if (programIndex < 0 || programIndex >= card(cardNum).Programs.Count)
                return false;
            card(cardNum).Programs[programIndex].Add(place(x, y, width, height) + " " + text);
            return true;
        }

        public static void SendProgram(int cardNum)
        {
            card(cardNum).Shown = card(cardNum).Programs.SelectMany(p => p).ToList();
            print(cardNum);
        }

        public static void SendRealTimeText(int cardNum, string text, int x, int y, int width, int height,
            int fontSize, int color, int alignStyle, int vAlignStyle, int rowSpace)
        {
            card(cardNum).RealTime[place(x, y, width, height)] = text;
            print(cardNum);
        }
    }
}
