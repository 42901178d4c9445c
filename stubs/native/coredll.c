/* Stand-in for Windows CE's coredll.dll: the calls LandeLio and FMUpdate make to it through P/Invoke.
   The device keeps its own clock, as an offset from the host's clock, and its own time zone in
   /Windows/clock.dat; the host's clock is never changed. Sounds, touch calibration, the taskbar and
   restarts are recorded in /Windows/coredll.log. A restart (POWER_STATE_RESET) writes
   /Windows/reset.request and ends the program; the start command then runs FMUpdate again. */
#include <stdarg.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

#define WINDOWS_DIR "/Windows"
#define STATE_FILE WINDOWS_DIR "/clock.dat"
#define LOG_FILE WINDOWS_DIR "/coredll.log"
#define RESET_FILE WINDOWS_DIR "/reset.request"
#define POWER_STATE_RESET 0x00800000

typedef struct { short wYear, wMonth, wDayOfWeek, wDay, wHour, wMinute, wSecond, wMilliseconds; } SYSTEMTIME;

typedef struct {
    int Bias; char StandardName[32]; SYSTEMTIME StandardDate; int StandardBias;
    char DaylightName[32]; SYSTEMTIME DaylightDate; int DaylightBias;
} TIME_ZONE_INFORMATION;

typedef struct { long long offset_ms; TIME_ZONE_INFORMATION tz; } STATE;

static void log_line(const char *fmt, ...)
{
    va_list ap;
    FILE *f;
    mkdir(WINDOWS_DIR, 0755);
    if (!(f = fopen(LOG_FILE, "a"))) return;
    va_start(ap, fmt);
    vfprintf(f, fmt, ap);
    va_end(ap);
    fputc('\n', f);
    fclose(f);
}

static STATE load(void)
{
    STATE s, r;
    FILE *f = fopen(STATE_FILE, "rb");
    memset(&s, 0, sizeof s);
    strcpy(s.tz.StandardName, "Coordinated Universal Time");
    strcpy(s.tz.DaylightName, "Coordinated Universal Time");
    if (f) {
        if (fread(&r, sizeof r, 1, f) == 1) s = r;
        fclose(f);
    }
    return s;
}

static int save(const STATE *s)
{
    FILE *f;
    int ok;
    mkdir(WINDOWS_DIR, 0755);
    if (!(f = fopen(STATE_FILE, "wb"))) return 0;
    ok = fwrite(s, sizeof *s, 1, f) == 1;
    return (fclose(f) == 0) && ok;
}

static long long host_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

static int valid(const SYSTEMTIME *st)
{
    return st->wYear >= 1601 && st->wMonth >= 1 && st->wMonth <= 12 && st->wDay >= 1 && st->wDay <= 31
        && st->wHour >= 0 && st->wHour < 24 && st->wMinute >= 0 && st->wMinute < 60
        && st->wSecond >= 0 && st->wSecond < 60 && st->wMilliseconds >= 0 && st->wMilliseconds < 1000;
}

static long long to_ms(const SYSTEMTIME *st)
{
    struct tm t = {0};
    t.tm_year = st->wYear - 1900; t.tm_mon = st->wMonth - 1; t.tm_mday = st->wDay;
    t.tm_hour = st->wHour; t.tm_min = st->wMinute; t.tm_sec = st->wSecond;
    return timegm(&t) * 1000LL + st->wMilliseconds;
}

static void from_ms(long long ms, SYSTEMTIME *st)
{
    time_t s = (time_t)(ms / 1000);
    struct tm t;
    gmtime_r(&s, &t);
    st->wYear = t.tm_year + 1900; st->wMonth = t.tm_mon + 1; st->wDayOfWeek = t.tm_wday; st->wDay = t.tm_mday;
    st->wHour = t.tm_hour; st->wMinute = t.tm_min; st->wSecond = t.tm_sec; st->wMilliseconds = ms % 1000;
}

