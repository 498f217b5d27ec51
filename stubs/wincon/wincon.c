/* Stand-in for the WinCon-8000 controller's native libraries WinconSDK.dll, UARTCE.dll and
 * I7000CE.dll, which exist only on the controller. Not the maker's code: each entry point is
 * worked out from the calls of Wincon.Wcon (src/Demo_I7017/CPP/ChinaWinCon.cs). The modules in
 * the slots and their inputs come from a rack file (WINCON_RACK, else rack.txt); outputs and
 * settings live in memory. Built by Directory.Build.targets as WinconSDK.dll, with UARTCE.dll and
 * I7000CE.dll as links to it, so the three share one state. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef unsigned char BYTE;
typedef unsigned short WORD;
typedef unsigned int DWORD;

struct slot
{
    char name[10];
    int type, format;
    DWORD di, dout;
    double ai[8], cnt[8], base[8], freq[8];
    float ao[8], startup[8];
    int mode[8], lowpass[8], run[3];
    short hex_v[8], hex_c[8], freq_cfg[6], xor_reg, eep_on, eep_word[256][2];
};

static struct slot slots[8];
static char os_text[40], sdk_text[40];
static BYTE serial[8], eep[64][256], com_open[256], slot87, card_slot[256];
static int h_slot, h_ch, h_gain, wdt_on, wdt_event;
static DWORD wdt_ms, wdt_start;
static struct timespec t0;

static struct slot *at(int slot) { return (&slots[slot & 7]); }
static struct slot *used(int slot) { return ((slot >= 0 && slot < 8 && slots[slot].name[0]) ? &slots[slot] : NULL); }
static int is_card(int slot, const char *name) { return (used(slot) && strcmp(slots[slot].name, name) == 0); }
static DWORD count(struct slot *s, int ch) { return ((DWORD)(long long)(s->cnt[ch & 7] - s->base[ch & 7])); }
static void clear_count(struct slot *s, int ch) { s->base[ch & 7] = s->cnt[ch & 7]; }
static struct slot *module87(BYTE port) { return (com_open[port] ? used(slot87) : NULL); }

static int hex2(const char *p)
{
    char h[3] = {p[0], p[1], 0};
    return ((int)strtol(h, NULL, 16));
}

static void read_list(char *p, double *v)
{
    for (int i = 0; i < 8; i++)
    {
        char *end;
        double x = strtod(p, &end);
        if (end == p)
            break;
        v[i] = x;
        p = end;
    }
}

static void text(char *dst, char *p)
{
    snprintf(dst, 40, "%s", p);
    for (int n = strlen(dst); n > 0 && (dst[n - 1] == ' ' || dst[n - 1] == '\t'); n--)
        dst[n - 1] = 0;
}

__attribute__((constructor)) static void load_rack(void)
{
    const char *path = getenv("WINCON_RACK");
    char line[512], key[16];
    int n, m, s;
    FILE *f = fopen(path ? path : "rack.txt", "r");

    clock_gettime(CLOCK_MONOTONIC, &t0);
    memset(eep, 0xFF, sizeof(eep));
    while (f && fgets(line, sizeof(line), f))
    {
        line[strcspn(line, "#\r\n")] = 0;
        if (sscanf(line, "%15s %n", key, &n) < 1)
            continue;
        if (strcmp(key, "os") == 0)
            text(os_text, line + n);
        else if (strcmp(key, "sdk") == 0)
            text(sdk_text, line + n);
        else if (strcmp(key, "serial") == 0)
            for (int i = 0; i < 8 && line[n + 2 * i + 1]; i++)
                serial[i] = (BYTE)hex2(line + n + 2 * i);
        else if (sscanf(line + n, "%d%n", &s, &m) == 1 && s >= 0 && s < 8)
        {
            char *p = line + n + m;
            if (strcmp(key, "slot") == 0)
                sscanf(p, "%9s %x %x", slots[s].name, &slots[s].type, &slots[s].format);
            else if (strcmp(key, "di") == 0)
                slots[s].di = (DWORD)strtoul(p, NULL, 0);
            else if (strcmp(key, "ai") == 0)
                read_list(p, slots[s].ai);
            else if (strcmp(key, "cnt") == 0)
                read_list(p, slots[s].cnt);
            else if (strcmp(key, "freq") == 0)
                read_list(p, slots[s].freq);
        }
    }
    if (f)
        fclose(f);
}

/* ---- WinconSDK.dll: system, EEPROM, watchdog ---- */
void GetOSversion(char *buf) { snprintf(buf, 40, "%s", os_text); }
void GetSDKversion(char *buf) { snprintf(buf, 40, "%s", sdk_text); }
short GetNameOfModule(int slot, char *buf)
{
    struct slot *s = used(slot);
    snprintf(buf, 10, "%s", s ? s->name : "");
    return (s ? 0 : -1);
}
short GetSystemSerialNumber(BYTE *buf) { memcpy(buf, serial, 8); return (0); }
short GetModuleType(int slot) { return (used(slot) ? (short)slots[slot].type : 0); }
DWORD GetTimeTicks(void)
{
    struct timespec t;
    clock_gettime(CLOCK_MONOTONIC, &t);
    return ((DWORD)((t.tv_sec - t0.tv_sec) * 1000 + (t.tv_nsec - t0.tv_nsec) / 1000000));
}
DWORD GetSlotAddr(int slot) { return (0x1000 + slot * 0x100); }
void ChangeSlotTo87K(BYTE slot) { slot87 = slot; }

