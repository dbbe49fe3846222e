/*
 * Stand-in for the parts of Windows' COM runtime (ole32.dll) that the start and the jobs reach.
 * CoCreateInstance asks the managed factory that SpelHost registers at start for the class whose
 * [Guid] is the requested CLSID (a stand-in in stubs/ or a part's own COM-visible class) and hands
 * back the interface asked for. Mono reads ole32.dll through the dllmap in the MONO_CONFIG copy
 * that the SpelHost build writes.
 */
#include <stdint.h>
#include <string.h>
#include <stdlib.h>

typedef int32_t HRESULT;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

#define S_OK 0
#define CLASS_E_CLASSNOTAVAILABLE ((HRESULT)0x80040111)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CLASS_E_NOAGGREGATION ((HRESULT)0x80040110)
#define E_POINTER ((HRESULT)0x80004003)

/* Managed factory: creates the class for clsid and sets *ppv to its interface iid. */
typedef HRESULT (*spel_factory)(const GUID *clsid, const GUID *iid, void **ppv);
static spel_factory factory;
static void *message_filter;

void SpelHost_SetFactory(spel_factory f) { factory = f; }

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **ppv)
{
    if (ppv == NULL) return E_POINTER;
    *ppv = NULL;
    if (outer != NULL) return CLASS_E_NOAGGREGATION;
    if (factory == NULL) return REGDB_E_CLASSNOTREG;
    return factory(clsid, iid, ppv);
}

/* The message filter: the previous one is handed back, as the real call does. */
HRESULT CoRegisterMessageFilter(void *filter, void **previous)
{
    if (previous != NULL) *previous = message_filter;
    message_filter = filter;
    return S_OK;
}

void *SpelHost_GetMessageFilter(void) { return message_filter; }

HRESULT CoInitialize(void *reserved) { return S_OK; }
HRESULT CoInitializeEx(void *reserved, uint32_t model) { return S_OK; }
void CoUninitialize(void) { }

void *CoTaskMemAlloc(size_t size) { return malloc(size); }
void CoTaskMemFree(void *p) { free(p); }
