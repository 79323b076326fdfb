/*
 * Builds a plain-text dump of EC registers and memory and can save it to a timestamped .txt file.
 * DumpAll walks four groups in a fixed order: the EC_RAM sections in EcSections, the uC SFR and uC
 * RAM blocks, 32 DLM blocks, and the SIO logical devices in SioLdns. Each block becomes a 16×16
 * hex table of 256 bytes, and all of them go into one shared StringBuilder. EC_RAM and DLM bytes
 * are read one at a time through the VelvirexEcRw instance given to the constructor, while SIO
 * bytes are read directly from I/O ports 0x2E/0x2F. Progress is reported as a whole percentage
 * after each block.
 */
using System;
using System.IO;
using System.Text;

namespace EC调试助手
{
    /// <summary>
    /// EC全量Dump导出器，导出文本日志
    /// </summary>
    public class EcDumper
    {
        /// <summary>
        /// Set once by the constructor and used for every EC_RAM and DLM byte read. It is not
        /// checked for null, so a null reader only fails at the first read inside DumpAll.
        /// </summary>
        private VelvirexEcRw _ecRw;

        // EC_RAM段列表（基地址 -> 名称）
        private static readonly Tuple<uint, string>[] EcSections =
        {
            Tuple.Create<uint, string>(0x1000, "SMFI"),
            Tuple.Create<uint, string>(0x1100, "INTC"),
            Tuple.Create<uint, string>(0x1200, "EC2I"),
            Tuple.Create<uint, string>(0x1300, "KBC"),
            Tuple.Create<uint, string>(0x1400, "SWUC"),
            Tuple.Create<uint, string>(0x1500, "PMC"),
            Tuple.Create<uint, string>(0x1600, "GPIO"),
            Tuple.Create<uint, string>(0x1700, "PS/2"),
            Tuple.Create<uint, string>(0x1800, "PWM"),
            Tuple.Create<uint, string>(0x1900, "ADC"),
            Tuple.Create<uint, string>(0x1A00, "DAC"),
            Tuple.Create<uint, string>(0x1B00, "WUC"),
            Tuple.Create<uint, string>(0x1C00, "SMBus"),
            Tuple.Create<uint, string>(0x1D00, "KB Scan"),
            Tuple.Create<uint, string>(0x1E00, "ECPM"),
            Tuple.Create<uint, string>(0x1F00, "ETWD"),
            Tuple.Create<uint, string>(0x2000, "GCTRL"),
            Tuple.Create<uint, string>(0x2100, "EGPC"),
            Tuple.Create<uint, string>(0x2200, "Batt.RAM"),
            Tuple.Create<uint, string>(0x2300, "CIR"),
            Tuple.Create<uint, string>(0x2400, "TMKBC"),
            Tuple.Create<uint, string>(0x2500, "DBGR"),
            Tuple.Create<uint, string>(0x2600, "SSPI"),
            Tuple.Create<uint, string>(0x2700, "UART0"),
            Tuple.Create<uint, string>(0x2800, "UART1"),
            Tuple.Create<uint, string>(0x2900, "TMR"),
            Tuple.Create<uint, string>(0x2A00, "HWM(SIO)"),
            Tuple.Create<uint, string>(0x2C00, "GPIO(SIO)"),
            Tuple.Create<uint, string>(0x2D00, "E-Flash"),
            Tuple.Create<uint, string>(0x2E00, "CEC"),
            Tuple.Create<uint, string>(0x2F00, "USBSW"),
            Tuple.Create<uint, string>(0x3000, "PECI"),
            Tuple.Create<uint, string>(0x3100, "ESPI0"),
            Tuple.Create<uint, string>(0x3200, "ESPI1"),
            Tuple.Create<uint, string>(0x3300, "ESPI2"),
            Tuple.Create<uint, string>(0x3400, "ESPI3"),
            Tuple.Create<uint, string>(0x3500, "SMB1"),
            Tuple.Create<uint, string>(0x3600, "SMB2"),
            Tuple.Create<uint, string>(0x3700, "USBPD0"),
            Tuple.Create<uint, string>(0x3800, "USBPD1"),
            Tuple.Create<uint, string>(0x3900, "LED DOTMTX"),
            Tuple.Create<uint, string>(0x3A00, "LED STRIP"),
            Tuple.Create<uint, string>(0x3B00, "USBPD2"),
            Tuple.Create<uint, string>(0x3C00, "CRYPTO"),
            Tuple.Create<uint, string>(0x3E00, "GPIO1"),
        };

