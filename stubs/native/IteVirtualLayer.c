/* Stand-in for the native driver layer IteVirtualLayer.dll and the PV5100 meter behind it, which
   can't be had here. It plays one meter as ../shared/meter-commands.md lists: settings kept in
   memory for the life of the process, readings taken from the file named by PV5100_SIM_READINGS
   (one "R,V" line each, in turn), limits judged on them, statistics, records and Gaussian curves
   computed from the records. It answers at the address in PV5100_SIM_ADDRESS (1 when unset) and
   appends every command to the file named by PV5100_SIM_LOG, when set.
   Both calls return 1 on success and 0 on failure. */
#define _GNU_SOURCE
#include <locale.h>
#include <math.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>

/* ---- settings ---- */

static int func = 2, rate, autVolt, autRes, limStat, limMode, limAbs, voltMode, resMode;
static int scalStat, averStat, averCount = 1, trigSour, delStat, statStat = 1, lfr, alarm, eom, errOut;
static double voltRange = 6, resRange = 3, voltUpp, voltLow, voltRef, voltPerc, resUpp, resLow, resRef, resPerc;
static double voltGain = 1, voltOffs, resGain = 1, resOffs, trigDelay, pulse;
static char page[32] = "DISP:METER";

/* Kinds: 'b' 1|0 answered ON|OFF, 'n' a number, 'i' an integer, 'e' one of the choices
   "written=answered,...", 'v' and 'r' a voltage or resistance range, which turns auto off. */
typedef struct { const char *head; char kind; void *value; const char *choices; } setting;

static const setting settings[] = {
    { "FUNC", 'e', &func, "VOLT=VOLTAGE,RES=RESISTANCE,RV=RV" },
    { "SAMP:RATE", 'e', &rate, "SLOW=SLOW,MEDIUM=MEDIUM,FAST=FAST,EXFAST=EXFAST" },
    { "AUT:VOLT", 'b', &autVolt, 0 },
    { "VOLT:RANG", 'v', &voltRange, 0 },
    { "AUT:RES", 'b', &autRes, 0 },
    { "RES:RANG", 'r', &resRange, 0 },
    { "CALC:LIM:STAT", 'b', &limStat, 0 },
    { "CALC:LIM:MODE", 'e', &limMode, "AUTO=AUTO,MANU=MANU" },
    { "CALCulate:LIMit:ABS", 'b', &limAbs, 0 },
    { "CALC:LIM:VOLT:MODE", 'e', &voltMode, "HL=HL,REF=REF" },
    { "CALC:LIM:RES:MODE", 'e', &resMode, "HL=HL,REF=REF" },
    { "CALC:LIM:VOLT:UPP", 'n', &voltUpp, 0 },
    { "CALC:LIM:VOLT:LOW", 'n', &voltLow, 0 },
    { "CALC:LIM:VOLT:REF", 'n', &voltRef, 0 },
    { "CALC:LIM:VOLT:PERC", 'n', &voltPerc, 0 },
    { "CALC:LIM:RES:UPP", 'n', &resUpp, 0 },
    { "CALC:LIM:RES:LOW", 'n', &resLow, 0 },
    { "CALC:LIM:RES:REF", 'n', &resRef, 0 },
    { "CALC:LIM:RES:PERC", 'n', &resPerc, 0 },
    { "CALC:SCAL:STAT", 'b', &scalStat, 0 },
    { "CALC:SCAL:VOLT:GAIN", 'n', &voltGain, 0 },
    { "CALC:SCAL:VOLT:OFFS", 'n', &voltOffs, 0 },
    { "CALC:SCAL:RES:GAIN", 'n', &resGain, 0 },
    { "CALC:SCAL:RES:OFFS", 'n', &resOffs, 0 },
    { "CALC:AVER:STAT", 'b', &averStat, 0 },
    { "CALC:AVER", 'i', &averCount, 0 },
    { "TRIG:SOUR", 'e', &trigSour, "IMM=IMMEDIATE,EXT=EXTERNAL" },
    { "TRIG:DEL:STAT", 'b', &delStat, 0 },
    { "TRIG:DEL", 'n', &trigDelay, 0 },
    { "CALC:STAT:STAT", 'b', &statStat, 0 },
    { "SYST:LFR", 'e', &lfr, "50=50,60=60" },
    { "CALC:LIM:ALAR", 'e', &alarm, "ALL=ALL,DISPLAY=DISPLAY,BEEPER=BEEPER" },
    { "SYST:ERR", 'e', &errOut, "SYNC=SYNCHRONOUS,ASYN=ASYNCHRONOUS" },
    { "SYST:EOM:MODE", 'e', &eom, "HOLD=HOLD,PLUS=PULSE" },
    { "SYST:EOM:PULS", 'n', &pulse, 0 },
};

