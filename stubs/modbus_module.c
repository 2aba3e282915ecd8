/*
 * Stand-in for the 4-input/4-output I/O module and its serial line, a device that is not on
 * these machines. It opens a pseudo-terminal pair, links the program's side to a port name that
 * Mono's SerialPort.GetPortNames() lists, and keeps that side open itself as well, so that the
 * program can close and reopen the port without hanging up the line. It speaks Modbus RTU for
 * the frames the test program sends, from its own state, and prints each frame it gets and sends.
 *
 * usage: modbus_module [port] [inputs] [baud code]
 *   port       the link to create, default /dev/ttyACM0
 *   inputs     the four inputs as bits 0 to 3, e.g. 5 or 0x5 (default 0); a new value typed on
 *              standard input changes them while it runs
 *   baud code  0-7: 1200, 2400, 4800, 9600, 19200, 38400, 57600, 115200 with no parity,
 *              8-15: the same rates with even parity; default 3 (9600, no parity)
 * It answers only while the program's side of the line is set to that speed and parity.
 */
#include <poll.h>
#include <pty.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

#define HARDWARE_TYPE 0x0044
#define HARDWARE_VER  0x0010
#define SOFTWARE_VER  0x0012

static const speed_t speeds[8] = { B1200, B2400, B4800, B9600, B19200, B38400, B57600, B115200 };

static const char *link_path = "/dev/ttyACM0";
static int master, slave;
static unsigned char address = 1, baud_code = 3, inputs, outputs;

static unsigned crc16(const unsigned char *p, int n)
{
    unsigned crc = 0xFFFF;
    int i;

    while (n-- > 0) {
        crc ^= *p++;
        for (i = 0; i < 8; i++)
            crc = (crc & 1) ? (crc >> 1) ^ 0xA001 : crc >> 1;
    }
    return crc;
}

static void print_frame(const char *what, const unsigned char *p, int n)
{
    printf("%s", what);
    while (n-- > 0)
        printf(" %02X", *p++);
    printf("\n");
}

/* A real module hears only frames sent at its own speed and parity. */
static int line_matches(void)
{
    struct termios t;

    if (tcgetattr(slave, &t) < 0)
        return 0;
    return cfgetospeed(&t) == speeds[baud_code & 7]
        && (t.c_cflag & (PARENB | PARODD)) == (baud_code >= 8 ? PARENB : 0);
}

static void send_reply(unsigned char *p, int n)
{
    unsigned crc = crc16(p, n);

    p[n] = crc & 0xFF;
    p[n + 1] = crc >> 8;
    print_frame("tx", p, n + 2);
    if (write(master, p, n + 2) != n + 2)
        perror("write");
}

static void handle_frame(const unsigned char *rx, int n)
{
    unsigned char tx[8];
    int reg, value;

    print_frame("rx", rx, n);
    if (!line_matches()) {
        printf("   not at this module's speed and parity: no answer\n");
        return;
    }
    if (n < 4 || crc16(rx, n - 2) != (unsigned)(rx[n - 2] | rx[n - 1] << 8)) {
        printf("   bad CRC: no answer\n");
        return;
    }
    reg = rx[2] << 8 | rx[3];
    if (rx[0] == 0 && rx[1] == 0xA1) {           /* identify: one register, sent to address 0 */
        switch (reg) {
        case 5000: value = address; break;
        case 5001: value = baud_code; break;
        case 6000: value = HARDWARE_TYPE; break;
        case 6001: value = HARDWARE_VER; break;
        case 6002: value = SOFTWARE_VER; break;
        default: return;
        }
        tx[0] = address; tx[1] = 0x03; tx[2] = 0x02; tx[3] = value >> 8; tx[4] = value & 0xFF;
        send_reply(tx, 5);
        return;
    }
    if (rx[0] != address)
        return;
    switch (rx[1]) {
    case 0x01:                                    /* read outputs */
    case 0x02:                                    /* read inputs */
        tx[0] = address; tx[1] = rx[1]; tx[2] = 0x01;
        tx[3] = rx[1] == 0x01 ? outputs : inputs;
        send_reply(tx, 4);
        break;
    case 0x05:                                    /* write one output */
        if (rx[4] == 0xFF)
            outputs |= 1 << (rx[3] & 3);
        else
            outputs &= ~(1 << (rx[3] & 3));
        memcpy(tx, rx, 6);
        send_reply(tx, 6);
        break;
    case 0x0F:                                    /* write all outputs */
        outputs = rx[7] & 0x0F;
        memcpy(tx, rx, 6);
        send_reply(tx, 6);
        break;
    case 0x06:                                    /* write address or baud code */
        if (reg != 5000 && reg != 5001)
            return;
        memcpy(tx, rx, 6);
        send_reply(tx, 6);
        if (reg == 5000)
            address = rx[5];
        else
            baud_code = rx[5];
        printf("   now address %d, baud code %d\n", address, baud_code);
        break;
    }
}

static void on_signal(int sig)
{
    unlink(link_path);
    _exit(0);
}

int main(int argc, char **argv)
{
    struct pollfd fds[2];
    struct termios t;
    unsigned char frame[256];
    char line[64];
    int n, k;

    if (argc > 1)
        link_path = argv[1];
    if (argc > 2)
        inputs = strtol(argv[2], NULL, 0) & 0x0F;
    if (argc > 3)
        baud_code = strtol(argv[3], NULL, 0) & 0x0F;
    setvbuf(stdout, NULL, _IOLBF, 0);

    if (openpty(&master, &slave, NULL, NULL, NULL) < 0) {
        perror("openpty");
        return 1;
    }
    tcgetattr(slave, &t);
    cfmakeraw(&t);
    tcsetattr(slave, TCSANOW, &t);
    unlink(link_path);
    if (symlink(ttyname(slave), link_path) < 0) {
        perror(link_path);
        return 1;
    }
    signal(SIGINT, on_signal);
    signal(SIGTERM, on_signal);
    printf("module on %s (%s): address %d, baud code %d, inputs 0x%X\n",
           link_path, ttyname(slave), address, baud_code, inputs);

    fds[0].fd = master;
    fds[0].events = POLLIN;
    fds[1].fd = 0;
    fds[1].events = POLLIN;
    for (;;) {
        if (poll(fds, 2, -1) < 0)
            continue;
        if (fds[1].revents) {                     /* a new input pattern typed on stdin */
            k = read(0, line, sizeof line - 1);
            if (k <= 0) {
                fds[1].fd = -1;
            } else {
                line[k] = 0;
                inputs = strtol(line, NULL, 0) & 0x0F;
                printf("   inputs now 0x%X\n", inputs);
            }
        }
        if (fds[0].revents & POLLIN) {            /* a frame ends at a 20 ms gap */
            n = read(master, frame, sizeof frame);
            while (n > 0 && n < (int)sizeof frame && poll(fds, 1, 20) > 0) {
                k = read(master, frame + n, sizeof frame - n);
                if (k <= 0)
                    break;
                n += k;
            }
            if (n > 0)
                handle_frame(frame, n);
        }
    }
}