        // SIO LDN列表（LDN值 -> 名称）
        private static readonly Tuple<byte, string>[] SioLdns =
        {
            Tuple.Create<byte, string>(0x01, "UART1"),
            Tuple.Create<byte, string>(0x02, "UART2"),
            Tuple.Create<byte, string>(0x04, "SWUC"),
            Tuple.Create<byte, string>(0x05, "KBC_MS"),
            Tuple.Create<byte, string>(0x06, "KBC_KB"),
            Tuple.Create<byte, string>(0x0A, "CIR"),
            Tuple.Create<byte, string>(0x0F, "SMFI"),
            Tuple.Create<byte, string>(0x10, "BRAM"),
            Tuple.Create<byte, string>(0x11, "PMC1"),
            Tuple.Create<byte, string>(0x12, "PMC2"),
            Tuple.Create<byte, string>(0x13, "SPI"),
            Tuple.Create<byte, string>(0x14, "PECI"),
            Tuple.Create<byte, string>(0x17, "PMC3"),
            Tuple.Create<byte, string>(0x18, "PMC4"),
            Tuple.Create<byte, string>(0x19, "PMC5"),
        };

        /// <summary>
        /// Only stores the reader. No hardware access happens until DumpAll runs.
        /// </summary>
        public EcDumper(VelvirexEcRw ecRw)
        {
            _ecRw = ecRw;
        }

        // 读取单个EC_RAM字节（基于EC_Get_Ram_Byte_4E4F通用方法）
        private byte ReadEcRamByte(uint addr)
        {
            // Each call reads one byte at an absolute EC address, and the result is narrowed to
            // byte before it is printed as two hex digits.
            return (byte)_ecRw.EC_Get_Ram_Byte_4E4F(addr);
        }

        // 读取单个SIO LDN寄存器字节（标准LPC SIO逃逸序列，读完恢复锁定）
        private byte ReadSioLdnByte(byte ldn, byte reg)
        {
            // Writes to 0x2E choose a configuration register index, and port 0x2F carries that
            // register's value. The two 0x87 writes open access, index 0x07 takes the LDN, then
            // reg is selected and its value read back from 0x2F. The whole sequence runs again for
            // every byte, so one 256-byte LDN table costs 256 × 8 port operations.
            VelvirexEcRw.Out32(0x2E, 0x87);
            VelvirexEcRw.Out32(0x2E, 0x87);
            VelvirexEcRw.Out32(0x2E, 0x07);
            VelvirexEcRw.Out32(0x2F, ldn);
            VelvirexEcRw.Out32(0x2E, reg);
            byte val = VelvirexEcRw.Inp32(0x2F);
            // Writing 0x02 into index 0x02 ends the access before returning, so each call has to
            // start again from the 0x87 pair.
            VelvirexEcRw.Out32(0x2E, 0x02);
            VelvirexEcRw.Out32(0x2F, 0x02);
            return val;
        }

        // 导出单个16×16段（EC_RAM）
        private void DumpEcRamSection(StringBuilder sb, uint baseAddr, string name)
        {
            // The name is left-aligned and padded to 14 characters so the headers line up. The
            // base prints as four hex digits, e.g. 0x1600 for GPIO.
            sb.AppendLine($"-------------- {name,-14} 0x{baseAddr:X4} --------------");
            sb.AppendLine("\t00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F");
            sb.AppendLine();

            for (int row = 0; row < 16; row++)
            {
                // Rows are 16 bytes apart. For baseAddr 0x1600, row 3 starts at 0x1630 and its
                // cells read 0x1630 through 0x163F in order.
                uint rowAddr = baseAddr + (uint)(row * 16);
                sb.AppendFormat("{0:X4}    ", rowAddr);
                for (int col = 0; col < 16; col++)
                {
                    byte val = ReadEcRamByte(rowAddr + (uint)col);
                    sb.AppendFormat("{0:X2} ", val);
                }
                sb.AppendLine();
            }
            sb.AppendLine();
        }

        // 导出一段DLM（256字节 = 16×16）
        private void DumpDlmSection(StringBuilder sb, uint dlmAddr, uint mappedAddr)
        {
            // The header shows the DLM address, but the rows below are labelled and read from
            // mappedAddr. For dlmAddr 0x8100, the rows run from 0xC100 to 0xC1F0.
            sb.AppendLine($"--------------------DLM 0x{dlmAddr:X4} ------------------------");
            sb.AppendLine("       \t00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F");
            sb.AppendLine();

            for (int row = 0; row < 16; row++)
            {
                uint rowAddr = mappedAddr + (uint)(row * 16);
                sb.AppendFormat("{0:X4}    ", rowAddr);
                for (int col = 0; col < 16; col++)
                {
                    byte val = ReadEcRamByte(rowAddr + (uint)col);
                    sb.AppendFormat("{0:X2} ", val);
                }
                sb.AppendLine();
            }
            sb.AppendLine();
        }