/* Ranges and the size of one count of their last digit. */
static const double voltRanges[] = { 6, 60, 300 }, voltCounts[] = { 1e-5, 1e-4, 1e-3 };
static const double resRanges[] = { 0.003, 0.03, 0.3, 3, 30, 300, 3000 };
static const double resCounts[] = { 1e-7, 1e-6, 1e-5, 1e-4, 1e-3, 1e-2, 1e-1 };

static int rangeIndex(const double *ranges, int n, double range)
{
    for (int i = 0; i < n; i++)
        if (fabs(ranges[i] - range) <= ranges[i] * 1e-9)
            return i;
    return -1;
}

/* Finds choice number n ("written=answered"), or the one written as arg when arg is set. */
static int choice(const char *choices, const char *arg, int n, char *answer, size_t size)
{
    int index = 0;
    for (const char *p = choices; *p; index++) {
        const char *eq = strchr(p, '='), *end = strchr(p, ',');
        if (!end)
            end = p + strlen(p);
        if (arg ? (size_t)(eq - p) == strlen(arg) && strncasecmp(p, arg, eq - p) == 0 : index == n) {
            if (answer)
                snprintf(answer, size, "%.*s", (int)(end - eq - 1), eq + 1);
            return index;
        }
        p = *end ? end + 1 : end;
    }
    return -1;
}

static int writeSetting(const setting *s, const char *arg)
{
    char *end;
    double number = strtod(arg, &end);
    int isNumber = end != arg && *end == 0;
    switch (s->kind) {
    case 'b':
        if (!isNumber || (number != 0 && number != 1))
            return 0;
        *(int *)s->value = (int)number;
        return 1;
    case 'i':
        if (!isNumber || number != floor(number))
            return 0;
        *(int *)s->value = (int)number;
        return 1;
    case 'n':
        if (!isNumber)
            return 0;
        *(double *)s->value = number;
        return 1;
    case 'v':
    case 'r':
        if (!isNumber || (s->kind == 'v' ? rangeIndex(voltRanges, 3, number) : rangeIndex(resRanges, 7, number)) < 0)
            return 0;
        *(double *)s->value = number;
        *(s->kind == 'v' ? &autVolt : &autRes) = 0;
        return 1;
    default: {
        int index = choice(s->choices, arg, 0, 0, 0);
        if (index < 0)
            return 0;
        *(int *)s->value = index;
        return 1;
    }
    }
}

static void readSetting(const setting *s, char *reply, size_t size)
{
    switch (s->kind) {
    case 'b':
        snprintf(reply, size, "%s", *(int *)s->value ? "ON" : "OFF");
        break;
    case 'i':
        snprintf(reply, size, "%d", *(int *)s->value);
        break;
    case 'e':
        choice(s->choices, 0, *(int *)s->value, reply, size);
        break;
    default:
        snprintf(reply, size, "%.10g", *(double *)s->value);
    }
}

/* ---- readings, judgements and records ---- */

typedef struct { double r, v; char rJudge[4], vJudge[4], time[20]; } record;

static double lastR, lastV;
static record *records;
static int recordCount, readingIndex;

/* Takes the next line of the readings file, back to the first after the last. */
static int takeReading(void)
{
    const char *name = getenv("PV5100_SIM_READINGS");
    FILE *file = name ? fopen(name, "r") : 0;
    if (!file)
        return 0;
    double r[2], v[2];
    char line[256];
    int lines = 0, found = 0;
    while (fgets(line, sizeof line, file)) {
        if (sscanf(line, "%lf,%lf", &r[1], &v[1]) != 2)
            continue;
        if (lines == 0) {
            r[0] = r[1];
            v[0] = v[1];
        }
        if (lines++ == readingIndex) {
            found = 1;
            break;
        }
    }
    fclose(file);
    if (lines == 0)
        return 0;
    readingIndex = found ? readingIndex + 1 : 1;
    lastR = found ? r[1] : r[0];
    lastV = found ? v[1] : v[0];
    if (scalStat) {
        lastR = resGain * lastR + resOffs;
        lastV = voltGain * lastV + voltOffs;
    }
    return 1;
}

/* Volt or ohm in one count of the current range. */
static double count(int voltage)
{
    return voltage ? voltCounts[rangeIndex(voltRanges, 3, voltRange)] : resCounts[rangeIndex(resRanges, 7, resRange)];
}

