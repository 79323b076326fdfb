/*
 * Reads and writes EC bytes through the inpoutx64 port functions in two ways. The first is a
 * command/data port pair that polls the status bits before each byte. The second is the 4E/4F
 * index/data channel, which loads a 16-bit address into D2EC registers and then moves one RAM
 * byte. The caller passes the port pair on each call. There is no state between calls. A timeout
 * gives 0xFF on reads and false on writes.
 */
using System.Runtime.InteropServices;

namespace EC调试助手
{
    /// <summary>
    /// EC读写：通过端口I/O驱动 (inpoutx64.dll) 访问 ACPI EC 接口和 4E/4F 的 D2EC 通道
    /// </summary>
    public class VelvirexEcRw
    {
        // EC状态寄存器位 (在命令端口读取)
        private const byte EC_OBF = 0x01;
        private const byte EC_IBF = 0x02;

        // ACPI EC 命令: 单地址读/写
        private const byte EC_CMD_READ = 0x80;
        private const byte EC_CMD_WRITE = 0x81;

        // 扩展 (双地址) 命令: Base + Offset 读/写
        private const byte EC_CMD_READ_EX = 0x88;
        private const byte EC_CMD_WRITE_EX = 0x89;

        // 等待次数上限，无应答的端口读到 0xFF，超时后返回
        private const int EC_TIMEOUT = 10000;

        // 4E/4F SIO 通道: 0x2E 选 D2EC 寄存器，0x2F 读写该寄存器
        private const short SIO_INDEX = 0x4E;
        private const short SIO_DATA = 0x4F;
        private const byte D2EC_INDEX = 0x2E;
        private const byte D2EC_DATA = 0x2F;
        private const byte D2EC_ADDR_LOW = 0x10;
        private const byte D2EC_ADDR_HIGH = 0x11;
        private const byte D2EC_RAM_DATA = 0x12;

        [DllImport("inpoutx64.dll")]
        public static extern void Out32(short PortAddress, short Data);

        [DllImport("inpoutx64.dll")]
        public static extern byte Inp32(short PortAddress);

        // 等待 IBF 清零 (EC 可以接收下一个字节)
        private static bool WaitInputEmpty(uint cmdPort)
        {
            // This is a bounded busy poll with no delay between reads, so how long 10000 status
            // reads take depends on the speed of port I/O.
            for (int i = 0; i < EC_TIMEOUT; i++)
            {
                if ((Inp32((short)cmdPort) & EC_IBF) == 0) return true;
            }
            return false;
        }

        // 等待 OBF 置位 (数据端口有字节可读)
        private static bool WaitOutputFull(uint cmdPort)
        {
            for (int i = 0; i < EC_TIMEOUT; i++)
            {
                if ((Inp32((short)cmdPort) & EC_OBF) != 0) return true;
            }
            return false;
        }

        // 依次发送命令和参数，每个字节前等待 IBF 清零
        private static bool SendBytes(uint cmdPort, uint dataPort, byte command, params byte[] args)
        {
            // A timeout before the command sends nothing. If a timeout comes before a later
            // argument, the command and the earlier bytes have already gone out.
            if (!WaitInputEmpty(cmdPort)) return false;
            // The command byte goes to the command port, and every argument goes to the data port.
            Out32((short)cmdPort, command);
            foreach (byte arg in args)
            {
                if (!WaitInputEmpty(cmdPort)) return false;
                Out32((short)dataPort, arg);
            }
            return true;
        }

        private static byte ReadData(uint cmdPort, uint dataPort)
        {
            // On a timeout the caller gets 0xFF, which it cannot tell apart from a real 0xFF byte.
            if (!WaitOutputFull(cmdPort)) return 0xFF;
            return Inp32((short)dataPort);
        }

        /// <summary>单地址读 (旧项目)</summary>
        public byte EcRead(byte addr, uint cmdPort, uint dataPort)
        {
            // For example, EcRead(0x40, 0x66, 0x62) writes 0x80 to port 0x66 and then 0x40 to
            // 0x62. It then waits for OBF on 0x66 and reads the result from 0x62.
            if (!SendBytes(cmdPort, dataPort, EC_CMD_READ, addr)) return 0xFF;
            return ReadData(cmdPort, dataPort);
        }

        /// <summary>单地址写 (旧项目)</summary>
        public bool EcWrite(byte addr, byte value, uint cmdPort, uint dataPort)
        {
            // A result of true means the EC took each byte. No reply is read back to confirm the
            // write.
            return SendBytes(cmdPort, dataPort, EC_CMD_WRITE, addr, value);
        }

        /// <summary>双地址读 (新项目: Base + Offset)</summary>
        public byte EcRead(byte baseaddr, byte addr, uint cmdPort, uint dataPort)
        {
            // The base byte is sent before the offset byte, after command 0x88.
            if (!SendBytes(cmdPort, dataPort, EC_CMD_READ_EX, baseaddr, addr)) return 0xFF;
            return ReadData(cmdPort, dataPort);
        }

        /// <summary>双地址写 (新项目: Base + Offset)</summary>
        public bool EcWrite(byte baseaddr, byte addr, byte value, uint cmdPort, uint dataPort)
        {
            return SendBytes(cmdPort, dataPort, EC_CMD_WRITE_EX, baseaddr, addr, value);
        }

        // 写 D2EC 寄存器
        private static void D2ecWrite(byte reg, byte value)
        {
            // The channel works in two steps: select D2EC register 0x2E and write the target
            // register number, then select 0x2F and write the value. This channel does no status
            // polling and has no timeout.
            Out32(SIO_INDEX, D2EC_INDEX);
            Out32(SIO_DATA, reg);
            Out32(SIO_INDEX, D2EC_DATA);
            Out32(SIO_DATA, value);
        }

        // 读 D2EC 寄存器
        private static byte D2ecRead(byte reg)
        {
            Out32(SIO_INDEX, D2EC_INDEX);
            Out32(SIO_DATA, reg);
            Out32(SIO_INDEX, D2EC_DATA);
            // The value comes from whatever port 0x4F returns. Nothing checks it.
            return Inp32(SIO_DATA);
        }

        /// <summary>通过 4E/4F 直读 EC RAM (16位地址)</summary>
        public uint EC_Get_Ram_Byte_4E4F(uint addr)
        {
            // For example, addr 0xC480 writes 0xC4 to register 0x11, then 0x80 to 0x10, then reads
            // register 0x12. The byte casts drop any bits above 0xFFFF, and the returned uint is
            // always between 0 and 255.
            D2ecWrite(D2EC_ADDR_HIGH, (byte)(addr >> 8));
            D2ecWrite(D2EC_ADDR_LOW, (byte)addr);
            return D2ecRead(D2EC_RAM_DATA);
        }

        /// <summary>通过 4E/4F 直写 EC RAM (16位地址)</summary>
        public void EC_Set_Ram_Byte_4E4F(uint addr, byte value)
        {
            D2ecWrite(D2EC_ADDR_HIGH, (byte)(addr >> 8));
            D2ecWrite(D2EC_ADDR_LOW, (byte)addr);
            // Writing to the data register after both address bytes is what stores the value.
            D2ecWrite(D2EC_RAM_DATA, value);
        }
    }
}