BYTE ReadEEP(int block, int offset) { return (eep[block & 63][offset & 255]); }
void WriteEEP(int block, int offset, BYTE data) { eep[block & 63][offset & 255] = data; }

void EnableWDT(DWORD ms) { wdt_on = 1; wdt_ms = ms; wdt_start = GetTimeTicks(); }
void EnableOSWDT(DWORD ms) { EnableWDT(ms); }
void DisableWDT(void) { wdt_on = 0; }
void DisableOSWDT(void) { wdt_on = 0; }
void WatchDogReset(void) { wdt_start = GetTimeTicks(); }
void WatchDogTimeOutType(int type) { }
void ClearWDTSWEven(void) { wdt_event = 0; wdt_start = GetTimeTicks(); }
int WatchDogSWEven(void)
{
    if (wdt_on && GetTimeTicks() - wdt_start >= wdt_ms)
        wdt_event = 1;
    return (wdt_event);
}

/* ---- parallel DI/DO cards ---- */
BYTE DI_8(int slot) { return ((BYTE)at(slot)->di); }
WORD DI_16(int slot) { return ((WORD)at(slot)->di); }
DWORD DI_32(int slot) { return (at(slot)->di); }
int DI_8_BW(int slot, int bit) { return ((at(slot)->di >> (bit & 7)) & 1); }
int DI_16_BW(int slot, int bit) { return ((at(slot)->di >> (bit & 15)) & 1); }
int DI_32_BW(int slot, int bit) { return ((at(slot)->di >> (bit & 31)) & 1); }

static void set_bit(int slot, int bit, int on)
{
    if (on)
        at(slot)->dout |= 1u << (bit & 31);
    else
        at(slot)->dout &= ~(1u << (bit & 31));
}
void DO_8(int slot, BYTE v) { at(slot)->dout = v; }
void DO_16(int slot, WORD v) { at(slot)->dout = v; }
void DO_32(int slot, DWORD v) { at(slot)->dout = v; }
void DIO_DO_8(int slot, BYTE v) { at(slot)->dout = v; }
void DIO_DO_16(int slot, WORD v) { at(slot)->dout = v; }
void DO_8_BW(int slot, int bit, int on) { set_bit(slot, bit & 7, on); }
void DO_16_BW(int slot, int bit, int on) { set_bit(slot, bit & 15, on); }
void DO_32_BW(int slot, int bit, int on) { set_bit(slot, bit, on); }
void DIO_DO_8_BW(int slot, int bit, int on) { set_bit(slot, bit & 7, on); }
void DIO_DO_16_BW(int slot, int bit, int on) { set_bit(slot, bit & 15, on); }
BYTE DO_8_RB(int slot) { return ((BYTE)at(slot)->dout); }
WORD DO_16_RB(int slot) { return ((WORD)at(slot)->dout); }
DWORD DO_32_RB(int slot) { return (at(slot)->dout); }
BYTE DIO_DO_8_RB(int slot) { return ((BYTE)at(slot)->dout); }
WORD DIO_DO_16_RB(int slot) { return ((WORD)at(slot)->dout); }

/* ---- I-8024 analog output, I-8017H analog input ---- */
void I8024_Initial(int slot)
{
    memset(at(slot)->hex_v, 0, sizeof(at(slot)->hex_v));
    memset(at(slot)->hex_c, 0, sizeof(at(slot)->hex_c));
}
void I8024_VoltageHexOut(int slot, int ch, short code) { at(slot)->hex_v[ch & 7] = code; }
void I8024_CurrentHexOut(int slot, int ch, short code) { at(slot)->hex_c[ch & 7] = code; }
short I8024_VoltageHexOutReadBack(int slot, int ch) { return (at(slot)->hex_v[ch & 7]); }
short I8024_CurrentHexOutReadBack(int slot, int ch) { return (at(slot)->hex_c[ch & 7]); }

