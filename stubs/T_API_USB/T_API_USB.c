/*
 * Stand-in for the writer's USB driver (T_API_USB.dll) and for the writer behind it.
 * The real device and its driver cannot be had here; this library answers T_USB's DllImports
 * the way ../shared/writer.md describes, keeping everything in memory for the life of the
 * process: a new start is a fresh, erased writer. Mono loads it as libT_API_USB.so.
 * Setting WRITER_ABSENT in the environment makes the writer unplugged.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

#define HANDLE      0x1801u
#define FLASH_SIZE  0x100000
#define QUEUE_SIZE  0x40000
#define IMAGE_START 0x010000
#define IMAGE_END   0x01A000
#define TARGET_SIZE 0x10000

static int ready;
static uint32_t open_handle;
static uint8_t flash[FLASH_SIZE];
static uint8_t queue[QUEUE_SIZE];
static uint32_t queue_len;
static uint32_t counter;
static uint8_t buzzer;
static uint8_t target[TARGET_SIZE];
static int target_programmed;

/* The writer's own PIC, reached through USBCommand. */
static int pic_pin;
static uint32_t pic_pc;
static uint16_t pic_program[0x2000];
static uint16_t pic_config[0x100];
static uint8_t pic_eeprom[0x100];
static uint16_t pic_latch[8];
static uint8_t pic_latched;
static uint16_t pic_data;
static int pic_data_memory;
static uint8_t pic_pending;

static void pic_erase(void)
{
    for (int i = 0; i < 0x2000; i++) pic_program[i] = 0x3FFF;
    for (int i = 0; i < 0x100; i++) pic_config[i] = 0x3FFF;
    memset(pic_eeprom, 0xFF, sizeof pic_eeprom);
}

static void start(void)
{
    if (ready) return;
    memset(flash, 0xFF, sizeof flash);
    memset(target, 0xFF, sizeof target);
    pic_erase();
    ready = 1;
}

static int absent(void)
{
    return getenv("WRITER_ABSENT") != NULL;
}

static uint32_t address24(const uint8_t *f)
{
    return ((uint32_t)f[1] << 16 | (uint32_t)f[2] << 8 | f[3]) % FLASH_SIZE;
}

static uint32_t big16(uint32_t a)
{
    return (uint32_t)flash[a] << 8 | flash[a + 1];
}

static void flash_write(uint32_t a, const uint8_t *data, int n)
{
    for (int i = 0; i < n; i++) flash[(a + i) % FLASH_SIZE] = data[i];
}

static int table_loaded(void)
{
    return flash[0x01A202] == 0x06;
}

static uint32_t table_count(void)
{
    return (uint32_t)flash[0x01A204] << 24 | (uint32_t)flash[0x01A205] << 16 | big16(0x01A206);
}

/* Each answered frame leaves one 64-byte report in the read queue. */
static void push(const uint8_t *r)
{
    if (queue_len + 64 > QUEUE_SIZE) return;
    memcpy(queue + queue_len, r, 64);
    queue_len += 64;
}

static void frame(const uint8_t *f)
{
    uint8_t r[64];
    uint8_t cmd = f[0];
    uint8_t status = 0;
    uint32_t a = address24(f);
    int ack = 0;                        /* where the command and status bytes go */
    int zero = 1;
    for (int i = 0; i < 8; i++) if (f[i]) zero = 0;
    if (zero || cmd == 0x90 || cmd == 0x91) return;
    memset(r, 0, sizeof r);

    switch (cmd) {
    case 0x43:
        if (a == 0x01A100) {
            memset(flash, 0xFF, sizeof flash);
            counter = 0;
        }
        flash_write(a, f + 4, 4);
        break;
    case 0x42:
        flash_write(a, f + 4, 2);
        break;
    case 0x29:
        flash_write(IMAGE_START + ((uint32_t)f[1] << 8 | f[2]), f + 3, 4);
        break;
    case 0x41:
    case 0x2B:
        ack = f[4] > 62 ? 62 : f[4];
        for (int i = 0; i < ack; i++) r[i] = flash[(a + i) % FLASH_SIZE];
        break;
    case 0x28:
    case 0x24:
        break;
    case 0x15:
        buzzer = f[1];
        r[2] = buzzer;
        break;
    case 0x11:
        r[2] = 0x39;                    /* PIC firmware 3.39 */
        r[3] = 0x03;
        r[4] = flash[0x01A103];
        r[5] = flash[0x01A104];
        r[6] = flash[0x01A100];
        r[7] = flash[0x01A101];
        r[8] = 100;                     /* PCB 1.00 */
        r[10] = 0x01;                   /* serial number 0001 */
        r[12] = buzzer;
        r[13] = flash[0x01A111] == 0x00 ? 0x04 : 0;
        break;
    case 0x67: {
        uint32_t count = table_count();
        r[0] = counter & 0xFF;
        r[1] = counter >> 8 & 0xFF;
        r[2] = table_loaded() ? 0 : 1;
        r[3] = flash[0x01A201];
        r[4] = count & 0xFF;
        r[5] = count >> 8 & 0xFF;
        for (int k = 0; k < 4; k++) {
            uint32_t v = big16((0x080000 + k * 0x020000 + 2 * counter) % FLASH_SIZE);
            r[6 + 2 * k] = v & 0xFF;
            r[7 + 2 * k] = v >> 8;
        }
        for (int k = 0; k < 2; k++) {
            uint32_t v = big16(0x01A300 + 2 * k);
            r[14 + 2 * k] = v & 0xFF;
            r[15 + 2 * k] = v >> 8;
        }
        ack = 22;
        break;
    }
    case 0x3E:
        if (table_loaded() && counter >= table_count()) {
            status = 0xFF;
            break;
        }
        memcpy(target, flash + IMAGE_START, IMAGE_END - IMAGE_START);
        target_programmed = 1;
        if (table_loaded()) counter++;
        break;
    case 0x52:
        if (!target_programmed || memcmp(target, flash + IMAGE_START, IMAGE_END - IMAGE_START) != 0)
            status = 0xFF;
        break;
    case 0x93: {
        uint32_t w = ((uint32_t)f[3] << 8 | f[4]) * 2 % TARGET_SIZE;
        target[w] = f[6];
        target[w + 1] = f[5];
        break;
    }
    case 0x92: {
        uint32_t w = ((uint32_t)f[3] << 8 | f[4]) * 2 % TARGET_SIZE;
        /* This report gives the word where the status would be: [1] low, [2] high. */
        status = target[w];
        r[2] = target[w + 1];
        break;
    }
    default:
        status = 0xFF;
        break;
    }
    r[ack] = cmd;
    r[ack + 1] = status;
    push(r);
}