        // 导出SIO LDN段（16×16 = 256字节，来自SIO逃逸序列）
        private void DumpSioLdnSection(StringBuilder sb, byte ldn, string name)
        {
            // The header carries only the LDN name padded to 10 characters, with no address. Row
            // labels are register offsets 00 to F0 within the logical device.
            sb.AppendLine($"---------------         {name,-10}    ----------------");
            sb.AppendLine("      00 01 02 03 04 05 06 07 08 09 0A 0B 0C 0D 0E 0F");
            sb.AppendLine();

            for (int row = 0; row < 16; row++)
            {
                // row*16 reaches at most 240 and rowBase+col at most 255, so both fit in a byte
                // without wrapping and the full 0x00–0xFF register range is read.
                byte rowBase = (byte)(row * 16);
                sb.AppendFormat("{0:X2}    ", rowBase);
                for (int col = 0; col < 16; col++)
                {
                    byte val = ReadSioLdnByte(ldn, (byte)(rowBase + col));
                    sb.AppendFormat("{0:X2} ", val);
                }
                sb.AppendLine();
            }
            sb.AppendLine();
        }

        // 生成完整dump文本（TXT格式）
        public string DumpAll(IProgress<int> progress)
        {
            StringBuilder sb = new StringBuilder();

            // Totals 94 blocks: 45 EcSections entries, the two uC blocks, 32 DLM steps and 15
            // SioLdns entries. The literals 2 and 32 must stay in step with the calls below, or
            // the last report will not reach 100.
            int total = EcSections.Length + 2 + 32 + SioLdns.Length; // EC_RAM段 + SFR/RAM + DLM + SIO LDN
            int done = 0;

            // EC_RAM标准段
            foreach (var sec in EcSections)
            {
                DumpEcRamSection(sb, sec.Item1, sec.Item2);
                done++;
                // Integer division floors the percentage. After the first block 100/94 gives 1,
                // after 47 blocks 4700/94 gives 50, and the last block gives exactly 100. A null
                // progress simply skips reporting.
                progress?.Report(done * 100 / total);
            }

            // uC SFR 和 uC RAM
            DumpEcRamSection(sb, 0x8000, "uC SFR");
            done++;
            progress?.Report(done * 100 / total);
            // Uses the same table layout as the standard sections and is dumped right after uC SFR
            // at 0x8000.
            DumpEcRamSection(sb, 0xE000, "uC RAM");
            done++;
            progress?.Report(done * 100 / total);

            // DLM段
            for (uint dlmBase = 0x8000; dlmBase <= 0x9F00; dlmBase += 0x100)
            {
                // The loop covers 0x8000 to 0x9F00 inclusive in 0x100 steps, which is 32 blocks.
                // Each block is read 0x4000 higher, so 0x8000 maps to 0xC000 and 0x9F00 to 0xDF00.
                uint mapped = dlmBase + 0x4000;
                DumpDlmSection(sb, dlmBase, mapped);
                done++;
                progress?.Report(done * 100 / total);
            }

            // SIO LDN
            foreach (var ldn in SioLdns)
            {
                // SIO blocks come last and use port I/O rather than _ecRw.
                DumpSioLdnSection(sb, ldn.Item1, ldn.Item2);
                done++;
                progress?.Report(done * 100 / total);
            }

            // All text stays in memory until here; DumpAll writes nothing to disk itself.
            return sb.ToString();
        }

        // 导出到指定目录的.txt文件，返回完整路径
        public string DumpToFile(string directory, IProgress<int> progress)
        {
            // The whole dump is built first, so the file is only created after every read has
            // finished. An exception during reading leaves no file behind.
            string content = DumpAll(progress);
            // The local-time stamp has one-second resolution. Two dumps to the same directory
            // within one second get the same path, and File.WriteAllText replaces the earlier
            // file.
            string fileName = $"AllRegLog_{DateTime.Now:yyyyMMddHHmmss}.txt";
            // The directory is used as given and is not created here, so it must already exist for
            // the write to succeed.
            string fullPath = Path.Combine(directory, fileName);
            File.WriteAllText(fullPath, content);
            return fullPath;
        }
    }
}
