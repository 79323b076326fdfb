namespace EC调试助手
{
    partial class Form4
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuEC_REGA;
        private System.Windows.Forms.ToolStripMenuItem menuEC_REGB;
        private System.Windows.Forms.ToolStripMenuItem menuEC_RAM;
        private System.Windows.Forms.ToolStripMenuItem menuPNPCFG;
        private System.Windows.Forms.ToolStripButton btnRefresh;
        private System.Windows.Forms.TrackBar trackBarRefresh;
        private System.Windows.Forms.ToolStripControlHost toolStripTrackBarHost;
        private System.Windows.Forms.ToolStripLabel lblRefreshInterval;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridView dataGridView1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.menuEC_REGA = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEC_REGB = new System.Windows.Forms.ToolStripMenuItem();
            this.menuEC_RAM = new System.Windows.Forms.ToolStripMenuItem();
            this.menuPNPCFG = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.trackBarRefresh = new System.Windows.Forms.TrackBar();
            this.toolStripTrackBarHost = new System.Windows.Forms.ToolStripControlHost(this.trackBarRefresh);
            this.lblRefreshInterval = new System.Windows.Forms.ToolStripLabel();
            this.btnRefresh = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.mainMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.menuEC_REGA,
                this.menuEC_REGB,
                this.menuEC_RAM,
                this.menuPNPCFG,
                this.toolStripSeparator1,
                this.toolStripTrackBarHost,
                this.lblRefreshInterval,
                this.btnRefresh});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(820, 28);
            this.mainMenuStrip.TabIndex = 0;
            this.mainMenuStrip.Text = "mainMenuStrip";
            // 
            // menuEC_REGA
            // 
            this.menuEC_REGA.Name = "menuEC_REGA";
            this.menuEC_REGA.Size = new System.Drawing.Size(72, 28);
            this.menuEC_REGA.Text = "EC_REGA";
            // 
            // menuEC_REGB
            // 
            this.menuEC_REGB.Name = "menuEC_REGB";
            this.menuEC_REGB.Size = new System.Drawing.Size(72, 28);
            this.menuEC_REGB.Text = "EC_REGB";
            // 
            // menuEC_RAM
            // 
            this.menuEC_RAM.Name = "menuEC_RAM";
            this.menuEC_RAM.Size = new System.Drawing.Size(68, 28);
            this.menuEC_RAM.Text = "EC_RAM";
            // 
            // menuPNPCFG
            // 
            this.menuPNPCFG.Name = "menuPNPCFG";
            this.menuPNPCFG.Size = new System.Drawing.Size(67, 28);
            this.menuPNPCFG.Text = "PNPCFG";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 28);
            // 
            // trackBarRefresh
            // 
            this.trackBarRefresh.AutoSize = false;
            this.trackBarRefresh.LargeChange = 1;
            this.trackBarRefresh.Maximum = 3;
            this.trackBarRefresh.Minimum = 0;
            this.trackBarRefresh.Name = "trackBarRefresh";
            this.trackBarRefresh.Size = new System.Drawing.Size(100, 22);
            this.trackBarRefresh.SmallChange = 1;
            this.trackBarRefresh.TickFrequency = 1;
            this.trackBarRefresh.Value = 1;
            this.trackBarRefresh.Scroll += new System.EventHandler(this.TrackBarRefresh_Scroll);
            // 
            // toolStripTrackBarHost
            // 
            this.toolStripTrackBarHost.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTrackBarHost.Name = "toolStripTrackBarHost";
            this.toolStripTrackBarHost.Size = new System.Drawing.Size(100, 25);
            // 
            // lblRefreshInterval
            // 
            this.lblRefreshInterval.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblRefreshInterval.Name = "lblRefreshInterval";
            this.lblRefreshInterval.Size = new System.Drawing.Size(46, 25);
            this.lblRefreshInterval.Text = "200ms";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.btnRefresh.AutoSize = false;
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(220, 220, 220);
            this.btnRefresh.CheckOnClick = true;
            this.btnRefresh.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.btnRefresh.ForeColor = System.Drawing.Color.Black;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(80, 25);
            this.btnRefresh.Text = "刷   新";
            this.btnRefresh.CheckedChanged += new System.EventHandler(this.BtnRefresh_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Location = new System.Drawing.Point(0, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridView1.Size = new System.Drawing.Size(820, 478);
            this.dataGridView1.TabIndex = 2;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 506);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.mainMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.Name = "Form4";
            this.Text = "EC寄存器查看器";
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
