/* Stand-in for the two kernel32.dll functions that src/ imports and Mono on Linux lacks.
   Mapped by the dllmap in PV5100.dll.config. */
#define _GNU_SOURCE
#include <langinfo.h>
#include <locale.h>
#include <string.h>
#include <time.h>

/* Milliseconds since boot as a wrapping 32-bit count. */
unsigned int GetTickCount(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (unsigned int)((unsigned long long)ts.tv_sec * 1000u + (unsigned long long)ts.tv_nsec / 1000000u);
}

#define LOCALE_SLIST 12

/* Only the list separator (type 12) is known: ";" where the environment's locale writes decimals
   with ",", else ",". Returns the characters written with the NUL, 0 for anything else. */
int GetLocaleInfo(int locale, int type, char *data, int size)
{
    (void)locale;
    if (type != LOCALE_SLIST || size < 2)
        return 0;
    locale_t current = newlocale(LC_NUMERIC_MASK, "", (locale_t)0);
    const char *point = current ? nl_langinfo_l(RADIXCHAR, current) : ".";
    strcpy(data, strcmp(point, ",") == 0 ? ";" : ",");
    if (current)
        freelocale(current);
    return 2;
}
