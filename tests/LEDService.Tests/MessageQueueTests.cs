using System.Linq;
using QueuingManager.common;
using Xunit;

namespace LEDService.Tests
{
    public class MessageQueueTests
    {
        private static MessageQueue Queue(Hall hall)
        {
            hall.SaveSettings();
            return new MessageQueue(Config.loadFromFile());
        }

        [Fact]
        public void GetLedDataGivesEveryWindowFirstThenOnlyTheChangedOnes()
        {
            using (Hall hall = new Hall())
            {
                MessageQueue queue = Queue(hall);
                // The first call gives all three windows. A second call with nothing changed gives
                // none. After window 102 gets state 2, queue state 1 and number A012, only 102
                // comes back.
                Assert.Equal(new long[] { 101, 102, 103 }, queue.getLedData().Select(w => (long)w["id"]));
                Assert.Empty(queue.getLedData());
                hall.Windows(Hall.Window(101, 1, "1号窗口", 0), Hall.Window(102, 1, "2号窗口", 200, 2, 1, "A012"), Hall.Window(103, 2, "3号窗口", 0));
                Assert.Equal(new long[] { 102 }, queue.getLedData().Select(w => (long)w["id"]));
            }
        }

        [Fact]
        public void GetLedDataGivesAnEmptyBatchWhenTheServerIsUnreachable()
        {
            MessageQueue queue;
            using (Hall hall = new Hall())
            {
                // The queue is built while the server runs; after Dispose stops it, getLedData
                // gives an empty batch and does not throw.
                queue = Queue(hall);
            }
            Assert.Empty(queue.getLedData());
        }

        [Fact]
        public void SendLedListWritesEachStateToLineThreeOfItsSign()
        {
            using (Hall hall = new Hall("1,2"))
            {
                // Windows 7 and 8 are on signs 3 and 0, which are not among the open cards "1,2",
                // so no line of theirs is expected.
                hall.Windows(
                    Hall.Window(1, 1, "", 0, 2, 2, "A012"), Hall.Window(2, 1, "", 100, 2, 3, "B003"),
                    Hall.Window(3, 1, "", 200, 3), Hall.Window(4, 1, "", 300, 4),
                    Hall.Window(5, 2, "", 0, 5), Hall.Window(6, 2, "", 100, 1),
                    Hall.Window(7, 3, "", 0, 5), Hall.Window(8, 0, "", 0, 5));
                MessageQueue queue = Queue(hall);
                // Both signs are cleared first so that only this batch is printed.
                LEDManager.clearText(1);
                LEDManager.clearText(2);
                // Example: window 1 has number A012 and window code 1 (its id modulo 100), so the
                // speech template gives "A012号请到1号窗口".
                queue.sendLedList(queue.getLedData());
                // Each write prints the whole sign, so the distinct lines are what the signs show.
                Assert.Equal(new[] {
                    "LED 1 (0,64 400x32) A012号请到1号窗口", "LED 1 (100,64 400x32) 正在办理B003",
                    "LED 1 (200,64 400x32) 已签到", "LED 1 (300,64 400x32) 暂停服务",
                    "LED 2 (0,64 400x32) 退出", "LED 2 (100,64 400x32) 欢迎光临" }, hall.Printed().Distinct());
            }
        }
    }
}
