/*
 * Holds a battery-monitor sample and the CSV appender that both monitor types share. AppendToCsv
 * writes the header once per file and then adds one line per row. Repeated calls with the same
 * path therefore grow a single file that has one header.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace EC调试助手
{
    /// <summary>
    /// 电池监控的一条日志
    /// </summary>
    public class LogEntry
    {
        public DateTime Timestamp { get; set; }
        public string PowerStatus { get; set; }
        public string CurrentVoltage { get; set; }
        public string Cell1Voltage { get; set; }
        public string Cell2Voltage { get; set; }
        public string Cell3Voltage { get; set; }
        public string RemainingCapacity { get; set; }
        public string FullChargeCapacity { get; set; }
        public string rsoc { get; set; }
    }

    public static class LogToCsv
    {
        /// <summary>
        /// Each log becomes one line whose nine fields follow the header's column order.
        /// </summary>
        public static void SaveLogsToCsv(List<LogEntry> logs, string filePath)
        {
            AppendToCsv(filePath, "Timestamp,PowerStatus,CurrentVoltage,Cell1Voltage,Cell2Voltage,Cell3Voltage,RemainingCapacity,FullChargeCapacity,rsoc",
                logs.Select(log => $"{log.Timestamp},{log.PowerStatus},{log.CurrentVoltage},{log.Cell1Voltage},{log.Cell2Voltage},{log.Cell3Voltage},{log.RemainingCapacity},{log.FullChargeCapacity},{log.rsoc}"));
        }

        // 追加写入CSV；新文件或空文件先写表头。UTF-8 (带BOM) 保证中文电源状态可读
        internal static void AppendToCsv(string filePath, string header, IEnumerable<string> rows)
        {
            // A missing file and a zero-length file both get the header. A file that already holds
            // rows gets only the new rows, so saving twice to the same path never repeats the
            // header.
            bool writeHeader = !File.Exists(filePath) || new FileInfo(filePath).Length == 0;
            // In append mode StreamWriter writes the BOM only when the stream starts at position
            // 0, so it never lands in the middle of the file. Opening the file can throw, for
            // example when a directory has that name. The exception reaches the caller, and no
            // rows are written.
            using (StreamWriter writer = new StreamWriter(filePath, true, new UTF8Encoding(true)))
            {
                if (writeHeader) writer.WriteLine(header);
                foreach (string row in rows) writer.WriteLine(row);
            }
        }
    }
}
