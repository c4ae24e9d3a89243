/*
 * xUnit tests that drive frmMain through its named controls. They use Hall to save settings, set
 * the windows the queue server returns, answer message boxes and read back the lines written to
 * signs. Shown returns a form straight after Show. Started also waits until timer_loaddata has
 * switched itself off, which marks the start-up load as finished. Exits runs a form on its own STA
 * thread to tell whether a given close path ends the message loop.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using WinFormsUI.Docking;
using Xunit;

namespace LEDService.Tests
{
    public class FrmMainTests
    {
        private static string[] Tabs(frmMain main)
        {
            // Tab titles in dock order, used to check which documents are open.
            return Hall.Get<DockPanel>(main, "dPanelMain").Documents.Select(d => d.DockHandler.TabText).ToArray();
        }

        private static string[] Panel(frmMain main)
        {
            return Hall.Get<ListBox>(main, "lb_die_list").Items.Cast<string>().ToArray();
        }

        private static void Click(frmMain main, string name)
        {
            // PerformClick runs the item's Click handlers just as a user click would.
            Hall.Get<ToolStripItem>(main, name).PerformClick();
        }

        /// <summary>The main form shown with saved settings.</summary>
        private static frmMain Shown(Hall hall)
        {
            // Settings must be on disk before Show, because the start-up load reads them.
            hall.SaveSettings();
            frmMain main = new frmMain();
            main.Show();
            return main;
        }

        /// <summary>The main form shown with saved settings, once its start-up load has run.</summary>
        private static frmMain Started(Hall hall)
        {
            frmMain main = Shown(hall);
            Hall.Pump(() => !Hall.Get<System.Windows.Forms.Timer>(main, "timer_loaddata").Enabled);
            return main;
        }

        [Fact]
        public void StartsInTheTrayAndRegistersTheRunKey()
        {
            // Removes any earlier Run entry so that the assertion below only passes if this run
            // writes one.
            Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").DeleteValue("LEDService", false);
            using (Hall hall = new Hall())
            using (frmMain main = new frmMain())
            {
                // The minimized state checked next is set before Show is ever called.
                hall.SaveSettings();
                // Without a window manager (Xvfb) Mono shows it at its normal size.
                Assert.Equal(FormWindowState.Minimized, main.WindowState);
                main.Show();
                Assert.False(main.ShowInTaskbar);
                NotifyIcon tray = Hall.Get<NotifyIcon>(main, "notifyIcon");
                Assert.True(tray.Visible);
                Assert.Equal(new[] { "显示", "隐藏", "退出" }, tray.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                // The Run value must be this executable's path for Windows to start it at logon.
                Assert.Equal(Application.ExecutablePath,
                    Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").GetValue("LEDService"));
            }
        }

        [Fact]
        public void StartsWithSavedSettingsRefreshedFromTheServer()
        {
            using (Hall hall = new Hall())
            using (frmMain main = Shown(hall))
            {
                // The hall name and the areaids come back from the server, and the areaids are
                // written into config.xml.
                Assert.Equal("市民服务中心", Hall.Get<ToolStripStatusLabel>(main, "toolStripStatus_hallname").Text);
                Assert.Equal(new[] { "系统首页" }, Tabs(main));
                Assert.Equal("服务运行中", Hall.Get<Label>(main, "lbl_servicestate").Text);
                Assert.True(Hall.Get<System.Windows.Forms.Timer>(main, "timer_loaddata").Enabled);
                Assert.Contains("<areaids>-100,-99</areaids>", File.ReadAllText(hall.ConfigFile));
            }
        }

        /// <summary>
        /// A missing settings file and a device id the server rejects give different warnings.
        /// Either way only the parameters tab opens and loading stays off.
        /// </summary>
        [Theory]
        [InlineData(null, "取号队列服务参数未配置，请配置！")]
        [InlineData("9", "参数设置错误！")]
        public void StartsWithoutValidSettingsWithTheWarningAndTheParameters(string deviceid, string warning)
        {
            using (Hall hall = new Hall())
            using (frmMain main = new frmMain())
            {
                if (deviceid != null)
                    hall.SaveSettings(deviceid);
                // The answer is set before Show, because the warning box appears during load.
                hall.Answer("OK");
                main.Show();
                Assert.Equal(new[] { warning }, hall.Asked);
                Assert.Equal(new[] { "参数配置" }, Tabs(main));
                Assert.False(Hall.Get<System.Windows.Forms.Timer>(main, "timer_loaddata").Enabled);
            }
        }

        [Fact]
        public void ParameterFormSavesTheSettingsAndStartsTheService()
        {
            using (Hall hall = new Hall())
            using (frmMain main = new frmMain())
            {
                hall.Answer("OK");
                main.Show();
                // With no settings, the only document is the parameters tab that the load opened.
                parames_Form parames = (parames_Form)Hall.Get<DockPanel>(main, "dPanelMain").Documents.Single();
                parames.Controls["txt_apiurl"].Text = hall.ApiUrl;
                parames.Controls["txt_deviceid"].Text = "1";
                parames.Controls["txt_speechtemplate"].Text = "#{queueNo}号";
                parames.Controls["txt_ledstoptext"].Text = "暂停服务";
                ((Button)parames.Controls["btn_save"]).PerformClick();

                string saved = File.ReadAllText(hall.ConfigFile);
                Assert.Contains("<ledstoptext>暂停服务</ledstoptext>", saved);
                // servicecentername was never typed: it came from the server during the reload and
                // was saved with the rest.
                Assert.Contains("<servicecentername>市民服务中心</servicecentername>", saved);
                Assert.Equal("服务运行中", Hall.Get<Label>(main, "lbl_servicestate").Text);
                Assert.True(Hall.Get<System.Windows.Forms.Timer>(main, "timer_loaddata").Enabled);
                // A fresh form reads back the saved template, showing that the save reached the
                // file.
                Assert.Equal("#{queueNo}号", new parames_Form().Controls["txt_speechtemplate"].Text);
            }
        }

        [Fact]
        public void StartUpLoadWritesLinesOneAndTwoOfEachSignAsOneProgram()
        {
            using (Hall hall = new Hall())
            {
                // Windows 101 and 102 share sign 1 at x 0 and x 200. Window 103 has ledcode 0 and
                // is left out. Windows 104 and 105 share sign 5, which writes nothing and is
                // listed in the panel with both names joined.
                hall.Windows(Hall.Window(101, 1, "1号窗口", 0), Hall.Window(102, 1, "2号窗口", 200), Hall.Window(103, 0, "无屏", 0),
                    Hall.Window(104, 5, "A", 0), Hall.Window(105, 5, "B", 200));
                using (frmMain main = Started(hall))
                {
                    // Each sign gets its window names on line one and 综合受理 on line two at y 32.
                    Assert.Equal(new[] {
                        "LED 1 (0,0 400x32) 1号窗口", "LED 1 (0,32 400x32) 综合受理",
                        "LED 1 (200,0 400x32) 2号窗口", "LED 1 (200,32 400x32) 综合受理" }, hall.Printed());
                    Assert.StartsWith("启动时间：", Panel(main)[0]);
                    Assert.StartsWith("结束时间：", Panel(main)[1]);
                    Assert.Equal("LED编号：5窗口号：AB", Panel(main)[2]);
                    Assert.True(main.tmrMain_led.Enabled);
                }

                // A window without a ledcode fails the load, and the live updates start all the same.
                hall.Windows("{\"id\":106,\"servicecenterid\":10,\"areaid\":-100,\"status\":1}");
                using (frmMain main = Started(hall))
                    Assert.True(main.tmrMain_led.Enabled);
            }
        }

        [Fact]
        public void LiveUpdatesSendTheChangedWindowsToLineThree()
        {
            using (Hall hall = new Hall())
            using (frmMain main = Started(hall))
            {
                // The first poll treats every window as changed, so sign 2 gets its default third
                // line at y 64 before any change is made.
                Hall.Pump(() => hall.Printed().Contains("LED 2 (0,64 400x32) 欢迎光临"));
                // Only window 103 changes, to windowstate 2, queuestate 3 and queue number B003.
                hall.Windows(Hall.Window(101, 1, "1号窗口", 0), Hall.Window(102, 1, "2号窗口", 200), Hall.Window(103, 2, "3号窗口", 0, 2, 3, "B003"));
                Hall.Pump(() => Panel(main).Contains("正在办理B003"));
                // A single line-three write at x 0 shows that window 101 on sign 1 was not written
                // again.
                Assert.Equal(new[] { "LED 2 (0,64 400x32) 正在办理B003" }, hall.Printed().Where(l => l.Contains("(0,64")));
                // The status clock has replaced its placeholder text.
                Assert.NotEqual("[tssrMain_Timer]", Hall.Get<ToolStripStatusLabel>(main, "tssrMain_Timer").Text);
            }
        }

        [Fact]
        public void StopAndStartServiceTogglesTheLiveUpdates()
        {
            using (Hall hall = new Hall())
            using (frmMain main = Started(hall))
            {
                // One menu item toggles the service; its text always names the next action.
                Click(main, "ToolStripMenuItem_service");
                Assert.Equal("服务已停止", Hall.Get<Label>(main, "lbl_servicestate").Text);
                Assert.Equal("启动服务", Hall.Get<ToolStripMenuItem>(main, "ToolStripMenuItem_service").Text);
                // Printed is read here only to discard the writes made so far, so the later check
                // sees only writes made while stopped.
                hall.Printed();
                // Two seconds without writes shows the live timer is off.
                Hall.Wait(2000);
                Assert.Empty(hall.Printed());

                Click(main, "ToolStripMenuItem_service");
                Assert.Equal("服务运行中", Hall.Get<Label>(main, "lbl_servicestate").Text);
                Assert.Equal("停止服务", Hall.Get<ToolStripMenuItem>(main, "ToolStripMenuItem_service").Text);
                Hall.Pump(() => hall.Printed().Length > 0);
            }
        }

        [Fact]
        public void LedCheckListsTheSignsThatFailToOpen()
        {
            // With only card 1 opening, the check lists sign 2 with its window.
            using (Hall hall = new Hall("1"))
            using (frmMain main = Started(hall))
            {
                Click(main, "toolStripButton_ledcheck");
                Assert.Equal(new[] { "LED编号：2窗口号：3号窗口" }, Panel(main));

                // Once card 2 opens too, the check finds nothing, and the list is cleared before
                // it runs.
                Environment.SetEnvironmentVariable("LED_CARDS", "1,2");
                Click(main, "toolStripButton_ledcheck");
                Assert.Empty(Panel(main));
            }
        }

        [Fact]
        public void ResetLedWritesTheSignsAgainButNotTheFailedOnesUntilALedCheck()
        {
            using (Hall hall = new Hall("1"))
            using (frmMain main = Started(hall))
            {
                Environment.SetEnvironmentVariable("LED_CARDS", "1,2");
                hall.Printed();
                Click(main, "toolStripButton_resetled");
                // Only sign 1 is written: sign 2 stays marked as failed from start-up, although it
                // would now open.
                Assert.Equal(new[] { "LED 1" }, hall.Printed().Select(l => l.Substring(0, 5)).Distinct());

                Click(main, "toolStripButton_ledcheck");
                // The check clears the failed mark, so the next reset writes sign 2 again.
                Click(main, "toolStripButton_resetled");
                Assert.Contains("LED 2 (0,0 400x32) 3号窗口", hall.Printed());
            }
        }

        [Fact]
        public void ClearPanelEmptiesTheList()
        {
            using (Hall hall = new Hall())
            using (frmMain main = Started(hall))
            {
                // Start-up leaves its start and end times in the list.
                Assert.NotEmpty(Panel(main));
                Click(main, "toolStripButton_clear");
                Assert.Empty(Panel(main));
            }
        }

        [Fact]
        public void HomeAndDemoTabsOpenOncePerTitle()
        {
            using (Hall hall = new Hall())
            using (frmMain main = Shown(hall))
            {
                Click(main, "toolStripButton_home");
                Click(main, "toolStripButton_demo");
                Click(main, "ToolStripMenuItem_demo");
                // Two demo clicks open a single demo tab, and home adds no second home tab.
                Assert.Equal(new[] { "系统首页", "demo窗口" }, Tabs(main));
            }
        }

        [Fact]
        public void TrayMenuHidesAndShowsTheMainForm()
        {
            using (Hall hall = new Hall())
            using (frmMain main = Shown(hall))
            {
                Click(main, "menuItem_Hide");
                Assert.False(main.Visible);
                Click(main, "menuItem_Show");
                Assert.True(main.Visible);
            }
        }

        /// <summary>
        /// Runs the main form in a message loop of its own, does the action once it is shown, and
        /// tells whether the loop ended by it.
        /// </summary>
        private static bool Exits(Hall hall, string answer, Action<frmMain> action)
        {
            // Stays true unless the form survives the action and the loop is ended here instead.
            bool exited = true;
            Thread thread = new Thread(() =>
            {
                hall.Answer(answer);
                frmMain main = new frmMain();
                main.Shown += (s, e) =>
                {
                    // Drops any questions asked during load, so only those from the action are
                    // counted.
                    hall.Asked.Clear();
                    action(main);
                    // A disposed form means the action already closed it; otherwise this thread
                    // ends the loop itself and records that the form did not exit.
                    if (!main.IsDisposed)
                        main.BeginInvoke(new Action(() => { exited = false; Application.ExitThread(); }));
                };
                Application.Run(main);
            });
            // Windows Forms needs an STA thread for its message loop.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Each run is bounded to twenty seconds, so a hung loop fails the test instead of
            // blocking it.
            Assert.True(thread.Join(20000));
            return exited;
        }

        [Fact]
        public void ExitAsksFirstExceptFromTheSystemMenu()
        {
            using (Hall hall = new Hall())
            {
                hall.SaveSettings();
                const string question = "控制面板关闭会影响大厅排队叫号系统正常运行，您确定继续关闭控制面板吗？";
                // Cancel keeps the form open, and the exit button asks exactly once.
                Assert.False(Exits(hall, "Cancel", main => Click(main, "toolStripButton_exit")));
                Assert.Equal(new[] { question }, hall.Asked);
                Assert.True(Exits(hall, "OK", main => Click(main, "toolStripButton_exit")));
                // The tray Exit asks too: Asked is cleared at each Shown, so the single entry
                // comes from this run.
                Assert.True(Exits(hall, "OK", main => Click(main, "menuItem_Exit")));
                Assert.Equal(new[] { question }, hall.Asked);
                // Closing the form directly asks the same question.
                Assert.False(Exits(hall, "Cancel", main => main.Close()));
                Assert.True(Exits(hall, "OK", main => main.Close()));
                Assert.Equal(new[] { question }, hall.Asked);
                // Only the system menu's Exit closes without asking.
                Assert.True(Exits(hall, "OK", main => Click(main, "menuMain_System_Exit")));
                Assert.Empty(hall.Asked);
            }
        }
    }
}
