/*
 * Stand-in for the native licence engine (INLiceEng11.dll) with the functions 082's LMADataSource
 * calls by P/Invoke. No licence server is here: every request is refused, with the reason in the
 * caller's message buffer. Built into the same .so as ole32.c; Mono reads INLiceEng11.dll through
 * the dllmap in the MONO_CONFIG copy that the SpelHost build writes.
 */
#include <stdint.h>
#include <string.h>

static void refuse(char *msg)
{
    if (msg != NULL) strcpy(msg, "No licence server is available: the licence is refused.");
}

/* A seat for product prodId: refused (returns 0, not 1), no seat ids filled. */
int32_t GetPPMLicense(int32_t batch, const char *prodId, int32_t *interappSeatId, char *msg)
{
    refuse(msg);
    return 0;
}

/* Releasing a seat: refused, as no seat was ever given. */
int32_t ReleaseSPELLicense(int32_t *interappSeatId, char *msg)
{
    refuse(msg);
    return 0;
}
