/*
 * Tests cover three things: EC reads and writes on a port that never answers, the register
 * viewer's grid, menus and auto-refresh timer, and the full EC dump started from the main form.
 * The UI tests open forms by clicking named buttons, reach private controls and timers through
 * their field names, and assert on grid cell text, timer state, the captured message and the
 * written dump file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EC调试助手.Tests
{
    public class RegisterTests
    {
        /// <summary>
        /// Keeps every reported value in call order, so a test can count the reports and check the
        /// last one.
        /// </summary>
        class Recorder : IProgress<int>
        {
            public readonly List<int> Values = new List<int>();
            public void Report(int value) => Values.Add(value);
        }

        [Fact]
        public void UnansweredPortReadsFFAndWriteFails()
        {
            Ec.Poke(0, 0);
            var ec = new VelvirexEcRw();
            // Both read overloads must return 0xFF, and the write must report failure.
            Assert.Equal(0xFF, ec.EcRead(0x00, 0x300, 0x304));
            Assert.Equal(0xFF, ec.EcRead(0x04, 0x00, 0x300, 0x304));
            Assert.False(ec.EcWrite(0x00, 0x01, 0x300, 0x304));
        }

        [Fact]
        public void RegisterViewerShowsSectionsLdnsAndClickedOffset()
        {
            Ec.Poke(0x1A00, 0x5A);
            Ec.Poke(0x1AFF, 0xA5);
            Ec.PokeSio(0x11, 0x30, 0x42);
            using (var form = Ec.NewForm1())
            {
                Ec.Click(form, "button_ECRegister");
                using (var viewer = Ec.Get<Form4>(form, "_form4Instance"))
                {
                    var grid = Ec.Get<DataGridView>(viewer, "dataGridView1");
                    // Single throws unless exactly one menu entry has this exact text.
                    var dac = Ec.Get<ToolStripMenuItem>(viewer, "menuEC_REGA").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "DAC(0x1A00)");
                    dac.PerformClick();
                    // Offset 0x1A00 falls in row 0, column 1, because column 0 holds the row
                    // address. Offset 0xFF falls in row 0xF, column 0xF+1=16.
                    Assert.Equal("5A", grid.Rows[0].Cells[1].Value);
                    Assert.Equal("A5", grid.Rows[15].Cells[16].Value);

                    Ec.Get<ToolStripMenuItem>(viewer, "menuPNPCFG").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "PMC1(0x11)").PerformClick();
                    // Register 0x30 falls in row 3 and column 0+1.
                    Assert.Equal("42", grid.Rows[3].Cells[1].Value);
                    Assert.Equal("11", grid.Rows[0].Cells[8].Value);   // 寄存器 0x07 为当前 LDN

                    // Row 2, column 5 is offset 2*16+(5-1)=0x24, so the address header must read
                    // "24".
                    Ec.Call(viewer, "DataGridView1_CellClick", grid, new DataGridViewCellEventArgs(5, 2));
                    Assert.Equal("24", grid.Columns["Addr"].HeaderText);

                    var refresh = Ec.Get<ToolStripButton>(viewer, "btnRefresh");
                    var timer = Ec.Get<Timer>(viewer, "_autoRefreshTimer");
                    // The first click starts polling at the default 200 ms, and the second click
                    // at 61 stops it.
                    refresh.PerformClick();
                    Assert.True(timer.Enabled);
                    Assert.Equal(200, timer.Interval);
                    // Setting Value does not raise Scroll, so the handler is called by hand before
                    // the interval is checked.
                    Ec.Get<TrackBar>(viewer, "trackBarRefresh").Value = 3;
                    Ec.Call(viewer, "TrackBarRefresh_Scroll", null, EventArgs.Empty);
                    Assert.Equal(1000, timer.Interval);
                    refresh.PerformClick();
                    Assert.False(timer.Enabled);
                }
            }
        }

        [Fact]
        public void EcDumpWritesTheFileBesideTheProgramAndResumesPollers()
        {
            Ec.Poke(0x1023, 0xAB);
            Ec.Poke(0xC1F0, 0xCD);
            Ec.PokeSio(0x19, 0xFF, 0xEF);
            using (var form = Ec.NewForm1())
            {
                // 监控窗口各按两次: 打开着的每个都要随 dump 暂停
                foreach (string button in new[] { "button_battery_monitor", "button_battery_monitor", "button_FanLog", "button_FanLog" })
                    Ec.Click(form, button);
                var monitors = Application.OpenForms.Cast<Form>().Where(f => f is Form2 || f is Form3).ToList();
                var timer1 = Ec.Get<Timer>(form, "timer1");
                var messages = Ec.Messages(() =>
                {
                    Ec.Click(form, "button_Ecdump");
                    Assert.False(timer1.Enabled);
                    Assert.All(monitors, m => Assert.False(Ec.Get<Timer>(m, "timer1").Enabled));
                    // timer1 is turned back on only after the dump ends, so the test waits for it
                    // instead of asserting at once.
                    Ec.PumpUntil(() => timer1.Enabled);
                });
                Assert.True(timer1.Enabled);
                monitors.ForEach(m => m.Close());
                // Single needs exactly one dump file, so the finally block deletes it and a later
                // run does not find two.
                string path = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "AllRegLog_*.txt").Single();
                try
                {
                    Assert.Equal(new[] { "EC Dump 完成！\n文件: " + path }, messages);
                    string[] lines = File.ReadAllLines(path);
                    // There are 94 section headers, one for each of the 94 progress reports
                    // checked at 103.
                    Assert.Equal(94, lines.Count(l => l.StartsWith("---")));
                    // 0x1023 is the fourth byte of the row for 0x1020. Each row ends with a space
                    // after its 16th byte.
                    Assert.Contains("1020    00 00 00 AB 00 00 00 00 00 00 00 00 00 00 00 00 ", lines);
                    Assert.Contains("C1F0    CD 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 ", lines);
                    // Several sections have an F0 row, so Last selects the final one, where
                    // register 0xFF is the 16th byte.
                    Assert.Equal("F0    00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 EF ", lines.Last(l => l.StartsWith("F0 ")));
                }
                finally { File.Delete(path); }

                var progress = new Recorder();
                new EcDumper(form.EcRw).DumpAll(progress);
                Assert.Equal(94, progress.Values.Count);
                Assert.Equal(100, progress.Values.Last());
            }
        }
    }
}