void Init_8017H(int slot) { h_slot = slot & 7; }
void Set_8017H_Channel_Gain_Mode(int slot, int ch, short gain, short mode) { h_slot = slot & 7; h_ch = ch & 7; h_gain = gain; }
void Set_8017H_LED(int slot, WORD led) { }
short Get_AD_HValue(void)
{
    static const double range[5] = {10, 5, 2.5, 1.25, 20};
    double code = slots[h_slot].ai[h_ch] / range[(h_gain >= 0 && h_gain < 5) ? h_gain : 0] * 32768;
    return ((short)(code > 32767 ? 32767 : code < -32768 ? -32768 : code));
}

/* ---- I-8090 encoder card, I-8091 motion card: card numbers bound to slots ---- */
static struct slot *card(BYTE no) { return (&slots[card_slot[no]]); }
static BYTE registration(BYTE no, int slot, const char *name)
{
    if (!is_card(slot, name))
        return (0);
    card_slot[no] = (BYTE)slot;
    return (1);
}
BYTE i8090_REGISTRATION(BYTE no, int slot) { return (registration(no, slot, "8090")); }
void i8090_RESET_ENCODER32(BYTE no, BYTE axis) { clear_count(card(no), axis); }
void i8090_RESET_ENCODER(BYTE no, BYTE axis) { i8090_RESET_ENCODER32(no, axis); }
void i8090_INIT_CARD(BYTE no, BYTE x_mode, BYTE y_mode, BYTE z_mode) { memcpy(card(no)->base, card(no)->cnt, sizeof(card(no)->cnt)); }
int i8090_GET_ENCODER32(BYTE no, BYTE axis) { return ((int)count(card(no), axis)); }
WORD i8090_GET_ENCODER(BYTE no, BYTE axis) { return ((WORD)i8090_GET_ENCODER32(no, axis)); }
BYTE i8090_GET_INDEX(BYTE no) { return ((BYTE)(card(no)->di & 7)); }
void i8090_ENCODER32_ISR(BYTE no) { }

BYTE i8091_REGISTRATION(BYTE no, int slot) { return (registration(no, slot, "8091")); }
BYTE i8091_LIMIT_X(BYTE no) { return ((BYTE)card(no)->di); }
BYTE i8091_LIMIT_Y(BYTE no) { return ((BYTE)(card(no)->di >> 8)); }
BYTE i8091_IS_X_STOP(BYTE no) { return (!card(no)->run[1]); }
BYTE i8091_IS_Y_STOP(BYTE no) { return (!card(no)->run[2]); }
void i8091_WAIT_X(BYTE no) { }
void i8091_WAIT_Y(BYTE no) { }
void i8091_SET_VAR(BYTE no, BYTE dda_cycle, BYTE acc_dec, WORD low_speed, WORD high_speed) { }
void i8091_SET_DEFDIR(BYTE no, BYTE dir_x, BYTE dir_y) { }
void i8091_SET_MODE(BYTE no, BYTE mode_x, BYTE mode_y) { }
void i8091_SET_SERVO_ON(BYTE no, BYTE on_x, BYTE on_y) { }
void i8091_SET_NC(BYTE no, BYTE sw) { }
void i8091_STOP_X(BYTE no) { card(no)->run[1] = 0; }
void i8091_STOP_Y(BYTE no) { card(no)->run[2] = 0; }
void i8091_STOP_ALL(BYTE no) { card(no)->run[1] = card(no)->run[2] = 0; }
void i8091_EMG_STOP(BYTE no) { i8091_STOP_ALL(no); }
void i8091_RESET_SYSTEM(BYTE no) { i8091_STOP_ALL(no); }
void i8091_SLOW_DOWN(BYTE no, BYTE axis) { }
void i8091_SLOW_STOP(BYTE no, BYTE axis) { card(no)->run[axis % 3] = 0; }
void i8091_LSP_MOVE(BYTE no, BYTE dir, BYTE axis) { card(no)->run[axis % 3] = 1; }
void i8091_HSP_MOVE(BYTE no, BYTE dir, BYTE axis) { card(no)->run[axis % 3] = 1; }
void i8091_CSP_MOVE(BYTE no, BYTE dir, BYTE axis, WORD speed) { card(no)->run[axis % 3] = 1; }
/* moves of a set length and returns to the origin finish at once */
void i8091_LSP_ORG(BYTE no, BYTE dir, BYTE axis) { }
void i8091_HSP_ORG(BYTE no, BYTE dir, BYTE axis) { }
void i8091_LSP_PULSE_MOVE(BYTE no, BYTE axis, int pulses) { }
void i8091_HSP_PULSE_MOVE(BYTE no, BYTE axis, int pulses) { }
void i8091_INTP_PULSE(BYTE no, short x, short y) { }
void i8091_INTP_LINE(BYTE no, int x, int y) { }
void i8091_INTP_LINE02(BYTE no, int x, int y, WORD speed, BYTE acc_mode) { }
void i8091_INTP_CIRCLE02(BYTE no, int x, int y, BYTE dir, WORD speed, BYTE acc_mode) { }
void i8091_INTP_ARC02(BYTE no, int x, int y, int r, BYTE dir, WORD speed, BYTE acc_mode) { }
BYTE i8091_INTP_STOP(void) { return (1); }

