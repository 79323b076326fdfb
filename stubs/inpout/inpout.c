/*
 * 替身 (stand-in): 端口I/O驱动 inpoutx64.dll 和它背后的 ITE EC 芯片。
 * 真驱动和 EC 在这里拿不到；本文件编译成 libinpoutx64.so，导出同名的 Inp32/Out32，
 * 后面是一个简单的 EC 替身，内存放在一个共享映射的文件里:
 *   INPOUT_EC_IMAGE  镜像文件路径 (默认: 工作目录下的 ec-image.bin，不存在时建立并填 0)
 *                    0x00000-0x0FFFF  EC 地址空间 (64 KiB)
 *                    0x10000-0x1FFFF  SIO: 256 个 LDN x 256 个寄存器
 *   INPOUT_EC_LEGACY=1  旧 EC: 不应答双地址 (Base + Offset) 命令
 * 应答的端口:
 *   ACPI EC 命令/数据 0x66/0x62, 0x6C/0x68, 0x6D/0x6A, 0x666/0x662, 0x66C/0x668:
 *     0x80/0x81 offset n       -> EC RAM 0xC400 + n
 *     0x88/0x89 base b offset n -> EC RAM ((0xC0 | b) << 8) + n
 *   0x4E/0x4F: SIO 寄存器 0x2E 选 D2EC 寄存器，0x2F 读写它；D2EC 0x11/0x10 地址高/低字节，0x12 数据
 *   0x2E/0x2F: SIO 配置 (0x87 0x87 进入，0x07 选 LDN，寄存器 0x02 写 0x02 退出)
 * 其他端口读到 0xFF，写入被丢弃。
 */
#include <fcntl.h>
#include <stdlib.h>
#include <string.h>
#include <sys/mman.h>
#include <sys/stat.h>
#include <unistd.h>

#define EC_SPACE 0x10000
#define SIO_SPACE 0x10000
#define IMAGE_SIZE (EC_SPACE + SIO_SPACE)

static unsigned char *image;
static unsigned char dummy[IMAGE_SIZE];

static unsigned char *mem(void)
{
    if (!image) {
        const char *path = getenv("INPOUT_EC_IMAGE");
        int fd = open(path && *path ? path : "ec-image.bin", O_RDWR | O_CREAT, 0644);
        struct stat st;
        if (fd >= 0 && fstat(fd, &st) == 0 && (st.st_size >= IMAGE_SIZE || ftruncate(fd, IMAGE_SIZE) == 0))
            image = mmap(NULL, IMAGE_SIZE, PROT_READ | PROT_WRITE, MAP_SHARED, fd, 0);
        if (fd >= 0) close(fd);
        if (!image || image == MAP_FAILED) image = dummy;
    }
    return image;
}

/* ACPI EC: 每个命令/数据端口对一份状态 */
struct acpi_ec {
    unsigned short cmd, data;
    unsigned char command, nargs, args[3];
    unsigned char out, obf;
};

static struct acpi_ec ecs[] = {
    {0x66, 0x62}, {0x6C, 0x68}, {0x6D, 0x6A}, {0x666, 0x662}, {0x66C, 0x668},
};

static struct {
    unsigned char index, d2ec_index, addr_high, addr_low;
} d2ec;

static struct {
    unsigned char keys, config, index, ldn;
} sio;

static struct acpi_ec *find_ec(unsigned short port)
{
    for (unsigned i = 0; i < sizeof ecs / sizeof ecs[0]; i++)
        if (ecs[i].cmd == port || ecs[i].data == port) return &ecs[i];
    return NULL;
}

static int legacy(void)
{
    const char *v = getenv("INPOUT_EC_LEGACY");
    return v && strcmp(v, "1") == 0;
}

static void ec_command(struct acpi_ec *ec, unsigned char command)
{
    ec->obf = 0;
    ec->nargs = 0;
    ec->command = command;
    if ((command == 0x88 || command == 0x89) && legacy()) ec->command = 0;
}

static void ec_data(struct acpi_ec *ec, unsigned char value)
{
    unsigned char *m = mem();
    ec->args[ec->nargs++] = value;
    switch (ec->command) {
    case 0x80:
        ec->out = m[0xC400 + ec->args[0]];
        ec->obf = 1;
        ec->command = 0;
        break;
    case 0x81:
        if (ec->nargs < 2) return;
        m[0xC400 + ec->args[0]] = ec->args[1];
        ec->command = 0;
        break;
    case 0x88:
        if (ec->nargs < 2) return;
        ec->out = m[((0xC0 | ec->args[0]) << 8) + ec->args[1]];
        ec->obf = 1;
        ec->command = 0;
        break;
    case 0x89:
        if (ec->nargs < 3) return;
        m[((0xC0 | ec->args[0]) << 8) + ec->args[1]] = ec->args[2];
        ec->command = 0;
        break;
    }
    if (ec->command == 0) ec->nargs = 0;
}

static unsigned char *sio_reg(void)
{
    return &mem()[EC_SPACE + sio.ldn * 256 + sio.index];
}

short Inp32(short port_address)
{
    unsigned short port = (unsigned short)port_address;
    struct acpi_ec *ec = find_ec(port);
    if (ec && port == ec->cmd) return ec->obf ? 0x01 : 0x00;
    if (ec) {
        ec->obf = 0;
        return ec->out;
    }
    if (port == 0x4F && d2ec.index == 0x2F && d2ec.d2ec_index == 0x12)
        return mem()[(d2ec.addr_high << 8) | d2ec.addr_low];
    if (port == 0x2F && sio.config) return sio.index == 0x07 ? sio.ldn : *sio_reg();
    return 0xFF;
}

void Out32(short port_address, short data)
{
    unsigned short port = (unsigned short)port_address;
    unsigned char value = (unsigned char)data;
    struct acpi_ec *ec = find_ec(port);
    if (ec && port == ec->cmd) ec_command(ec, value);
    else if (ec) ec_data(ec, value);
    else if (port == 0x4E) d2ec.index = value;
    else if (port == 0x4F && d2ec.index == 0x2E) d2ec.d2ec_index = value;
    else if (port == 0x4F && d2ec.index == 0x2F) {
        if (d2ec.d2ec_index == 0x10) d2ec.addr_low = value;
        else if (d2ec.d2ec_index == 0x11) d2ec.addr_high = value;
        else if (d2ec.d2ec_index == 0x12) mem()[(d2ec.addr_high << 8) | d2ec.addr_low] = value;
    }
    else if (port == 0x2E && !sio.config) {
        sio.keys = value == 0x87 ? sio.keys + 1 : 0;
        if (sio.keys == 2) sio.config = 1, sio.keys = 0;
    }
    else if (port == 0x2E) sio.index = value;
    else if (port == 0x2F && sio.config) {
        if (sio.index == 0x07) sio.ldn = value;
        else if (sio.index == 0x02 && value == 0x02) sio.config = 0;
        else *sio_reg() = value;
    }
}
