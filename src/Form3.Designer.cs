using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EC调试助手
{
    partial class Form3
    {
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.button_start = new System.Windows.Forms.Button();
            this.button_stop = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.listViewLog = new System.Windows.Forms.ListView();
            this.CTime = new System.Windows.Forms.ColumnHeader();
            this.CCpuDtsTemp = new System.Windows.Forms.ColumnHeader();
            this.CCpuSenTemp = new System.Windows.Forms.ColumnHeader();
            this.CAmbientSenTemp = new System.Windows.Forms.ColumnHeader();
            this.CChargerSenTemp = new System.Windows.Forms.ColumnHeader();
            this.CPdSenTemp = new System.Windows.Forms.ColumnHeader();
            this.CBatSenTemp = new System.Windows.Forms.ColumnHeader();
            this.CFan1RPM = new System.Windows.Forms.ColumnHeader();
            this.CFan2RPM = new System.Windows.Forms.ColumnHeader();
            this.CDCR6 = new System.Windows.Forms.ColumnHeader();
            this.CDCR7 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();

            // 
            // button_start
            // 
            this.button_start.Location = new System.Drawing.Point(130, 425);
            this.button_start.Name = "button_start";
            this.button_start.Size = new System.Drawing.Size(169, 23);
            this.button_start.TabIndex = 1;
            this.button_start.Text = "Start";
            this.button_start.UseVisualStyleBackColor = true;
            this.button_start.Click += new System.EventHandler(this.button1_Click);

            // 
            // button_stop
            // 
            this.button_stop.Location = new System.Drawing.Point(468, 425);
            this.button_stop.Name = "button_stop";
            this.button_stop.Size = new System.Drawing.Size(169, 23);
            this.button_stop.TabIndex = 2;
            this.button_stop.Text = "Stop";
            this.button_stop.UseVisualStyleBackColor = true;
            this.button_stop.Click += new System.EventHandler(this.button2_Click);

            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // 
            // listViewLog
            // 
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.CTime,
                this.CCpuDtsTemp,
                this.CCpuSenTemp,
                this.CAmbientSenTemp,
                this.CChargerSenTemp,
                this.CPdSenTemp,
                this.CBatSenTemp,
                this.CFan1RPM,
                this.CFan2RPM,
                this.CDCR6,
                this.CDCR7});
            this.listViewLog.HideSelection = false;
            this.listViewLog.Location = new System.Drawing.Point(2, 5);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(956, 414);
            this.listViewLog.TabIndex = 3;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;

            // 
            // Column headers
            // 
            this.CTime.Text = "Time";
            this.CTime.Width = 140;

            this.CCpuDtsTemp.Text = "CPU DTS";
            this.CCpuDtsTemp.Width = 80;

            this.CCpuSenTemp.Text = "CPU Sensor";
            this.CCpuSenTemp.Width = 80;

            this.CAmbientSenTemp.Text = "Ambient Sensor";
            this.CAmbientSenTemp.Width = 80;

            this.CChargerSenTemp.Text = "Charger Sensor";
            this.CChargerSenTemp.Width = 80;

            this.CPdSenTemp.Text = "PD Sensor";
            this.CPdSenTemp.Width = 80;

            this.CBatSenTemp.Text = "Battery ";
            this.CBatSenTemp.Width = 80;

            this.CFan1RPM.Text = "Fan1 RPM";
            this.CFan1RPM.Width = 90;

            this.CFan2RPM.Text = "Fan2 PRM";
            this.CFan2RPM.Width = 90;

            this.CDCR6.Text = "DCR6";
            this.CDCR6.Width = 80;

            this.CDCR7.Text = "DCR7";
            this.CDCR7.Width = 80;

            // 
            // Form3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 450);
            this.Controls.Add(this.listViewLog);
            this.Controls.Add(this.button_stop);
            this.Controls.Add(this.button_start);
            this.Name = "Form3";
            this.Text = "迈迪杰EC助手 v2.4 - 风扇监控 ";
            this.ResumeLayout(false);
        }

        // 控件声明
        private Button button_start;
        private Button button_stop;
        private Timer timer1;
        private ListView listViewLog;
        private ColumnHeader CTime;
        private ColumnHeader CCpuDtsTemp;
        private ColumnHeader CCpuSenTemp;
        private ColumnHeader CAmbientSenTemp;
        private ColumnHeader CChargerSenTemp;
        private ColumnHeader CPdSenTemp;
        private ColumnHeader CBatSenTemp;
        private ColumnHeader CFan1RPM;
        private ColumnHeader CFan2RPM;
        private ColumnHeader CDCR6;
        private ColumnHeader CDCR7;
    }
}
