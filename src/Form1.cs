/*
 * Main window of an EC debugging tool. It reads battery, charger, temperature and fan registers
 * from the embedded controller and writes fan duty and charging limits back. At load it detects
 * whether the EC uses single-address or base-plus-offset addressing. It then selects the 0x4E/0x4F
 * port pair and applies the saved language. All register access goes through small helpers. Each
 * call picks legacy single-address access, base-plus-offset access on the current
 * EC_COMMAND/EC_DATA pair, or direct RAM access through 4E4F, depending on _isLegacyProject and
 * _use4E4F. A 2-second timer refreshes the display while EcRedy is set. The form keeps one
 * instance each of three child windows, pauses their polling during an EC dump, and forwards
 * language changes to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunisoft.IrisSkin;
using System.Text.RegularExpressions;
using System.Management;
namespace EC调试助手
{
    /// <summary>
    /// Besides the display, the form exposes its register helpers and the IsLegacyProject and
    /// Use4E4F flags as public members. It passes itself to each child window it creates.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Static port numbers used by every EcReadByte/EcWriteByte overload. They start at
        /// 0x68/0x6C, and button_IO_Click overwrites them whenever a port pair is applied.
        /// </summary>
        public static uint EC_DATA = 0x68;
        /// <summary>
        /// Held as uint rather than byte because the 0x662/0x666 and 0x668/0x66C choices do not fit
        /// in a byte.
        /// </summary>
        public static uint EC_COMMAND = 0x6C;
        /// <summary>
        /// The single register accessor for the form. The same object is handed to EcDumper during
        /// a dump.
        /// </summary>
        public VelvirexEcRw EcRw = new VelvirexEcRw();
        /// <summary>
        /// Static gate for the register polling in timer1_Tick. Start sets it and Stop clears it.
        /// The change shows on the next tick, up to one 2000 ms interval later.
        /// </summary>
        private static bool EcRedy = false;

        /// <summary>
        /// Each child window is created lazily and reused. A null or disposed reference means no
        /// window is open, which is how the dump and language code decide whether to call into it.
        /// </summary>
        private Form2 _form2Instance;
        private Form3 _form3Instance;
        private Form4 _form4Instance;
        /// <summary>
        /// Built in Form1_Load, not in InitializeComponent, so it is null until the Load event has
        /// run.
        /// </summary>
        private ProgressBar progressBar_EcDump;
 
        // EC 编址架构检测
        private bool _isLegacyProject = false;

        /// <summary>
        /// Set once in Form1_Load. Changing the port pair later does not re-run detection.
        /// </summary>
        public bool IsLegacyProject => _isLegacyProject;

        /// <summary>
        /// Starts as "中文". SetLanguage may later store the raw saved setting here, for example
        /// "Chinese", which still counts as not English.
        /// </summary>
        private string _currentLang = "中文";
        /// <summary>
        /// Only the exact string "English" selects English text; any other value gives Chinese.
        /// </summary>
        private bool IsEnglish => _currentLang == "English";

        /// <summary>
        /// When true, every read and write in this form goes through the 4E4F RAM calls with full
        /// 16-bit addresses. The pattern is 0xC400 + offset for base 4 and 0xD100 + offset for base
        /// 0x91. EC_COMMAND/EC_DATA are then not used for data access.
        /// </summary>
        private bool _use4E4F = false;
        /// <summary>
        /// Guards the async dump handler, so a second click while a dump is running returns at once
        /// instead of starting another.
        /// </summary>
        private bool _isDumping = false;
        public bool Use4E4F => _use4E4F;

        private SkinEngine skin = new SkinEngine();
        /// <summary>
        /// Holds timer1, so disposing this container in Dispose also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            // Creates every designer control. None of the control fields may be touched before
            // this call.
            InitializeComponent();
        }

        /// <summary>
        /// 检测 EC 编址架构:
        /// 通过 0x6D/0x6A 以 Base=4 读取地址 0/1, 再通过 0x6C/0x68 直接读取地址 0/1;
        /// 两者一致且有效时为新项目 (双地址), 否则按旧项目 (单地址) 处理
        /// </summary>
        private bool DetectLegacyProject()
        {
            // Any exception from the four reads lands in the catch and returns false, so a failed
            // probe selects the extended (dual-address) layout.
            try
            {
                // The explicit 0x6D/0x6A pair is used regardless of the port pair chosen later,
                // because detection runs in Form1_Load before button_IO_Click.
                byte extendedFirst = EcRw.EcRead(0x04, 0x00, 0x6D, 0x6A);
                byte extendedSecond = EcRw.EcRead(0x04, 0x01, 0x6D, 0x6A);
                // The three-argument overload reads a plain single address through 0x6C/0x68.
                byte directFirst = EcRw.EcRead(0x00, 0x6C, 0x68);
                byte directSecond = EcRw.EcRead(0x01, 0x6C, 0x68);

                // Example: extended reads 0x01,0x0A and direct reads 0x01,0x0A gives false
                // (extended). Direct reads 0x00,0x00 gives true (legacy). A 0xFF in either
                // extended byte also forces legacy, even when the direct reads match.
                if (extendedFirst != 0xFF && extendedSecond != 0xFF && extendedFirst == directFirst && extendedSecond == directSecond)
                {
                    return false;
                }
                return true;
            }
            catch { return false; }
        }

        /// <summary>兼容 EC 1字节读 / 新架构按 Base 读</summary>
        public byte EcReadByte(byte baseaddr, byte addr)
        {
            // In legacy mode baseaddr is ignored. For example, EcReadByte(0x91, 0x08) reads plain
            // address 0x08 on the current port pair.
            if (_isLegacyProject)
            {
                return EcRw.EcRead(addr, EC_COMMAND, EC_DATA);
            }
            return EcRw.EcRead(baseaddr, addr, EC_COMMAND, EC_DATA);
        }

        /// <summary>兼容 EC 1字节写 / 新架构按 Base 写</summary>
        public bool EcWriteByte(byte baseaddr, byte addr, byte Value)
        {
            // Returns whatever EcRw.EcWrite reports. None of the callers in this form check it.
            if (_isLegacyProject)
            {
                return EcRw.EcWrite(addr, Value, EC_COMMAND, EC_DATA);
            }
            return EcRw.EcWrite(baseaddr, addr, Value, EC_COMMAND, EC_DATA);
        }

        /// <summary>兼容 EC 1字节读(Base=4 静默读)</summary>
        public byte EcReadByte(byte addr)
        {
            // Single-argument form with the base fixed at 4, the same base used for most status
            // registers below.
            if (_isLegacyProject)
            {
                return EcRw.EcRead(addr, EC_COMMAND, EC_DATA);
            }
            return EcRw.EcRead(4, addr, EC_COMMAND, EC_DATA);
        }

        /// <summary>兼容 EC 1字节读 (Base=0x91 扩展地址)</summary>
        public byte EcReadByteEx(byte addr)
        {
            // Same as the overload above but with base 0x91, the base that holds the
            // extended-layout charger, cell and fan-target registers in timer1_Tick.
            if (_isLegacyProject)
            {
                return EcRw.EcRead(addr, EC_COMMAND, EC_DATA);
            }
            return EcRw.EcRead(0x91, addr, EC_COMMAND, EC_DATA);
        }

        /// <summary>直读EC RAM地址 (4E4F)</summary>
        public uint EcReadByte_4E4F_Direct(int addr)
        {
            // Bypasses both _isLegacyProject and EC_COMMAND/EC_DATA. The int address is cast
            // straight to uint, so callers pass full addresses such as 0xC480.
            return EcRw.EC_Get_Ram_Byte_4E4F((uint)addr);
        }

        /// <summary>直写EC RAM地址 (4E4F)</summary>
        public void EcWriteByte_4E4F_Direct(int addr, byte value)
        {
            // Write counterpart of the direct read. It returns nothing, so the 4E4F write paths
            // have no result to check.
            EcRw.EC_Set_Ram_Byte_4E4F((uint)addr, value);
        }

        /// <summary>
        /// Blocks the calling thread in 5 ms sleeps until the requested time has passed. Called
        /// from the UI thread, it freezes the window for that long, and the wait can overshoot by
        /// up to about one sleep step.
        /// </summary>
        public static void Delay(int milliSecond)
        {
            int start = Environment.TickCount;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                System.Threading.Thread.Sleep(5);
            }
        }
        public string GetBiosID()
        {
            // Stays null when WMI returns no Win32_BIOS instance, so the caller then receives
            // null.
            string text = null;
            ManagementClass managementClass1 = new ManagementClass("Win32_BIOS");
            ManagementObjectCollection instances = managementClass1.GetInstances();
            foreach (ManagementObject instance in instances)
            {
                text = instance.Properties["Name"].Value.ToString();
                // Only the first BIOS instance is used.
                break;
            }
            return text;
        }
        public string GetCpuInformation()
        {
            // Returns an empty string when no processor is found.
            string cpuName = string.Empty;
            ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
            // The loop does not break, so on a machine with several Win32_Processor entries the
            // last one's name is returned.
            foreach (ManagementObject mo in mos.Get())
            {
                cpuName = mo["Name"].ToString();
            }
            return cpuName;
        }
        /// <summary>
        /// Major and minor are formatted as decimal numbers, so bytes 0x01 and 0x0A give "1.10". Both
        /// layouts read base-4 offsets 0 and 1, which the 4E4F path reaches at 0xC400 and 0xC401.
        /// </summary>
        public string GetEcVersion()
        {
            // In legacy mode the non-4E4F path reads through EcReadByte, which drops base 4 and
            // reads plain addresses 0x00 and 0x01.
            if (_isLegacyProject)
            {
                uint ecVersionMaster; uint ecVersionSlave;
                if (_use4E4F)
                {
                    ecVersionMaster = EcReadByte_4E4F_Direct(0xC400); // 50176 (0xC400) EC Master Version
                    ecVersionSlave = EcReadByte_4E4F_Direct(0xC401);  // 50177 (0xC401) EC Slave Version
                }
                else
                {
                    ecVersionMaster = EcReadByte(0x04, 0x00);
                    ecVersionSlave = EcReadByte(0x04, 0x01);
                }
                return $"{ecVersionMaster}.{ecVersionSlave}";
            }
            else
            {
                uint ecVersionMaster; uint ecVersionSlave;
                if (_use4E4F)
                {
                    ecVersionMaster = EcReadByte_4E4F_Direct(0xC400); // 50176 (0xC400) EC Master Version
                    ecVersionSlave = EcReadByte_4E4F_Direct(0xC401);  // 50177 (0xC401) EC Slave Version
                }
                else
                {
                    ecVersionMaster = EcReadByte(0x04, 0x00);
                    ecVersionSlave = EcReadByte(0x04, 0x01);
                }
                return $"{ecVersionMaster}.{ecVersionSlave}";
            }
        }

        /// <summary>
        /// Step order matters. Detection must run before the status text uses its result. The
        /// default port pair is applied before the language, and the progress bar is created last.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Detection uses its own fixed port pairs, so it does not depend on the port selection
            // applied further down.
            _isLegacyProject = DetectLegacyProject();

            // 根据架构设置状态栏文字
            if (_isLegacyProject)
            {
                // IsEnglish still reflects the initial "中文" value here because the saved language
                // is applied later. SetLanguage does not rewrite these two status labels.
                StatusLabel_Author.Text = IsEnglish ? "Mode: Legacy (Single Addr)" : "模式: 旧项目兼容 (单地址)";
                toolStripStatusLabel2.Text = IsEnglish ? "Legacy EC Code - Compatible Mode" : "旧平台EC Code - 使用兼容模式";
            }
            else
            {
                StatusLabel_Author.Text = IsEnglish ? "Mode: Extended (Dual Addr)" : "模式: 新项目扩展 (双地址)";
                toolStripStatusLabel2.Text = IsEnglish ? "New EC Code - Extended Mode" : "新平台EC Code - 使用扩展模式";
            }

            textBox_DC.Text = "";
            textBox_RC.Text = "";
            textBox_FC.Text = "";
            textBox_DV.Text = "";
            textBox_CV.Text = "";
            textBox1_Cell1Voltage.Text = "";
            textBox2_Cell2Voltage.Text = "";
            textBox3_Cell3Voltage.Text = "";
            textBox_RSOC.Text = "";
            textBox_CpuDtsTemp.Text = "";
            textBox_CpuSenosrTemp.Text = "";
            textBox_BatteryTemp.Text = "";
            textBox_Fan1CurremtRPM.Text = "";
            textBox_Fan2CurremtRPM.Text = "";
            textBox_ChargingC.Text = "";
            textBox_ChargingV.Text = "";
            textBox_InputC.Text = "";
            textBox_MinV.Text = "";
            textBox_BatteryStatus.Text = "";
            textBox_ChargingRate.Text = "";
            // Start enabled and Stop disabled matches EcRedy being false at startup.
            button1.Enabled = true;
            button2.Enabled = false;
            button_battery_monitor.Enabled = true;
            // The Clear buttons are greyed until a duty has been written. The colour is only a
            // visual cue, and the buttons stay clickable.
            button_Fan1Clear.ForeColor = Color.Gray;
            button_Fan2Clear.ForeColor = Color.Gray;
            // MaxLength only limits typed characters, for example "100". Choosing the
            // four-character list item "100%" still works.
            comboBox_Fan1Duty.MaxLength = 3;
            comboBox_Fan2Duty.MaxLength = 3;

            // Both WMI queries run synchronously on the UI thread during Load.
            label_CpuString.Text = GetCpuInformation();
            label1_biosVersion.Text = GetBiosID();

            // Selects 4E4F access by default. Calling the click handler directly sets _use4E4F and
            // EC_COMMAND/EC_DATA exactly as pressing Apply would.
            comboBox_IO.Text = "0x4E/0x4F";
            button_IO_Click(null, EventArgs.Empty);

            // 语言记忆: 启动时读取配置文件加载上次语言
            string savedLang = EC调试助手.Properties.Settings.Default.Language;
            // A missing setting becomes "Chinese". That is not "English", so the Chinese branch is
            // taken everywhere.
            if (string.IsNullOrEmpty(savedLang)) savedLang = "Chinese";
            // Assigning SelectedItem raises SelectedIndexChanged, which already applies and saves
            // the language. The next call then stores the raw saved value in _currentLang.
            this.comboBox_Language.SelectedItem = savedLang == "English" ? "English" : "中文";
            SetLanguage(savedLang);

            // EC Dump 进度条（在最下方）
            progressBar_EcDump = new ProgressBar();
            // Docked to the bottom and hidden until a dump starts. The dump handler toggles
            // Visible and Value.
            progressBar_EcDump.Dock = DockStyle.Bottom;
            progressBar_EcDump.Height = 25;
            progressBar_EcDump.Minimum = 0;
            progressBar_EcDump.Maximum = 100;
            progressBar_EcDump.Value = 0;
            progressBar_EcDump.Visible = false;
            this.Controls.Add(progressBar_EcDump);
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Enables the full register poll on the next timer tick.
            EcRedy = true;
            button1.Enabled = false;
            button2.Enabled = true;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The next tick takes the else branch in timer1_Tick and blanks the readouts.
            EcRedy = false;
            button1.Enabled = true;
            button2.Enabled = false;
        }

        /// <summary>
        /// Runs every 2000 ms, the interval set in InitializeComponent. The EC version is read on
        /// every tick, even when polling is stopped.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            label_EcVersion.Text = GetEcVersion();
            if (EcRedy)
            {
                // 读取状态
                uint batteryStatus;
                // Both layouts read the status byte at base-4 offset 0x80, which is 0xC480 through
                // 4E4F.
                if (_isLegacyProject) {
                    if (_use4E4F) batteryStatus = EcReadByte_4E4F_Direct(0xC480);
                    else batteryStatus = EcReadByte(0x04, 0x80);
                } else {
                    if (_use4E4F) batteryStatus = EcReadByte_4E4F_Direct(0xC480);
                    else batteryStatus = EcReadByte(0x04, 0x80);
                }

                // Checked before the bit tests because 0xFF has both bits set and would otherwise
                // show as charging.
                if (batteryStatus == 0xFF)
                {
                    textBox_BatteryStatus.Text = IsEnglish ? "Error" : "状态错误";
                    textBox_BatteryStatus.ForeColor = Color.Red; textBox_BatteryStatus.BackColor = Color.Black;
                }
                else if ((batteryStatus & 0x02) == 0x00)
                {
                    textBox_BatteryStatus.Text = IsEnglish ? "No Battery" : "电池不存在";
                    textBox_BatteryStatus.ForeColor = Color.Black; textBox_BatteryStatus.BackColor = Color.LightGray;
                    label_ChargingC.ForeColor = Color.Gray; label_ChargingV.ForeColor = Color.Gray;
                    label_InputC.ForeColor = Color.Gray; label_MinV.ForeColor = Color.Gray;
                    label_SetCC.ForeColor = Color.Gray; label_SetCV.ForeColor = Color.Gray; label_SetIC.ForeColor = Color.Gray;
                    button_SetCC.ForeColor = Color.Gray; button_SetCV.ForeColor = Color.Gray; button_SetIC.ForeColor = Color.Gray;
                    // Unlike the discharging branch, this one leaves the charger readouts and set
                    // boxes holding their previous text.
                    textBox_SetCC.ReadOnly = true; textBox_SetCV.ReadOnly = true; textBox_SetIC.ReadOnly = true;
                }
                else if ((batteryStatus & 0x01) == 0x00) // 放电
                {
                    textBox_BatteryStatus.Text = IsEnglish ? "Discharging..." : "放电中...";
                    textBox_BatteryStatus.ForeColor = Color.Black; textBox_BatteryStatus.BackColor = Color.LightGray;
                    label_ChargingC.ForeColor = Color.Gray; label_ChargingV.ForeColor = Color.Gray;
                    label_InputC.ForeColor = Color.Gray; label_MinV.ForeColor = Color.Gray;
                    label_SetCC.ForeColor = Color.Gray; label_SetCV.ForeColor = Color.Gray; label_SetIC.ForeColor = Color.Gray;
                    button_SetCC.ForeColor = Color.Gray; button_SetCV.ForeColor = Color.Gray; button_SetIC.ForeColor = Color.Gray;
                    textBox_ChargingC.Text = ""; textBox_ChargingV.Text = ""; textBox_InputC.Text = ""; textBox_MinV.Text = "";
                    textBox_SetCC.Text = ""; textBox_SetCV.Text = ""; textBox_SetIC.Text = "";
                    textBox_SetCC.ReadOnly = true; textBox_SetCV.ReadOnly = true; textBox_SetIC.ReadOnly = true;
                }
                else // 充电
                {
                    // RSOC register at base-4 offset 0x93 (0xC493). Only the exact value 100 shows
                    // as full.
                    uint rsoc;
                    if (_isLegacyProject) {
                        if (_use4E4F) rsoc = EcReadByte_4E4F_Direct(0xC493); else rsoc = EcReadByte(0x04, 0x93);
                    } else {
                        if (_use4E4F) rsoc = EcReadByte_4E4F_Direct(0xC493); else rsoc = EcReadByte(0x04, 0x93);
                    }
                    if (rsoc == 100) { textBox_BatteryStatus.Text = IsEnglish ? "Full" : "已充满"; textBox_BatteryStatus.ForeColor = Color.Black; textBox_BatteryStatus.BackColor = Color.Green; }
                    else { textBox_BatteryStatus.Text = IsEnglish ? "Charging..." : "充电中..."; textBox_BatteryStatus.ForeColor = Color.Black; textBox_BatteryStatus.BackColor = Color.LightGray; }
                    label_ChargingC.ForeColor = Color.Black; label_ChargingV.ForeColor = Color.Black;
                    label_InputC.ForeColor = Color.Black; label_MinV.ForeColor = Color.Black;
                    label_SetCC.ForeColor = Color.Black; label_SetCV.ForeColor = Color.Black; label_SetIC.ForeColor = Color.Black;
                    button_SetCC.ForeColor = Color.Black; button_SetCV.ForeColor = Color.Black; button_SetIC.ForeColor = Color.Black;
                    // The set boxes become editable only while charging. The no-battery and
                    // discharging branches make them read-only again.
                    textBox_SetCC.ReadOnly = false; textBox_SetCV.ReadOnly = false; textBox_SetIC.ReadOnly = false;

                    // Legacy keeps these four words at base-4 offsets 0xA4 to 0xAB. Extended keeps
                    // them at base 0x91 offsets 0x08 to 0x0F, which is 0xD108 to 0xD10F through
                    // 4E4F.
                    uint vCharge_L, vCharge_H, mACharge_L, mACharge_H, vInput_L, vInput_H, mAverInput_L, mAverInput_H;
                    if (_isLegacyProject) {
                        if (_use4E4F) {
                            vCharge_L = EcReadByte_4E4F_Direct(0xC4A4); vCharge_H = EcReadByte_4E4F_Direct(0xC4A5);
                            mACharge_L = EcReadByte_4E4F_Direct(0xC4A6); mACharge_H = EcReadByte_4E4F_Direct(0xC4A7);
                            vInput_L = EcReadByte_4E4F_Direct(0xC4A8); vInput_H = EcReadByte_4E4F_Direct(0xC4A9);
                            mAverInput_L = EcReadByte_4E4F_Direct(0xC4AA); mAverInput_H = EcReadByte_4E4F_Direct(0xC4AB);
                        } else {
                            vCharge_L = EcReadByte(0x04, 0xA4); vCharge_H = EcReadByte(0x04, 0xA5);
                            mACharge_L = EcReadByte(0x04, 0xA6); mACharge_H = EcReadByte(0x04, 0xA7);
                            vInput_L = EcReadByte(0x04, 0xA8); vInput_H = EcReadByte(0x04, 0xA9);
                            mAverInput_L = EcReadByte(0x04, 0xAA); mAverInput_H = EcReadByte(0x04, 0xAB);
                        }
                    } else {
                        if (_use4E4F) {
                            vCharge_L = EcReadByte_4E4F_Direct(0xD108); vCharge_H = EcReadByte_4E4F_Direct(0xD109);
                            mACharge_L = EcReadByte_4E4F_Direct(0xD10A); mACharge_H = EcReadByte_4E4F_Direct(0xD10B);
                            vInput_L = EcReadByte_4E4F_Direct(0xD10C); vInput_H = EcReadByte_4E4F_Direct(0xD10D);
                            mAverInput_L = EcReadByte_4E4F_Direct(0xD10E); mAverInput_H = EcReadByte_4E4F_Direct(0xD10F);
                        } else {
                            vCharge_L = EcReadByte(0x91, 0x08); vCharge_H = EcReadByte(0x91, 0x09);
                            mACharge_L = EcReadByte(0x91, 0x0A); mACharge_H = EcReadByte(0x91, 0x0B);
                            vInput_L = EcReadByte(0x91, 0x0C); vInput_H = EcReadByte(0x91, 0x0D);
                            mAverInput_L = EcReadByte(0x91, 0x0E); mAverInput_H = EcReadByte(0x91, 0x0F);
                        }
                    }
                    // Little-endian pair: the low byte is at the lower address. For example,
                    // L=0xD0 and H=0x20 give 0x20D0 = 8400. Only the high byte is masked before
                    // the shift.
                    uint vcharge = ((vCharge_H & 0xFF) << 8) + vCharge_L;
                    uint macharge = ((mACharge_H & 0xFF) << 8) + mACharge_L;
                    uint vinput = ((vInput_H & 0xFF) << 8) + vInput_L;
                    uint maver = ((mAverInput_H & 0xFF) << 8) + mAverInput_L;
                    // The unit suffixes are fixed text; the values are shown as raw 16-bit
                    // numbers.
                    textBox_ChargingV.Text = vcharge.ToString() + " mV"; textBox_ChargingC.Text = macharge.ToString() + " mA";
                    textBox_InputC.Text = vinput.ToString() + " mA"; textBox_MinV.Text = maver.ToString() + " mV";
                }

                // 电池信息
                uint design_L, design_H, relative_L, relative_H, full_L, full_H, DV_L, DV_H, CV_L, CV_H, curr_L, curr_H;
                if (_isLegacyProject) {
                    if (_use4E4F) {
                        design_L = EcReadByte_4E4F_Direct(0xC484); design_H = EcReadByte_4E4F_Direct(0xC485);
                        relative_L = EcReadByte_4E4F_Direct(0xC48F); relative_H = EcReadByte_4E4F_Direct(0xC490);
                        full_L = EcReadByte_4E4F_Direct(0xC488); full_H = EcReadByte_4E4F_Direct(0xC489);
                        DV_L = EcReadByte_4E4F_Direct(0xC486); DV_H = EcReadByte_4E4F_Direct(0xC487);
                        CV_L = EcReadByte_4E4F_Direct(0xC491); CV_H = EcReadByte_4E4F_Direct(0xC492);
                        curr_L = EcReadByte_4E4F_Direct(0xC48D); curr_H = EcReadByte_4E4F_Direct(0xC48E);
                    } else {
                        design_L = EcReadByte(0x04, 0x84); design_H = EcReadByte(0x04, 0x85);
                        relative_L = EcReadByte(0x04, 0x8F); relative_H = EcReadByte(0x04, 0x90);
                        full_L = EcReadByte(0x04, 0x88); full_H = EcReadByte(0x04, 0x89);
                        DV_L = EcReadByte(0x04, 0x86); DV_H = EcReadByte(0x04, 0x87);
                        CV_L = EcReadByte(0x04, 0x91); CV_H = EcReadByte(0x04, 0x92);
                        curr_L = EcReadByte(0x04, 0x8D); curr_H = EcReadByte(0x04, 0x8E);
                    }
                } else {
                    if (_use4E4F) {
                        design_L = EcReadByte_4E4F_Direct(0xC484); design_H = EcReadByte_4E4F_Direct(0xC485);
                        relative_L = EcReadByte_4E4F_Direct(0xC48F); relative_H = EcReadByte_4E4F_Direct(0xC490);
                        full_L = EcReadByte_4E4F_Direct(0xC488); full_H = EcReadByte_4E4F_Direct(0xC489);
                        DV_L = EcReadByte_4E4F_Direct(0xC486); DV_H = EcReadByte_4E4F_Direct(0xC487);
                        CV_L = EcReadByte_4E4F_Direct(0xC491); CV_H = EcReadByte_4E4F_Direct(0xC492);
                        curr_L = EcReadByte_4E4F_Direct(0xC48D); curr_H = EcReadByte_4E4F_Direct(0xC48E);
                    } else {
                        design_L = EcReadByte(0x04, 0x84); design_H = EcReadByte(0x04, 0x85);
                        relative_L = EcReadByte(0x04, 0x8F); relative_H = EcReadByte(0x04, 0x90);
                        full_L = EcReadByte(0x04, 0x88); full_H = EcReadByte(0x04, 0x89);
                        DV_L = EcReadByte(0x04, 0x86); DV_H = EcReadByte(0x04, 0x87);
                        CV_L = EcReadByte(0x04, 0x91); CV_H = EcReadByte(0x04, 0x92);
                        curr_L = EcReadByte(0x04, 0x8D); curr_H = EcReadByte(0x04, 0x8E);
                    }
                }
                uint design = ((design_H & 0xFF) << 8) + design_L;
                uint relative = ((relative_H & 0xFF) << 8) + relative_L;
                uint full = ((full_H & 0xFF) << 8) + full_L;
                uint DV = ((DV_H & 0xFF) << 8) + DV_L;
                uint CV = ((CV_H & 0xFF) << 8) + CV_L;
                // Read as an unsigned 16-bit magnitude. The sign shown in the rate box comes from
                // status bit 0 below, not from this value.
                uint currentASingned = ((curr_H & 0xFF) << 8) + curr_L;

                textBox_DC.Text = design.ToString() + " mAH"; textBox_RC.Text = relative.ToString() + " mAH";
                textBox_FC.Text = full.ToString() + " mAH"; textBox_DV.Text = DV.ToString() + " mV"; textBox_CV.Text = CV.ToString() + " mV";

                // 充放电速率（按状态位决定正负）
                uint AbsoluteSoc;
                // 0xC400 + 128 is 0xC480, so this re-reads the same status byte checked at the top
                // of the tick.
                if (_use4E4F) AbsoluteSoc = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 128 : 128));
                else AbsoluteSoc = _isLegacyProject ? EcReadByte(0x04, 0x80) : EcReadByte(0x04, 0x80);
                // Example: a current word of 0x01F4 with bit 0 clear shows "- 500 mA". With bit 0
                // set it shows "500 mA".
                if ((AbsoluteSoc & 0x01) == 0x00) textBox_ChargingRate.Text = "- " + currentASingned.ToString() + " mA";
                else textBox_ChargingRate.Text = currentASingned.ToString() + " mA";

                // Cell电压
                uint Cell1_H, Cell1_L, Cell2_H, Cell2_L, Cell3_H, Cell3_L;
                // Cell words store the high byte at the lower address, the reverse of the pairs
                // above. For example, Cell3 H=0x0F at 0xF0 and L=0xA0 at 0xF1 give 4000 mV.
                // Extended uses base 0x91 offsets 0x00 to 0x05.
                if (_isLegacyProject) {
                    if (_use4E4F) {
                        Cell3_L = EcReadByte_4E4F_Direct(0xC4F1); Cell3_H = EcReadByte_4E4F_Direct(0xC4F0);
                        Cell2_L = EcReadByte_4E4F_Direct(0xC4F3); Cell2_H = EcReadByte_4E4F_Direct(0xC4F2);
                        Cell1_L = EcReadByte_4E4F_Direct(0xC4F5); Cell1_H = EcReadByte_4E4F_Direct(0xC4F4);
                    } else {
                        Cell3_L = EcReadByte(0x04, 0xF1); Cell3_H = EcReadByte(0x04, 0xF0);
                        Cell2_L = EcReadByte(0x04, 0xF3); Cell2_H = EcReadByte(0x04, 0xF2);
                        Cell1_L = EcReadByte(0x04, 0xF5); Cell1_H = EcReadByte(0x04, 0xF4);
                    }
                } else {
                    if (_use4E4F) {
                        Cell3_L = EcReadByte_4E4F_Direct(0xD101); Cell3_H = EcReadByte_4E4F_Direct(0xD100);
                        Cell2_L = EcReadByte_4E4F_Direct(0xD103); Cell2_H = EcReadByte_4E4F_Direct(0xD102);
                        Cell1_L = EcReadByte_4E4F_Direct(0xD105); Cell1_H = EcReadByte_4E4F_Direct(0xD104);
                    } else {
                        Cell3_L = EcReadByte(0x91, 0x01); Cell3_H = EcReadByte(0x91, 0x00);
                        Cell2_L = EcReadByte(0x91, 0x03); Cell2_H = EcReadByte(0x91, 0x02);
                        Cell1_L = EcReadByte(0x91, 0x05); Cell1_H = EcReadByte(0x91, 0x04);
                    }
                }
                // The high/low reversal is handled only by which read lands in which variable. The
                // combining formula is the same as for the little-endian pairs.
                uint cell1 = ((Cell1_H & 0xFF) << 8) + Cell1_L;
                uint cell2 = ((Cell2_H & 0xFF) << 8) + Cell2_L;
                uint cell3 = ((Cell3_H & 0xFF) << 8) + Cell3_L;
                textBox3_Cell3Voltage.Text = cell3.ToString() + " mV";
                textBox2_Cell2Voltage.Text = cell2.ToString() + " mV";
                textBox1_Cell1Voltage.Text = cell1.ToString() + " mV";
                // RSOC / PMU / 温度 / 风扇 探测
                if (_use4E4F) AbsoluteSoc = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 147 : 147));
                else AbsoluteSoc = _isLegacyProject ? EcReadByte(0x04, 0x93) : EcReadByte(0x04, 0x93);
                textBox_RSOC.Text = AbsoluteSoc.ToString() + " %";

                uint cpu_dts;
                // Offset 121 is 0x79, matching the base-4 path. Each temperature is shown as an
                // unsigned decimal byte with no sign handling.
                if (_use4E4F) cpu_dts = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 121 : 121));
                else cpu_dts = EcReadByte(0x04, _isLegacyProject ? (byte)0x79 : (byte)0x79);
                textBox_CpuDtsTemp.Text = cpu_dts.ToString() + "°C";

                uint cpu_sensor;
                // Offset 114 is 0x72.
                if (_use4E4F) cpu_sensor = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 114 : 114));
                else cpu_sensor = EcReadByte(0x04, _isLegacyProject ? (byte)0x72 : (byte)0x72);
                textBox_CpuSenosrTemp.Text = cpu_sensor.ToString() + "°C";

                uint bat_temp;
                // Offset 120 is 0x78.
                if (_use4E4F) bat_temp = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 120 : 120));
                else bat_temp = EcReadByte(0x04, _isLegacyProject ? (byte)0x78 : (byte)0x78);
                textBox_BatteryTemp.Text = bat_temp.ToString() + "°C";

                uint amb_temp;
                // Offset 115 is 0x73.
                if (_use4E4F) amb_temp = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 115 : 115));
                else amb_temp = EcReadByte(0x04, _isLegacyProject ? (byte)0x73 : (byte)0x73);
                textBox_AmbientTemp.Text = amb_temp.ToString() + "°C";

                uint charger_temp;
                // Offset 118 is 0x76.
                if (_use4E4F) charger_temp = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 118 : 118));
                else charger_temp = EcReadByte(0x04, _isLegacyProject ? (byte)0x76 : (byte)0x76);
                textBox_ChargerTemp.Text = charger_temp.ToString() + "°C";

                uint pd_temp;
                // Offset 119 is 0x77.
                if (_use4E4F) pd_temp = EcReadByte_4E4F_Direct(0xC400 + (_isLegacyProject ? 119 : 119));
                else pd_temp = EcReadByte(0x04, _isLegacyProject ? (byte)0x77 : (byte)0x77);
                textBox_PdTemp.Text = pd_temp.ToString() + "°C";

                // PMU Mode
                uint pmu_mode;
                // The PMU byte moves between layouts: base-4 offset 0x7A in legacy, and base 0x91
                // offset 0x06 (0xD106) in extended. It is shown as a raw decimal number.
                if (_isLegacyProject) {
                    if (_use4E4F) pmu_mode = EcReadByte_4E4F_Direct(0xC47A);
                    else pmu_mode = EcReadByte(0x04, 0x7A);
                } else {
                    if (_use4E4F) pmu_mode = EcReadByte_4E4F_Direct(0xD106);
                    else pmu_mode = EcReadByte(0x91, 0x06);
                }
                label_PmuMode.Text = pmu_mode.ToString();

                // 风扇目标转速
                uint fan1_td_h, fan1_td_l, fan2_td_h, fan2_td_l;
                // Target speeds store the high byte first. Fan1 uses 0xBB/0xBC and fan2 uses
                // 0xBD/0xBE in legacy. Extended uses base 0x91 offsets 0x1C to 0x1F.
                if (_isLegacyProject) {
                    if (_use4E4F) {
                        fan1_td_h = EcReadByte_4E4F_Direct(0xC4BB); fan1_td_l = EcReadByte_4E4F_Direct(0xC4BC);
                        fan2_td_h = EcReadByte_4E4F_Direct(0xC4BD); fan2_td_l = EcReadByte_4E4F_Direct(0xC4BE);
                    } else {
                        fan1_td_h = EcReadByte(0x04, 0xBB); fan1_td_l = EcReadByte(0x04, 0xBC);
                        fan2_td_h = EcReadByte(0x04, 0xBD); fan2_td_l = EcReadByte(0x04, 0xBE);
                    }
                } else {
                    if (_use4E4F) {
                        fan1_td_h = EcReadByte_4E4F_Direct(0xD11C); fan1_td_l = EcReadByte_4E4F_Direct(0xD11D);
                        fan2_td_h = EcReadByte_4E4F_Direct(0xD11E); fan2_td_l = EcReadByte_4E4F_Direct(0xD11F);
                    } else {
                        fan1_td_h = EcReadByte(0x91, 0x1C); fan1_td_l = EcReadByte(0x91, 0x1D);
                        fan2_td_h = EcReadByte(0x91, 0x1E); fan2_td_l = EcReadByte(0x91, 0x1F);
                    }
                }
                uint temp_Fan1_TargetRPM = ((fan1_td_h & 0xFF) << 8) + fan1_td_l;
                uint temp_Fan2_TargetRPM = ((fan2_td_h & 0xFF) << 8) + fan2_td_l;
                textBox_Fan1TargetRPM.Text = temp_Fan1_TargetRPM.ToString();
                textBox_Fan2TargetRPM.Text = temp_Fan2_TargetRPM.ToString();

                // 风扇当前转速
                uint fan1_h, fan1_l, fan2_h, fan2_l;
                if (_isLegacyProject) {
                    if (_use4E4F) {
                        fan1_h = EcReadByte_4E4F_Direct(0xC49A); fan1_l = EcReadByte_4E4F_Direct(0xC49B);
                        fan2_h = EcReadByte_4E4F_Direct(0xC49C); fan2_l = EcReadByte_4E4F_Direct(0xC49D);
                    } else {
                        fan1_h = EcReadByte(0x04, 0x9A); fan1_l = EcReadByte(0x04, 0x9B);
                        fan2_h = EcReadByte(0x04, 0x9C); fan2_l = EcReadByte(0x04, 0x9D);
                    }
                } else {
                    if (_use4E4F) {
                        fan1_h = EcReadByte_4E4F_Direct(0xC49A); fan1_l = EcReadByte_4E4F_Direct(0xC49B);
                        fan2_h = EcReadByte_4E4F_Direct(0xC49C); fan2_l = EcReadByte_4E4F_Direct(0xC49D);
                    } else {
                        fan1_h = EcReadByte(0x04, 0x9A); fan1_l = EcReadByte(0x04, 0x9B);
                        fan2_h = EcReadByte(0x04, 0x9C); fan2_l = EcReadByte(0x04, 0x9D);
                    }
                }
                uint temp_Fan1_CurrentRPM = ((fan1_h & 0xFF) << 8) + fan1_l;
                uint temp_Fan2_CurrentRPM = ((fan2_h & 0xFF) << 8) + fan2_l;
                textBox_Fan1CurremtRPM.Text = temp_Fan1_CurrentRPM.ToString() + " Rpm";
                textBox_Fan2CurremtRPM.Text = temp_Fan2_CurrentRPM.ToString() + " Rpm";
            }
            else
            {
                // Only these fields are blanked. The ambient, charger and PD temperatures, the
                // target speeds and the PMU mode keep their last values.
                textBox_DC.Text = ""; textBox_RC.Text = ""; textBox_FC.Text = "";
                textBox_DV.Text = ""; textBox_CV.Text = "";
                textBox1_Cell1Voltage.Text = ""; textBox2_Cell2Voltage.Text = ""; textBox3_Cell3Voltage.Text = "";
                textBox_RSOC.Text = ""; textBox_CpuDtsTemp.Text = ""; textBox_CpuSenosrTemp.Text = ""; textBox_BatteryTemp.Text = "";
                textBox_Fan1CurremtRPM.Text = ""; textBox_Fan2CurremtRPM.Text = "";
                textBox_ChargingC.Text = ""; textBox_ChargingV.Text = ""; textBox_InputC.Text = ""; textBox_MinV.Text = "";
                textBox_BatteryStatus.Text = ""; textBox_ChargingRate.Text = "";
            }
        }
        private void ShowMessageFan1(string str)
        {
            // str already carries the percent sign when it comes from a list item, for example
            // "Set Fan1 Duty to 50%".
            MessageBox.Show(IsEnglish? "Set Fan1 Duty to " + str : "设定 Fan1 Duty 等于 " + str);
        }

        private void ShowMessageFan2(string str)
        {
            MessageBox.Show(IsEnglish? "Set Fan2 Duty to " + str : "设定 Fan2 Duty 等于 " + str);
        }

        /// <summary>
        /// Every successful path writes 0x01 to the mode register before the duty byte. Fan1Clear
        /// later writes 0x00 to both.
        /// </summary>
        private void button_Fan1Duty_Click(object sender, EventArgs e)
        {
            string str = comboBox_Fan1Duty.Text;
            byte fanMode, dutyAddr;
            // Both layouts use base-4 offsets 0xA0 (mode) and 0xA1 (duty). In legacy mode the base
            // is dropped, so the plain addresses 0xA0/0xA1 are written.
            if (_isLegacyProject) { fanMode = 0xA0; dutyAddr = 0xA1; }
            else { fanMode = 0xA0; dutyAddr = 0xA1; }

            // Only the exact list strings with "%" match a case. Typed digits such as "50" go to
            // default. Example: "50%" writes 1 to 0xC4A0 and 50 to 0xC4A1 on the 4E4F path.
            switch (str)
            {
                case "10%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 10); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 10); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "20%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 20); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 20); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "30%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 30); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 30); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "40%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 40); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 40); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "50%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 50); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 50); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "60%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 60); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 60); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "70%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 70); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 70); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "80%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 80); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 80); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "90%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 90); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 90); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                case "100%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 100); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 100); } ShowMessageFan1(comboBox_Fan1Duty.Text); break;
                default:
                    // The regex allows ASCII digits only, so inputs like "50 %" or "-5" are
                    // rejected before any conversion.
                    string value1 = comboBox_Fan1Duty.Text.Trim();
                    if (value1 == string.Empty) { MessageBox.Show(IsEnglish ? "Please enter Fan Duty (0-100)" : "请输入FAN Duty，取值在0到100之间整数"); return; }
                    Regex regex1 = new Regex(@"^[0-9]+$");
                    if (!regex1.IsMatch(value1)) { MessageBox.Show(IsEnglish ? "Please enter an integer (0-100)" : "请输入0到100之间的整数"); comboBox_Fan1Duty.Text = ""; return; }
                    // Accepts 1 to 100, so 0 is rejected. Convert parses the trimmed text, as Int32
                    // parsing refuses a full-width space. Because MaxLength is 3, typed digits stay at or below
                    // 999 and cannot overflow.
                    if (Convert.ToInt32(value1) <= 100 && Convert.ToInt32(value1) > 0)
                    {
                        // The cast to byte cannot truncate here because the value has already been
                        // limited to 1 to 100.
                        if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, (byte)Convert.ToInt32(value1)); }
                        else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, (byte)Convert.ToInt32(value1)); }
                        MessageBox.Show(IsEnglish ? "Set Fan1 Duty to " + comboBox_Fan1Duty.Text + "%" : "设定 Fan1 Duty 等于 " + comboBox_Fan1Duty.Text + "%");
                    }
                    else { MessageBox.Show(IsEnglish ? "Please enter an integer (0-100)" : "请输入0到100之间的整数"); comboBox_Fan1Duty.Text = ""; return; }
                    break;
            }
            // Reached only after a successful write, because every rejection path returns first.
            button_Fan1Clear.ForeColor = Color.Black;
        }

        private void button_Fan2Duty_Click(object sender, EventArgs e)
        {
            // Mirrors the Fan1 handler with registers 0xA2/0xA3. Unlike Fan1, an empty entry also
            // clears the combo text.
            string str = comboBox_Fan2Duty.Text;
            byte fanMode, dutyAddr;
            if (_isLegacyProject) { fanMode = 0xA2; dutyAddr = 0xA3; }
            else { fanMode = 0xA2; dutyAddr = 0xA3; }

            switch (str)
            {
                // Example: "30%" writes 1 to 0xC4A2 and 30 to 0xC4A3 on the 4E4F path.
                case "10%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 10); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 10); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "20%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 20); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 20); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "30%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 30); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 30); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "40%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 40); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 40); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "50%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 50); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 50); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "60%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 60); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 60); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "70%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 70); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 70); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "80%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 80); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 80); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "90%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 90); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 90); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                case "100%": if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, 100); } else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, 100); } ShowMessageFan2(comboBox_Fan2Duty.Text); break;
                default:
                    string value2 = comboBox_Fan2Duty.Text.Trim();
                    if (value2 == string.Empty) { MessageBox.Show(IsEnglish ? "Please enter Fan Duty (0-100)" : "请输入FAN Duty，取值在0到100之间整数"); comboBox_Fan2Duty.Text = ""; return; }
                    Regex regex2 = new Regex(@"^[0-9]+$");
                    if (!regex2.IsMatch(value2)) { MessageBox.Show(IsEnglish ? "Please enter an integer (0-100)" : "请输入0到100之间的整数"); comboBox_Fan2Duty.Text = ""; return; }
                    if (Convert.ToInt32(value2) <= 100 && Convert.ToInt32(value2) > 0)
                    {
                        if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + fanMode, 0x01); EcWriteByte_4E4F_Direct(0xC400 + dutyAddr, (byte)Convert.ToInt32(value2)); }
                        else { EcWriteByte(0x04, fanMode, 0x01); EcWriteByte(0x04, dutyAddr, (byte)Convert.ToInt32(value2)); }
                        MessageBox.Show(IsEnglish ? "Set Fan2 Duty to " + comboBox_Fan2Duty.Text + "%" : "设定Fan2 Duty等于 " + comboBox_Fan2Duty.Text + "%");
                    }
                    else { MessageBox.Show(IsEnglish ? "Please enter an integer (0-100)" : "请输入0到100之间的整数"); comboBox_Fan2Duty.Text = ""; return; }
                    break;
            }
            button_Fan2Clear.ForeColor = Color.Black;
        }

        /// <summary>
        /// Writes zero to both mode and duty whether or not a duty was set before, then greys the
        /// button again.
        /// </summary>
        private void button_Fan1Clear_Click(object sender, EventArgs e)
        {
            byte m1, d1;
            if (_isLegacyProject) { m1 = 0xA0; d1 = 0xA1; }
            else { m1 = 0xA0; d1 = 0xA1; }
            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + m1, 0x00); EcWriteByte_4E4F_Direct(0xC400 + d1, 0x00); }
            else { EcWriteByte(0x04, m1, 0x00); EcWriteByte(0x04, d1, 0x00); }
            comboBox_Fan1Duty.Text = "";
            button_Fan1Clear.ForeColor = Color.Gray;
        }

        /// <summary>
        /// Same as Fan1Clear, using 0xA2/0xA3.
        /// </summary>
        private void button_Fan2Clear_Click(object sender, EventArgs e)
        {
            byte m2, d2;
            if (_isLegacyProject) { m2 = 0xA2; d2 = 0xA3; }
            else { m2 = 0xA2; d2 = 0xA3; }
            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC400 + m2, 0x00); EcWriteByte_4E4F_Direct(0xC400 + d2, 0x00); }
            else { EcWriteByte(0x04, m2, 0x00); EcWriteByte(0x04, d2, 0x00); }
            comboBox_Fan2Duty.Text = "";
            button_Fan2Clear.ForeColor = Color.Gray;
        }

        /// <summary>
        /// The button caption doubles as state. "确定", "设置" or "Set" means write mode, and any other
        /// caption (the "Clear"/"清除" set after a write) means clear mode. SetLanguage rewrites the
        /// caption to "Set"/"设置", so a language change returns to write mode without writing zeros.
        /// </summary>
        private void button_SetCC_Click(object sender, EventArgs e)
        {
            if (button_SetCC.Text == "确定" || button_SetCC.Text == "设置" || button_SetCC.Text == "Set")
            {
                string value = textBox_SetCC.Text.Trim();
                if (value == string.Empty) { MessageBox.Show(IsEnglish ? "Please enter valid current (64-6000 mA)" : "请输入有效电流值，范围在64 mA和 6000 mA之间"); textBox_SetCC.Text = ""; }
                else
                {
                    Regex regex = new Regex(@"^[0-9]+$");
                    if (!regex.IsMatch(value)) { MessageBox.Show(IsEnglish ? "Please enter an integer" : "请输入整数"); textBox_SetCC.Text = ""; }
                    else if (int.TryParse(value, out int num) && num < 6000 && num >= 64)
                    {
                        if (_isLegacyProject) {
                            // The low byte goes to the lower address. For example, 3000 = 0x0BB8
                            // writes 0xB8 to 0xB3 and 0x0B to 0xB4. Extended uses base 0x91
                            // offsets 0x14/0x15 (0xD114/0xD115).
                            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC4B3, (byte)(num & 0xFF)); EcWriteByte_4E4F_Direct(0xC4B4, (byte)((num & 0xFF00) >> 8)); }
                            else { EcWriteByte(0x04, 0xB3, (byte)(num & 0xFF)); EcWriteByte(0x04, 0xB4, (byte)((num & 0xFF00) >> 8)); }
                        } else {
                            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xD114, (byte)(num & 0xFF)); EcWriteByte_4E4F_Direct(0xD115, (byte)((num & 0xFF00) >> 8)); }
                            else { EcWriteByte(0x91, 0x14, (byte)(num & 0xFF)); EcWriteByte(0x91, 0x15, (byte)((num & 0xFF00) >> 8)); }
                        }
                        MessageBox.Show(IsEnglish ? "Set Charging Current to " + textBox_SetCC.Text + "mA" : "设定 充电电流 等于 " + textBox_SetCC.Text + "mA");
                        button_SetCC.Text = IsEnglish ? "Clear" : "清除";
                    }
                    else { MessageBox.Show(IsEnglish ? "Please enter an integer (64-6000)" : "请输入64 到 6000 之间的整数"); textBox_SetCC.Text = ""; }
                }
            }
            else
            {
                // Clear mode writes zero to both bytes of the same register pair used for the set.
                textBox_SetCC.Text = ""; button_SetCC.Text = IsEnglish ? "Set" : "设置";
                if (_isLegacyProject) { if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC4B3, 0); EcWriteByte_4E4F_Direct(0xC4B4, 0); } else { EcWriteByte(0x04, 0xB3, 0); EcWriteByte(0x04, 0xB4, 0); } }
                else { if (_use4E4F) { EcWriteByte_4E4F_Direct(0xD114, 0); EcWriteByte_4E4F_Direct(0xD115, 0); } else { EcWriteByte(0x91, 0x14, 0); EcWriteByte(0x91, 0x15, 0); } }
            }
        }

        /// <summary>
        /// Same caption-driven set/clear pattern as SetCC, with registers 0xB1/0xB2 in legacy and
        /// base 0x91 offsets 0x12/0x13 in extended.
        /// </summary>
        private void button_SetCV_Click(object sender, EventArgs e)
        {
            if (button_SetCV.Text == "确定" || button_SetCV.Text == "设置" || button_SetCV.Text == "Set")
            {
                string value = textBox_SetCV.Text.Trim();
                if (value == string.Empty) { MessageBox.Show(IsEnglish ? "Please enter valid voltage (8400 or 13200 mV)" : "请根据电池类型，输入有效电压值，取值为8400 mV或者13200 mV"); textBox_SetCV.Text = ""; }
                else
                {
                    Regex regex = new Regex(@"^[0-9]+$");
                    if (!regex.IsMatch(value)) { MessageBox.Show(IsEnglish ? "Please enter an integer" : "请输入整数"); textBox_SetCV.Text = ""; }
                    else if (int.TryParse(value, out int num) && num <= 14000 && num >= 8000)
                    {
                        if (_isLegacyProject) {
                            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC4B1, (byte)(num & 0xFF)); EcWriteByte_4E4F_Direct(0xC4B2, (byte)((num & 0xFF00) >> 8)); }
                            else { EcWriteByte(0x04, 0xB1, (byte)(num & 0xFF)); EcWriteByte(0x04, 0xB2, (byte)((num & 0xFF00) >> 8)); }
                        } else {
                            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xD112, (byte)(num & 0xFF)); EcWriteByte_4E4F_Direct(0xD113, (byte)((num & 0xFF00) >> 8)); }
                            else { EcWriteByte(0x91, 0x12, (byte)(num & 0xFF)); EcWriteByte(0x91, 0x13, (byte)((num & 0xFF00) >> 8)); }
                        }
                        MessageBox.Show(IsEnglish ? "Set Charging Voltage to " + textBox_SetCV.Text + "mV" : "设定 充电电压 等于 " + textBox_SetCV.Text + "mV");
                        button_SetCV.Text = IsEnglish ? "Clear" : "清除";
                    }
                    else { MessageBox.Show(IsEnglish ? "Warning: Value too high, please enter valid voltage" : "警告：输入数据过大，请根据电池规格，输入有效充电电压值"); textBox_SetCV.Text = ""; }
                }
            }
            else
            {
                textBox_SetCV.Text = ""; button_SetCV.Text = IsEnglish ? "Set" : "设置";
                if (_isLegacyProject) { if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC4B1, 0); EcWriteByte_4E4F_Direct(0xC4B2, 0); } else { EcWriteByte(0x04, 0xB1, 0); EcWriteByte(0x04, 0xB2, 0); } }
                else { if (_use4E4F) { EcWriteByte_4E4F_Direct(0xD112, 0); EcWriteByte_4E4F_Direct(0xD113, 0); } else { EcWriteByte(0x91, 0x12, 0); EcWriteByte(0x91, 0x13, 0); } }
            }
        }

        /// <summary>
        /// Same caption-driven set/clear pattern, with registers 0xB5/0xB6 in legacy and base 0x91
        /// offsets 0x16/0x17 in extended.
        /// </summary>
        private void button_SetIC_Click(object sender, EventArgs e)
        {
            if (button_SetIC.Text == "确定" || button_SetIC.Text == "设置" || button_SetIC.Text == "Set")
            {
                string value = textBox_SetIC.Text.Trim();
                if (value == string.Empty) { MessageBox.Show(IsEnglish ? "Please enter valid input current limit" : "请根据适配器规格，输入有效限流值"); textBox_SetIC.Text = ""; }
                else
                {
                    Regex regex = new Regex(@"^[0-9]+$");
                    if (!regex.IsMatch(value)) { MessageBox.Show(IsEnglish ? "Please enter an integer" : "请输入整数"); textBox_SetIC.Text = ""; }
                    else if (int.TryParse(value, out int num) && num <= 4000 && num >= 0)
                    {
                        if (_isLegacyProject) {
                            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC4B5, (byte)(num & 0xFF)); EcWriteByte_4E4F_Direct(0xC4B6, (byte)((num & 0xFF00) >> 8)); }
                            else { EcWriteByte(0x04, 0xB5, (byte)(num & 0xFF)); EcWriteByte(0x04, 0xB6, (byte)((num & 0xFF00) >> 8)); }
                        } else {
                            if (_use4E4F) { EcWriteByte_4E4F_Direct(0xD116, (byte)(num & 0xFF)); EcWriteByte_4E4F_Direct(0xD117, (byte)((num & 0xFF00) >> 8)); }
                            else { EcWriteByte(0x91, 0x16, (byte)(num & 0xFF)); EcWriteByte(0x91, 0x17, (byte)((num & 0xFF00) >> 8)); }
                        }
                        MessageBox.Show(IsEnglish ? "Set Input Current Limit to " + textBox_SetIC.Text + "mA" : "设定 输入限流 等于 " + textBox_SetIC.Text + "mA");
                        button_SetIC.Text = IsEnglish ? "Clear" : "清除";
                    }
                    else { MessageBox.Show(IsEnglish ? "Please enter valid limit (< 4000 mA)" : "请根据适配器规格，输入有效限流值，范围小于4000mA"); textBox_SetIC.Text = ""; }
                }
            }
            else
            {
                textBox_SetIC.Text = ""; button_SetIC.Text = IsEnglish ? "Set" : "设置";
                if (_isLegacyProject) { if (_use4E4F) { EcWriteByte_4E4F_Direct(0xC4B5, 0); EcWriteByte_4E4F_Direct(0xC4B6, 0); } else { EcWriteByte(0x04, 0xB5, 0); EcWriteByte(0x04, 0xB6, 0); } }
                else { if (_use4E4F) { EcWriteByte_4E4F_Direct(0xD116, 0); EcWriteByte_4E4F_Direct(0xD117, 0); } else { EcWriteByte(0x91, 0x16, 0); EcWriteByte(0x91, 0x17, 0); } }
            }
        }

        private void button_battery_monitor_Click(object sender, EventArgs e)
        {
            // Only one window is kept here, paused and resumed during a dump and given language
            // changes, so a click while it is open brings it to the front instead of opening another.
            if (_form2Instance == null || _form2Instance.IsDisposed) _form2Instance = new Form2(this);
            _form2Instance.Show();
            _form2Instance.Activate();
        }

        /// <summary>
        /// Any text that matches none of the entries clears _use4E4F but leaves EC_COMMAND/EC_DATA
        /// at their previous values.
        /// </summary>
        private void button_IO_Click(object sender, EventArgs e)
        {
            if (comboBox_IO.Text == "0x4E/0x4F")
            {
                // Both port fields are set to 0x4E on this path, because _use4E4F sends all data
                // access through the 4E4F calls instead.
                _use4E4F = true;
                EC_COMMAND = 0x4E;
                EC_DATA = 0x4E;
                // Written every time this pair is applied, including the automatic call from
                // Form1_Load.
                EcRw.EC_Set_Ram_Byte_4E4F(0x1060, 0x80); // 4192 (0x1060)
            }
            else
            {
                _use4E4F = false;
                if (comboBox_IO.Text == "0x62/0x66")
                {
                    EC_COMMAND = 0x66;
                    EC_DATA = 0x62;
                }
                else if (comboBox_IO.Text == "0x68/0x6C")
                {
                    EC_COMMAND = 0x6C;
                    EC_DATA = 0x68;
                }
                else if (comboBox_IO.Text == "0x6A/0x6D")
                {
                    EC_COMMAND = 0x6D;
                    EC_DATA = 0x6A;
                }
                else if (comboBox_IO.Text == "0x662/0x666")
                {
                    EC_COMMAND = 0x666;
                    EC_DATA = 0x662;
                }
                else if (comboBox_IO.Text == "0x668/0x66C")
                {
                    EC_COMMAND = 0x66C;
                    EC_DATA = 0x668;
                }
            }
        }

        private void button_FanLog_Click(object sender, EventArgs e)
        {
            // Same single-instance pattern as the battery monitor: reuse an open window, or build
            // a new one once the old one has been disposed.
            if (_form3Instance == null || _form3Instance.IsDisposed) _form3Instance = new Form3(this);
            _form3Instance.Show();
            _form3Instance.Activate();
        }

        /// <summary>
        /// async void click handler. Exceptions from the dump are caught below, and the finally
        /// block always restores polling and clears _isDumping.
        /// </summary>
        private async void button_Ecdump_Click(object sender, EventArgs e)
        {
            if (_isDumping) return;
            _isDumping = true;

            // ========== 暂停所有自动读取（消除 EC 端口竞态） ==========
            timer1.Stop();
            if (_form2Instance != null && !_form2Instance.IsDisposed) _form2Instance.StopTimer();
            if (_form3Instance != null && !_form3Instance.IsDisposed) _form3Instance.StopTimer();
            if (_form4Instance != null && !_form4Instance.IsDisposed) _form4Instance.StopAutoRefresh();

            // 显示进度条
            progressBar_EcDump.Visible = true;
            progressBar_EcDump.Value = 0;

            // 预设当前4E4F状态
            EcRw.EC_Set_Ram_Byte_4E4F(0x1060, 0x80); // 4192 (0x1060)

            try
            {
                EcDumper dumper = new EcDumper(EcRw);

                // 进度回调
                IProgress<int> progress = new Progress<int>(p =>
                {
                    // ProgressBar rejects values outside Minimum..Maximum (0..100) with an
                    // exception, so reported values must stay in that range.
                    progressBar_EcDump.Value = p;
                });

                // 在后台线程执行dump
                string filepath = await Task.Run(() => dumper.DumpToFile(AppDomain.CurrentDomain.BaseDirectory, progress));

                progressBar_EcDump.Value = 100;
                MessageBox.Show(IsEnglish ? $"EC Dump completed!\nFile: {filepath}" : $"EC Dump 完成！\n文件: {filepath}");
            }
            catch (Exception ex)
            {
                MessageBox.Show(IsEnglish ? $"EC Dump failed: {ex.Message}" : $"EC Dump 失败: {ex.Message}");
            }
            finally
            {
                progressBar_EcDump.Visible = false;
                progressBar_EcDump.Value = 0;

                // ========== 恢复自动读取 ==========
                timer1.Start();
                if (_form2Instance != null && !_form2Instance.IsDisposed) _form2Instance.StartTimer();
                if (_form3Instance != null && !_form3Instance.IsDisposed) _form3Instance.StartTimer();
                if (_form4Instance != null && !_form4Instance.IsDisposed) _form4Instance.ResumeAutoRefresh();

                // Cleared last, so a new dump cannot start until polling has been restored.
                _isDumping = false;
            }
        }

        /// <summary>
        /// Empty handler subscribed to groupBox1.Enter in InitializeComponent. Deleting it also
        /// requires deleting that subscription.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler subscribed to textBox_SetCC.TextChanged in InitializeComponent.
        /// </summary>
        private void textBox_SetCC_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler subscribed to label_CpuTemp.Click in InitializeComponent.
        /// </summary>
        private void label_CpuTemp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler subscribed to label_BoardTemp.Click in InitializeComponent.
        /// </summary>
        private void label_BoardTemp_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty handler subscribed to label7.Click in InitializeComponent.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void button_ECRegister_Click(object sender, EventArgs e)
        {
            // Form4 is the window whose auto-refresh the dump handler pauses and resumes.
            if (_form4Instance == null || _form4Instance.IsDisposed) _form4Instance = new Form4(this);
            _form4Instance.Show();
            _form4Instance.Activate();
        }

        private void comboBox_Language_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null-conditional covers the moment the selection is cleared, when SelectedItem
            // is null.
            string selectedLang = comboBox_Language.SelectedItem?.ToString();
            if (!string.IsNullOrEmpty(selectedLang))
            {
                // The language is applied before saving, so a failed save still switches the text.
                SetLanguage(selectedLang);
                // 语言记忆: 保存语言选择到配置文件，下次启动自动加载
                try {
                    EC调试助手.Properties.Settings.Default.Language = selectedLang;
                    // Any exception from writing the settings file is swallowed. The choice then
                    // simply is not remembered at the next start.
                    EC调试助手.Properties.Settings.Default.Save();
                } catch { }
            }
        }

        /// <summary>
        /// Every caption is rewritten on each call, including the three charging Set buttons. Open
        /// child windows receive the same lang string afterwards.
        /// </summary>
        private void SetLanguage(string lang)
        {
            _currentLang = lang;
            // Only "English" takes this branch; every other value, including "Chinese", gets the
            // Chinese captions.
            if (lang == "English")
            {
                this.Text = "BrivoTia EC Debug Utility v3.5";
                button1.Text = "Start"; button2.Text = "Stop"; button_IO.Text = "Apply"; button_FanLog.Text = "Fan Monitor"; button_battery_monitor.Text = "Battery Mon";
                groupBox1.Text = "System Info"; groupBox2.Text = "Battery Info"; groupBox_Temp.Text = "Temperature"; groupBox_Fan.Text = "Fan Control"; groupBox_charging.Text = "Charging Info";
                label1.Text = "IO Port:"; label9.Text = "PMU Mode:"; label_CPU.Text = "CPU:"; label_BiosVer.Text = "BIOS:"; label_EcV.Text = "EC:";
                label_DC.Text = "Design Cap:"; label_RC.Text = "Remain Cap:"; label_FC.Text = "Full Cap:"; label_DV.Text = "Design Volt:"; label_CV.Text = "Curr Volt:"; label_RSOC.Text = "RSOC:"; label_ChargingRate.Text = "Chg Rate:"; label_BatteryStatus.Text = "Battery:";
                label_CpuTemp.Text = "CPU DTS:"; label_BoardTemp.Text = "CPU Sensor:"; label_BatteryTemp.Text = "Battery:"; label4.Text = "Ambient:"; label3.Text = "Charger:"; label2.Text = "PD:";
                label_FAN1_Speed.Text = "RPM:"; label_FAN2_Speed.Text = "RPM:"; label_Fan1Duty.Text = "FAN1 Duty:"; label_Fan2Duty.Text = "FAN2 Duty:"; button_Fan1Duty.Text = "Write"; button_Fan2Duty.Text = "Write"; button_Fan1Clear.Text = "Clear"; button_Fan2Clear.Text = "Clear";
                label5.Text = "Target Speed"; label6.Text = "RPM:"; label7.Text = "RPM:"; label8.Text = "Actual Speed"; label13.Text = "FAN1:"; label14.Text = "FAN2:"; label15.Text = "lang:";
                label_ChargingV.Text = "Chg Volt:"; label_ChargingC.Text = "Chg Curr:"; label_InputC.Text = "Input Limit:"; label_MinV.Text = "Min Volt:";
                label_SetCC.Text = "Set Chg Curr:"; label_SetCV.Text = "Set Chg Volt:"; label_SetIC.Text = "Set Input:"; button_SetCC.Text = "Set"; button_SetCV.Text = "Set"; button_SetIC.Text = "Set";
                label10.Text = "Cell1 Volt:"; label11.Text = "Cell2 Volt:"; label12.Text = "Cell3 Volt:";
                button_Ecdump.Text = "EC Dump";
                button_ECRegister.Text = "EC Register";
            }
            else
            {
                this.Text = "迈迪杰EC调试助手 v3.5";
                button1.Text = "开始"; button2.Text = "停止"; button_IO.Text = "确定"; button_FanLog.Text = "风扇监控"; button_battery_monitor.Text = "电池监控";
                groupBox1.Text = "系统信息"; groupBox2.Text = "电池信息"; groupBox_Temp.Text = "温度控制"; groupBox_Fan.Text = "风扇控制"; groupBox_charging.Text = "充电信息";
                label1.Text = "IO Port :"; label9.Text = "PMU 模式："; label_CPU.Text = "处理器："; label_BiosVer.Text = "BIOS版本："; label_EcV.Text = "EC版本：";
                label_DC.Text = "设计容量："; label_RC.Text = "剩余容量："; label_FC.Text = "充满容量："; label_DV.Text = "设计电压："; label_CV.Text = "当前电压："; label_RSOC.Text = "RSOC："; label_ChargingRate.Text = "充放电率："; label_BatteryStatus.Text = "电池状态：";
                label_CpuTemp.Text = "CPU DTS："; label_BoardTemp.Text = "CPU Sensor："; label_BatteryTemp.Text = "电池温度："; label4.Text = "环境温度："; label3.Text = "充电温度："; label2.Text = "PD温度：";
                label_FAN1_Speed.Text = "RPM："; label_FAN2_Speed.Text = "RPM："; label_Fan1Duty.Text = "FAN1 占空比："; label_Fan2Duty.Text = "FAN2 占空比："; button_Fan1Duty.Text = "写入"; button_Fan2Duty.Text = "写入"; button_Fan1Clear.Text = "清除"; button_Fan2Clear.Text = "清除";
                label5.Text = "目标转速"; label6.Text = "RPM："; label7.Text = "RPM："; label8.Text = "实际转速"; label13.Text = "FAN1："; label14.Text = "FAN2："; label15.Text = "语言：";
                label_ChargingV.Text = "充电电压："; label_ChargingC.Text = "充电电流："; label_InputC.Text = "输入电流："; label_MinV.Text = "最小电压：";
                label_SetCC.Text = "设置充电电流："; label_SetCV.Text = "设置充电电压："; label_SetIC.Text = "设置输入电流："; button_SetCC.Text = "设置"; button_SetCV.Text = "设置"; button_SetIC.Text = "设置";
                label10.Text = "Cell1电压："; label11.Text = "Cell2电压："; label12.Text = "Cell3电压：";
                button_Ecdump.Text = "EC Dump";
                button_ECRegister.Text = "EC Register";
            }
            // Windows that have not been created yet are skipped. They receive the language only
            // if their own constructors read it.
            if (_form2Instance != null && !_form2Instance.IsDisposed) _form2Instance.SetLanguage(lang);
            if (_form3Instance != null && !_form3Instance.IsDisposed) _form3Instance.SetLanguage(lang);
            if (_form4Instance != null && !_form4Instance.IsDisposed) _form4Instance.SetLanguage(lang);
        }
        /// <summary>
        /// Empty handler subscribed to groupBox_Temp.Enter in InitializeComponent.
        /// </summary>
        private void groupBox_Temp_Enter(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose. On the finalizer path (disposing
            // false), only the base class runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and positions every control, adds the list items for the port, duty and language
        /// combos, and subscribes the event handlers above. It enables timer1 at a 2000 ms
        /// interval, so ticks begin once the message loop runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label_DC = new System.Windows.Forms.Label();
            this.textBox_DC = new System.Windows.Forms.TextBox();
            this.label_RC = new System.Windows.Forms.Label();
            this.textBox_RC = new System.Windows.Forms.TextBox();
            this.label_FC = new System.Windows.Forms.Label();
            this.textBox_FC = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox3_Cell3Voltage = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox2_Cell2Voltage = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox1_Cell1Voltage = new System.Windows.Forms.TextBox();
            this.textBox_ChargingRate = new System.Windows.Forms.TextBox();
            this.label_ChargingRate = new System.Windows.Forms.Label();
            this.textBox_BatteryStatus = new System.Windows.Forms.TextBox();
            this.textBox_RSOC = new System.Windows.Forms.TextBox();
            this.label_RSOC = new System.Windows.Forms.Label();
            this.label_BatteryStatus = new System.Windows.Forms.Label();
            this.textBox_CV = new System.Windows.Forms.TextBox();
            this.label_CV = new System.Windows.Forms.Label();
            this.textBox_DV = new System.Windows.Forms.TextBox();
            this.label_DV = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox_Fan = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.button_FanLog = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox_Fan2TargetRPM = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox_Fan1TargetRPM = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_Fan2Clear = new System.Windows.Forms.Button();
            this.button_Fan1Clear = new System.Windows.Forms.Button();
            this.button_Fan2Duty = new System.Windows.Forms.Button();
            this.button_Fan1Duty = new System.Windows.Forms.Button();
            this.comboBox_Fan2Duty = new System.Windows.Forms.ComboBox();
            this.label_Fan2Duty = new System.Windows.Forms.Label();
            this.comboBox_Fan1Duty = new System.Windows.Forms.ComboBox();
            this.label_Fan1Duty = new System.Windows.Forms.Label();
            this.textBox_Fan2CurremtRPM = new System.Windows.Forms.TextBox();
            this.label_FAN2_Speed = new System.Windows.Forms.Label();
            this.textBox_Fan1CurremtRPM = new System.Windows.Forms.TextBox();
            this.label_FAN1_Speed = new System.Windows.Forms.Label();
            this.groupBox_Temp = new System.Windows.Forms.GroupBox();
            this.textBox_PdTemp = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_ChargerTemp = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_AmbientTemp = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_BatteryTemp = new System.Windows.Forms.TextBox();
            this.label_BatteryTemp = new System.Windows.Forms.Label();
            this.textBox_CpuSenosrTemp = new System.Windows.Forms.TextBox();
            this.label_BoardTemp = new System.Windows.Forms.Label();
            this.textBox_CpuDtsTemp = new System.Windows.Forms.TextBox();
            this.label_CpuTemp = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1_biosVersion = new System.Windows.Forms.Label();
            this.label_BiosVer = new System.Windows.Forms.Label();
            this.label_EcVersion = new System.Windows.Forms.Label();
            this.label_EcV = new System.Windows.Forms.Label();
            this.label_CpuString = new System.Windows.Forms.Label();
            this.label_CPU = new System.Windows.Forms.Label();
            this.comboBox_Language = new System.Windows.Forms.ComboBox();
            this.groupBox_charging = new System.Windows.Forms.GroupBox();
            this.button_battery_monitor = new System.Windows.Forms.Button();
            this.button_SetIC = new System.Windows.Forms.Button();
            this.button_SetCV = new System.Windows.Forms.Button();
            this.button_SetCC = new System.Windows.Forms.Button();
            this.textBox_SetCV = new System.Windows.Forms.TextBox();
            this.label_SetCV = new System.Windows.Forms.Label();
            this.textBox_SetIC = new System.Windows.Forms.TextBox();
            this.label_SetIC = new System.Windows.Forms.Label();
            this.textBox_SetCC = new System.Windows.Forms.TextBox();
            this.label_SetCC = new System.Windows.Forms.Label();
            this.label_MinV = new System.Windows.Forms.Label();
            this.textBox_MinV = new System.Windows.Forms.TextBox();
            this.label_InputC = new System.Windows.Forms.Label();
            this.textBox_InputC = new System.Windows.Forms.TextBox();
            this.label_ChargingC = new System.Windows.Forms.Label();
            this.textBox_ChargingC = new System.Windows.Forms.TextBox();
            this.label_ChargingV = new System.Windows.Forms.Label();
            this.textBox_ChargingV = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.StatusLabel_Author = new System.Windows.Forms.ToolStripStatusLabel();
            this.comboBox_IO = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_IO = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label_PmuMode = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_ECRegister = new System.Windows.Forms.Button();
            this.button_Ecdump = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox_Fan.SuspendLayout();
            this.groupBox_Temp.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox_charging.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_DC
            // 
            this.label_DC.AutoSize = true;
            this.label_DC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DC.Location = new System.Drawing.Point(5, 30);
            this.label_DC.Name = "label_DC";
            this.label_DC.Size = new System.Drawing.Size(68, 17);
            this.label_DC.TabIndex = 0;
            this.label_DC.Text = "设计容量：";
            // 
            // textBox_DC
            // 
            this.textBox_DC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_DC.Location = new System.Drawing.Point(91, 28);
            this.textBox_DC.Name = "textBox_DC";
            this.textBox_DC.ReadOnly = true;
            this.textBox_DC.Size = new System.Drawing.Size(85, 23);
            this.textBox_DC.TabIndex = 1;
            // 
            // label_RC
            // 
            this.label_RC.AutoSize = true;
            this.label_RC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RC.Location = new System.Drawing.Point(5, 192);
            this.label_RC.Name = "label_RC";
            this.label_RC.Size = new System.Drawing.Size(68, 17);
            this.label_RC.TabIndex = 2;
            this.label_RC.Text = "剩余容量：";
            // 
            // textBox_RC
            // 
            this.textBox_RC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RC.Location = new System.Drawing.Point(91, 190);
            this.textBox_RC.Name = "textBox_RC";
            this.textBox_RC.ReadOnly = true;
            this.textBox_RC.Size = new System.Drawing.Size(85, 23);
            this.textBox_RC.TabIndex = 3;
            // 
            // label_FC
            // 
            this.label_FC.AutoSize = true;
            this.label_FC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_FC.Location = new System.Drawing.Point(5, 220);
            this.label_FC.Name = "label_FC";
            this.label_FC.Size = new System.Drawing.Size(68, 17);
            this.label_FC.TabIndex = 4;
            this.label_FC.Text = "充满容量：";
            // 
            // textBox_FC
            // 
            this.textBox_FC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_FC.Location = new System.Drawing.Point(91, 218);
            this.textBox_FC.Name = "textBox_FC";
            this.textBox_FC.ReadOnly = true;
            this.textBox_FC.Size = new System.Drawing.Size(85, 23);
            this.textBox_FC.TabIndex = 5;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.textBox3_Cell3Voltage);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.textBox2_Cell2Voltage);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.textBox1_Cell1Voltage);
            this.groupBox2.Controls.Add(this.textBox_ChargingRate);
            this.groupBox2.Controls.Add(this.label_ChargingRate);
            this.groupBox2.Controls.Add(this.textBox_BatteryStatus);
            this.groupBox2.Controls.Add(this.textBox_RSOC);
            this.groupBox2.Controls.Add(this.label_RSOC);
            this.groupBox2.Controls.Add(this.label_BatteryStatus);
            this.groupBox2.Controls.Add(this.textBox_CV);
            this.groupBox2.Controls.Add(this.label_CV);
            this.groupBox2.Controls.Add(this.textBox_DV);
            this.groupBox2.Controls.Add(this.label_DV);
            this.groupBox2.Controls.Add(this.label_DC);
            this.groupBox2.Controls.Add(this.textBox_DC);
            this.groupBox2.Controls.Add(this.label_RC);
            this.groupBox2.Controls.Add(this.textBox_FC);
            this.groupBox2.Controls.Add(this.textBox_RC);
            this.groupBox2.Controls.Add(this.label_FC);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(12, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(183, 326);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "电池信息";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(6, 164);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 17);
            this.label12.TabIndex = 20;
            this.label12.Text = "Cell3电压：";
            // 
            // textBox3_Cell3Voltage
            // 
            this.textBox3_Cell3Voltage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox3_Cell3Voltage.Location = new System.Drawing.Point(92, 162);
            this.textBox3_Cell3Voltage.Name = "textBox3_Cell3Voltage";
            this.textBox3_Cell3Voltage.ReadOnly = true;
            this.textBox3_Cell3Voltage.Size = new System.Drawing.Size(85, 23);
            this.textBox3_Cell3Voltage.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(6, 137);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 17);
            this.label11.TabIndex = 18;
            this.label11.Text = "Cell2电压：";
            // 
            // textBox2_Cell2Voltage
            // 
            this.textBox2_Cell2Voltage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox2_Cell2Voltage.Location = new System.Drawing.Point(92, 135);
            this.textBox2_Cell2Voltage.Name = "textBox2_Cell2Voltage";
            this.textBox2_Cell2Voltage.ReadOnly = true;
            this.textBox2_Cell2Voltage.Size = new System.Drawing.Size(85, 23);
            this.textBox2_Cell2Voltage.TabIndex = 19;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(5, 111);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 17);
            this.label10.TabIndex = 16;
            this.label10.Text = "Cell1电压：";
            // 
            // textBox1_Cell1Voltage
            // 
            this.textBox1_Cell1Voltage.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1_Cell1Voltage.Location = new System.Drawing.Point(91, 109);
            this.textBox1_Cell1Voltage.Name = "textBox1_Cell1Voltage";
            this.textBox1_Cell1Voltage.ReadOnly = true;
            this.textBox1_Cell1Voltage.Size = new System.Drawing.Size(85, 23);
            this.textBox1_Cell1Voltage.TabIndex = 17;
            // 
            // textBox_ChargingRate
            // 
            this.textBox_ChargingRate.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_ChargingRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_ChargingRate.Location = new System.Drawing.Point(91, 272);
            this.textBox_ChargingRate.Name = "textBox_ChargingRate";
            this.textBox_ChargingRate.ReadOnly = true;
            this.textBox_ChargingRate.Size = new System.Drawing.Size(85, 23);
            this.textBox_ChargingRate.TabIndex = 15;
            // 
            // label_ChargingRate
            // 
            this.label_ChargingRate.AutoSize = true;
            this.label_ChargingRate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChargingRate.Location = new System.Drawing.Point(5, 273);
            this.label_ChargingRate.Name = "label_ChargingRate";
            this.label_ChargingRate.Size = new System.Drawing.Size(68, 17);
            this.label_ChargingRate.TabIndex = 14;
            this.label_ChargingRate.Text = "充放速度：";
            // 
            // textBox_BatteryStatus
            // 
            this.textBox_BatteryStatus.BackColor = System.Drawing.SystemColors.Control;
            this.textBox_BatteryStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_BatteryStatus.Location = new System.Drawing.Point(91, 299);
            this.textBox_BatteryStatus.Name = "textBox_BatteryStatus";
            this.textBox_BatteryStatus.ReadOnly = true;
            this.textBox_BatteryStatus.Size = new System.Drawing.Size(85, 23);
            this.textBox_BatteryStatus.TabIndex = 13;
            // 
            // textBox_RSOC
            // 
            this.textBox_RSOC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_RSOC.Location = new System.Drawing.Point(91, 245);
            this.textBox_RSOC.Name = "textBox_RSOC";
            this.textBox_RSOC.ReadOnly = true;
            this.textBox_RSOC.Size = new System.Drawing.Size(85, 23);
            this.textBox_RSOC.TabIndex = 11;
            // 
            // label_RSOC
            // 
            this.label_RSOC.AutoSize = true;
            this.label_RSOC.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_RSOC.Location = new System.Drawing.Point(5, 247);
            this.label_RSOC.Name = "label_RSOC";
            this.label_RSOC.Size = new System.Drawing.Size(68, 17);
            this.label_RSOC.TabIndex = 10;
            this.label_RSOC.Text = "当前电量：";
            // 
            // label_BatteryStatus
            // 
            this.label_BatteryStatus.AutoSize = true;
            this.label_BatteryStatus.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BatteryStatus.Location = new System.Drawing.Point(5, 300);
            this.label_BatteryStatus.Name = "label_BatteryStatus";
            this.label_BatteryStatus.Size = new System.Drawing.Size(68, 17);
            this.label_BatteryStatus.TabIndex = 12;
            this.label_BatteryStatus.Text = "电池状态：";
            // 
            // textBox_CV
            // 
            this.textBox_CV.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_CV.Location = new System.Drawing.Point(91, 82);
            this.textBox_CV.Name = "textBox_CV";
            this.textBox_CV.ReadOnly = true;
            this.textBox_CV.Size = new System.Drawing.Size(85, 23);
            this.textBox_CV.TabIndex = 9;
            // 
            // label_CV
            // 
            this.label_CV.AutoSize = true;
            this.label_CV.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CV.Location = new System.Drawing.Point(5, 84);
            this.label_CV.Name = "label_CV";
            this.label_CV.Size = new System.Drawing.Size(68, 17);
            this.label_CV.TabIndex = 8;
            this.label_CV.Text = "当前电压：";
            // 
            // textBox_DV
            // 
            this.textBox_DV.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_DV.Location = new System.Drawing.Point(91, 55);
            this.textBox_DV.Name = "textBox_DV";
            this.textBox_DV.ReadOnly = true;
            this.textBox_DV.Size = new System.Drawing.Size(85, 23);
            this.textBox_DV.TabIndex = 7;
            // 
            // label_DV
            // 
            this.label_DV.AutoSize = true;
            this.label_DV.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_DV.Location = new System.Drawing.Point(5, 57);
            this.label_DV.Name = "label_DV";
            this.label_DV.Size = new System.Drawing.Size(68, 17);
            this.label_DV.TabIndex = 6;
            this.label_DV.Text = "设计电压：";
            // 
            // button1
            // 
            this.button1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button1.Location = new System.Drawing.Point(515, 443);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 45);
            this.button1.TabIndex = 6;
            this.button1.Text = "开始";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox_Fan
            // 
            this.groupBox_Fan.Controls.Add(this.label14);
            this.groupBox_Fan.Controls.Add(this.label13);
            this.groupBox_Fan.Controls.Add(this.button_FanLog);
            this.groupBox_Fan.Controls.Add(this.label8);
            this.groupBox_Fan.Controls.Add(this.textBox_Fan2TargetRPM);
            this.groupBox_Fan.Controls.Add(this.label6);
            this.groupBox_Fan.Controls.Add(this.textBox_Fan1TargetRPM);
            this.groupBox_Fan.Controls.Add(this.label7);
            this.groupBox_Fan.Controls.Add(this.label5);
            this.groupBox_Fan.Controls.Add(this.button_Fan2Clear);
            this.groupBox_Fan.Controls.Add(this.button_Fan1Clear);
            this.groupBox_Fan.Controls.Add(this.button_Fan2Duty);
            this.groupBox_Fan.Controls.Add(this.button_Fan1Duty);
            this.groupBox_Fan.Controls.Add(this.comboBox_Fan2Duty);
            this.groupBox_Fan.Controls.Add(this.label_Fan2Duty);
            this.groupBox_Fan.Controls.Add(this.comboBox_Fan1Duty);
            this.groupBox_Fan.Controls.Add(this.label_Fan1Duty);
            this.groupBox_Fan.Controls.Add(this.textBox_Fan2CurremtRPM);
            this.groupBox_Fan.Controls.Add(this.label_FAN2_Speed);
            this.groupBox_Fan.Controls.Add(this.textBox_Fan1CurremtRPM);
            this.groupBox_Fan.Controls.Add(this.label_FAN1_Speed);
            this.groupBox_Fan.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox_Fan.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Fan.Location = new System.Drawing.Point(458, 212);
            this.groupBox_Fan.Name = "groupBox_Fan";
            this.groupBox_Fan.Size = new System.Drawing.Size(408, 228);
            this.groupBox_Fan.TabIndex = 9;
            this.groupBox_Fan.TabStop = false;
            this.groupBox_Fan.Text = "风扇控制";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.Location = new System.Drawing.Point(15, 106);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 20);
            this.label14.TabIndex = 35;
            this.label14.Text = "FAN2：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(15, 69);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(59, 20);
            this.label13.TabIndex = 34;
            this.label13.Text = "FAN1：";
            // 
            // button_FanLog
            // 
            this.button_FanLog.Location = new System.Drawing.Point(318, 151);
            this.button_FanLog.Name = "button_FanLog";
            this.button_FanLog.Size = new System.Drawing.Size(75, 63);
            this.button_FanLog.TabIndex = 33;
            this.button_FanLog.Text = "风扇监控";
            this.button_FanLog.UseVisualStyleBackColor = true;
            this.button_FanLog.Click += new System.EventHandler(this.button_FanLog_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(265, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 20);
            this.label8.TabIndex = 32;
            this.label8.Text = "实际转速";
            // 
            // textBox_Fan2TargetRPM
            // 
            this.textBox_Fan2TargetRPM.Location = new System.Drawing.Point(127, 106);
            this.textBox_Fan2TargetRPM.Name = "textBox_Fan2TargetRPM";
            this.textBox_Fan2TargetRPM.ReadOnly = true;
            this.textBox_Fan2TargetRPM.Size = new System.Drawing.Size(95, 26);
            this.textBox_Fan2TargetRPM.TabIndex = 31;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(74, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 20);
            this.label6.TabIndex = 30;
            this.label6.Text = "目标：";
            // 
            // textBox_Fan1TargetRPM
            // 
            this.textBox_Fan1TargetRPM.Location = new System.Drawing.Point(127, 69);
            this.textBox_Fan1TargetRPM.Name = "textBox_Fan1TargetRPM";
            this.textBox_Fan1TargetRPM.ReadOnly = true;
            this.textBox_Fan1TargetRPM.Size = new System.Drawing.Size(95, 26);
            this.textBox_Fan1TargetRPM.TabIndex = 29;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(74, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(51, 20);
            this.label7.TabIndex = 28;
            this.label7.Text = "目标：";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(112, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 27;
            this.label5.Text = "目标转速";
            // 
            // button_Fan2Clear
            // 
            this.button_Fan2Clear.Location = new System.Drawing.Point(253, 188);
            this.button_Fan2Clear.Name = "button_Fan2Clear";
            this.button_Fan2Clear.Size = new System.Drawing.Size(46, 30);
            this.button_Fan2Clear.TabIndex = 26;
            this.button_Fan2Clear.Text = "清除";
            this.button_Fan2Clear.UseVisualStyleBackColor = true;
            this.button_Fan2Clear.Click += new System.EventHandler(this.button_Fan2Clear_Click);
            // 
            // button_Fan1Clear
            // 
            this.button_Fan1Clear.Location = new System.Drawing.Point(253, 147);
            this.button_Fan1Clear.Name = "button_Fan1Clear";
            this.button_Fan1Clear.Size = new System.Drawing.Size(46, 30);
            this.button_Fan1Clear.TabIndex = 25;
            this.button_Fan1Clear.Text = "清除";
            this.button_Fan1Clear.UseVisualStyleBackColor = true;
            this.button_Fan1Clear.Click += new System.EventHandler(this.button_Fan1Clear_Click);
            // 
            // button_Fan2Duty
            // 
            this.button_Fan2Duty.Location = new System.Drawing.Point(200, 188);
            this.button_Fan2Duty.Name = "button_Fan2Duty";
            this.button_Fan2Duty.Size = new System.Drawing.Size(46, 30);
            this.button_Fan2Duty.TabIndex = 24;
            this.button_Fan2Duty.Text = "写入";
            this.button_Fan2Duty.UseVisualStyleBackColor = true;
            this.button_Fan2Duty.Click += new System.EventHandler(this.button_Fan2Duty_Click);
            // 
            // button_Fan1Duty
            // 
            this.button_Fan1Duty.Location = new System.Drawing.Point(201, 148);
            this.button_Fan1Duty.Name = "button_Fan1Duty";
            this.button_Fan1Duty.Size = new System.Drawing.Size(46, 30);
            this.button_Fan1Duty.TabIndex = 23;
            this.button_Fan1Duty.Text = "写入";
            this.button_Fan1Duty.UseVisualStyleBackColor = true;
            this.button_Fan1Duty.Click += new System.EventHandler(this.button_Fan1Duty_Click);
            // 
            // comboBox_Fan2Duty
            // 
            this.comboBox_Fan2Duty.DisplayMember = "4";
            this.comboBox_Fan2Duty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBox_Fan2Duty.FormattingEnabled = true;
            this.comboBox_Fan2Duty.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this.comboBox_Fan2Duty.Location = new System.Drawing.Point(116, 190);
            this.comboBox_Fan2Duty.Name = "comboBox_Fan2Duty";
            this.comboBox_Fan2Duty.Size = new System.Drawing.Size(78, 28);
            this.comboBox_Fan2Duty.TabIndex = 22;
            // 
            // label_Fan2Duty
            // 
            this.label_Fan2Duty.AutoSize = true;
            this.label_Fan2Duty.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Fan2Duty.Location = new System.Drawing.Point(15, 191);
            this.label_Fan2Duty.Name = "label_Fan2Duty";
            this.label_Fan2Duty.Size = new System.Drawing.Size(95, 20);
            this.label_Fan2Duty.TabIndex = 21;
            this.label_Fan2Duty.Text = "FAN2 Duty：";
            // 
            // comboBox_Fan1Duty
            // 
            this.comboBox_Fan1Duty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.comboBox_Fan1Duty.FormattingEnabled = true;
            this.comboBox_Fan1Duty.Items.AddRange(new object[] {
            "10%",
            "20%",
            "30%",
            "40%",
            "50%",
            "60%",
            "70%",
            "80%",
            "90%",
            "100%"});
            this.comboBox_Fan1Duty.Location = new System.Drawing.Point(116, 148);
            this.comboBox_Fan1Duty.Name = "comboBox_Fan1Duty";
            this.comboBox_Fan1Duty.Size = new System.Drawing.Size(79, 28);
            this.comboBox_Fan1Duty.TabIndex = 20;
            // 
            // label_Fan1Duty
            // 
            this.label_Fan1Duty.AutoSize = true;
            this.label_Fan1Duty.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_Fan1Duty.Location = new System.Drawing.Point(15, 151);
            this.label_Fan1Duty.Name = "label_Fan1Duty";
            this.label_Fan1Duty.Size = new System.Drawing.Size(95, 20);
            this.label_Fan1Duty.TabIndex = 19;
            this.label_Fan1Duty.Text = "FAN1 Duty：";
            // 
            // textBox_Fan2CurremtRPM
            // 
            this.textBox_Fan2CurremtRPM.Location = new System.Drawing.Point(288, 104);
            this.textBox_Fan2CurremtRPM.Name = "textBox_Fan2CurremtRPM";
            this.textBox_Fan2CurremtRPM.ReadOnly = true;
            this.textBox_Fan2CurremtRPM.Size = new System.Drawing.Size(95, 26);
            this.textBox_Fan2CurremtRPM.TabIndex = 17;
            // 
            // label_FAN2_Speed
            // 
            this.label_FAN2_Speed.AutoSize = true;
            this.label_FAN2_Speed.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_FAN2_Speed.Location = new System.Drawing.Point(236, 110);
            this.label_FAN2_Speed.Name = "label_FAN2_Speed";
            this.label_FAN2_Speed.Size = new System.Drawing.Size(51, 20);
            this.label_FAN2_Speed.TabIndex = 16;
            this.label_FAN2_Speed.Text = "当前：";
            // 
            // textBox_Fan1CurremtRPM
            // 
            this.textBox_Fan1CurremtRPM.Location = new System.Drawing.Point(288, 67);
            this.textBox_Fan1CurremtRPM.Name = "textBox_Fan1CurremtRPM";
            this.textBox_Fan1CurremtRPM.ReadOnly = true;
            this.textBox_Fan1CurremtRPM.Size = new System.Drawing.Size(95, 26);
            this.textBox_Fan1CurremtRPM.TabIndex = 15;
            // 
            // label_FAN1_Speed
            // 
            this.label_FAN1_Speed.AutoSize = true;
            this.label_FAN1_Speed.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_FAN1_Speed.Location = new System.Drawing.Point(236, 69);
            this.label_FAN1_Speed.Name = "label_FAN1_Speed";
            this.label_FAN1_Speed.Size = new System.Drawing.Size(51, 20);
            this.label_FAN1_Speed.TabIndex = 14;
            this.label_FAN1_Speed.Text = "当前：";
            // 
            // groupBox_Temp
            // 
            this.groupBox_Temp.Controls.Add(this.textBox_PdTemp);
            this.groupBox_Temp.Controls.Add(this.label2);
            this.groupBox_Temp.Controls.Add(this.textBox_ChargerTemp);
            this.groupBox_Temp.Controls.Add(this.label3);
            this.groupBox_Temp.Controls.Add(this.textBox_AmbientTemp);
            this.groupBox_Temp.Controls.Add(this.label4);
            this.groupBox_Temp.Controls.Add(this.textBox_BatteryTemp);
            this.groupBox_Temp.Controls.Add(this.label_BatteryTemp);
            this.groupBox_Temp.Controls.Add(this.textBox_CpuSenosrTemp);
            this.groupBox_Temp.Controls.Add(this.label_BoardTemp);
            this.groupBox_Temp.Controls.Add(this.textBox_CpuDtsTemp);
            this.groupBox_Temp.Controls.Add(this.label_CpuTemp);
            this.groupBox_Temp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_Temp.Location = new System.Drawing.Point(459, 42);
            this.groupBox_Temp.Name = "groupBox_Temp";
            this.groupBox_Temp.Size = new System.Drawing.Size(407, 150);
            this.groupBox_Temp.TabIndex = 10;
            this.groupBox_Temp.TabStop = false;
            this.groupBox_Temp.Text = "温度控制";
            this.groupBox_Temp.Enter += new System.EventHandler(this.groupBox_Temp_Enter);
            // 
            // textBox_PdTemp
            // 
            this.textBox_PdTemp.Location = new System.Drawing.Point(300, 100);
            this.textBox_PdTemp.Name = "textBox_PdTemp";
            this.textBox_PdTemp.ReadOnly = true;
            this.textBox_PdTemp.Size = new System.Drawing.Size(95, 26);
            this.textBox_PdTemp.TabIndex = 23;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(215, 101);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 20);
            this.label2.TabIndex = 22;
            this.label2.Text = "PD   温度：";
            // 
            // textBox_ChargerTemp
            // 
            this.textBox_ChargerTemp.Location = new System.Drawing.Point(300, 66);
            this.textBox_ChargerTemp.Name = "textBox_ChargerTemp";
            this.textBox_ChargerTemp.ReadOnly = true;
            this.textBox_ChargerTemp.Size = new System.Drawing.Size(95, 26);
            this.textBox_ChargerTemp.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(215, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 20);
            this.label3.TabIndex = 20;
            this.label3.Text = "充电 温度：";
            // 
            // textBox_AmbientTemp
            // 
            this.textBox_AmbientTemp.Location = new System.Drawing.Point(300, 31);
            this.textBox_AmbientTemp.Name = "textBox_AmbientTemp";
            this.textBox_AmbientTemp.ReadOnly = true;
            this.textBox_AmbientTemp.Size = new System.Drawing.Size(95, 26);
            this.textBox_AmbientTemp.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(215, 34);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 20);
            this.label4.TabIndex = 18;
            this.label4.Text = "环境 温度：";
            // 
            // textBox_BatteryTemp
            // 
            this.textBox_BatteryTemp.Location = new System.Drawing.Point(99, 100);
            this.textBox_BatteryTemp.Name = "textBox_BatteryTemp";
            this.textBox_BatteryTemp.ReadOnly = true;
            this.textBox_BatteryTemp.Size = new System.Drawing.Size(95, 26);
            this.textBox_BatteryTemp.TabIndex = 17;
            // 
            // label_BatteryTemp
            // 
            this.label_BatteryTemp.AutoSize = true;
            this.label_BatteryTemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BatteryTemp.Location = new System.Drawing.Point(7, 101);
            this.label_BatteryTemp.Name = "label_BatteryTemp";
            this.label_BatteryTemp.Size = new System.Drawing.Size(83, 20);
            this.label_BatteryTemp.TabIndex = 16;
            this.label_BatteryTemp.Text = "电池 温度：";
            // 
            // textBox_CpuSenosrTemp
            // 
            this.textBox_CpuSenosrTemp.Location = new System.Drawing.Point(99, 34);
            this.textBox_CpuSenosrTemp.Name = "textBox_CpuSenosrTemp";
            this.textBox_CpuSenosrTemp.ReadOnly = true;
            this.textBox_CpuSenosrTemp.Size = new System.Drawing.Size(95, 26);
            this.textBox_CpuSenosrTemp.TabIndex = 15;
            // 
            // label_BoardTemp
            // 
            this.label_BoardTemp.AutoSize = true;
            this.label_BoardTemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BoardTemp.Location = new System.Drawing.Point(7, 37);
            this.label_BoardTemp.Name = "label_BoardTemp";
            this.label_BoardTemp.Size = new System.Drawing.Size(83, 20);
            this.label_BoardTemp.TabIndex = 14;
            this.label_BoardTemp.Text = "主板 温度：";
            this.label_BoardTemp.Click += new System.EventHandler(this.label_BoardTemp_Click);
            // 
            // textBox_CpuDtsTemp
            // 
            this.textBox_CpuDtsTemp.Location = new System.Drawing.Point(99, 68);
            this.textBox_CpuDtsTemp.Name = "textBox_CpuDtsTemp";
            this.textBox_CpuDtsTemp.ReadOnly = true;
            this.textBox_CpuDtsTemp.Size = new System.Drawing.Size(95, 26);
            this.textBox_CpuDtsTemp.TabIndex = 13;
            // 
            // label_CpuTemp
            // 
            this.label_CpuTemp.AutoSize = true;
            this.label_CpuTemp.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CpuTemp.Location = new System.Drawing.Point(7, 69);
            this.label_CpuTemp.Name = "label_CpuTemp";
            this.label_CpuTemp.Size = new System.Drawing.Size(83, 20);
            this.label_CpuTemp.TabIndex = 12;
            this.label_CpuTemp.Text = "CPU 温度：";
            this.label_CpuTemp.Click += new System.EventHandler(this.label_CpuTemp_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(690, 443);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(130, 45);
            this.button2.TabIndex = 11;
            this.button2.Text = "停止";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.label1_biosVersion);
            this.groupBox1.Controls.Add(this.label_BiosVer);
            this.groupBox1.Controls.Add(this.label_EcVersion);
            this.groupBox1.Controls.Add(this.label_EcV);
            this.groupBox1.Controls.Add(this.label_CpuString);
            this.groupBox1.Controls.Add(this.label_CPU);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Location = new System.Drawing.Point(12, 41);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(431, 113);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "系统信息";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(174, 51);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(257, 57);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.TabStop = false;
            // 
            // label1_biosVersion
            // 
            this.label1_biosVersion.AutoSize = true;
            this.label1_biosVersion.Location = new System.Drawing.Point(91, 51);
            this.label1_biosVersion.Name = "label1_biosVersion";
            this.label1_biosVersion.Size = new System.Drawing.Size(50, 20);
            this.label1_biosVersion.TabIndex = 5;
            this.label1_biosVersion.Text = "label1";
            // 
            // label_BiosVer
            // 
            this.label_BiosVer.AutoSize = true;
            this.label_BiosVer.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_BiosVer.Location = new System.Drawing.Point(8, 51);
            this.label_BiosVer.Name = "label_BiosVer";
            this.label_BiosVer.Size = new System.Drawing.Size(83, 20);
            this.label_BiosVer.TabIndex = 4;
            this.label_BiosVer.Text = "BIOS版本：";
            // 
            // label_EcVersion
            // 
            this.label_EcVersion.AutoSize = true;
            this.label_EcVersion.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EcVersion.Location = new System.Drawing.Point(86, 82);
            this.label_EcVersion.Name = "label_EcVersion";
            this.label_EcVersion.Size = new System.Drawing.Size(0, 20);
            this.label_EcVersion.TabIndex = 3;
            // 
            // label_EcV
            // 
            this.label_EcV.AutoSize = true;
            this.label_EcV.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_EcV.Location = new System.Drawing.Point(8, 80);
            this.label_EcV.Name = "label_EcV";
            this.label_EcV.Size = new System.Drawing.Size(68, 20);
            this.label_EcV.TabIndex = 2;
            this.label_EcV.Text = "EC版本：";
            // 
            // label_CpuString
            // 
            this.label_CpuString.AllowDrop = true;
            this.label_CpuString.Location = new System.Drawing.Point(67, 22);
            this.label_CpuString.Name = "label_CpuString";
            this.label_CpuString.Size = new System.Drawing.Size(354, 24);
            this.label_CpuString.TabIndex = 1;
            this.label_CpuString.Text = "NA";
            // 
            // label_CPU
            // 
            this.label_CPU.AutoSize = true;
            this.label_CPU.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_CPU.Location = new System.Drawing.Point(8, 23);
            this.label_CPU.Name = "label_CPU";
            this.label_CPU.Size = new System.Drawing.Size(65, 20);
            this.label_CPU.TabIndex = 0;
            this.label_CPU.Text = "处理器：";
            // 
            // comboBox_Language
            // 
            this.comboBox_Language.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_Language.FormattingEnabled = true;
            this.comboBox_Language.Items.AddRange(new object[] {
            "中文",
            "English"});
            this.comboBox_Language.Location = new System.Drawing.Point(776, 8);
            this.comboBox_Language.Name = "comboBox_Language";
            this.comboBox_Language.Size = new System.Drawing.Size(81, 20);
            this.comboBox_Language.TabIndex = 19;
            this.comboBox_Language.SelectedIndexChanged += new System.EventHandler(this.comboBox_Language_SelectedIndexChanged);
            // 
            // groupBox_charging
            // 
            this.groupBox_charging.Controls.Add(this.button_battery_monitor);
            this.groupBox_charging.Controls.Add(this.button_SetIC);
            this.groupBox_charging.Controls.Add(this.button_SetCV);
            this.groupBox_charging.Controls.Add(this.button_SetCC);
            this.groupBox_charging.Controls.Add(this.textBox_SetCV);
            this.groupBox_charging.Controls.Add(this.label_SetCV);
            this.groupBox_charging.Controls.Add(this.textBox_SetIC);
            this.groupBox_charging.Controls.Add(this.label_SetIC);
            this.groupBox_charging.Controls.Add(this.textBox_SetCC);
            this.groupBox_charging.Controls.Add(this.label_SetCC);
            this.groupBox_charging.Controls.Add(this.label_MinV);
            this.groupBox_charging.Controls.Add(this.textBox_MinV);
            this.groupBox_charging.Controls.Add(this.label_InputC);
            this.groupBox_charging.Controls.Add(this.textBox_InputC);
            this.groupBox_charging.Controls.Add(this.label_ChargingC);
            this.groupBox_charging.Controls.Add(this.textBox_ChargingC);
            this.groupBox_charging.Controls.Add(this.label_ChargingV);
            this.groupBox_charging.Controls.Add(this.textBox_ChargingV);
            this.groupBox_charging.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox_charging.Location = new System.Drawing.Point(201, 160);
            this.groupBox_charging.Name = "groupBox_charging";
            this.groupBox_charging.Size = new System.Drawing.Size(242, 328);
            this.groupBox_charging.TabIndex = 12;
            this.groupBox_charging.TabStop = false;
            this.groupBox_charging.Text = "充电信息";
            // 
            // button_battery_monitor
            // 
            this.button_battery_monitor.Location = new System.Drawing.Point(52, 277);
            this.button_battery_monitor.Name = "button_battery_monitor";
            this.button_battery_monitor.Size = new System.Drawing.Size(130, 45);
            this.button_battery_monitor.TabIndex = 19;
            this.button_battery_monitor.Text = "电池监控";
            this.button_battery_monitor.UseVisualStyleBackColor = true;
            this.button_battery_monitor.Click += new System.EventHandler(this.button_battery_monitor_Click);
            // 
            // button_SetIC
            // 
            this.button_SetIC.Location = new System.Drawing.Point(184, 221);
            this.button_SetIC.Name = "button_SetIC";
            this.button_SetIC.Size = new System.Drawing.Size(48, 27);
            this.button_SetIC.TabIndex = 18;
            this.button_SetIC.Text = "确定";
            this.button_SetIC.UseVisualStyleBackColor = true;
            this.button_SetIC.Click += new System.EventHandler(this.button_SetIC_Click);
            // 
            // button_SetCV
            // 
            this.button_SetCV.Location = new System.Drawing.Point(184, 193);
            this.button_SetCV.Name = "button_SetCV";
            this.button_SetCV.Size = new System.Drawing.Size(48, 27);
            this.button_SetCV.TabIndex = 17;
            this.button_SetCV.Text = "确定";
            this.button_SetCV.UseVisualStyleBackColor = true;
            this.button_SetCV.Click += new System.EventHandler(this.button_SetCV_Click);
            // 
            // button_SetCC
            // 
            this.button_SetCC.Location = new System.Drawing.Point(184, 164);
            this.button_SetCC.Name = "button_SetCC";
            this.button_SetCC.Size = new System.Drawing.Size(48, 27);
            this.button_SetCC.TabIndex = 16;
            this.button_SetCC.Text = "确定";
            this.button_SetCC.UseVisualStyleBackColor = true;
            this.button_SetCC.Click += new System.EventHandler(this.button_SetCC_Click);
            // 
            // textBox_SetCV
            // 
            this.textBox_SetCV.Location = new System.Drawing.Point(110, 193);
            this.textBox_SetCV.Name = "textBox_SetCV";
            this.textBox_SetCV.Size = new System.Drawing.Size(72, 26);
            this.textBox_SetCV.TabIndex = 15;
            // 
            // label_SetCV
            // 
            this.label_SetCV.AutoSize = true;
            this.label_SetCV.Location = new System.Drawing.Point(6, 195);
            this.label_SetCV.Name = "label_SetCV";
            this.label_SetCV.Size = new System.Drawing.Size(111, 20);
            this.label_SetCV.TabIndex = 14;
            this.label_SetCV.Text = "充电电压 设定：";
            // 
            // textBox_SetIC
            // 
            this.textBox_SetIC.Location = new System.Drawing.Point(110, 221);
            this.textBox_SetIC.Name = "textBox_SetIC";
            this.textBox_SetIC.Size = new System.Drawing.Size(72, 26);
            this.textBox_SetIC.TabIndex = 13;
            // 
            // label_SetIC
            // 
            this.label_SetIC.AutoSize = true;
            this.label_SetIC.Location = new System.Drawing.Point(6, 221);
            this.label_SetIC.Name = "label_SetIC";
            this.label_SetIC.Size = new System.Drawing.Size(111, 20);
            this.label_SetIC.TabIndex = 12;
            this.label_SetIC.Text = "输入限流 设定：";
            // 
            // textBox_SetCC
            // 
            this.textBox_SetCC.Location = new System.Drawing.Point(110, 165);
            this.textBox_SetCC.Name = "textBox_SetCC";
            this.textBox_SetCC.Size = new System.Drawing.Size(72, 26);
            this.textBox_SetCC.TabIndex = 11;
            this.textBox_SetCC.TextChanged += new System.EventHandler(this.textBox_SetCC_TextChanged);
            // 
            // label_SetCC
            // 
            this.label_SetCC.AutoSize = true;
            this.label_SetCC.Location = new System.Drawing.Point(6, 167);
            this.label_SetCC.Name = "label_SetCC";
            this.label_SetCC.Size = new System.Drawing.Size(111, 20);
            this.label_SetCC.TabIndex = 10;
            this.label_SetCC.Text = "充电电流 设定：";
            // 
            // label_MinV
            // 
            this.label_MinV.AutoSize = true;
            this.label_MinV.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_MinV.Location = new System.Drawing.Point(6, 117);
            this.label_MinV.Name = "label_MinV";
            this.label_MinV.Size = new System.Drawing.Size(79, 20);
            this.label_MinV.TabIndex = 8;
            this.label_MinV.Text = "最小电压：";
            // 
            // textBox_MinV
            // 
            this.textBox_MinV.Location = new System.Drawing.Point(91, 115);
            this.textBox_MinV.Name = "textBox_MinV";
            this.textBox_MinV.ReadOnly = true;
            this.textBox_MinV.Size = new System.Drawing.Size(85, 26);
            this.textBox_MinV.TabIndex = 9;
            // 
            // label_InputC
            // 
            this.label_InputC.AutoSize = true;
            this.label_InputC.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_InputC.Location = new System.Drawing.Point(6, 86);
            this.label_InputC.Name = "label_InputC";
            this.label_InputC.Size = new System.Drawing.Size(79, 20);
            this.label_InputC.TabIndex = 6;
            this.label_InputC.Text = "输入限流：";
            // 
            // textBox_InputC
            // 
            this.textBox_InputC.Location = new System.Drawing.Point(91, 84);
            this.textBox_InputC.Name = "textBox_InputC";
            this.textBox_InputC.ReadOnly = true;
            this.textBox_InputC.Size = new System.Drawing.Size(85, 26);
            this.textBox_InputC.TabIndex = 7;
            // 
            // label_ChargingC
            // 
            this.label_ChargingC.AutoSize = true;
            this.label_ChargingC.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChargingC.Location = new System.Drawing.Point(6, 54);
            this.label_ChargingC.Name = "label_ChargingC";
            this.label_ChargingC.Size = new System.Drawing.Size(79, 20);
            this.label_ChargingC.TabIndex = 4;
            this.label_ChargingC.Text = "充电电流：";
            // 
            // textBox_ChargingC
            // 
            this.textBox_ChargingC.Location = new System.Drawing.Point(91, 52);
            this.textBox_ChargingC.Name = "textBox_ChargingC";
            this.textBox_ChargingC.ReadOnly = true;
            this.textBox_ChargingC.Size = new System.Drawing.Size(85, 26);
            this.textBox_ChargingC.TabIndex = 5;
            // 
            // label_ChargingV
            // 
            this.label_ChargingV.AutoSize = true;
            this.label_ChargingV.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_ChargingV.Location = new System.Drawing.Point(6, 22);
            this.label_ChargingV.Name = "label_ChargingV";
            this.label_ChargingV.Size = new System.Drawing.Size(79, 20);
            this.label_ChargingV.TabIndex = 2;
            this.label_ChargingV.Text = "充电电压：";
            // 
            // textBox_ChargingV
            // 
            this.textBox_ChargingV.Location = new System.Drawing.Point(91, 20);
            this.textBox_ChargingV.Name = "textBox_ChargingV";
            this.textBox_ChargingV.ReadOnly = true;
            this.textBox_ChargingV.Size = new System.Drawing.Size(85, 26);
            this.textBox_ChargingV.TabIndex = 3;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel1,
            this.StatusLabel_Author});
            this.statusStrip1.Location = new System.Drawing.Point(0, 493);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(866, 26);
            this.statusStrip1.TabIndex = 13;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(300, 21);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(100, 21);
            // 
            // StatusLabel_Author
            // 
            this.StatusLabel_Author.Name = "StatusLabel_Author";
            this.StatusLabel_Author.Size = new System.Drawing.Size(131, 21);
            this.StatusLabel_Author.Text = "toolStripStatusLabel2";
            // 
            // comboBox_IO
            // 
            this.comboBox_IO.FormattingEnabled = true;
            this.comboBox_IO.Items.AddRange(new object[] {
            "0x4E/0x4F",
            "0x62/0x66",
            "0x68/0x6C",
            "0x6A/0x6D",
            "0x662/0x666",
            "0x668/0x66C"});
            this.comboBox_IO.Location = new System.Drawing.Point(79, 8);
            this.comboBox_IO.Name = "comboBox_IO";
            this.comboBox_IO.Size = new System.Drawing.Size(114, 20);
            this.comboBox_IO.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 20);
            this.label1.TabIndex = 15;
            this.label1.Text = "IO Port :";
            // 
            // button_IO
            // 
            this.button_IO.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_IO.Location = new System.Drawing.Point(205, 3);
            this.button_IO.Name = "button_IO";
            this.button_IO.Size = new System.Drawing.Size(54, 30);
            this.button_IO.TabIndex = 16;
            this.button_IO.Text = "确定";
            this.button_IO.UseVisualStyleBackColor = true;
            this.button_IO.Click += new System.EventHandler(this.button_IO_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(295, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(88, 20);
            this.label9.TabIndex = 17;
            this.label9.Text = "PMU 模式：";
            // 
            // label_PmuMode
            // 
            this.label_PmuMode.AutoSize = true;
            this.label_PmuMode.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_PmuMode.Location = new System.Drawing.Point(373, 9);
            this.label_PmuMode.Name = "label_PmuMode";
            this.label_PmuMode.Size = new System.Drawing.Size(30, 20);
            this.label_PmuMode.TabIndex = 18;
            this.label_PmuMode.Text = "xxx";
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel1.Controls.Add(this.button_ECRegister);
            this.panel1.Controls.Add(this.button_Ecdump);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.comboBox_Language);
            this.panel1.Controls.Add(this.label_PmuMode);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.comboBox_IO);
            this.panel1.Controls.Add(this.button_IO);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(866, 35);
            this.panel1.TabIndex = 19;
            // 
            // button_ECRegister
            // 
            this.button_ECRegister.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ECRegister.Location = new System.Drawing.Point(506, 3);
            this.button_ECRegister.Name = "button_ECRegister";
            this.button_ECRegister.Size = new System.Drawing.Size(90, 30);
            this.button_ECRegister.TabIndex = 22;
            this.button_ECRegister.Text = "EC Register";
            this.button_ECRegister.UseVisualStyleBackColor = true;
            this.button_ECRegister.Click += new System.EventHandler(this.button_ECRegister_Click);
            // 
            // button_Ecdump
            // 
            this.button_Ecdump.Location = new System.Drawing.Point(602, 3);
            this.button_Ecdump.Name = "button_Ecdump";
            this.button_Ecdump.Size = new System.Drawing.Size(102, 30);
            this.button_Ecdump.TabIndex = 21;
            this.button_Ecdump.Text = "EC Dump";
            this.button_Ecdump.UseVisualStyleBackColor = true;
            this.button_Ecdump.Click += new System.EventHandler(this.button_Ecdump_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(723, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(51, 20);
            this.label15.TabIndex = 20;
            this.label15.Text = "语言：";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(866, 519);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox_charging);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.groupBox_Temp);
            this.Controls.Add(this.groupBox_Fan);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBox2);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "迈迪杰EC调试助手 v3.5";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_Fan.ResumeLayout(false);
            this.groupBox_Fan.PerformLayout();
            this.groupBox_Temp.ResumeLayout(false);
            this.groupBox_Temp.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox_charging.ResumeLayout(false);
            this.groupBox_charging.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_DC;
        private System.Windows.Forms.TextBox textBox_DC;
        private System.Windows.Forms.Label label_RC;
        private System.Windows.Forms.TextBox textBox_RC;
        private System.Windows.Forms.Label label_FC;
        private System.Windows.Forms.TextBox textBox_FC;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox_DV;
        private System.Windows.Forms.Label label_DV;
        private System.Windows.Forms.TextBox textBox_CV;
        private System.Windows.Forms.Label label_CV;
        private System.Windows.Forms.TextBox textBox_RSOC;
        private System.Windows.Forms.Label label_RSOC;
        private System.Windows.Forms.GroupBox groupBox_Fan;
        private System.Windows.Forms.GroupBox groupBox_Temp;
        private System.Windows.Forms.TextBox textBox_CpuSenosrTemp;
        private System.Windows.Forms.Label label_BoardTemp;
        private System.Windows.Forms.TextBox textBox_CpuDtsTemp;
        private System.Windows.Forms.Label label_CpuTemp;
        private System.Windows.Forms.TextBox textBox_Fan2CurremtRPM;
        private System.Windows.Forms.Label label_FAN2_Speed;
        private System.Windows.Forms.TextBox textBox_Fan1CurremtRPM;
        private System.Windows.Forms.Label label_FAN1_Speed;
        /// <summary>
        /// The polling timer, owned by components. The dump handler stops and restarts it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_EcVersion;
        private System.Windows.Forms.Label label_EcV;
        private System.Windows.Forms.Label label_CpuString;
        private System.Windows.Forms.Label label_CPU;
        private System.Windows.Forms.TextBox textBox_BatteryTemp;
        private System.Windows.Forms.Label label_BatteryTemp;
        private System.Windows.Forms.ComboBox comboBox_Fan2Duty;
        private System.Windows.Forms.Label label_Fan2Duty;
        private System.Windows.Forms.ComboBox comboBox_Fan1Duty;
        private System.Windows.Forms.Label label_Fan1Duty;
        private System.Windows.Forms.Button button_Fan2Duty;
        private System.Windows.Forms.Button button_Fan1Duty;
        private System.Windows.Forms.Button button_Fan2Clear;
        private System.Windows.Forms.Button button_Fan1Clear;
        private System.Windows.Forms.GroupBox groupBox_charging;
        private System.Windows.Forms.Button button_SetIC;
        private System.Windows.Forms.Button button_SetCV;
        private System.Windows.Forms.Button button_SetCC;
        private System.Windows.Forms.TextBox textBox_SetCV;
        private System.Windows.Forms.Label label_SetCV;
        private System.Windows.Forms.TextBox textBox_SetIC;
        private System.Windows.Forms.Label label_SetIC;
        private System.Windows.Forms.TextBox textBox_SetCC;
        private System.Windows.Forms.Label label_SetCC;
        private System.Windows.Forms.Label label_MinV;
        private System.Windows.Forms.TextBox textBox_MinV;
        private System.Windows.Forms.Label label_InputC;
        private System.Windows.Forms.TextBox textBox_InputC;
        private System.Windows.Forms.Label label_ChargingC;
        private System.Windows.Forms.TextBox textBox_ChargingC;
        private System.Windows.Forms.Label label_ChargingV;
        private System.Windows.Forms.TextBox textBox_ChargingV;
        private System.Windows.Forms.TextBox textBox_BatteryStatus;
        private System.Windows.Forms.Label label_BatteryStatus;
        private System.Windows.Forms.TextBox textBox_ChargingRate;
        private System.Windows.Forms.Label label_ChargingRate;
        private System.Windows.Forms.Label label1_biosVersion;
        private System.Windows.Forms.Label label_BiosVer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        /// <summary>
        /// Holds the addressing-mode text set in Form1_Load.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel StatusLabel_Author;
        private System.Windows.Forms.Button button_battery_monitor;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        /// <summary>
        /// Its text is compared string-for-string in button_IO_Click, so the list entries and those
        /// comparisons must stay identical.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_IO;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_IO;
        private System.Windows.Forms.TextBox textBox_PdTemp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox_ChargerTemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_AmbientTemp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_Fan2TargetRPM;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox_Fan1TargetRPM;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button button_FanLog;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_PmuMode;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox3_Cell3Voltage;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox2_Cell2Voltage;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox1_Cell1Voltage;
        /// <summary>
        /// Public, unlike the other controls, so code holding this form can read the selected
        /// language.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox_Language;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button_Ecdump;
        private System.Windows.Forms.Button button_ECRegister;
    }
}