/* In-circuit serial programming of the writer's own PIC. */
static uint16_t pic_read(void)
{
    if (pic_pending == 0x05) return pic_eeprom[pic_pc & 0xFF];
    if (pic_pc < 0x2000) return pic_program[pic_pc];
    if (pic_pc < 0x2100) return pic_config[pic_pc - 0x2000];
    return 0x3FFF;
}

static void pic_store(uint32_t pc, uint16_t word)
{
    if (pc < 0x2000) pic_program[pc] = word;
    else if (pc < 0x2100) pic_config[pc - 0x2000] = word;
}

static void pic_command(uint8_t c)
{
    pic_pending = 0;
    switch (c) {
    case 0x00: case 0x02: case 0x03: case 0x04: case 0x05:
        pic_pending = c;
        break;
    case 0x06:
        pic_pc = (pic_pc + 1) & 0x3FFF;
        break;
    case 0x08:
        if (pic_data_memory) pic_eeprom[pic_pc & 0xFF] = pic_data & 0xFF;
        else pic_store(pic_pc, pic_data);
        pic_latched = 0;
        break;
    case 0x18:
        for (int i = 0; i < 8; i++)
            if (pic_latched & 1 << i) pic_store((pic_pc & ~7u) + i, pic_latch[i]);
        pic_latched = 0;
        break;
    case 0x1F:
        pic_erase();
        break;
    }
}

static void pic_load(uint16_t frame_word)
{
    uint16_t word = frame_word >> 1 & 0x3FFF;
    if (pic_pending == 0x00) {
        pic_pc = 0x2000;
        pic_data = word;
        pic_data_memory = 0;
    } else if (pic_pending == 0x02) {
        pic_data = word;
        pic_data_memory = 0;
        pic_latch[pic_pc & 7] = word;
        pic_latched |= 1 << (pic_pc & 7);
    } else if (pic_pending == 0x03) {
        pic_data = word & 0xFF;
        pic_data_memory = 1;
    }
    pic_pending = 0;
}

uint32_t USBInit(void)
{
    start();
    return 0;
}

uint32_t USBOpen(uint32_t vendor, uint32_t product, uint32_t rd, uint32_t wr)
{
    (void)rd;
    (void)wr;
    start();
    if (absent() || vendor != 0x18B6 || product != 0x1801) return 0;
    open_handle = HANDLE;
    return open_handle;
}

int USBCheck(uint32_t h)
{
    return h != 0 && h == open_handle && !absent();
}

uint32_t USBClose(uint32_t h)
{
    if (h == open_handle) open_handle = 0;
    return 0;
}

uint32_t USBWrite(uint32_t h, const uint8_t *buf, uint32_t n, uint32_t wait)
{
    (void)wait;
    if (!USBCheck(h)) return 0;
    for (uint32_t i = 0; i + 8 <= n; i += 8) frame(buf + i);
    return n;
}

uint32_t USBReadBufferSize(uint32_t h)
{
    return USBCheck(h) ? queue_len : 0;
}

uint32_t USBRead(uint32_t h, uint8_t *buf, uint32_t n)
{
    if (!USBCheck(h)) return 0;
    if (n > queue_len) n = queue_len;
    memcpy(buf, queue, n);
    memmove(queue, queue + n, queue_len - n);
    queue_len -= n;
    return n;
}

/* buf[0]: 1 programming pin (buf[1] set or clear), 2 a 6-bit command (buf[1]),
 * 3 a 16-bit data frame sent (buf[1] low, buf[2] high), 4 a 16-bit frame read back
 * into the read queue, low byte first. */
uint32_t USBCommand(uint32_t h, const uint8_t *buf, uint32_t n)
{
    if (!USBCheck(h) || n < 1) return 0;
    if (buf[0] == 1 && n >= 2) {
        pic_pin = buf[1] != 0;
        pic_pc = 0;
        pic_pending = 0;
        pic_latched = 0;
    } else if (!pic_pin) {
        return 0;
    } else if (buf[0] == 2 && n >= 2) {
        pic_command(buf[1] & 0x3F);
    } else if (buf[0] == 3 && n >= 3) {
        pic_load((uint16_t)(buf[1] | buf[2] << 8));
    } else if (buf[0] == 4 && queue_len + 2 <= QUEUE_SIZE) {
        uint16_t f = (uint16_t)(pic_read() << 1);
        pic_pending = 0;
        queue[queue_len++] = f & 0xFF;
        queue[queue_len++] = f >> 8;
    }
    return n;
}
