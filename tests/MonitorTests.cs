/*
 * Drives the battery and fan monitor windows opened from Form1 against the EC image. Each test
 * runs in its own temporary current directory, so the CSV files the monitors create land there.
 * LogTwoTicks starts logging, ticks, stops, and returns both the CSV lines and the list-view rows,
 * which are then checked against each other. A write failure must stop logging after a single
 * message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EC调试助手.Tests
{
    public class MonitorTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own directory.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        readonly string oldDir = Environment.CurrentDirectory;

        /// <summary>
        /// LogTwoTicks looks for the CSV relative to ".", which is this directory.
        /// </summary>
        public MonitorTests() => Environment.CurrentDirectory = dir;

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            // The recursive delete also removes the directory the failure test creates.
            Directory.Delete(dir, true);
        }

        /// <summary>开始记录，两次采样，停止后再采样一次；返回 CSV 各行与列表的数据行</summary>
        static (string[] csv, string[][] rows) LogTwoTicks(Form monitor, string start, string stop, string pattern)
        {
            Ec.Click(monitor, start);
            // Two ticks while logging should give two CSV data rows. The tick after stop must add
            // none, so three lines are expected, counting the header.
            Ec.Tick(monitor);
            Ec.Tick(monitor);
            Ec.Click(monitor, stop);
            Ec.Tick(monitor);
            var list = Ec.Get<ListView>(monitor, "listViewLog");
            // Items with empty text are dropped. Skip(1) removes the first subitem, which is the
            // item's own text, so the remaining columns line up with the CSV line minus its
            // Timestamp.
            var rows = list.Items.Cast<ListViewItem>().Where(i => i.Text != "")
                .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text).ToArray()).ToArray();
            // Single throws unless exactly one file matches, so both ticks must append to the same
            // file.
            return (File.ReadAllLines(Directory.GetFiles(".", pattern).Single()), rows);
        }

        [Fact]
        public void BatteryMonitorLogsEachTickWhileLogging()
        {
            Ec.Poke(0xC480, 0x01);
            // 0x1770 = 6000, 0x1388 = 5000 and 0x3138 = 12600, each read low byte first.
            Ec.Poke(0xC488, 0x70, 0x17);                // 满充 6000
            Ec.Poke(0xC48F, 0x88, 0x13, 0x38, 0x31);    // 剩余 5000, 电压 12600
            Ec.Poke(0xC493, 83);
            Ec.Poke(0xD100, 0x0F, 0xA0, 0x0F, 0xA1, 0x0F, 0xA2); // Cell3/2/1
            using (var form = Ec.NewForm1())
            {
                Ec.Click(form, "button_battery_monitor");
                using (var battery = Ec.Get<Form2>(form, "_form2Instance"))
                {
                    var (csv, rows) = LogTwoTicks(battery, "button_StartLoggin", "button_StopLogging", "Battery_logs_*.csv");
                    Assert.Equal("Timestamp,PowerStatus,CurrentVoltage,Cell1Voltage,Cell2Voltage,Cell3Voltage,RemainingCapacity,FullChargeCapacity,rsoc", csv[0]);
                    Assert.Equal(3, csv.Length);
                    Assert.Equal(3, rows.Length);
                    // Status 0x01 shows as "AC充电". The cells are listed from Cell1 down: 0xD104,
                    // 0xD102, then 0xD100.
                    Assert.Equal(new[] { "AC充电", "12600mV", "4002 mV", "4001 mV", "4000 mV", "5000mAH", "6000mAH", "83%" }, rows[0]);
                    Assert.Equal(rows[0], csv[1].Split(',').Skip(1).ToArray());
                }
            }
        }

        [Fact]
        public void FanMonitorLogsEachTickWithDcr6AndDcr7()
        {
            // The bytes at 0xC474 and 0xC475 are not shown.
            Ec.Poke(0xC472, 45, 30, 0, 0, 50, 51, 40, 70); // CPU Sensor, 环境, -, -, 充电, PD, 电池, DTS
            Ec.Poke(0xC49A, 0x0B, 0xB8, 0x0C, 0x80);      // FAN1 3000, FAN2 3200
            Ec.Poke(0x1808, 0x11, 0x22);                   // DCR6, DCR7
            using (var form = Ec.NewForm1())
            {
                Ec.Click(form, "button_FanLog");
                using (var fan = Ec.Get<Form3>(form, "_form3Instance"))
                {
                    var (csv, rows) = LogTwoTicks(fan, "button_start", "button_stop", "Fan_logs_*.csv");
                    Assert.Equal("Timestamp,CpuDtsTemp,CpuSenTemp,AmbientSenTemp,ChargerSenTemp,PdSenTemp,BatSenTemp,Fan1Rpm,Fan2Rpm,Dcr6,Dcr7", csv[0]);
                    Assert.Equal(3, csv.Length);
                    Assert.Equal(3, rows.Length);
                    // DTS comes first, and DCR bytes 0x11 and 0x22 print as the decimals 17 and
                    // 34.
                    Assert.Equal(new[] { "70", "45", "30", "50", "51", "40", "3000", "3200", "17", "34" }, rows[0]);
                    Assert.Equal(rows[0], csv[1].Split(',').Skip(1).ToArray());
                }
            }
        }

        [Fact]
        public void LoggingStopsWithOneMessageWhenTheCsvCannotBeWritten()
        {
            using (var form = Ec.NewForm1())
            {
                Ec.Click(form, "button_battery_monitor");
                Ec.Click(form, "button_FanLog");
                using (var battery = Ec.Get<Form2>(form, "_form2Instance"))
                using (var fan = Ec.Get<Form3>(form, "_form3Instance"))
                    foreach (var (monitor, start) in new (Form, string)[] { (battery, "button_StartLoggin"), (fan, "button_start") })
                    {
                        Ec.Click(monitor, start);
                        // The path is read only after start, because start sets it. A directory of
                        // that name makes opening the CSV fail.
                        Directory.CreateDirectory(Ec.Get<string>(monitor, "filePath")); // 同名目录占住 CSV 文件名
                        // Two ticks but only one message: logging stopped at the first failure,
                        // and the start button is enabled again.
                        Assert.Single(Ec.Messages(() => { Ec.Tick(monitor); Ec.Tick(monitor); }));
                        Assert.True(Ec.Get<Button>(monitor, start).Enabled);
                    }
            }
        }
    }
}
