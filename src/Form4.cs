/*
 * Shows one 256-byte block of EC registers in a read-only 16×16 grid and can re-read it on a
 * timer. The constructor fills four drop-down menus whose items carry a block address or LDN in
 * Tag. A click passes that value to ReadEcRamSection or ReadSioLdnSection, which record what was
 * read, fetch all 256 bytes and hand them to PopulateGridView. EC_RAM bytes come from the
 * VelvirexEcRw instance taken from the owning Form1, and SIO LDN bytes come from ports 0x2E/0x2F.
 * While the refresh button is checked, a WinForms timer calls RefreshCurrentSection on the UI
 * thread to repeat the last read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EC调试助手
{
    /// <summary>
    /// EC寄存器查看窗口，展示EC_RAM和SIO_LDN的16×16寄存器
    /// </summary>
    public partial class Form4 : Form
    {
        private Form1 _form1;
        /// <summary>
        /// Taken from form1.EcRw. Every EC_RAM read and the 0x1060 write go through it.
        /// </summary>
        private VelvirexEcRw _ecRw;
        private string _currentLang;

        /// <summary>
        /// The mode, together with _currentBaseAddr or _currentLdn, records the last block read so
        /// RefreshCurrentSection can repeat it. Only the field that matches the mode is meaningful.
        /// </summary>
        private enum ReadMode { EcRam, SioLdn }
        private ReadMode _currentReadMode = ReadMode.EcRam;
        private uint _currentBaseAddr;
        private byte _currentLdn;

        /// <summary>
        /// This is System.Windows.Forms.Timer, so Tick runs on the UI thread. The window does not
        /// repaint until a tick's 256 reads finish.
        /// </summary>
        private Timer _autoRefreshTimer;

        // 刷新间隔选项（对应TrackBar的4个离散档位）
        private readonly int[] _refreshIntervals = { 100, 200, 500, 1000 };

        public Form4(Form1 form1)
        {
            // InitializeComponent must run first because the Populate methods add items to menus
            // it creates. SetupDataGridViewColumns must run before any read, since
            // PopulateGridView writes into the 16 rows it adds.
            InitializeComponent();
            PopulateEcRegaMenu();
            PopulateEcRegbMenu();
            PopulateEcRamMenu();
            PopulatePnpcfgMenu();
            SetupDataGridViewColumns();

            // 将DataGridView定位到MenuStrip下方
            dataGridView1.Location = new System.Drawing.Point(0, this.mainMenuStrip.Height);
            // The client height is the menu strip's actual height plus 478, so the grid keeps its
            // 478-pixel height below the menu.
            this.ClientSize = new System.Drawing.Size(820, this.mainMenuStrip.Height + 478);

            _form1 = form1;
            _ecRw = form1.EcRw;
            // If no language is selected, SelectedItem is null and the form falls back to 中文.
            _currentLang = form1.comboBox_Language.SelectedItem?.ToString() ?? "中文";
            SetLanguage(_currentLang);

            // 初始化自动刷新Timer
            _autoRefreshTimer = new Timer();
            // 200 ms matches the trackbar's initial value of 1 and the 200ms label set in the
            // designer. The timer is created here but not started.
            _autoRefreshTimer.Interval = 200;
            // The handler is attached once. The constructor then reads a block immediately, so the
            // hardware is accessed before the form is shown.
            _autoRefreshTimer.Tick += AutoRefreshTimer_Tick;

            // 默认展示EC RAM section 4096（SMFI）
            ReadEcRamSection(4096);
        }

        public void SetLanguage(string lang)
        {
            _currentLang = lang;
            // Only the exact string 中文 gives the Chinese title; any other value shows English.
            // Only the window title changes.
            bool isChinese = (lang == "中文");
            this.Text = isChinese ? "EC寄存器查看器" : "EC Register";
        }

        // ---------------- 菜单填充 ----------------

        private void PopulateEcRegaMenu()
        {
            string[] names = { "SMFI", "INTC", "EC2I", "KBC", "SWUC", "PMC", "GPIO", "PS/2",
                               "PWM", "ADC", "DAC", "WUC", "SMBus", "KB Scan", "ECPM", "ETWD" };
            // names and addrs are parallel arrays paired by index, so they must keep the same
            // length and order.
            uint[] addrs = { 0x1000, 0x1100, 0x1200, 0x1300, 0x1400, 0x1500, 0x1600, 0x1700,
                             0x1800, 0x1900, 0x1A00, 0x1B00, 0x1C00, 0x1D00, 0x1E00, 0x1F00 };
            for (int i = 0; i < names.Length; i++)
            {
                var item = new ToolStripMenuItem($"{names[i]}(0x{addrs[i]:X4})");
                // Tag holds the address boxed as uint, which EcRegaMenu_Click unboxes back to
                // uint.
                item.Tag = addrs[i];
                item.Click += EcRegaMenu_Click;
                menuEC_REGA.DropDownItems.Add(item);
            }
        }

        private void PopulateEcRegbMenu()
        {
            string[] names = { "GCTRL", "EGPC", "Batt.RAM", "CIR", "TMKBC", "DBGR", "SSPI", "UART0",
                               "UART1", "TMR", "HWM(SIO)", "GPIO(SIO)", "E-Flash", "CEC", "USBSW", "PECI",
                               "ESPI0", "ESPI1", "ESPI2", "ESPI3", "SMB1", "SMB2", "USBPD0", "USBPD1",
                               "LED DOTMTX", "LED STRIP", "USBPD2", "CRYPTO", "GPIO1" };
            // Both arrays have 29 entries, and 0x2B00 and 0x3D00 are absent, so entries pair by
            // position rather than by a regular address step.
            uint[] addrs = { 0x2000, 0x2100, 0x2200, 0x2300, 0x2400, 0x2500, 0x2600, 0x2700,
                             0x2800, 0x2900, 0x2A00, 0x2C00, 0x2D00, 0x2E00, 0x2F00, 0x3000,
                             0x3100, 0x3200, 0x3300, 0x3400, 0x3500, 0x3600, 0x3700, 0x3800,
                             0x3900, 0x3A00, 0x3B00, 0x3C00, 0x3E00 };
            for (int i = 0; i < names.Length; i++)
            {
                var item = new ToolStripMenuItem($"{names[i]}(0x{addrs[i]:X4})");
                item.Tag = addrs[i];
                item.Click += EcRegbMenu_Click;
                menuEC_REGB.DropDownItems.Add(item);
            }
        }

        private void PopulateEcRamMenu()
        {
            // 特殊项
            var sfr = new ToolStripMenuItem("uC SFR(0x8000)");
            // The (uint) cast matters because EcRamMenu_Click unboxes Tag as uint. A boxed int
            // here would throw InvalidCastException on click.
            sfr.Tag = (uint)0x8000;
            sfr.Click += EcRamMenu_Click;
            menuEC_RAM.DropDownItems.Add(sfr);

            var ram = new ToolStripMenuItem("uC RAM(0xE000)");
            ram.Tag = (uint)0xE000;
            ram.Click += EcRamMenu_Click;
            menuEC_RAM.DropDownItems.Add(ram);

            // SRAM行（16项）
            for (uint i = 0; i < 16; i++)
            {
                uint actual = 0x8000 + i * 0x100;      // 0x8000, 0x8100, ..., 0x8F00
                uint mapped = actual + 0x4000;          // 0xC000, 0xC100, ..., 0xCF00
                var item = new ToolStripMenuItem($"SRAM:0x{actual:X4} (0x{mapped:X4})");
                // Tag holds the mapped address, so a click reads the 0xC000 range. For example, i
                // = 3 is labelled SRAM:0x8300 and reads from 0xC300. Only 16 blocks are listed
                // here.
                item.Tag = mapped;
                item.Click += EcRamMenu_Click;
                menuEC_RAM.DropDownItems.Add(item);
            }
        }

        private void PopulatePnpcfgMenu()
        {
            string[] names = { "UART1", "UART2", "SWUC", "KBC_MS", "KBC_KB", "CIR", "SMFI",
                               "BRAM", "PMC1", "PMC2", "SPI", "PECI", "PMC3", "PMC4", "PMC5" };
            byte[] ldns = { 0x01, 0x02, 0x04, 0x05, 0x06, 0x0A, 0x0F,
                            0x10, 0x11, 0x12, 0x13, 0x14, 0x17, 0x18, 0x19 };
            for (int i = 0; i < names.Length; i++)
            {
                var item = new ToolStripMenuItem($"{names[i]}(0x{ldns[i]:X2})");
                // The LDN is boxed as int, and PnpcfgMenu_Click unboxes it as int before narrowing
                // to byte, so the two must match.
                item.Tag = (int)ldns[i];
                item.Click += PnpcfgMenu_Click;
                menuPNPCFG.DropDownItems.Add(item);
            }
        }

        // ---------------- 菜单点击 ----------------

        private void EcRegaMenu_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            // Direct unboxing requires Tag to hold a uint, and sender must be one of the items
            // built in PopulateEcRegaMenu.
            uint baseAddr = (uint)menuItem.Tag;
            ReadEcRamSection(baseAddr);
        }

        private void EcRegbMenu_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            uint baseAddr = (uint)menuItem.Tag;
            ReadEcRamSection(baseAddr);
        }

        private void EcRamMenu_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            uint baseAddr = (uint)menuItem.Tag;
            ReadEcRamSection(baseAddr);
        }

        private void PnpcfgMenu_Click(object sender, EventArgs e)
        {
            var menuItem = sender as ToolStripMenuItem;
            // Unboxes to int first and then narrows, because unboxing a boxed int straight to byte
            // would throw.
            byte ldn = (byte)(int)menuItem.Tag;
            ReadSioLdnSection(ldn);
        }

        private void BtnRefresh_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick flips Checked on each click. StopAutoRefresh and ResumeAutoRefresh also
            // work by setting Checked, which raises this event, so this handler starts and stops
            // the timer for all three paths.
            if (btnRefresh.Checked)
            {
                // 按下状态：蓝色背景、白色文字
                btnRefresh.BackColor = Color.FromArgb(0, 120, 215);
                btnRefresh.ForeColor = Color.White;
                btnRefresh.Text = "刷新中...";
                _autoRefreshTimer.Start();
            }
            else
            {
                // 释放状态：恢复默认样式
                btnRefresh.BackColor = Color.FromArgb(220, 220, 220);
                btnRefresh.ForeColor = Color.Black;
                btnRefresh.Text = "刷   新";
                _autoRefreshTimer.Stop();
            }
        }

        private void TrackBarRefresh_Scroll(object sender, EventArgs e)
        {
            // The trackbar range 0–3 matches the four entries of _refreshIntervals, so Value
            // indexes the array directly; position 2 sets 500 ms. The new Interval applies whether
            // or not the timer is running.
            int idx = trackBarRefresh.Value;
            int interval = _refreshIntervals[idx];
            _autoRefreshTimer.Interval = interval;
            lblRefreshInterval.Text = interval.ToString() + "ms";
        }

        private void AutoRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Each tick repeats whichever read was done last, including its 0x1060 write.
            RefreshCurrentSection();
        }

        private void RefreshCurrentSection()
        {
            if (_currentReadMode == ReadMode.EcRam)
                ReadEcRamSection(_currentBaseAddr);
            else
                ReadSioLdnSection(_currentLdn);
        }

        public void StopAutoRefresh()
        {
            // Unchecking goes through BtnRefresh_CheckedChanged, so the button's colours and text
            // reset along with the timer stop. Nothing happens if refresh is already off.
            if (btnRefresh.Checked)
                btnRefresh.Checked = false;
        }

        public void ResumeAutoRefresh()
        {
            // Setting Checked starts the timer through the CheckedChanged handler and switches the
            // button to its pressed style.
            if (!btnRefresh.Checked && _autoRefreshTimer != null)
                btnRefresh.Checked = true;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // The timer is stopped and disposed before the base handler runs, so no further tick
            // is raised while the form closes.
            _autoRefreshTimer.Stop();
            _autoRefreshTimer.Dispose();
            base.OnFormClosing(e);
        }

        // ---------------- DataGridView设置 ----------------

        private void SetupDataGridViewColumns()
        {
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dataGridView1.Font = new System.Drawing.Font("Courier New", 10F);
            dataGridView1.RowTemplate.Height = 28;
            dataGridView1.AllowUserToResizeColumns = false;
            dataGridView1.AllowUserToResizeRows = false;

            // 标题行样式（灰色背景、黑色加粗）
            dataGridView1.EnableHeadersVisualStyles = false;
            // These header colours only take effect because EnableHeadersVisualStyles is off; with
            // visual styles on, the theme would override them.
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(192, 208, 224);
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Color.Black;
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Courier New", 10F, FontStyle.Bold);
            dataGridView1.ColumnHeadersHeight = 28;

            // Addr列（固定宽度，标题展示当前地址）
            var colAddr = new DataGridViewTextBoxColumn();
            colAddr.Name = "Addr";
            // The header starts as 00 and is rewritten by DataGridView1_CellClick to show the
            // clicked offset.
            colAddr.HeaderText = "00";
            colAddr.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            colAddr.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 10F, FontStyle.Bold);
            colAddr.DefaultCellStyle.BackColor = Color.FromArgb(192, 208, 224);
            colAddr.DefaultCellStyle.ForeColor = Color.Black;
            colAddr.DefaultCellStyle.SelectionBackColor = Color.FromArgb(160, 176, 192);
            colAddr.DefaultCellStyle.SelectionForeColor = Color.Black;
            // 50 + 16 × 48 = 818 pixels, which fits inside the 820-pixel grid that has its scroll
            // bars turned off.
            colAddr.Width = 50;
            colAddr.ReadOnly = true;
            colAddr.SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns.Add(colAddr);

            // 数据列00-0F（固定宽度，取消拉伸）
            for (int i = 0; i < 16; i++)
            {
                var col = new DataGridViewTextBoxColumn();
                // The columns are named Col00 to Col0F, but PopulateGridView reaches them by
                // position (col + 1), not by name.
                col.Name = $"Col{i:X2}";
                col.HeaderText = $"{i:X2}";
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                col.DefaultCellStyle.Font = new System.Drawing.Font("Courier New", 10F);
                col.Width = 48;
                col.ReadOnly = true;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns.Add(col);
            }

            // 预创建16行
            for (int r = 0; r < 16; r++)
            {
                // Rows are created once and reused; every read overwrites these same 16 rows
                // instead of adding new ones.
                dataGridView1.Rows.Add();
            }

            // 点击行或列时将标题变为当前地址
            dataGridView1.CellClick += DataGridView1_CellClick;
        }

        private void DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on headers report index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            if (e.ColumnIndex > 0)
            {
                // 数据列：点击单元格展示具体寄存器地址
                int regAddr = e.RowIndex * 16 + (e.ColumnIndex - 1);
                // Column 0 is Addr, so data columns are shifted by one. Row 2, column 5 gives
                // 2×16+4 = 36, which is shown as 24.
                dataGridView1.Columns["Addr"].HeaderText = $"{regAddr:X2}";
            }
            else
            {
                // Addr列：点击行展示该行基地址
                dataGridView1.Columns["Addr"].HeaderText = $"{e.RowIndex * 16:X2}";
            }
        }

        // ---------------- 数据读取 ----------------

        private void ReadEcRamSection(uint baseAddr)
        {
            // Address and mode are saved before reading so the timer repeats this block. The
            // 0x1060 write that follows runs on every call, including every tick.
            _currentBaseAddr = baseAddr;
            _currentReadMode = ReadMode.EcRam;

            // 设置EC内存映射 offset=0x80
            _ecRw.EC_Set_Ram_Byte_4E4F(0x1060, 0x80);

            byte[,] data = new byte[16, 16];
            for (int row = 0; row < 16; row++)
            {
                // Bytes are read row by row, and rowBase+col walks from baseAddr to baseAddr+0xFF,
                // e.g. 0xC300 to 0xC3FF.
                uint rowBase = baseAddr + (uint)(row * 16);
                for (int col = 0; col < 16; col++)
                {
                    data[row, col] = (byte)_ecRw.EC_Get_Ram_Byte_4E4F(rowBase + (uint)col);
                }
            }

            PopulateGridView(data, true);
        }

        private void ReadSioLdnSection(byte ldn)
        {
            _currentLdn = ldn;
            _currentReadMode = ReadMode.SioLdn;

            // 设置EC内存映射 offset=0x80
            _ecRw.EC_Set_Ram_Byte_4E4F(0x1060, 0x80);

            // The 0x1060 write above also happens in this mode, although the bytes here come from
            // SIO ports.
            byte[,] data = new byte[16, 16];
            for (int row = 0; row < 16; row++)
            {
                byte rowBase = (byte)(row * 16);
                for (int col = 0; col < 16; col++)
                {
                    // row*16+col stays within 0–255, so each of the LDN's 256 register indices is
                    // read exactly once.
                    data[row, col] = ReadSioLdnByte(ldn, (byte)(rowBase + col));
                }
            }

            PopulateGridView(data, false);
        }

        // SIO LDN读取：逃逸序列 + 读取，用完后恢复逃逸锁定
        private byte ReadSioLdnByte(byte ldn, byte reg)
        {
            // Same index/data sequence as EcDumper.ReadSioLdnByte: two 0x87 writes, the LDN into
            // index 0x07, then reg selected on 0x2E and read from 0x2F. That is eight port
            // operations per byte.
            VelvirexEcRw.Out32(0x2E, 0x87);
            VelvirexEcRw.Out32(0x2E, 0x87);
            VelvirexEcRw.Out32(0x2E, 0x07);
            VelvirexEcRw.Out32(0x2F, ldn);
            VelvirexEcRw.Out32(0x2E, reg);
            byte val = VelvirexEcRw.Inp32(0x2F);
            // Closing with 0x02 into index 0x02 after each byte means the next byte, tick or click
            // must start again from the 0x87 pair.
            VelvirexEcRw.Out32(0x2E, 0x02);
            VelvirexEcRw.Out32(0x2F, 0x02);
            return val;
        }

        // 填充16行DataGridView数据（显示字节值）
        private void PopulateGridView(byte[,] data, bool isEcRam)
        {
            for (int row = 0; row < 16; row++)
            {
                // Row labels are offsets 00 to F0 within the block, not absolute addresses; the
                // block's base appears only in the menu text.
                dataGridView1.Rows[row].Cells[0].Value = $"{row * 16:X2}";
                for (int col = 0; col < 16; col++)
                {
                    // Each byte is shown as two uppercase hex digits in the grid column one to the
                    // right of its index.
                    dataGridView1.Rows[row].Cells[col + 1].Value = $"{data[row, col]:X2}";
                }
            }
        }
    }
}
