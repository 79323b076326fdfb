/*
 * Reads six temperature bytes, two 16-bit fan speeds and two extra bytes from the main form's EC
 * read methods every 2000 ms. While logging is on it writes them to a CSV file through
 * FanLogToCsv, and on every tick it adds them as a list row. SetLanguage stores the chosen
 * language in currentLang, which the Start and Stop handlers use for their button labels. Start
 * picks a timestamped file name and sets the logging flag; Stop, or a failed save, clears it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace EC调试助手
{
    public partial class Form3 : Form
    {
        /// <summary>
        /// Main form that supplies the EC reads, the mode flags and the initial language. It must
        /// be set before SetLanguage, which reads IsLegacyProject.
        /// </summary>
        private Form1 form1;
        /// <summary>
        /// Null until Start, which assigns it before enabling logging.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Controls only the CSV write; the list gets a row on every tick regardless.
        /// </summary>
        private bool Logging_enable = false;
        /// <summary>
        /// One Arial font shared by every data row, so a tick creates no new font.
        /// </summary>
        private static readonly Font itemFont = new Font("Arial", 10, FontStyle.Regular);
        /// <summary>
        /// Last language passed to SetLanguage. Any value other than 中文 makes the button handlers
        /// use English labels.
        /// </summary>
        private string currentLang = "中文";

        /// <summary>
        /// Starts in Chinese unless the main form's combo box has a selection, in which case that
        /// selection's text is used.
        /// </summary>
        public Form3(Form1 mainForm)
        {
            InitializeComponent();
            form1 = mainForm;

            // 与主窗体保持一致的初始语言
            if (form1.comboBox_Language.SelectedItem != null)
                currentLang = form1.comboBox_Language.SelectedItem.ToString();

            SetLanguage(currentLang);
        }

        // 统一语言切换
        public void SetLanguage(string lang)
        {
            currentLang = lang;
            bool isZh = lang == "中文";

            // 窗体标题
            if (form1.IsLegacyProject)
            {
                this.Text = isZh ? "风扇温度监视器 - 旧项目模式" : "Fan & Temp Monitor - Legacy Project";
            }
            else
            {
                this.Text = isZh ? "风扇温度监视器 - 新项目模式" : "Fan & Temp Monitor - New Project";
            }

            // ListView 列标题
            CTime.Text = isZh ? "时间" : "Time";
            CCpuDtsTemp.Text = isZh ? "CPU DTS温度" : "CPU DTS";
            CCpuSenTemp.Text = isZh ? "CPU传感器温度" : "CPU Sensor";
            CAmbientSenTemp.Text = isZh ? "环境传感器温度" : "Ambient Sensor";
            CChargerSenTemp.Text = isZh ? "充电器传感器温度" : "Charger Sensor";
            CPdSenTemp.Text = isZh ? "PD传感器温度" : "PD Sensor";
            CBatSenTemp.Text = isZh ? "电池温度" : "Battery";
            CFan1RPM.Text = isZh ? "风扇1转速" : "Fan1 RPM";
            CFan2RPM.Text = isZh ? "风扇2转速" : "Fan2 RPM";
            // The DCR headers are the same in both languages.
            CDCR6.Text = "DCR6";
            CDCR7.Text = "DCR7";

            // 按钮
            button_start.Text = isZh ? "开始" : "Start";
            button_stop.Text = isZh ? "停止" : "Stop";
        }

        /// <summary>
        /// Adds the data row in designer column order plus a blank separator row. It then scrolls
        /// to that separator so the newest sample stays visible; only the data row gets itemFont.
        /// </summary>
        private void AddFanLog(DateTime time, string CpuDtsTemp, string CpuSenTemp, string AmbientSenTemp, string ChargerSenTemp, string PdSenTemp,
string BatSenTemp, string Fan1Rpm, string Fan2Rpm, string dcr6, string dcr7)
        {
            ListViewItem item = new ListViewItem(time.ToString());
            item.SubItems.Add(CpuDtsTemp);
            item.SubItems.Add(CpuSenTemp);
            item.SubItems.Add(AmbientSenTemp);
            item.SubItems.Add(ChargerSenTemp);
            item.SubItems.Add(PdSenTemp);
            item.SubItems.Add(BatSenTemp);
            item.SubItems.Add(Fan1Rpm);
            item.SubItems.Add(Fan2Rpm);
            item.SubItems.Add(dcr6);
            item.SubItems.Add(dcr7);
            listViewLog.Items.Add(item);

            // 添加空行分隔每条日志
            ListViewItem emptyLine = new ListViewItem("");
            listViewLog.Items.Add(emptyLine);

            // 设置第一行Font为Arial
            item.Font = itemFont;

            // 确保可见
            listViewLog.Items[listViewLog.Items.Count - 1].EnsureVisible();
        }

        /// <summary>
        /// Both project modes read identical addresses here, so only Use4E4F changes the path. The
        /// CSV save runs before the row is added, so a sample whose save fails still appears in the
        /// list.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            uint CpuDtsTemp, CpuSenTemp, AmbientSenTemp, ChargerSenTemp, PdSenTemp, BatSenTemp, Fan1Rpm, Fan2Rpm;

            if (form1.IsLegacyProject)
            {
                if (form1.Use4E4F)
                {
                    // Temperatures are single raw bytes, shown as plain numbers without units.
                    CpuDtsTemp = form1.EcReadByte_4E4F_Direct(0xC479);
                    CpuSenTemp = form1.EcReadByte_4E4F_Direct(0xC472);
                    AmbientSenTemp = form1.EcReadByte_4E4F_Direct(0xC473);
                    ChargerSenTemp = form1.EcReadByte_4E4F_Direct(0xC476);
                    PdSenTemp = form1.EcReadByte_4E4F_Direct(0xC477);
                    BatSenTemp = form1.EcReadByte_4E4F_Direct(0xC478);
                    uint Fan1RpmH = form1.EcReadByte_4E4F_Direct(0xC49A);
                    uint Fan1RpmL = form1.EcReadByte_4E4F_Direct(0xC49B);
                    // Fan speeds keep the high byte at the lower address. For example, high 0x0B
                    // and low 0xB8 give (0x0B << 8) + 0xB8 = 3000.
                    Fan1Rpm = ((Fan1RpmH & 0xFF) << 8) + Fan1RpmL;
                    uint Fan2RpmH = form1.EcReadByte_4E4F_Direct(0xC49C);
                    uint Fan2RpmL = form1.EcReadByte_4E4F_Direct(0xC49D);
                    Fan2Rpm = ((Fan2RpmH & 0xFF) << 8) + Fan2RpmL;
                }
                else
                {
                    // The decimal offsets are the low bytes of the 4E4F addresses, for example 121
                    // = 0x79 for 0xC479 and 154 = 0x9A for 0xC49A.
                    CpuDtsTemp = form1.EcReadByte(121);
                    CpuSenTemp = form1.EcReadByte(114);
                    AmbientSenTemp = form1.EcReadByte(115);
                    ChargerSenTemp = form1.EcReadByte(118);
                    PdSenTemp = form1.EcReadByte(119);
                    BatSenTemp = form1.EcReadByte(120);
                    uint Fan1RpmH = form1.EcReadByte(154);
                    uint Fan1RpmL = form1.EcReadByte(155);
                    Fan1Rpm = ((Fan1RpmH & 0xFF) << 8) + Fan1RpmL;
                    uint Fan2RpmH = form1.EcReadByte(156);
                    uint Fan2RpmL = form1.EcReadByte(157);
                    Fan2Rpm = ((Fan2RpmH & 0xFF) << 8) + Fan2RpmL;
                }
            }
            else
            {
                if (form1.Use4E4F)
                {
                    CpuDtsTemp = form1.EcReadByte_4E4F_Direct(0xC479);
                    CpuSenTemp = form1.EcReadByte_4E4F_Direct(0xC472);
                    AmbientSenTemp = form1.EcReadByte_4E4F_Direct(0xC473);
                    ChargerSenTemp = form1.EcReadByte_4E4F_Direct(0xC476);
                    PdSenTemp = form1.EcReadByte_4E4F_Direct(0xC477);
                    BatSenTemp = form1.EcReadByte_4E4F_Direct(0xC478);
                    uint Fan1RpmH = form1.EcReadByte_4E4F_Direct(0xC49A);
                    uint Fan1RpmL = form1.EcReadByte_4E4F_Direct(0xC49B);
                    Fan1Rpm = ((Fan1RpmH & 0xFF) << 8) + Fan1RpmL;
                    uint Fan2RpmH = form1.EcReadByte_4E4F_Direct(0xC49C);
                    uint Fan2RpmL = form1.EcReadByte_4E4F_Direct(0xC49D);
                    Fan2Rpm = ((Fan2RpmH & 0xFF) << 8) + Fan2RpmL;
                }
                else
                {
                    CpuDtsTemp = form1.EcReadByte(121);
                    CpuSenTemp = form1.EcReadByte(114);
                    AmbientSenTemp = form1.EcReadByte(115);
                    ChargerSenTemp = form1.EcReadByte(118);
                    PdSenTemp = form1.EcReadByte(119);
                    BatSenTemp = form1.EcReadByte(120);
                    uint Fan1RpmH = form1.EcReadByte(154);
                    uint Fan1RpmL = form1.EcReadByte(155);
                    Fan1Rpm = ((Fan1RpmH & 0xFF) << 8) + Fan1RpmL;
                    uint Fan2RpmH = form1.EcReadByte(156);
                    uint Fan2RpmL = form1.EcReadByte(157);
                    Fan2Rpm = ((Fan2RpmH & 0xFF) << 8) + Fan2RpmL;
                }
            }

            // These two reads go through EcReadByte_4E4F_Direct on every path, whatever Use4E4F
            // says.
            uint dcr6 = form1.EcReadByte_4E4F_Direct(0x1808);
            uint dcr7 = form1.EcReadByte_4E4F_Direct(0x1809);

            // This entry takes its own DateTime.Now, separate from the one passed to AddFanLog, so
            // the file and list timestamps can differ slightly.
            List<FanLogEntry> logEntries = new List<FanLogEntry>
            {
                new FanLogEntry
                {
                    Timestamp = DateTime.Now,
                    CpuDtsTemp= CpuDtsTemp.ToString(),
                    CpuSenTemp= CpuSenTemp.ToString(),
                    AmbientSenTemp= AmbientSenTemp.ToString(),
                    ChargerSenTemp= ChargerSenTemp.ToString(),
                    PdSenTemp= PdSenTemp.ToString(),
                    BatSenTemp= BatSenTemp.ToString(),
                    Fan1Rpm= Fan1Rpm.ToString(),
                    Fan2Rpm= Fan2Rpm.ToString(),
                    Dcr6= dcr6.ToString(),
                    Dcr7= dcr7.ToString(),
                }
            };

            if (Logging_enable)
            {
                try
                {
                    // Every save in one run uses the same filePath.
                    FanLogToCsv.SaveLogsToCsv(logEntries, filePath);
                }
                catch (Exception ex)
                {
                    // Logging stops before the box opens, so the ticks that run while it is open
                    // stack no further boxes.
                    button2_Click(sender, e);
                    MessageBox.Show("Error saving logs: " + ex.Message);
                }
            }

            // 添加到ListView
            AddFanLog(DateTime.Now, CpuDtsTemp.ToString(), CpuSenTemp.ToString(), AmbientSenTemp.ToString(), ChargerSenTemp.ToString(), PdSenTemp.ToString(), BatSenTemp.ToString(),
              Fan1Rpm.ToString(), Fan2Rpm.ToString(), dcr6.ToString(), dcr7.ToString());

        }



        private void button1_Click(object sender, EventArgs e)
        {
            // Only the two idle labels pass this check. Once the text reads 记录中... or Logging...,
            // a further click does nothing, in addition to the button being disabled.
            if (button_start.Text == "Start" || button_start.Text == "开始")
            {
                Logging_enable = true;
                button_start.Enabled = false;
                button_stop.Enabled = true;
                button_start.Text = currentLang == "中文" ? "记录中..." : "Logging...";
                // 使用简单的文件名格式：日期-时间
                filePath = string.Format("Fan_logs_{0:yyyy-MM-dd_HH-mm-ss}.csv", DateTime.Now);
            }
        }

        /// <summary>
        /// Clears the flag and restores the idle label in currentLang. The tick also calls this
        /// when a save fails.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Logging_enable = false;
            button_stop.Enabled = false;
            button_start.Enabled = true;
            button_start.Text = currentLang == "中文" ? "开始" : "Start";
        }

        public void StopTimer()
        {
            // Stops sampling without clearing Logging_enable, so StartTimer resumes saving into
            // the same file.
            timer1.Stop();
        }

        public void StartTimer()
        {
            timer1.Start();
        }
    }
}