/* When a zone's rule (month, weekday, week 1-5 where 5 is the last) falls in the given year. */
static long long rule_ms(int year, const SYSTEMTIME *r)
{
    struct tm t = {0};
    time_t s;
    t.tm_year = year - 1900; t.tm_mon = r->wMonth - 1; t.tm_mday = 1;
    t.tm_hour = r->wHour; t.tm_min = r->wMinute; t.tm_sec = r->wSecond;
    timegm(&t);
    t.tm_mday = 1 + (r->wDayOfWeek - t.tm_wday + 7) % 7 + (r->wDay - 1) * 7;
    s = timegm(&t);
    if (t.tm_mon != r->wMonth - 1) s -= 7 * 86400;
    return s * 1000LL;
}

/* Daylight time at this UTC time? Both rules are compared in the zone's standard local time. */
static int in_daylight(const TIME_ZONE_INFORMATION *tz, long long utc_ms)
{
    long long local = utc_ms - (tz->Bias + tz->StandardBias) * 60000LL, start, end;
    SYSTEMTIME st;
    if (tz->DaylightDate.wMonth == 0 || tz->StandardDate.wMonth == 0) return 0;
    from_ms(local, &st);
    start = rule_ms(st.wYear, &tz->DaylightDate);
    end = rule_ms(st.wYear, &tz->StandardDate) + (tz->DaylightBias - tz->StandardBias) * 60000LL;
    return start < end ? (local >= start && local < end) : (local >= start || local < end);
}

static long long bias_ms(const TIME_ZONE_INFORMATION *tz, long long utc_ms)
{
    return (tz->Bias + (in_daylight(tz, utc_ms) ? tz->DaylightBias : tz->StandardBias)) * 60000LL;
}

void GetSystemTime(SYSTEMTIME *st)
{
    from_ms(host_ms() + load().offset_ms, st);
}

int SetSystemTime(const SYSTEMTIME *st)
{
    STATE s = load();
    if (!valid(st)) return 0;
    s.offset_ms = to_ms(st) - host_ms();
    return save(&s);
}

void GetLocalTime(SYSTEMTIME *st)
{
    STATE s = load();
    long long utc = host_ms() + s.offset_ms;
    from_ms(utc - bias_ms(&s.tz, utc), st);
}

int SetLocalTime(const SYSTEMTIME *st)
{
    STATE s = load();
    long long local;
    if (!valid(st)) return 0;
    local = to_ms(st);
    s.offset_ms = local + bias_ms(&s.tz, local + (s.tz.Bias + s.tz.StandardBias) * 60000LL) - host_ms();
    return save(&s);
}

unsigned int GetTimeZoneInformation(TIME_ZONE_INFORMATION *tzi)
{
    STATE s = load();
    *tzi = s.tz;
    if (s.tz.DaylightDate.wMonth == 0) return 0;
    return in_daylight(&s.tz, host_ms() + s.offset_ms) ? 2 : 1;
}

int SetTimeZoneInformation(const TIME_ZONE_INFORMATION *tzi)
{
    STATE s = load();
    s.tz = *tzi;
    s.tz.StandardName[31] = s.tz.DaylightName[31] = 0;
    return save(&s);
}

int SetSystemPowerState(const char *state, int flags, int options)
{
    FILE *f;
    log_line("SetSystemPowerState 0x%x", flags);
    if (flags & POWER_STATE_RESET) {
        if ((f = fopen(RESET_FILE, "w"))) fclose(f);
        exit(0);
    }
    return 0;
}

int TouchCalibrate(void)
{
    log_line("TouchCalibrate");
    return 1;
}

int PlaySound(const char *sound, void *module, int flags)
{
    log_line("PlaySound %s 0x%x", sound ? sound : "(null)", flags);
    return 1;
}

void *FindWindow(const char *className, const char *windowName)
{
    return (void *)1;
}

int ShowWindow(void *window, int show)
{
    log_line("ShowWindow %d", show);
    return 1;
}

int EnableWindow(void *window, int enable)
{
    return 0;
}

short GetKeyState(int key)
{
    return 0;
}

unsigned int SendInput(unsigned int count, void *inputs, int size)
{
    return count;
}