/* ---- I-8080 counter card: 0 done, -1 when the slot holds no 8080 ---- */
#define I8080(slot) struct slot *s = is_card(slot, "8080") ? &slots[slot] : NULL; if (!s) return (-1)
int i8080_InitDriver(int slot) { I8080(slot); return (0); }
int i8080_ReadCntUp(int slot, int ch, DWORD *cnt, WORD *overflow)
{
    I8080(slot);
    *cnt = count(s, ch);
    *overflow = 0;
    return (0);
}
int i8080_ReadCntUpDown(int slot, int ch, DWORD *cnt, WORD *overflow) { return (i8080_ReadCntUp(slot, ch, cnt, overflow)); }
int i8080_ClrCnt(int slot, int ch) { I8080(slot); clear_count(s, ch); return (0); }
int i8080_ReadFreq(int slot, int ch, float *f) { I8080(slot); *f = (float)s->freq[ch & 7]; return (0); }
int i8080_ReadDiXor(int slot, short *di) { I8080(slot); *di = (short)(s->di ^ (WORD)s->xor_reg); return (0); }
int i8080_ReadDiXorLp(int slot, short *di) { return (i8080_ReadDiXor(slot, di)); }
int i8080_ReadXorRegister(int slot, short *v) { I8080(slot); *v = s->xor_reg; return (0); }
int i8080_SetXorRegister(int slot, short v) { I8080(slot); s->xor_reg = v; return (0); }
int i8080_ReadChannelMode(int slot, int ch, short *mode) { I8080(slot); *mode = (short)s->mode[ch & 7]; return (0); }
int i8080_SetChannelMode(int slot, int ch, short mode) { I8080(slot); s->mode[ch & 7] = mode; return (0); }
int i8080_ReadLowPassUs(int slot, int ch, WORD *us) { I8080(slot); *us = (WORD)s->lowpass[ch & 7]; return (0); }
int i8080_SetLowPassUs(int slot, int ch, WORD us) { I8080(slot); s->lowpass[ch & 7] = us; return (0); }
int i8080_ReadFreqConfiguration(int slot, short *at, short *av, short *lt, short *lv, short *ht, short *hv)
{
    I8080(slot);
    *at = s->freq_cfg[0]; *av = s->freq_cfg[1]; *lt = s->freq_cfg[2];
    *lv = s->freq_cfg[3]; *ht = s->freq_cfg[4]; *hv = s->freq_cfg[5];
    return (0);
}
int i8080_SetFreqConfiguration(int slot, short at, short av, short lt, short lv, short ht, short hv)
{
    I8080(slot);
    short v[6] = {at, av, lt, lv, ht, hv};
    memcpy(s->freq_cfg, v, sizeof(v));
    return (0);
}
int i8080_EepWriteEnable(int slot) { I8080(slot); s->eep_on = 1; return (0); }
int i8080_EepWriteDisable(int slot) { I8080(slot); s->eep_on = 0; return (0); }
int i8080_EepWriteWord(int slot, short addr, short hi, short lo)
{
    I8080(slot);
    if (!s->eep_on)
        return (-1);
    s->eep_word[addr & 255][0] = hi;
    s->eep_word[addr & 255][1] = lo;
    return (0);
}
int i8080_EepReadWord(int slot, short addr, short *hi, short *lo)
{
    I8080(slot);
    *hi = s->eep_word[addr & 255][0];
    *lo = s->eep_word[addr & 255][1];
    return (0);
}
void i8080_AutoScan(void) { }