/* Upper and lower limits in volt or ohm, from the counts of the current range. */
static void limits(int voltage, double *upper, double *lower)
{
    int refMode = voltage ? voltMode : resMode;
    double ref = (voltage ? voltRef : resRef) * count(voltage), perc = voltage ? voltPerc : resPerc;
    *upper = refMode ? ref * (1 + perc / 100) : (voltage ? voltUpp : resUpp) * count(voltage);
    *lower = refMode ? ref * (1 - perc / 100) : (voltage ? voltLow : resLow) * count(voltage);
}

static const char *judge(int voltage, double value)
{
    double upper, lower;
    if (!limStat)
        return "OFF";
    limits(voltage, &upper, &lower);
    if (limAbs)
        value = fabs(value);
    return value > upper ? "HI" : value < lower ? "LO" : "IN";
}

static int failed(const char *judgement)
{
    return strcmp(judgement, "HI") == 0 || strcmp(judgement, "LO") == 0;
}

static int trigger(void)
{
    if (!takeReading())
        return 0;
    if (!statStat)
        return 1;
    records = realloc(records, (recordCount + 1) * sizeof *records);
    record *rec = &records[recordCount++];
    rec->r = lastR;
    rec->v = lastV;
    strcpy(rec->rJudge, judge(0, lastR));
    strcpy(rec->vJudge, judge(1, lastV));
    time_t now = time(0);
    strftime(rec->time, sizeof rec->time, "%Y-%m-%d %H:%M:%S", localtime(&now));
    return 1;
}

typedef struct { double mean, popDev, sampleDev, cp, cpk, max, min; int maxIndex, minIndex, pass; } statistics;

static statistics statisticsOf(int voltage)
{
    statistics s = { 0 };
    double sum = 0, squares = 0;
    for (int i = 0; i < recordCount; i++) {
        double x = voltage ? records[i].v : records[i].r;
        sum += x;
        if (i == 0 || x > s.max) {
            s.max = x;
            s.maxIndex = i + 1;
        }
        if (i == 0 || x < s.min) {
            s.min = x;
            s.minIndex = i + 1;
        }
        s.pass += !failed(voltage ? records[i].vJudge : records[i].rJudge);
    }
    if (recordCount == 0)
        return s;
    s.mean = sum / recordCount;
    for (int i = 0; i < recordCount; i++) {
        double d = (voltage ? records[i].v : records[i].r) - s.mean;
        squares += d * d;
    }
    s.popDev = sqrt(squares / recordCount);
    s.sampleDev = recordCount > 1 ? sqrt(squares / (recordCount - 1)) : 0;
    if (limStat && s.sampleDev > 0) {
        double upper = (voltage ? voltUpp : resUpp) * count(voltage), lower = (voltage ? voltLow : resLow) * count(voltage);
        s.cp = (upper - lower) / (6 * s.sampleDev);
        s.cpk = fmin(upper - s.mean, s.mean - lower) / (3 * s.sampleDev);
    }
    return s;
}

static void statisticsReply(char *reply, size_t size)
{
    statistics s[2] = { statisticsOf(0), statisticsOf(1) };
    snprintf(reply, size,
             "%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%.10g;%d;%d;%.10g;%.10g;%d;%d;%d;%d;%d;%d",
             s[0].mean, s[1].mean, s[0].popDev, s[1].popDev, s[0].sampleDev, s[1].sampleDev, s[0].cp, s[1].cp,
             s[0].cpk, s[1].cpk, s[0].max, s[1].max, s[0].maxIndex, s[1].maxIndex, s[0].min, s[1].min,
             s[0].minIndex, s[1].minIndex, s[0].pass, s[1].pass, recordCount, recordCount);
}

/* 281 fields: the normal density at mean + (k - 140) / 40 deviations, then an empty one. */
static void waveReply(int voltage, char *reply, size_t size)
{
    statistics s = statisticsOf(voltage);
    size_t n = 0;
    for (int k = 0; k < 280; k++) {
        double z = (k - 140) / 40.0;
        double density = recordCount < 2 || s.sampleDev == 0 ? 0 : exp(-z * z / 2) / (s.sampleDev * sqrt(2 * M_PI));
        n += snprintf(reply + n, size - n, "%.6g;", density);
    }
}

/* ---- the driver calls ---- */

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static const setting *findSetting(const char *head)
{
    for (size_t i = 0; i < sizeof settings / sizeof *settings; i++)
        if (strcasecmp(settings[i].head, head) == 0)
            return &settings[i];
    return 0;
}

/* Logs the command, splits it into a header and an argument, and answers whether a meter is at
   the address. */
