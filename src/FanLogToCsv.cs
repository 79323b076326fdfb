/*
 * Defines one fan-monitor sample as ten text columns plus a time, and writes a list of samples as
 * CSV rows. The rows go through LogToCsv.AppendToCsv, which adds them to the end of the file and
 * writes the header only when the file is new or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EC调试助手
{
    /// <summary>
    /// 风扇监控的一条日志
    /// </summary>
    public class FanLogEntry
    {
        public DateTime Timestamp { get; set; }
        public string CpuDtsTemp { get; set; }
        public string CpuSenTemp { get; set; }
        public string AmbientSenTemp { get; set; }
        public string ChargerSenTemp { get; set; }
        public string PdSenTemp { get; set; }
        public string BatSenTemp { get; set; }
        public string Fan1Rpm { get; set; }
        public string Fan2Rpm { get; set; }
        public string Dcr6 { get; set; }
        public string Dcr7 { get; set; }
    }

    public static class FanLogToCsv
    {
        public static void SaveLogsToCsv(List<FanLogEntry> logs, string filePath)
        {
            // The header and the row template must list the columns in the same order. Each row
            // joins the fields with commas and does not quote them. Timestamp is formatted with
            // DateTime's default current-culture text.
            LogToCsv.AppendToCsv(filePath, "Timestamp,CpuDtsTemp,CpuSenTemp,AmbientSenTemp,ChargerSenTemp,PdSenTemp,BatSenTemp,Fan1Rpm,Fan2Rpm,Dcr6,Dcr7",
                logs.Select(log => $"{log.Timestamp},{log.CpuDtsTemp},{log.CpuSenTemp},{log.AmbientSenTemp},{log.ChargerSenTemp},{log.PdSenTemp},{log.BatSenTemp},{log.Fan1Rpm},{log.Fan2Rpm},{log.Dcr6},{log.Dcr7}"));
        }
    }
}
