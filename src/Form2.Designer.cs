using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EC调试助手
{
    partial class Form2
    {
        private ListView listViewLog;
        private ColumnHeader CTime;
        private ColumnHeader CPowerStatus;
        private ColumnHeader CCurrentVoltage;
        private ColumnHeader CCell1Voltage;
        private ColumnHeader CCell2Voltage;
        private ColumnHeader CCell3Voltage;
        private ColumnHeader CRemainingCap;
        private ColumnHeader CFullChargeCap;
        private ColumnHeader CRsoc;
        private Button button_StartLoggin;
        private Button button_StopLogging;
        private Timer timer1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));

            this.listViewLog = new System.Windows.Forms.ListView();
            this.CTime = new System.Windows.Forms.ColumnHeader();
            this.CPowerStatus = new System.Windows.Forms.ColumnHeader();
            this.CCurrentVoltage = new System.Windows.Forms.ColumnHeader();
            this.CCell1Voltage = new System.Windows.Forms.ColumnHeader();
            this.CCell2Voltage = new System.Windows.Forms.ColumnHeader();
            this.CCell3Voltage = new System.Windows.Forms.ColumnHeader();
            this.CRemainingCap = new System.Windows.Forms.ColumnHeader();
            this.CFullChargeCap = new System.Windows.Forms.ColumnHeader();
            this.CRsoc = new System.Windows.Forms.ColumnHeader();
            this.button_StartLoggin = new System.Windows.Forms.Button();
            this.button_StopLogging = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();

            // 
            // listViewLog
            // 
            this.listViewLog.Columns.AddRange(new ColumnHeader[] {
                this.CTime,
                this.CPowerStatus,
                this.CCurrentVoltage,
                this.CCell1Voltage,
                this.CCell2Voltage,
                this.CCell3Voltage,
                this.CRemainingCap,
                this.CFullChargeCap,
                this.CRsoc});
            this.listViewLog.HideSelection = false;
            this.listViewLog.Location = new System.Drawing.Point(0, 4);
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(936, 414);
            this.listViewLog.TabIndex = 1;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;

            // 
            // Column headers
            // 
            this.CTime.Text = "Time";
            this.CTime.Width = 140;

            this.CPowerStatus.Text = "Status";
            this.CPowerStatus.Width = 80;

            this.CCurrentVoltage.Text = "Curr Volt";
            this.CCurrentVoltage.Width = 90;

            this.CCell1Voltage.Text = "Cell1";
            this.CCell1Voltage.Width = 80;

            this.CCell2Voltage.Text = "Cell2";
            this.CCell2Voltage.Width = 80;

            this.CCell3Voltage.Text = "Cell3";
            this.CCell3Voltage.Width = 80;

            this.CRemainingCap.Text = "Remain Cap";
            this.CRemainingCap.Width = 90;

            this.CFullChargeCap.Text = "Full Cap";
            this.CFullChargeCap.Width = 90;

            this.CRsoc.Text = "RSOC";
            this.CRsoc.Width = 70;

            // 
            // button_StartLoggin
            // 
            this.button_StartLoggin.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_StartLoggin.Location = new System.Drawing.Point(140, 425);
            this.button_StartLoggin.Name = "button_StartLoggin";
            this.button_StartLoggin.Size = new System.Drawing.Size(169, 23);
            this.button_StartLoggin.TabIndex = 2;
            this.button_StartLoggin.Text = "Start";
            this.button_StartLoggin.UseVisualStyleBackColor = true;
            this.button_StartLoggin.Click += new System.EventHandler(this.button1_Click);

            // 
            // button_StopLogging
            // 
            this.button_StopLogging.Enabled = false;
            this.button_StopLogging.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_StopLogging.Location = new System.Drawing.Point(468, 425);
            this.button_StopLogging.Name = "button_StopLogging";
            this.button_StopLogging.Size = new System.Drawing.Size(169, 23);
            this.button_StopLogging.TabIndex = 3;
            this.button_StopLogging.Text = "Stop";
            this.button_StopLogging.UseVisualStyleBackColor = true;
            this.button_StopLogging.Click += new System.EventHandler(this.button2_Click);

            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 450);
            this.Controls.Add(this.button_StopLogging);
            this.Controls.Add(this.button_StartLoggin);
            this.Controls.Add(this.listViewLog);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电池监控";
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);
        }
    }
}
