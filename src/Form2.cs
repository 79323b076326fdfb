/*
 * Reads battery values from the main form's EC read methods on each timer tick and shows each
 * sample as a row in the list view. While logging is on, it also appends the sample to a CSV file
 * through LogToCsv. The constructor and the Load handler both copy the language from the main
 * form's combo box into SetLanguage. Start sets the logging flag and picks a new timestamped file
 * name; Stop, or a failed save, clears the flag. Every method reaches the hardware and the project
 * mode through form1, which the constructor sets right after InitializeComponent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EC调试助手
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Main form that supplies the EC read methods, the IsLegacyProject and Use4E4F flags and
        /// the language combo box. Every tick and every SetLanguage call uses it.
        /// </summary>
        private Form1 form1;
        /// <summary>
        /// CSV target. It is null until the first Start click, and Start assigns it before turning
        /// logging on, so the save in the tick never sees it unset.
        /// </summary>
        private string filePath;

        /// <summary>
        /// Controls only the CSV write. The list gets a new row on every tick whether this is true
        /// or false.
        /// </summary>
        private bool Logging_enable = false;
        /// <summary>
        /// One Arial font shared by every data row, so a tick creates no new font.
        /// </summary>
        private static readonly Font itemFont = new Font("Arial", 10, FontStyle.Regular);

        /// <summary>
        /// InitializeComponent must run first because SetLanguage writes to the headers and buttons
        /// it creates. form1 must be assigned before SetLanguage reads IsLegacyProject. If the main
        /// form's combo box has no selection, the window starts in Chinese.
        /// </summary>
        public Form2(Form1 mainForm)
        {
            InitializeComponent();
            form1 = mainForm;

            // 强制应用与主界面一致的语言
            if (form1.comboBox_Language.SelectedItem != null)
                SetLanguage(form1.comboBox_Language.SelectedItem.ToString());
            else
                SetLanguage("中文");
        }

        // 统一应用语言到电池窗体
        public void SetLanguage(string lang)
        {
            // Only the exact string 中文 selects Chinese; any other value, including null, gets the
            // English texts.
            bool isZh = lang == "中文";

            // 窗体标题保持原样
            if (isZh)
            {
                this.Text = form1.IsLegacyProject
                    ? "电池状态监控 - 旧项目模式"
                    : "电池状态监控 - 新项目模式";
            }
            else
            {
                this.Text = form1.IsLegacyProject
                    ? "Battery Monitor - Legacy Project"
                    : "Battery Monitor - New Project";
            }

            // ListView 列标题
            CTime.Text = isZh ? "时间" : "Time";
            CPowerStatus.Text = isZh ? "电源状态" : "Status";
            CCurrentVoltage.Text = isZh ? "当前电压" : "Curr Volt";
            CCell1Voltage.Text = isZh ? "电芯1电压" : "Cell1";
            CCell2Voltage.Text = isZh ? "电芯2电压" : "Cell2";
            CCell3Voltage.Text = isZh ? "电芯3电压" : "Cell3";
            CRemainingCap.Text = isZh ? "剩余容量" : "Remain Cap";
            CFullChargeCap.Text = isZh ? "满充容量" : "Full Cap";
            CRsoc.Text = isZh ? "剩余电量" : "RSOC";

            // 按钮
            button_StartLoggin.Text = isZh ? "开始" : "Start";
            button_StopLogging.Text = isZh ? "停止" : "Stop";
        }


        /// <summary>
        /// Builds one row whose first cell is the timestamp and whose eight subitems follow the
        /// designer's column order, then appends a blank separator row, so each call adds two
        /// items. The parameter order must match the column order, or values land under the wrong
        /// headers.
        /// </summary>
        private void AddBatteryLog(DateTime time, string powerStatus, string currentVoltage,
            string cell1, string cell2, string cell3, string remainCap, string fullCap, string rsoc)
        {
            // time.ToString() uses the current culture's default date and time format.
            ListViewItem item = new ListViewItem(time.ToString());
            item.SubItems.Add(powerStatus);
            item.SubItems.Add(currentVoltage);
            item.SubItems.Add(cell1);
            item.SubItems.Add(cell2);
            item.SubItems.Add(cell3);
            item.SubItems.Add(remainCap);
            item.SubItems.Add(fullCap);
            item.SubItems.Add(rsoc);

            listViewLog.Items.Add(item);

            // 添加空行分隔每条日志
            ListViewItem emptyLine = new ListViewItem("");
            // The separator keeps the default font, and only the data row gets itemFont. The
            // scroll call targets the last item, which is this blank row, so the newest sample
            // stays in view.
            listViewLog.Items.Add(emptyLine);

            // 设置第一行Font为Arial
            item.Font = itemFont;

            // 确保可见
            listViewLog.Items[listViewLog.Items.Count - 1].EnsureVisible();
        }

        /// <summary>
        /// Runs every 1000 ms from the timer the designer enables. It reads the battery fields
        /// through one of four address sets, formats them with units, adds a list row, then writes
        /// the same values to CSV if logging is on. The legacy and new branches read the same
        /// addresses except for the three cell voltages.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            uint r_rsoc;
            byte r_status;
            uint r_designVolt, r_currVolt, r_remainCap, r_fullCap;
            uint r_current;
            uint r_cell1, r_cell2, r_cell3;

            // IsLegacyProject and Use4E4F together pick the address set. The 4E4F path uses 16-bit
            // addresses, and the other path uses 8-bit offsets equal to their low bytes (0xC493
            // against 0x93).
            if (form1.IsLegacyProject)
            {
                if (form1.Use4E4F)
                {
                    r_rsoc = form1.EcReadByte_4E4F_Direct(0xC493);
                    r_status = (byte)form1.EcReadByte_4E4F_Direct(0xC480);
                    uint r_designVoltL = form1.EcReadByte_4E4F_Direct(0xC486);
                    uint r_designVoltH = form1.EcReadByte_4E4F_Direct(0xC487);
                    // Each 16-bit field joins a separately read high and low byte, with the high
                    // byte masked to 8 bits before the shift. For example, high 0x0F and low 0xA0
                    // give (0x0F << 8) + 0xA0 = 0x0FA0 = 4000.
                    r_designVolt = ((r_designVoltH & 0xFF) << 8) + r_designVoltL;
                    uint r_currVoltL = form1.EcReadByte_4E4F_Direct(0xC491);
                    uint r_currVoltH = form1.EcReadByte_4E4F_Direct(0xC492);
                    r_currVolt = ((r_currVoltH & 0xFF) << 8) + r_currVoltL;
                    uint r_remainCapL = form1.EcReadByte_4E4F_Direct(0xC48F);
                    uint r_remainCapH = form1.EcReadByte_4E4F_Direct(0xC490);
                    r_remainCap = ((r_remainCapH & 0xFF) << 8) + r_remainCapL;
                    uint r_fullCapL = form1.EcReadByte_4E4F_Direct(0xC488);
                    uint r_fullCapH = form1.EcReadByte_4E4F_Direct(0xC489);
                    r_fullCap = ((r_fullCapH & 0xFF) << 8) + r_fullCapL;
                    uint r_currentL = form1.EcReadByte_4E4F_Direct(0xC48D);
                    uint r_currentH = form1.EcReadByte_4E4F_Direct(0xC48E);
                    r_current = ((r_currentH & 0xFF) << 8) + r_currentL;
                    uint r_cell3L = form1.EcReadByte_4E4F_Direct(0xC4F1);
                    // For the cell voltages the high byte sits at the lower address (0xC4F0 high,
                    // 0xC4F1 low), the reverse of the fields above. Keep the L and H reads as they
                    // are rather than matching the earlier pattern.
                    uint r_cell3H = form1.EcReadByte_4E4F_Direct(0xC4F0);
                    r_cell3 = ((r_cell3H & 0xFF) << 8) + r_cell3L;
                    uint r_cell2L = form1.EcReadByte_4E4F_Direct(0xC4F3);
                    uint r_cell2H = form1.EcReadByte_4E4F_Direct(0xC4F2);
                    r_cell2 = ((r_cell2H & 0xFF) << 8) + r_cell2L;
                    uint r_cell1L = form1.EcReadByte_4E4F_Direct(0xC4F5);
                    uint r_cell1H = form1.EcReadByte_4E4F_Direct(0xC4F4);
                    r_cell1 = ((r_cell1H & 0xFF) << 8) + r_cell1L;
                }
                else
                {
                    // Here r_status takes the EcReadByte result directly, while the 4E4F path
                    // casts its result to byte.
                    r_rsoc = form1.EcReadByte(0x93);
                    r_status = form1.EcReadByte(0x80);
                    uint r_designVoltL = form1.EcReadByte(0x86);
                    uint r_designVoltH = form1.EcReadByte(0x87);
                    r_designVolt = ((r_designVoltH & 0xFF) << 8) + r_designVoltL;
                    uint r_currVoltL = form1.EcReadByte(0x91);
                    uint r_currVoltH = form1.EcReadByte(0x92);
                    r_currVolt = ((r_currVoltH & 0xFF) << 8) + r_currVoltL;
                    uint r_remainCapL = form1.EcReadByte(0x8F);
                    uint r_remainCapH = form1.EcReadByte(0x90);
                    r_remainCap = ((r_remainCapH & 0xFF) << 8) + r_remainCapL;
                    uint r_fullCapL = form1.EcReadByte(0x88);
                    uint r_fullCapH = form1.EcReadByte(0x89);
                    r_fullCap = ((r_fullCapH & 0xFF) << 8) + r_fullCapL;
                    uint r_currentL = form1.EcReadByte(0x8D);
                    uint r_currentH = form1.EcReadByte(0x8E);
                    r_current = ((r_currentH & 0xFF) << 8) + r_currentL;
                    uint r_cell3L = form1.EcReadByte(0xF1);
                    uint r_cell3H = form1.EcReadByte(0xF0);
                    r_cell3 = ((r_cell3H & 0xFF) << 8) + r_cell3L;
                    uint r_cell2L = form1.EcReadByte(0xF3);
                    uint r_cell2H = form1.EcReadByte(0xF2);
                    r_cell2 = ((r_cell2H & 0xFF) << 8) + r_cell2L;
                    uint r_cell1L = form1.EcReadByte(0xF5);
                    uint r_cell1H = form1.EcReadByte(0xF4);
                    r_cell1 = ((r_cell1H & 0xFF) << 8) + r_cell1L;
                }
            }
            else
            {
                // New projects use the legacy addresses for every field except the cells. Those
                // move to 0xD100..0xD105 on the 4E4F path and to EcReadByteEx offsets 0x0..0x5
                // otherwise, still with the high byte at the lower address.
                if (form1.Use4E4F)
                {
                    r_rsoc = form1.EcReadByte_4E4F_Direct(0xC493); // 50323
                    r_status = (byte)form1.EcReadByte_4E4F_Direct(0xC480); // 50304
                    uint r_designVoltL = form1.EcReadByte_4E4F_Direct(0xC486); // 50310
                    uint r_designVoltH = form1.EcReadByte_4E4F_Direct(0xC487); // 50311
                    r_designVolt = ((r_designVoltH & 0xFF) << 8) + r_designVoltL;
                    uint r_currVoltL = form1.EcReadByte_4E4F_Direct(0xC491); // 50321
                    uint r_currVoltH = form1.EcReadByte_4E4F_Direct(0xC492); // 50322
                    r_currVolt = ((r_currVoltH & 0xFF) << 8) + r_currVoltL;
                    uint r_remainCapL = form1.EcReadByte_4E4F_Direct(0xC48F); // 50319
                    uint r_remainCapH = form1.EcReadByte_4E4F_Direct(0xC490); // 50320
                    r_remainCap = ((r_remainCapH & 0xFF) << 8) + r_remainCapL;
                    uint r_fullCapL = form1.EcReadByte_4E4F_Direct(0xC488); // 50312
                    uint r_fullCapH = form1.EcReadByte_4E4F_Direct(0xC489); // 50313
                    r_fullCap = ((r_fullCapH & 0xFF) << 8) + r_fullCapL;
                    uint r_currentL = form1.EcReadByte_4E4F_Direct(0xC48D); // 50317
                    uint r_currentH = form1.EcReadByte_4E4F_Direct(0xC48E); // 50318
                    r_current = ((r_currentH & 0xFF) << 8) + r_currentL;
                    uint r_cell3L = form1.EcReadByte_4E4F_Direct(0xD101); // 53505
                    uint r_cell3H = form1.EcReadByte_4E4F_Direct(0xD100); // 53504
                    r_cell3 = ((r_cell3H & 0xFF) << 8) + r_cell3L;
                    uint r_cell2L = form1.EcReadByte_4E4F_Direct(0xD103); // 53507
                    uint r_cell2H = form1.EcReadByte_4E4F_Direct(0xD102); // 53506
                    r_cell2 = ((r_cell2H & 0xFF) << 8) + r_cell2L;
                    uint r_cell1L = form1.EcReadByte_4E4F_Direct(0xD105); // 53509
                    uint r_cell1H = form1.EcReadByte_4E4F_Direct(0xD104); // 53508
                    r_cell1 = ((r_cell1H & 0xFF) << 8) + r_cell1L;
                }
                else
                {
                    r_rsoc = form1.EcReadByte(0x93);
                    r_status = form1.EcReadByte(0x80);
                    uint r_designVoltL = form1.EcReadByte(0x86);
                    uint r_designVoltH = form1.EcReadByte(0x87);
                    r_designVolt = ((r_designVoltH & 0xFF) << 8) + r_designVoltL;
                    uint r_currVoltL = form1.EcReadByte(0x91);
                    uint r_currVoltH = form1.EcReadByte(0x92);
                    r_currVolt = ((r_currVoltH & 0xFF) << 8) + r_currVoltL;
                    uint r_remainCapL = form1.EcReadByte(0x8F);
                    uint r_remainCapH = form1.EcReadByte(0x90);
                    r_remainCap = ((r_remainCapH & 0xFF) << 8) + r_remainCapL;
                    uint r_fullCapL = form1.EcReadByte(0x88);
                    uint r_fullCapH = form1.EcReadByte(0x89);
                    r_fullCap = ((r_fullCapH & 0xFF) << 8) + r_fullCapL;
                    uint r_currentL = form1.EcReadByte(0x8D);
                    uint r_currentH = form1.EcReadByte(0x8E);
                    r_current = ((r_currentH & 0xFF) << 8) + r_currentL;
                    uint r_cell3L = form1.EcReadByteEx(0x1); // Cell 3 Low
                    uint r_cell3H = form1.EcReadByteEx(0x0); // Cell 3 High
                    r_cell3 = ((r_cell3H & 0xFF) << 8) + r_cell3L;
                    uint r_cell2L = form1.EcReadByteEx(0x3); // Cell 2 Low
                    uint r_cell2H = form1.EcReadByteEx(0x2); // Cell 2 High
                    r_cell2 = ((r_cell2H & 0xFF) << 8) + r_cell2L;
                    uint r_cell1L = form1.EcReadByteEx(0x5); // Cell 1 Low
                    uint r_cell1H = form1.EcReadByteEx(0x4); // Cell 1 High
                    r_cell1 = ((r_cell1H & 0xFF) << 8) + r_cell1L;
                }
            }

            // 电源状态
            string powerStatus;
            // 0xFF is tested first because it also has bits 0 and 1 set and would otherwise show
            // as AC charging. Bit 0 wins over bit 1: 0x03 gives AC充电, 0x02 gives 电池放电, and a value
            // with neither bit, such as 0x00 or 0x04, gives 无电池. These labels stay Chinese
            // whatever language is selected.
            if (r_status == 0xFF) powerStatus = "错误";
            else if ((r_status & 0x01) == 0x01) powerStatus = "AC充电";
            else if ((r_status & 0x02) == 0x02) powerStatus = "电池放电";
            else powerStatus = "无电池";

            // 添加到ListView
            AddBatteryLog(DateTime.Now, powerStatus,
                r_currVolt.ToString() + "mV",
                r_cell1.ToString() + " mV",
                r_cell2.ToString() + " mV",
                r_cell3.ToString() + " mV",
                r_remainCap.ToString() + "mAH",
                r_fullCap.ToString() + "mAH",
                r_rsoc.ToString() + "%");

            // 保存逻辑 - 使用持久文件名
            List<LogEntry> logEntries = new List<LogEntry>
            {
                new LogEntry
                {
                    // This line takes its own DateTime.Now, so the CSV timestamp can differ
                    // slightly from the list's. Keep these values in step with the
                    // AddBatteryLog arguments above.
                    Timestamp = DateTime.Now,
                    PowerStatus = powerStatus,
                    CurrentVoltage = r_currVolt.ToString() + "mV",
                    Cell1Voltage = r_cell1.ToString() + " mV",
                    Cell2Voltage = r_cell2.ToString() + " mV",
                    Cell3Voltage = r_cell3.ToString() + " mV",
                    RemainingCapacity = r_remainCap.ToString() + "mAH",
                    FullChargeCapacity = r_fullCap.ToString() + "mAH",
                    rsoc = r_rsoc.ToString() + "%"
                }
            };

            // The single-entry list is built on every tick but saved only while logging is on, so
            // each save passes exactly one sample.
            if (Logging_enable)
            {
                try
                {
                    // Every save between one Start and the next uses the same filePath, so a run
                    // collects in one file. How an existing file is handled is decided inside
                    // SaveLogsToCsv.
                    LogToCsv.SaveLogsToCsv(logEntries, filePath);
                }
                catch (Exception ex)
                {
                    // Logging stops before the box opens, so the ticks that run while it is open
                    // stack no further boxes. Start again picks a new file.
                    button2_Click(sender, e);
                    MessageBox.Show("Error saving logs: " + ex.Message);
                }
            }
        }

        // 开始记录
        private void button1_Click(object sender, EventArgs e)
        {
            // Disabling Start while logging stops a second click from replacing filePath mid-run.
            // The name uses local time to the second, so two runs started within the same second
            // get the same name.
            Logging_enable = true;
            button_StartLoggin.Enabled = false;
            button_StopLogging.Enabled = true;
            button_StartLoggin.Text = "Logging...";
            // 使用简单的文件名格式：日期-时间
            filePath = string.Format("Battery_logs_{0:yyyy-MM-dd_HH-mm-ss}.csv", DateTime.Now);
        }

        // 停止记录
        private void button2_Click(object sender, EventArgs e)
        {
            // Only clears the flag and swaps the buttons; filePath keeps its value until the next
            // Start replaces it. The tick's save-failure path also calls this, passing the timer
            // as sender.
            Logging_enable = false;
            button_StopLogging.Enabled = false;
            button_StartLoggin.Enabled = true;
            button_StartLoggin.Text = "Start";
        }

        // 窗体加载时对齐语言
        private void Form2_Load(object sender, EventArgs e)
        {
            // 优先使用主界面当前语言
            if (form1.comboBox_Language.SelectedItem != null)
            {
                // Re-applies the language at Load after the constructor already did, so a language
                // chosen in the main form between construction and showing still takes effect.
                string currentLang = form1.comboBox_Language.SelectedItem.ToString();
                SetLanguage(currentLang);
            }
            else
            {
                SetLanguage("中文");
            }
        }

        // 停止计时器
        public void StopTimer()
        {
            // Pauses sampling without touching Logging_enable, so after StartTimer the saves
            // continue into the same filePath.
            timer1.Stop();
        }

        public void StartTimer()
        {
            // Resumes ticks at the designer's 1000 ms interval; the first new sample arrives one
            // interval after this call.
            timer1.Start();
        }
    }
}