static int receive(int address, const char *cmd, char *head, size_t size, const char **arg)
{
    const char *log = getenv("PV5100_SIM_LOG"), *meter = getenv("PV5100_SIM_ADDRESS");
    FILE *file = log ? fopen(log, "a") : 0;
    if (file) {
        fprintf(file, "%d %s\n", address, cmd);
        fclose(file);
    }
    size_t length = strcspn(cmd, " ");
    snprintf(head, size, "%.*s", (int)length, cmd);
    *arg = cmd[length] ? cmd + length + 1 : cmd + length;
    return address == (meter ? atoi(meter) : 1);
}

static int writeCommand(const char *head, const char *arg)
{
    const setting *s;
    if (strcasecmp(head, "*CLS") == 0 || strcasecmp(head, "SYST:LOC") == 0)
        return 1;
    if (strcasecmp(head, "*TRG") == 0)
        return trigger();
    if (strncasecmp(head, "DISP:", 5) == 0 && strlen(head) < sizeof page) {
        strcpy(page, head);
        return 1;
    }
    if (strcasecmp(head, "CALC:STAT:CLEA") == 0) {
        recordCount = 0;
        return 1;
    }
    s = findSetting(head);
    return s && *arg ? writeSetting(s, arg) : 0;
}

static int readQuery(const char *head, const char *arg, char *reply, size_t size)
{
    const setting *s;
    if (strcasecmp(head, "*IDN?") == 0)
        snprintf(reply, size, "PV5100 meter stand-in,0,0,1.0");
    else if (strcasecmp(head, "FETC?") == 0) {
        if (!takeReading())
            return 0;
        if (func == 0)
            snprintf(reply, size, "%.10g", lastV);
        else if (func == 1)
            snprintf(reply, size, "%.10g", lastR);
        else
            snprintf(reply, size, "%.10g,%.10g", lastR, lastV);
    } else if (strcasecmp(head, "CALC:LIM:VOLT:RES?") == 0 || strcasecmp(head, "CALC:LIM:RES:RES?") == 0) {
        int voltage = strncasecmp(head + 9, "VOLT", 4) == 0;
        snprintf(reply, size, "%s", judge(voltage, voltage ? lastV : lastR));
    } else if (strcasecmp(head, "CALC:STAT:DATA?") == 0)
        statisticsReply(reply, size);
    else if (strcasecmp(head, "MEM:COUN?") == 0)
        snprintf(reply, size, "%d", recordCount);
    else if (strcasecmp(head, "CALC:EXCEL:DATA?") == 0) {
        int n = atoi(arg);
        if (n < 1 || n > recordCount)
            return 0;
        record *rec = &records[n - 1];
        snprintf(reply, size, "%.10g,%.10g,%s,%s", rec->r, rec->v,
                 failed(rec->rJudge) || failed(rec->vJudge) ? "FAIL" : "PASS", rec->time);
    } else if (strcasecmp(head, "WAVE:GAUSS:VOLT:COOR?") == 0 || strcasecmp(head, "WAVE:GAUSS:RES:COOR?") == 0)
        waveReply(strncasecmp(head + 11, "VOLT", 4) == 0, reply, size);
    else if (head[0] && head[strlen(head) - 1] == '?') {
        char name[64];
        snprintf(name, sizeof name, "%.*s", (int)strlen(head) - 1, head);
        if (!(s = findSetting(name)))
            return 0;
        readSetting(s, reply, size);
    } else
        return 0;
    return 1;
}

static locale_t cLocale(void)
{
    static locale_t c;
    if (!c)
        c = newlocale(LC_ALL_MASK, "C", (locale_t)0);
    return c;
}

int IteDC_WriteCmd(int address, const char *cmd)
{
    char head[64];
    const char *arg;
    pthread_mutex_lock(&lock);
    locale_t previous = uselocale(cLocale());
    int result = receive(address, cmd, head, sizeof head, &arg) ? writeCommand(head, arg) : 0;
    uselocale(previous);
    pthread_mutex_unlock(&lock);
    return result;
}

/* The reply is written into reChar, ended with NUL, within the size the plug-in gives each query:
   1024 bytes for CALC:STAT:DATA?, 4096 for the Gaussian curves, 255 for the rest. */
int IteDC_ReadCmd(int address, const char *cmd, char *reChar)
{
    char head[64];
    const char *arg;
    pthread_mutex_lock(&lock);
    locale_t previous = uselocale(cLocale());
    int result = 0;
    if (receive(address, cmd, head, sizeof head, &arg)) {
        size_t size = strncasecmp(head, "WAVE:", 5) == 0 ? 4096 : strcasecmp(head, "CALC:STAT:DATA?") == 0 ? 1024 : 255;
        result = readQuery(head, arg, reChar, size);
    }
    uselocale(previous);
    pthread_mutex_unlock(&lock);
    return result;
}