/* ---- UARTCE.dll: COM ports; the 87K module in the slot chosen by ChangeSlotTo87K answers ---- */
WORD Open_Com(BYTE port, DWORD baud, BYTE data, BYTE parity, BYTE stop) { com_open[port] = 1; return (0); }
WORD Close_Com(BYTE port) { com_open[port] = 0; return (0); }
WORD Send_Receive_Cmd(BYTE port, char *cmd, char *result, WORD timeout, WORD checksum, WORD *wt)
{
    struct slot *s = module87(port);
    result[0] = 0;
    if (!s)
        return (1);
    if (cmd[0] == '$' && strcmp(cmd + 3, "M") == 0)
        sprintf(result, "!%.2s%s", cmd + 1, s->name);
    else if (cmd[0] == '$' && strcmp(cmd + 3, "2") == 0)
        sprintf(result, "!%.2s%02X0A%02X", cmd + 1, s->type & 0xFF, s->format & 0xFF);
    else if (cmd[0] == '%' && strlen(cmd) == 11)
    {
        s->type = hex2(cmd + 5);
        s->format = hex2(cmd + 9);
        sprintf(result, "!%.2s", cmd + 3);
    }
    else
        sprintf(result, "?%.2s", cmd + 1);
    return (0);
}

/* ---- I7000CE.dll: I-87K modules; full scale 10 for analog codes and percentages ---- */
#define I87K(w) struct slot *s = module87((BYTE)(w)[0]); if (!s) return (1)
#define CH(c) ((c) & 7)
static DWORD code(double v) { v = v / 10 * 32767; return ((WORD)(short)(int)(v < 0 ? v - 0.5 : v + 0.5)); }
WORD DigitalOut_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); s->dout = w[5]; return (0); }
WORD DigitalBitOut_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); set_bit(slot87, w[7], w[8]); return (0); }
WORD DigitalOutReadBack_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[5] = s->dout; return (0); }
WORD DigitalIn_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[5] = s->di; return (0); }
/* inputs hold steady, so a cleared latch is set again at once by the same inputs */
WORD DigitalInLatch_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[7] = w[5] ? s->di : ~s->di; return (0); }
WORD ClearDigitalInLatch_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); return (0); }
WORD DigitalInCounterRead_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[7] = count(s, w[5]); return (0); }
WORD ClearDigitalInCounter_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); clear_count(s, w[5]); return (0); }

WORD AnalogIn_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); f[0] = (float)s->ai[CH(w[5])]; return (0); }
WORD AnalogInHex_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[7] = code(s->ai[CH(w[5])]); return (0); }
WORD AnalogInFsr_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); f[0] = (float)(s->ai[CH(w[5])] * 10); return (0); }
WORD AnalogInAll_87K(DWORD *w, float *f, char *snd, char *rcv)
{
    I87K(w);
    for (int i = 0; i < 8; i++)
        f[i] = (float)s->ai[i];
    return (0);
}

WORD AnalogOut_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); s->ao[CH(w[5])] = f[0]; return (0); }
WORD AnalogOutHex_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); s->ao[CH(w[5])] = (short)w[7] / 32767.0f * 10; return (0); }
WORD AnalogOutFsr_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); s->ao[CH(w[5])] = f[0] / 10; return (0); }
WORD AnalogOutReadBack_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); f[0] = s->ao[CH(w[7])]; return (0); }
WORD AnalogOutReadBackHex_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[9] = code(s->ao[CH(w[7])]); return (0); }
WORD AnalogOutReadBackFsr_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); f[0] = s->ao[CH(w[7])] * 10; return (0); }
WORD SetStartUpValue_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); s->startup[CH(w[5])] = s->ao[CH(w[5])]; return (0); }
WORD ReadStartUpValue_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); f[0] = s->startup[CH(w[5])]; return (0); }
WORD ReadConfigurationStatus_87K(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[8] = s->type; w[9] = s->format; return (0); }

WORD ReadCounter(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[9] = count(s, w[5]); w[10] = 0; return (0); }
WORD ClearCounter(DWORD *w, float *f, char *snd, char *rcv) { return (ClearDigitalInCounter_87K(w, f, snd, rcv)); }
WORD ReadFreq(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[9] = (DWORD)s->freq[CH(w[5])]; return (0); }
WORD SetCounterStatus(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); s->mode[CH(w[5])] = w[8]; return (0); }
WORD ReadCounterStatus(DWORD *w, float *f, char *snd, char *rcv) { I87K(w); w[8] = s->mode[CH(w[5])]; return (0); }
