/*
 * Drives Form1 against the shared EC image. Each test pokes bytes at EC addresses, creates the
 * form, invokes its timer tick directly, then checks control texts or the bytes the form wrote.
 * Settings writes are stored low byte first, while the byte order of read-back fields differs from
 * field to field. The asserted texts are the Chinese ones, so any test that switches language
 * restores 中文 in a finally block.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EC调试助手.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Reads the Text of any control by its private field name.
        /// </summary>
        static string Text(Form1 form, string control) => Ec.Get<Control>(form, control).Text;

        static void SetLanguage(string lang)
        {
            Properties.Settings.Default.Language = lang;
            // The value is saved, not only set, so that the next Form1 reads it at startup.
            Properties.Settings.Default.Save();
        }

        [Fact]
        public void StartDetectsLayoutAppliesPortPairAndRestoresLanguage()
        {
            SetLanguage("English");
            // Clearing the byte first means the 0x80 checked below can only come from this form's
            // startup.
            Ec.Poke(0x1060, 0);
            try
            {
                using (var form = Ec.NewForm1())
                {
                    // INPOUT_EC_LEGACY is not set, so startup picks the double-address layout.
                    Assert.Equal("模式: 新项目扩展 (双地址)", Ec.Get<ToolStripStatusLabel>(form, "StatusLabel_Author").Text);
                    Assert.Equal(0x80, Ec.Peek(0x1060, 1)[0]);
                    Assert.True(form.Use4E4F);
                    Assert.Equal("English", form.comboBox_Language.SelectedItem);
                    Assert.Equal("Start", Text(form, "button1"));
                    // The CPU label must equal the first model name in /proc/cpuinfo. The check is
                    // skipped when the file has no such line.
                    string cpu = File.ReadAllLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith("model name"));
                    if (cpu != null) Assert.Equal(cpu.Substring(cpu.IndexOf(':') + 1).Trim(), Text(form, "label_CpuString"));
                }
                using (var form = Ec.NewForm1(legacy: true))
                {
                    Assert.True(form.IsLegacyProject);
                    Assert.Equal("模式: 旧项目兼容 (单地址)", Ec.Get<ToolStripStatusLabel>(form, "StatusLabel_Author").Text);
                }
            }
            finally { SetLanguage("中文"); }
        }

        [Fact]
        public void EcVersionIsReadOnEveryTickWhileMonitoringIsOff()
        {
            // Bytes 1 and 10 give "1.10": major, a dot, then the minor byte in decimal.
            Ec.Poke(0xC400, 1, 10);
            Ec.Poke(0xD100, 0x0F, 0xA0);               // Cell3, 不是版本
            using (var form = Ec.NewForm1())
            {
                Ec.Tick(form);
                Assert.Equal("1.10", Text(form, "label_EcVersion"));
                // Monitoring is off, so the battery box stays empty even though the tick still
                // refreshes the version.
                Assert.Equal("", Text(form, "textBox_BatteryStatus"));
            }
        }

        [Fact]
        public void StartFillsTheBoxesFromTheEcAndStopBlanksThem()
        {
            Ec.Poke(0xC480, 0x03);                     // 电池在位、充电
            Ec.Poke(0xC484, 0x68, 0x10);               // 设计容量 4200
            Ec.Poke(0xC48D, 0xF4, 0x01);               // 电流 500
            Ec.Poke(0xC493, 55);                       // RSOC
            Ec.Poke(0xC472, 41, 42);                   // CPU Sensor / 环境
            Ec.Poke(0xC479, 60);                       // CPU DTS
            Ec.Poke(0xC49A, 0x0B, 0xB8);               // FAN1 当前 3000
            Ec.Poke(0xD100, 0x0F, 0xA0, 0x0F, 0xA1, 0x0F, 0xA2, 7); // Cell3/2/1, PMU
            Ec.Poke(0xD108, 0x38, 0x31, 0xD0, 0x07);  // 充电电压 12600, 充电电流 2000
            Ec.Poke(0xD11C, 0x0C, 0x80);               // FAN1 目标 3200
            // Byte order differs by field. Low byte first: 0x68,0x10 is 0x1068 = 4200, and
            // 0x38,0x31 is 0x3138 = 12600. High byte first: 0x0F,0xA0 is 0x0FA0 = 4000, 0x0B,0xB8
            // is 0x0BB8 = 3000, and 0x0C,0x80 is 0x0C80 = 3200.
            using (var form = Ec.NewForm1())
            {
                // The click only starts monitoring; the boxes fill on the next tick.
                Ec.Click(form, "button1");
                Ec.Tick(form);
                Assert.Equal("充电中...", Text(form, "textBox_BatteryStatus"));
                Assert.Equal("4200 mAH", Text(form, "textBox_DC"));
                Assert.Equal("500 mA", Text(form, "textBox_ChargingRate"));
                Assert.Equal("55 %", Text(form, "textBox_RSOC"));
                // Cell1 is the third pair, at 0xD104: 0x0FA2 = 4002.
                Assert.Equal("4002 mV", Text(form, "textBox1_Cell1Voltage"));
                Assert.Equal("4000 mV", Text(form, "textBox3_Cell3Voltage"));
                Assert.Equal("12600 mV", Text(form, "textBox_ChargingV"));
                Assert.Equal("2000 mA", Text(form, "textBox_ChargingC"));
                Assert.Equal("60°C", Text(form, "textBox_CpuDtsTemp"));
                // Ambient comes from 0xC473 (42), not from the CPU sensor byte at 0xC472 (41).
                Assert.Equal("42°C", Text(form, "textBox_AmbientTemp"));
                Assert.Equal("7", Text(form, "label_PmuMode"));
                Assert.Equal("3200", Text(form, "textBox_Fan1TargetRPM"));
                Assert.Equal("3000 Rpm", Text(form, "textBox_Fan1CurremtRPM"));

                // After button2 stops monitoring, the next tick blanks the boxes.
                Ec.Click(form, "button2");
                Ec.Tick(form);
                Assert.Equal("", Text(form, "textBox_DC"));
                Assert.Equal("", Text(form, "textBox_BatteryStatus"));
                Assert.Equal("", Text(form, "textBox_Fan1CurremtRPM"));
            }
        }

        [Fact]
        public void BatteryStatusBranches()
        {
            using (var form = Ec.NewForm1())
            {
                Ec.Click(form, "button1");
                try
                {
                    // Bytes 100,0 read as a current of 100. The "- " prefix appears for status
                    // 0x00 and 0x02 but not for 0x03 or 0xFF.
                    Ec.Poke(0xC48D, 100, 0);
                    Ec.Poke(0xC493, 50);
                    // 0x03 means charging, except that RSOC 100 turns it into fully charged. 0xFF
                    // is the error state.
                    foreach (var (status, rsoc, text, rate) in new[] {
                        (0xFF, 50, "状态错误", "100 mA"), (0x00, 50, "电池不存在", "- 100 mA"), (0x02, 50, "放电中...", "- 100 mA"),
                        (0x03, 50, "充电中...", "100 mA"), (0x03, 100, "已充满", "100 mA") })
                    {
                        Ec.Poke(0xC480, (byte)status);
                        Ec.Poke(0xC493, (byte)rsoc);
                        Ec.Tick(form);
                        Assert.Equal(text, Text(form, "textBox_BatteryStatus"));
                        Assert.Equal(rate, Text(form, "textBox_ChargingRate"));
                    }
                    // 放电时清空充电信息并锁定设定框
                    Ec.Poke(0xC480, 0x02);
                    // Discharging also makes the charge-current box read-only.
                    Ec.Tick(form);
                    Assert.Equal("", Text(form, "textBox_ChargingV"));
                    Assert.True(Ec.Get<TextBox>(form, "textBox_SetCC").ReadOnly);
                }
                finally { Ec.Click(form, "button2"); }
            }
        }

        [Fact]
        public void Fan1DutyWritesModeAndDutyAndClearWritesZeros()
        {
            using (var form = Ec.NewForm1())
            {
                var combo = Ec.Get<ComboBox>(form, "comboBox_Fan1Duty");
                combo.Text = "50%";
                Assert.Equal(new[] { "设定 Fan1 Duty 等于 50%" }, Ec.Messages(() => Ec.Click(form, "button_Fan1Duty")));
                // The mode byte 1 goes to 0xC4A0 and the duty to 0xC4A1. The % sign is accepted.
                Assert.Equal(new byte[] { 1, 50 }, Ec.Peek(0xC4A0, 2));
                combo.Text = "77";
                Ec.Messages(() => Ec.Click(form, "button_Fan1Duty"));
                Assert.Equal(new byte[] { 1, 77 }, Ec.Peek(0xC4A0, 2));
                // A trailing U+3000 is trimmed before parsing.
                combo.Text = "60\u3000";                // 输入法的全角空格
                Ec.Messages(() => Ec.Click(form, "button_Fan1Duty"));
                Assert.Equal(new byte[] { 1, 60 }, Ec.Peek(0xC4A0, 2));
                // This click is not wrapped in Messages, so clearing must show no message box or
                // the test would block.
                Ec.Click(form, "button_Fan1Clear");
                Assert.Equal(new byte[] { 0, 0 }, Ec.Peek(0xC4A0, 2));
                Assert.Equal("", combo.Text);
            }
        }

        [Fact]
        public void Fan2DutyWritesModeAndDutyAndClearWritesZeros()
        {
            using (var form = Ec.NewForm1())
            {
                Ec.Get<ComboBox>(form, "comboBox_Fan2Duty").Text = "30%";
                Ec.Messages(() => Ec.Click(form, "button_Fan2Duty"));
                // Fan2 uses the next pair, 0xC4A2/0xC4A3.
                Assert.Equal(new byte[] { 1, 30 }, Ec.Peek(0xC4A2, 2));
                Ec.Click(form, "button_Fan2Clear");
                Assert.Equal(new byte[] { 0, 0 }, Ec.Peek(0xC4A2, 2));
            }
        }

        [Fact]
        public void FanDutyRefusesEmptyNonDigitAndOutOfRange()
        {
            using (var form = Ec.NewForm1())
            {
                // Zeroing first makes any write from a refused input visible.
                Ec.Poke(0xC4A0, 0, 0);
                var combo = Ec.Get<ComboBox>(form, "comboBox_Fan1Duty");
                // Empty input has its own message. 0 is refused like 101, so the accepted duty is
                // 1 to 100. Full-width digits are refused, even though a full-width space is
                // trimmed.
                foreach (var (text, message) in new[] { ("", "请输入FAN Duty，取值在0到100之间整数"), ("5a", "请输入0到100之间的整数"),
                                                        ("0", "请输入0到100之间的整数"), ("101", "请输入0到100之间的整数"), ("１０", "请输入0到100之间的整数") })
                {
                    combo.Text = text;
                    Assert.Equal(new[] { message }, Ec.Messages(() => Ec.Click(form, "button_Fan1Duty")));
                    Assert.Equal(new byte[] { 0, 0 }, Ec.Peek(0xC4A0, 2));
                }
            }
        }

        /// <summary>写入一个值 (低字节在前)，按钮变为清除，再按写 0</summary>
        static void SetThenClear(Form1 form, string name, string value, int addr, byte low, byte high, string message)
        {
            Ec.Get<TextBox>(form, "textBox_" + name).Text = value;
            Assert.Equal(new[] { message }, Ec.Messages(() => Ec.Click(form, "button_" + name)));
            // The two bytes are compared low then high, so the value is stored low byte first.
            Assert.Equal(new[] { low, high }, Ec.Peek(addr, 2));
            // After a successful set the button turns into a clear button, and its next click
            // writes 0 whatever the box holds.
            Assert.Equal("清除", Text(form, "button_" + name));
            Ec.Click(form, "button_" + name);
            Assert.Equal(new byte[] { 0, 0 }, Ec.Peek(addr, 2));
            Assert.Equal("设置", Text(form, "button_" + name));
        }

        [Fact]
        public void ChargingCurrentSetAndClear()
        {
            using (var form = Ec.NewForm1())
                SetThenClear(form, "SetCC", "1500", 0xD114, 0xDC, 0x05, "设定 充电电流 等于 1500mA");
        }

        [Fact]
        public void ChargingVoltageSetAndClear()
        {
            using (var form = Ec.NewForm1())
                SetThenClear(form, "SetCV", "12600", 0xD112, 0x38, 0x31, "设定 充电电压 等于 12600mV");
        }

        [Fact]
        public void InputCurrentSetAndClear()
        {
            using (var form = Ec.NewForm1())
                SetThenClear(form, "SetIC", "3000", 0xD116, 0xB8, 0x0B, "设定 输入限流 等于 3000mA");
        }

        [Fact]
        public void ChargeValuesRefuseEmptyNonDigitAndOutOfRange()
        {
            using (var form = Ec.NewForm1())
            {
                // These six bytes cover the voltage, current and input-limit pairs from 0xD112 to
                // 0xD117.
                Ec.Poke(0xD112, 0, 0, 0, 0, 0, 0);
                // The charge current accepts 64 to 5999, since 63 and 6000 are refused. The
                // voltage refuses 7999 and 14001. The input limit refuses 4001. "-1" gets the
                // not-an-integer message, so a minus sign is not accepted. 99999999999, which is
                // beyond Int32, gets the range message instead. Full-width digits get the
                // not-an-integer message.
                foreach (var (name, text, message) in new[] {
                    ("SetCC", "", "请输入有效电流值，范围在64 mA和 6000 mA之间"), ("SetCC", "1.5", "请输入整数"),
                    ("SetCC", "63", "请输入64 到 6000 之间的整数"), ("SetCC", "6000", "请输入64 到 6000 之间的整数"),
                    ("SetCV", "7999", "警告：输入数据过大，请根据电池规格，输入有效充电电压值"), ("SetCV", "14001", "警告：输入数据过大，请根据电池规格，输入有效充电电压值"),
                    ("SetIC", "4001", "请根据适配器规格，输入有效限流值，范围小于4000mA"), ("SetIC", "-1", "请输入整数"),
                    ("SetCC", "99999999999", "请输入64 到 6000 之间的整数"), ("SetCV", "１２６００", "请输入整数") })
                {
                    Ec.Get<TextBox>(form, "textBox_" + name).Text = text;
                    Assert.Equal(new[] { message }, Ec.Messages(() => Ec.Click(form, "button_" + name)));
                    // Every refusal empties the box and leaves the button in its set state.
                    Assert.Equal("", Text(form, "textBox_" + name));
                    Assert.Equal("设置", Text(form, "button_" + name));
                }
                // No refused input wrote any byte.
                Assert.Equal(new byte[6], Ec.Peek(0xD112, 6));
            }
        }

        [Fact]
        public void LegacyLayoutReadsAndWritesItsOwnAddresses()
        {
            // The legacy layout reads from other addresses: PMU at 0xC47A, charge voltage at
            // 0xC4A4, fan1 target at 0xC4BB and Cell1 at 0xC4F4. The byte orders match the new
            // layout.
            Ec.Poke(0xC480, 0x03);
            Ec.Poke(0xC493, 50);
            Ec.Poke(0xC47A, 9);                        // PMU
            Ec.Poke(0xC4A4, 0x38, 0x31);               // 充电电压 12600
            Ec.Poke(0xC4BB, 0x0C, 0x80);               // FAN1 目标 3200
            Ec.Poke(0xC4F4, 0x0F, 0xA2);               // Cell1 4002
            using (var form = Ec.NewForm1(legacy: true))
            {
                // Monitoring is stopped in finally, so the set/clear checks below run with it off
                // even when an assertion fails.
                Ec.Click(form, "button1");
                try
                {
                    Ec.Tick(form);
                    Assert.Equal("9", Text(form, "label_PmuMode"));
                    Assert.Equal("12600 mV", Text(form, "textBox_ChargingV"));
                    Assert.Equal("3200", Text(form, "textBox_Fan1TargetRPM"));
                    Assert.Equal("4002 mV", Text(form, "textBox1_Cell1Voltage"));
                }
                finally { Ec.Click(form, "button2"); }
                // Legacy settings use 0xC4B1, 0xC4B3 and 0xC4B5, with the same low-byte-first
                // order.
                SetThenClear(form, "SetCC", "1500", 0xC4B3, 0xDC, 0x05, "设定 充电电流 等于 1500mA");
                SetThenClear(form, "SetCV", "12600", 0xC4B1, 0x38, 0x31, "设定 充电电压 等于 12600mV");
                SetThenClear(form, "SetIC", "3000", 0xC4B5, 0xB8, 0x0B, "设定 输入限流 等于 3000mA");
            }
        }

        [Theory]
        [InlineData(false, 0xD114)]
        [InlineData(true, 0xC4B3)]
        public void OtherPortPairSendsReadsAndWritesThroughIt(bool legacy, int chargeCurrentAddr)
        {
            // Bytes 2,5 must show as "2.5" when read through the other port pair.
            Ec.Poke(0xC400, 2, 5);
            using (var form = Ec.NewForm1(legacy))
            {
                // The text names the data port first and the command port second.
                Ec.Get<ComboBox>(form, "comboBox_IO").Text = "0x62/0x66";
                Ec.Click(form, "button_IO");
                Assert.False(form.Use4E4F);
                // The port pair is held in static fields, so it outlives this form.
                Assert.Equal(0x66u, Form1.EC_COMMAND);
                Assert.Equal(0x62u, Form1.EC_DATA);
                Ec.Tick(form);
                Assert.Equal("2.5", Text(form, "label_EcVersion"));
                Ec.Get<TextBox>(form, "textBox_SetCC").Text = "1000";
                Ec.Messages(() => Ec.Click(form, "button_SetCC"));
                // 1000 = 0x03E8 is stored as E8 03 at the charge-current address of the chosen
                // layout.
                Assert.Equal(new byte[] { 0xE8, 0x03 }, Ec.Peek(chargeCurrentAddr, 2));
                // The second click writes zeros back so later tests start from a clear value.
                Ec.Click(form, "button_SetCC");
            }
        }

        [Fact]
        public void LanguageAppliesToOpenWindowsAndIsRestoredNextStart()
        {
            try
            {
                using (var form = Ec.NewForm1())
                {
                    // The battery window opens and is kept in _form2Instance.
                    Ec.Click(form, "button_battery_monitor");
                    var battery = Ec.Get<Form2>(form, "_form2Instance");
                    // Changing the main window's language also retitles the battery window that is
                    // already open.
                    form.comboBox_Language.SelectedItem = "English";
                    Assert.Equal("Start", Text(form, "button1"));
                    Assert.Equal("Battery Monitor - New Project", battery.Text);
                    battery.Close();
                }
                // Reload drops the in-memory value and re-reads the saved one, so English comes
                // back only if Form1 saved the choice.
                Properties.Settings.Default.Reload();
                using (var form = Ec.NewForm1())
                    Assert.Equal("Fan Monitor", Text(form, "button_FanLog"));
            }
            finally { SetLanguage("中文"); }
        }
    }
}
