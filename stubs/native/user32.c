/*
 * Stand-in for the user32.dll functions the jobs call by P/Invoke (062's CouplesFrm:
 * LockWindowUpdate). Built into the same .so as ole32.c; the MONO_CONFIG copy that the SpelHost
 * build writes maps only these functions of user32.dll to it, so Mono's own WinForms is untouched.
 */
#include <stddef.h>
#include <stdint.h>

static void *locked_window;

/* Locks one window at a time against drawing; NULL unlocks. Returns 0 when another window is
   already locked. Mono's windows are drawn by Mono itself, so the lock holds no drawing back. */
int32_t LockWindowUpdate(void *hWndLock)
{
    if (hWndLock != NULL && locked_window != NULL) return 0;
    locked_window = hWndLock;
    return 1;
}
